/*
 * Shows braroTor at start and, once SplashTimer (2 seconds by default) runs out, replaces it with
 * StartCanvas.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

    public GameObject braroTor;
    public GameObject StartCanvas;
    public float SplashTimer = 2;

    void Start () {
        braroTor.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
        SplashTimer -= Time.deltaTime;


        if (SplashTimer <= 0)
        {
            
            StartCanvas.SetActive(true);
            braroTor.SetActive(false);

        }
	}
}
