/*
 * Opens the game's store listing through Application.OpenURL.
 */
using UnityEngine;

public class Rate : MonoBehaviour {

	public void RateGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.MelleLin.Paffbird");
    }
}
