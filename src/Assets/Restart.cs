/*
 * Puts a finished round back to its starting state. It writes spawn timers and positions into the
 * Spawner on ItemSpawner and speed, score and level flags into the Controller on Charakter. It
 * clears the revive flag on the Werbung component and hides game-over UI while showing play UI.
 * Both objects are located with GameObject.Find, so they must be active when RestartGame runs.
 */
using UnityEngine;
using System;

public class Restart : MonoBehaviour {

    /// <summary>
    /// Scene objects hidden or re-shown by RestartGame; W1R to W6R are all reactivated.
    /// </summary>
    public GameObject Retryknopf;
    public GameObject Skull;
    public GameObject HomeButtonWeg;
    public GameObject CharButtonWeg;
    public GameObject TotText;
    public GameObject Score;
    public GameObject W1R;
    public GameObject W2R;
    public GameObject W3R;
    public GameObject W4R;
    public GameObject W5R;
    public GameObject W6R;

    /// <summary>
    /// Set true on each restart and never cleared here.
    /// </summary>
    public bool RestartJa;

    public void RestartGame()
    {
        GameObject Spawn = GameObject.Find("ItemSpawner");
        Spawner spa = Spawn.GetComponent<Spawner>();
        
            GameObject Char = GameObject.Find("Charakter");
            Controller ch = Char.GetComponent<Controller>();

        
            // Reached through the Controller's ReviveButton, so that reference must be assigned.
            Werbung werbung = ch.ReviveButton.GetComponent<Werbung>();

    // SPAWNER

            spa.ErsterSpawn = true;
            // Spike spawning starts off, and its timer is set to 15 seconds below.
            spa.SollTimerSpikes = false;
            spa.SpikesOn = false;
            spa.Spikes.SetActive(false);

            // Start values: 1.3 for the spawn timer, 15.0 for spikes and 2.0 for the warning,
            // which is also reset to white.
            spa.Timer = 1.3f;
            spa.TimerSpikes = 15.0f;
            spa.TimerWarning = 2.0f;
            spa.Warning.GetComponent<SpriteRenderer>().color = Color.white;

        // POSITION
            spa.Pos = new Vector3 (2f,0f,0f);
            // Coin and super coin spawn points start 4 units above and below the origin.
            spa.PosC = new Vector3 (0f,4f,0f);
            spa.PosSC = new Vector3 (0f,-4f,0f);

        // ALT POSITION
            spa.Speicher = new Vector3 (2f,0f,0f);
            // The stored previous positions are given the same values as the current ones.
            spa.SpeicherC = new Vector3 (0f,4f,0f);
            spa.SpeicherSC = new Vector3 (0f,-4f,0f);

        // BOOLEAN
            spa.CoinDa = false;
            // Clearing these flags lets the spawner place coins again.
            spa.SuperCoinDa = false;


    // CHARAKTER
            ch.Richtung = new Vector3 (0f,0f,0f);
            // Both vectors are zeroed so the character starts the round without motion.
            ch.RichtungBew = new Vector3 (0f,0f,0f);
            Debug.Log(ch.Richtung);

            Retryknopf.SetActive(false);
            Skull.SetActive(false);
            HomeButtonWeg.SetActive(false);
            CharButtonWeg.SetActive(false);
    // Bisherige Settings
            ch.speed = 3.25f;  
            ch.Counter = 0;
            ch.Tod = false;
            ch.Wand = false;
            // Moves the Charakter object onto the Controller's own transform position.
            ch.Charakter.transform.position = ch.transform.position;
            ch.HomeButton.SetActive(false);
            ch.CharButton.SetActive(false); 
            ch.ReviveButton.SetActive(false);
            ch.Bronze.SetActive(false);

            // Y is set to 1290 while x and z are copied from the world position, before the panel
            // is hidden.
            ch.GameOver.gameObject.transform.localPosition = new Vector3 (ch.GameOver.gameObject.transform.position.x,1290f,ch.GameOver.gameObject.transform.position.z);

            ch.GameOver.SetActive(false);
            RestartJa = true;
            TotText.SetActive(false);
            Score.SetActive(true);
            ch.CoinsG.SetActive(true);
            ch.CoinZeichen.SetActive(true);
            ch.countText.text = ch.Counter.ToString();
            // Background x of 15.86 is the same start position Leveler uses for level 1.
            Vector3 PosBG = new Vector3(15.86f,0f,0f);
            ch.GameBG.transform.position = PosBG;

            ch.Level2 = false;
            ch.Level3 = false;
            ch.Level4 = false;
            ch.Level5 = false;

            // Find returns only one match per name, so one instance of each named clone is removed
            // per restart.
            GameObject SpherG = GameObject.Find("Sphere(Clone)");
            GameObject Spher1G = GameObject.Find("Sphere 1(Clone)");
            GameObject Spher2G = GameObject.Find("Sphere 2(Clone)");

            Destroy(SpherG);
            Destroy(Spher1G);
            Destroy(Spher2G);


            W1R.SetActive(true);
            W2R.SetActive(true);
            W3R.SetActive(true);
            W4R.SetActive(true);
            W5R.SetActive(true);
            W6R.SetActive(true);
            ch.Bronze.SetActive(false);
            ch.TrailRestart = true;
            ch.Zeit = 0.4f;

            ch.HighScore.SetActive(false);
            ch.TotBestGO.SetActive(false);
            ch.Schnee.SetActive(false);
            ch.Gas.SetActive(false);
            ch.Musik.SetActive(true);
            // Clearing this allows another revive in the new round.
            werbung.SchonRevived = false;
            ch.Pause.SetActive(true);
            ch.RabeTime = 20f;
            ch.NewRabeTime = 20f;
            ch.ProgressClickDistance = 5;
            spa.Warning.SetActive(false);
            ch.RabeTime = 20f;
            ch.HighscorePartikel.SetActive(false);

    }
}
