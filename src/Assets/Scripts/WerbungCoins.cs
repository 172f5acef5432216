/*
 * Offers a single rewarded video for 30 coins. Update keeps the WerbeGO button interactable only
 * while the saved AdsViewed count is below 1. A finished video adds 30 to the saved Coins and
 * raises AdsViewed, which disables the button on the next frame.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class WerbungCoins : MonoBehaviour {

    public bool WatchingCoinAd;
    public int AdsViewed;
    public GameObject WerbeGO;

    public float AdTimer = 7;

    void Start()
    {

        // GetInt returns 0 for a missing key, so the initial 7 is replaced by 0 until AdTimer has
        // been saved.
        AdTimer = PlayerPrefs.GetInt("AdTimer");

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        }

    }

    private void Update()
    {
        AdsViewed = PlayerPrefs.GetInt("AdsViewed");

        if(PlayerPrefs.GetInt("AdsViewed") >= 1)
        {
            WerbeGO.GetComponent<Button>().interactable = false;
        }

        if(PlayerPrefs.GetInt("AdsViewed") < 1)
        {
            WerbeGO.GetComponent<Button>().interactable = true;
        }
    }

    public void ShowAdCoin()
    {
        // The AdsViewed check repeats the button rule, so a direct call is also refused once the
        // reward was taken.
        if (Advertisement.IsReady("rewardedVideo") && PlayerPrefs.GetInt("AdsViewed") < 1)
        {
            WatchingCoinAd = true;


            var optionName = "rewardedVideo";
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleAdResultC;
            Advertisement.Show(optionName, options);

        }


    }

    void HandleAdResultC(ShowResult result2)
    {
        if (result2 == ShowResult.Finished)
        {



            // Only PlayerPrefs changes here; StartBut copies Coins into the Controller on
            // StartClick.
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 30);


            PlayerPrefs.SetInt("AdsViewed", PlayerPrefs.GetInt("AdsViewed") + 1);


            WatchingCoinAd = false;

        }

        else if (result2 == ShowResult.Skipped)
        {
            Debug.Log("Nicht fertig geschaut");
            WatchingCoinAd = false;
        }

        else if (result2 == ShowResult.Failed)
        {
            Debug.Log("Fehler");
            WatchingCoinAd = false;
        }
    }
    
}
