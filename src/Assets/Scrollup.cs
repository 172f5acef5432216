/*
 * Holds a scroll view reference, its RectTransform, a flag and a 0.1 timer value, and declares no
 * methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scrollup : MonoBehaviour {

    public GameObject ScrollRectG;
    public ScrollRect SR;
    public RectTransform SRR;

    public bool sollNichtmoven;
    public float TimerR = 0.1f;
}
