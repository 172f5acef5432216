/*
 * Hides the two assigned objects, TutGO and KreuzGO, when CloseTut runs.
 */
using UnityEngine;

public class KreuzTut : MonoBehaviour
{
    public GameObject TutGO;
    public GameObject KreuzGO;

    public void CloseTut()
    {
        TutGO.SetActive(false);
        KreuzGO.SetActive(false);
    }
}
