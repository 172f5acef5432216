/*
 * Uses Unity Ads rewarded video to revive the player. ShowAd plays the rewardedVideo placement
 * when it is ready, and the ads library passes the outcome to HandleAdResult. Only a video watched
 * to the end restores the game. The revive writes straight into the Controller on Charakter and
 * the Spawner on ItemSpawner, puts the UI back into play mode and clears any pending spike hazard.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Werbung : MonoBehaviour {

    public bool WatchingAd;

    void Start () {

        // The second argument of Initialize enables test mode.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        }

    }

    public bool SchonRevived;

    public void ShowAd()
    {
        if(Advertisement.IsReady("rewardedVideo"))
        {
            // WatchingAd stays true until HandleAdResult receives any of the three results.
            WatchingAd = true;


            var optionName = "rewardedVideo";
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleAdResult;
            Advertisement.Show(optionName, options);

        }
    }

    void HandleAdResult(ShowResult result)
    {
        if(result == ShowResult.Finished)
        {
            GameObject Obj = GameObject.Find("Charakter");
            Controller Con = Obj.GetComponent<Controller>();

            GameObject Spawn = GameObject.Find("ItemSpawner");
            Spawner SC = Spawn.GetComponent<Spawner>();

            Con.Tod = false;
            Con.Wand = false;
            Con.Score.SetActive(true);
            Con.GameOver.SetActive(false);
            Con.CoinsG.SetActive(true);
            Con.CoinZeichen.SetActive(true);
            Con.HomeButton.SetActive(false);
            Con.CharButton.SetActive(false);
            Con.ReviveButton.SetActive(false);
            Con.RetryButton.SetActive(false);

            Con.TotScoreText.gameObject.SetActive(false);
            Con.TotBestGO.SetActive(false);
            Con.Bronze.SetActive(false);





            Con.SkullS.SetActive(false);
            Con.HighscorePartikel.SetActive(false);

            Con.RichtungBew = new Vector3(0, 0, 0);

            Con.HighScore.SetActive(false);



            Con.Musik.SetActive(true);

            SchonRevived = true;
            WatchingAd = false;

            // Resetting the spike state prevents a hazard right after the revive: TimerSpikes goes
            // back to 15 and TimerWarning to 2, the same values the Spawner starts with.
            SC.Warning.SetActive(false);
            SC.Spikes.SetActive(false);
            SC.TimerSpikes = 15;
            SC.Warning.GetComponent<SpriteRenderer>().color = Color.white;
            SC.SpikesOn = false;
            SC.SollTimerSpikes = false;
            SC.TimerWarning = 2;
            SC.Timer = 1;

            Con.RabeTime = 20f;

            Con.Pause.SetActive(true);

            // Level effects are switched back on for the current level.
            if (Con.Level3)
            {
                Con.Laubsystem.SetActive(true);
            }

            if (Con.Level4)
            {
                Con.Schnee.SetActive(true);
            }

            if (Con.Level5)
            {
                Con.Gas.SetActive(true);
            }



        }

        else if(result == ShowResult.Skipped)
        {
            Debug.Log("Nicht fertig geschaut");
            WatchingAd = false;
        }

        else if(result == ShowResult.Failed)
        {
            Debug.Log("Fehler");
            WatchingAd = false;
        }
    }	
	
	
}
