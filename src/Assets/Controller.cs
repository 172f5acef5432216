/*
 * Runs one round of a tap-to-fly game. Each frame, Update syncs sound and ad state from
 * PlayerPrefs, drives the raven pass, and advances the level background by score. It also turns a
 * click near the character into a flight away from the click point and plays the death screen.
 * OnTriggerEnter2D feeds this loop through shared fields: Wand (death), Counter (score), Klicks
 * (moves left) and speed. It also resets the "ItemSpawner" Spawner's spike timers and adds coins.
 * Tod gates clicks and the raven timer, so play only runs while it is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class Controller : MonoBehaviour
{
    /// <summary>
    /// Counter is the score, raised by one per "Item" trigger. The Anzahl fields count pickups made
    /// while a matching effect clone exists, and they are held below 3.
    /// </summary>
    public int Coins, Highscore, Counter,AnzahlPow, AnzahlC,AnzahlSuperC;
    public float speed = 4f;
    /// <summary>
    /// Klicks is the number of flights left. Each accepted click spends one, an "Item" refills it
    /// to 5, and a "Coin" adds one. It can therefore rise above 5, where no icon branch in Update
    /// matches and the icons keep their last state.
    /// </summary>
    public float Klicks = 5f;
    public float speedAni = 100f;
    public float Zeit = 0.4f;
    public float UnlockZeit = 6f;
    public Vector3 Richtung, RichtungBew, ClickPos;
    
    public Vector2 Pos;
    public GameObject Charakter;
    public Animator CharakterAnim, Retry, Skull, Medal, Unlock;
    public AudioSource Audio, AudioMusik;
    public AudioClip PointSound,CoinSound, HighscoreSound, VogelSound;
    public DateTime leaveDateTime;
    public ParticleSystem TotPrefab;
    private ParticleSystem TotTemp;
    /// <summary>
    /// RabeTime counts down to the next raven pass. NewRabeTime is the upper bound of the next
    /// random delay and drops at Counter 40, 90, 150 and 200. RabeStart is the pause before the
    /// raven dashes.
    /// </summary>
    public float RabeTime = 20f;
    public float NewRabeTime = 20f;
    public float RabeStart = 0.9f;
    public Vector3 RabeLook, Rabe;
    public Sprite RabeS1, RabeS2,RabeS3, RabeS4,RabeS5,RabeS6;

    public GameObject CounterG,HighscorePartikel,Unlocking,Klick1,Klick2,Klick3,Klick4,Klick5;
    public GameObject GameOver,HomeButton,RetryButton,SkullS,CharButton,TotScoreText,TotBestGO,Score,ReviveButton,GameBG,Laubsystem,Schnee,Gas,StartB,StartBut,Bronze,CharWahl1,CoinZeichen,CoinsG,ParticleSystem,Wolke1,HighScore,Musik,SpeedRabe;
    public GameObject SoundG,MusikG,Pause,WerbeC;
    public Text TotScoreText2, ToTBest, countText, coinText;
    /// <summary>
    /// Wand is the death flag set by the triggers, and Tod stops clicks and the raven countdown.
    /// Each higher Level flag clears the one below in Update, so only the newest keeps moving the
    /// background.
    /// </summary>
    public bool Wand, SollBew, SollDestroy, ClickAnim, Tod,Level2, Level3, Level4, Level5,TrailRestart,BronzeB,UnlockMarien,UnlockFrog, UnlockTaucher, SpeedBurst, RabeLookOut,RabeFly;
    public Quaternion StartRot;
    /// <summary>
    /// This is compared with the squared click distance. At 5 it accepts clicks within about 2.24
    /// units; at 20 it accepts clicks within about 4.47 units.
    /// </summary>
    public int ProgressClickDistance = 5;
    


    public Vector3 GOEnd = new Vector3(0,0,0);

    void Start()
    {
        CharakterWahl CharWahl = CharWahl1.GetComponent<CharakterWahl>();
        CharWahl.Charakter1 = true;
        StartRot = transform.rotation;
        countText.text = Counter.ToString();
        StartB.SetActive(true);
        StartBut.SetActive(true);
        // Tod starts true, so clicks and the raven countdown stay idle until Tod becomes false.
        Tod = true;
        // GetInt falls back to the inspector value of Coins when no key is saved.
        Coins = PlayerPrefs.GetInt("Coins",Coins);
        coinText.text = Coins.ToString();
        Debug.Log("Highscore: " + PlayerPrefs.GetInt("Highscore"));
        Audio = Charakter.GetComponent<AudioSource>();
        AudioMusik = Musik.GetComponent<AudioSource>();
        TrailRenderer Trail = Charakter.GetComponent<TrailRenderer>();
        // The higher sorting order draws the character's trail over the raven's trail, which uses
        // order 1.
        Trail.sortingOrder = 3;
        TrailRenderer RabenTrail = SpeedRabe.GetComponent<TrailRenderer>();
        RabenTrail.sortingOrder = 1;

        // GetInt returns 0 for a missing key, so this runs only on first launch and turns both
        // sound and music on.
        if(PlayerPrefs.GetInt("FirstGameB") == 0)
        {
            PlayerPrefs.SetInt("FirstGameB", 1);
            PlayerPrefs.SetInt("Sound",1);
            PlayerPrefs.SetInt("Musik",1);
        }
        
    }

    void Update()
    {

        WerbungCoins Werbung = WerbeC.GetComponent<WerbungCoins>();
        // While an ad has been counted, WerbungCoins.AdTimer runs down. At zero the count is
        // cleared and the timer is restored to 15, both in the component and in PlayerPrefs.
        if (PlayerPrefs.GetInt("AdsViewed") >= 1)
        {
            Werbung.AdTimer -= Time.deltaTime;
            if(Werbung.AdTimer <= 0)
            {
                PlayerPrefs.SetInt("AdsViewed", 0);
                PlayerPrefs.SetInt("AdTimer", 15);
                Werbung.AdTimer = 15;
            }

        }

        // Shows one icon per remaining move for 0 to 4 moves. The case of 5 is handled at the end
        // of Update, after a death refill.
        if (Klicks == 4)
        {
            Klick1.SetActive(true);
            Klick2.SetActive(true);
            Klick3.SetActive(true);
            Klick4.SetActive(true);
            Klick5.SetActive(false);
        }
        if (Klicks == 3)
        {
            Klick1.SetActive(true);
            Klick2.SetActive(true);
            Klick3.SetActive(true);
            Klick4.SetActive(false);
            Klick5.SetActive(false);
        }
        if (Klicks == 2)
        {
            Klick1.SetActive(true);
            Klick2.SetActive(true);
            Klick3.SetActive(false);
            Klick4.SetActive(false);
            Klick5.SetActive(false);
        }
        if (Klicks == 1)
        {
            Klick1.SetActive(true);
            Klick2.SetActive(false);
            Klick3.SetActive(false);
            Klick4.SetActive(false);
            Klick5.SetActive(false);
        }
        if (Klicks == 0)
        {
            Klick1.SetActive(false);
            Klick2.SetActive(false);
            Klick3.SetActive(false);
            Klick4.SetActive(false);
            Klick5.SetActive(false);
        }

        SoundONOFF Sound = SoundG.GetComponent<SoundONOFF>();
        Button SoundBut = SoundG.GetComponent<Button>();

        // Sound and music states are re-read every frame, so a change to PlayerPrefs takes effect
        // at once. Values other than 0 and 1 leave the current mute and sprite as they are.
        if(PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundBut.image.overrideSprite = Sound.SoundON;
            Audio.mute = false;
        }
        if(PlayerPrefs.GetInt("Sound") == 0)
        {
            SoundBut.image.overrideSprite = Sound.SoundOFF;
            Audio.mute = true;
        }

        MusikOnOff Musik = MusikG.GetComponent<MusikOnOff>();
        Button MusikBut = MusikG.GetComponent<Button>();

        if(PlayerPrefs.GetInt("Musik") == 1)
        {
            MusikBut.image.overrideSprite = Musik.MusikON;
            AudioMusik.mute = false;
        }
        if (PlayerPrefs.GetInt("Musik") == 0)
        {
            MusikBut.image.overrideSprite = Musik.MusikOFF;
            AudioMusik.mute = true;
        }

       if (Tod == false)
        {
            RabeTime -= Time.deltaTime;
        }
        // When the timer expires, the raven is parked at x 4.39 with a random y within ±4.12 and
        // gets one of six sprites. The integer Range excludes 7, giving 1 to 6. The next delay is
        // drawn between 8 and NewRabeTime, so at Counter 200 it is exactly 8.
        if (RabeTime <= 0f)
        {
            RabeFly = false;
            SpeedRabe.transform.position = new Vector3(4.39f, UnityEngine.Random.Range(-4.12f, 4.12f), 0);
            Rabe = SpeedRabe.transform.position;
            
            RabeLookOut = true;
            RabeLook = new Vector3(2.77f, Rabe.y, 0f);
            int random = UnityEngine.Random.Range(1, 7);
            if (random == 1)
            {
                SpeedRabe.GetComponent<SpriteRenderer>().sprite = RabeS1;
            }
            if (random == 2)
            {
                SpeedRabe.GetComponent<SpriteRenderer>().sprite = RabeS2;
            }
            if (random == 3)
            {
                SpeedRabe.GetComponent<SpriteRenderer>().sprite = RabeS3;
            }
            if (random == 4)
            {
                SpeedRabe.GetComponent<SpriteRenderer>().sprite = RabeS4;
            }
            if (random == 5)
            {
                SpeedRabe.GetComponent<SpriteRenderer>().sprite = RabeS5;
            }
            if (random == 6)
            {
                SpeedRabe.GetComponent<SpriteRenderer>().sprite = RabeS6;
            }
            RabeTime = UnityEngine.Random.Range(8f, NewRabeTime);
        }
        // In the peek phase the raven eases toward x 2.77, covering 5·deltaTime of the remaining
        // gap each frame. Once within 0.1 units it waits RabeStart (0.9 s), then switches to the
        // dash.
        if (RabeLookOut == true)
        {
            SpeedRabe.transform.position = Vector3.Lerp(SpeedRabe.transform.position, new Vector3(2.77f, Rabe.y, 0f), 5f * Time.deltaTime);
            Vector3 RabeClose = SpeedRabe.transform.position - RabeLook;
            if (RabeClose.magnitude <= 0.1f)
            {
                RabeStart -= Time.deltaTime;
                if(RabeStart <= 0f)
                {
                    RabeFly = true;
                    RabeStart = 0.9f;
                    RabeLookOut = false;
                }
            } 
        }
        // The dash moves left at 10 units per second. MoveTowards lands exactly on -5, so the
        // exact comparison ends it.
        if (RabeFly == true)
        {
            SpeedRabe.transform.position = Vector3.MoveTowards(SpeedRabe.transform.position, new Vector3(-5, SpeedRabe.transform.position.y, 0f), 10 * Time.deltaTime);
            float RabeX = SpeedRabe.transform.position.x;
            if (RabeX == -5)
            {
                RabeFly = false;

            }
        }

        // These tests hold on every frame Counter stays at 100, 170 or 200. The Bought key lets
        // each unlock banner start at most once per saved profile, and UnlockZeit hides the banner
        // 6 seconds after a flag is set.
        if (Counter == 100)
        {
            UnlockFrog = true;
            if(PlayerPrefs.GetInt("C2Bought") == 0)
            {
                Unlocking.SetActive(true);
                PlayerPrefs.SetInt("C2Bought", 1);
                Unlock.SetTrigger("UnlockFrog");
            }
        }
        if(Counter == 170)
        {
            UnlockMarien = true;
            if (PlayerPrefs.GetInt("C5Bought") == 0)
            {
                Unlocking.SetActive(true);
                PlayerPrefs.SetInt("C5Bought", 1);
                Unlock.SetTrigger("UnlockMarien");
            }
        }
        if(Counter == 200)
        {
            UnlockTaucher = true;
            if (PlayerPrefs.GetInt("C8Bought") == 0)
            {
                Unlocking.SetActive(true);
                PlayerPrefs.SetInt("C8Bought", 1);
                Unlock.SetTrigger("UnlockTaucher");
            }
        }

        if (UnlockMarien || UnlockFrog || UnlockTaucher)
        {
            UnlockZeit -= Time.deltaTime;
            if(UnlockZeit <= 0)
            {
                Unlocking.SetActive(false);
                UnlockFrog = false;
                UnlockMarien = false;
                UnlockTaucher = false;
                UnlockZeit = 6f;
            }
        }
        
        if (TrailRestart == true)
        {
            TrailRenderer trail = GetComponent("TrailRenderer") as TrailRenderer;
            trail.time = 0.6f;
            TrailRestart = false;
        }


        // The thresholds shorten the raven interval and widen the accepted click distance. The
        // Level flags stay set after Counter moves past them.
        if (Counter == 40)
        {
            NewRabeTime = 17f;
            Level2 = true;
        }
        if (Counter == 90)
        {
            NewRabeTime = 14f;
            ProgressClickDistance = 10;
            Level3 = true;
            Laubsystem.SetActive(false);
        }
        if (Counter == 150)
        {
            ProgressClickDistance = 15;
            NewRabeTime = 11f;
            Level4 = true;
        }
        if (Counter == 200)
        {
            ProgressClickDistance = 20;
            NewRabeTime = 8;
            Level5 = true;
        }
        // Each active level slides GameBG at 2 units per second to its own x: 8.09, 0, -8.14 or
        // -15.9. On the frame a new level starts, the lower level's block still runs once before
        // the higher block clears its flag.
        if (Level2 == true)
        {
            Laubsystem.SetActive(false);
            Vector3 Mov = new Vector3(8.09f, 0, 0);
            GameBG.gameObject.transform.position = Vector3.MoveTowards(GameBG.gameObject.transform.position, Mov, 2f * Time.deltaTime);

        }
        if (Level3 == true)
        {
            Level2 = false;
            Laubsystem.SetActive(true);
            Vector3 Mov = new Vector3(0, 0, 0);
            GameBG.gameObject.transform.position = Vector3.MoveTowards(GameBG.gameObject.transform.position, Mov, 2f * Time.deltaTime);
        }
        if (Level4 == true)
        {
            
            // Random.value above 0.8 is a 20% chance per frame, so snow switches on within a few
            // frames of Level4 starting.
            if (UnityEngine.Random.value > 0.8)
            {
                Schnee.SetActive(true);
            }
            Laubsystem.SetActive(false);
            Level3 = false;
            Vector3 Mov = new Vector3(-8.14f, 0, 0);
            GameBG.gameObject.transform.position = Vector3.MoveTowards(GameBG.gameObject.transform.position, Mov, 2f * Time.deltaTime);
        }
        if (Level5 == true)
        {
            Schnee.SetActive(false);
            Laubsystem.SetActive(false);
            Level4 = false;
            Vector3 Mov = new Vector3(-15.9f, 0, 0);
            GameBG.gameObject.transform.position = Vector3.MoveTowards(GameBG.gameObject.transform.position, Mov, 2f * Time.deltaTime);
            // MoveTowards reaches its target exactly, so gas turns on once the slide ends.
            if(GameBG.gameObject.transform.position == Mov){
                Gas.SetActive(true);
            }
        }

        if (Input.GetMouseButtonDown(0) && Tod == false && Wand == false)
        {

            ClickPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            ClickPos = new Vector3(ClickPos.x, ClickPos.y, 0f);
            // Richtung points from the click to the character, so the flight heads away from the
            // click. For example, a character at (0,0) and a click at (1,1) give Richtung (-1,-1).
            // Its squared length is 2, below 5, so the click is accepted, and the angle is
            // atan2(-1,-1) = -135 degrees.
            Richtung = Charakter.gameObject.transform.position - ClickPos;
            Debug.Log(ClickPos);
            Debug.Log(Richtung.sqrMagnitude);

            if (Richtung.sqrMagnitude < ProgressClickDistance && Klicks > 0 && Tod == false && Wand == false)
            {



                CharakterWahl CharWahl = CharWahl1.GetComponent<CharakterWahl>();
                // Only the normalized direction is kept. The movement step near the end of Update
                // moves this object along it at speed each frame until Wand is set, so one click
                // sets a heading that persists.
                RichtungBew = Vector3.Normalize(Richtung);
                SollBew = true;
                float angle = Mathf.Atan2(Richtung.y, Richtung.x) * Mathf.Rad2Deg + 0;

                Charakter.gameObject.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
                
                Audio.volume = 0.1f;
                Audio.PlayOneShot(VogelSound, 0.1f);
                Audio.volume = 1f;
                // Each set CharakterWahl flag fires its own flap trigger, so more than one set
                // flag fires more than one trigger.
                if (CharWahl.Charakter1)
                {
                    CharakterAnim.SetTrigger("ClickFlug");
                }
                if (CharWahl.Charakter2)
                {
                    CharakterAnim.SetTrigger("ClickFlugFrog");
                }
                if (CharWahl.Charakter3)
                {
                    Debug.Log("Char3");
                    CharakterAnim.SetTrigger("ClickFlugYellow");
                }
                if (CharWahl.Charakter4)
                {
                    CharakterAnim.SetTrigger("ClickFlugCow");
                }
                if (CharWahl.Charakter5)
                {
                    CharakterAnim.SetTrigger("ClickFlugMarien");
                }
                if (CharWahl.Charakter6)
                {
                    CharakterAnim.SetTrigger("ClickFlugChar6");
                }
                if (CharWahl.Charakter7)
                {
                    CharakterAnim.SetTrigger("ClickFlugChar7");
                }
                if (CharWahl.Charakter8)
                {
                    CharakterAnim.SetTrigger("ClickFlugChar8");
                }
                if (CharWahl.Charakter9)
                {
                    CharakterAnim.SetTrigger("ClickFlugChar9");
                }
                Wand = false;
                Klicks -= 1;
                ClickAnim = true;

            }

        }
        // The death sequence runs every frame while Wand holds. It hides play objects, resets the
        // character to the origin with its start rotation, and refills Klicks to 5. It also slides
        // the GameOver panel toward GOEnd at speedAni per second.
        if (Wand == true)
        {


            GameObject Spawn = GameObject.Find("ItemSpawner");
            Spawner Script = Spawn.GetComponent<Spawner>();
            global::Werbung werbung = ReviveButton.GetComponent<global::Werbung>();
            Script.Spikes.SetActive(false);
            this.Musik.SetActive(false);
            Vector3 StartPos = new Vector3(0, 0, 0);
            Charakter.GetComponent<SpriteRenderer>().enabled = false;
            Gas.SetActive(false);

            gameObject.GetComponent<TrailRenderer>().Clear();
            Charakter.gameObject.transform.position = StartPos;
            Charakter.gameObject.transform.rotation = StartRot;
            gameObject.GetComponent<TrailRenderer>().enabled = true;
            countText.text = Counter.ToString();
            Klicks = 5;
            SkullS.SetActive(true);
            GameOver.SetActive(true);
            GameOver.gameObject.transform.position = Vector3.MoveTowards(GameOver.gameObject.transform.position, GOEnd, speedAni * Time.deltaTime);
            Score.SetActive(false);
            CoinsG.SetActive(false);
            CoinZeichen.SetActive(false);
            Pause.SetActive(false);
            Laubsystem.SetActive(false);
            Schnee.SetActive(false);
            Gas.SetActive(false);

            // Once the panel sits exactly at GOEnd, the score screen and buttons are shown, again
            // on every frame.
            if (GameOver.gameObject.transform.position == GOEnd)
            {
                
                Charakter.GetComponent<SpriteRenderer>().enabled = true;
                HomeButton.SetActive(true);
                CharButton.SetActive(true);
                RetryButton.SetActive(true);
                Retry.SetTrigger("Retry");
                Skull.SetTrigger("Skull");
                TotScoreText.gameObject.SetActive(true);
                TotScoreText2.text = Counter.ToString();
                TotBestGO.SetActive(true);
                // ToTBest shows the stored best before this frame's update. If the score beats it,
                // the save below makes the next frame show the new value. The sound plays only
                // once, because afterwards the score no longer exceeds the stored best.
                ToTBest.text = PlayerPrefs.GetInt("Highscore").ToString();
                if (Counter > PlayerPrefs.GetInt("Highscore"))
                {
                    Audio.PlayOneShot(HighscoreSound);
                    Highscore = Counter;
                    PlayerPrefs.SetInt("Highscore", Highscore);
                    HighScore.SetActive(true);
                    HighscorePartikel.SetActive(true);
                }
                // After Zeit (0.4 s) runs out, the medal tier comes from Counter: up to 40 Bronze,
                // 41–80 Silber, 81–120 Gold, 121–180 Smaragt, 181–220 Diamant, and above 220
                // Rubin. For example, a score of 95 gets Gold.
                if (Counter <= 40)
                {
                    BronzeB = true;
                    Zeit -= Time.deltaTime;
                    if (Zeit <= 0f)
                    {
                        Bronze.SetActive(true);
                        Medal.SetTrigger("Bronze");

                    }
                }
                if (Counter <= 80 && Counter > 40)
                {
                    Zeit -= Time.deltaTime;
                    if (Zeit <= 0f)
                    {
                        Bronze.SetActive(true);
                        Medal.SetTrigger("Silber");
                    }
                }
                if (Counter <= 120 && Counter > 80)
                {
                    Zeit -= Time.deltaTime;
                    if (Zeit <= 0f)
                    {
                        Bronze.SetActive(true);
                        Medal.SetTrigger("Gold");
                    }
                }
                if (Counter <= 180 && Counter > 120)
                {
                    Zeit -= Time.deltaTime;
                    if (Zeit <= 0f)
                    {
                        Bronze.SetActive(true);
                        Medal.SetTrigger("Smaragt");
                    }
                }
                if (Counter <= 220 && Counter > 180)
                {
                    Zeit -= Time.deltaTime;
                    if (Zeit <= 0f)
                    {
                        Bronze.SetActive(true);
                        Medal.SetTrigger("Diamant");
                    }
                }
                if (Counter > 220)
                {
                    Zeit -= Time.deltaTime;
                    if (Zeit <= 0f)
                    {
                        Bronze.SetActive(true);
                        Medal.SetTrigger("Rubin");
                    }
                }
                // The revive button appears only while the Werbung component reports that no
                // revive has been used.
                if (werbung.SchonRevived == false)
                {
                    ReviveButton.SetActive(true);
                }
                }
            // Setting Tod stops clicks and the raven countdown on later frames.
            Tod = true;
        }
        if (SollBew == true && Wand == false)
        {
            transform.position += RichtungBew * speed * Time.deltaTime;
        }

        // This full icon row sits after the death block, so the refill to 5 shows in the same
        // frame.
        if (Klicks == 5)
        {
            Klick1.SetActive(true);
            Klick2.SetActive(true);
            Klick3.SetActive(true);
            Klick4.SetActive(true);
            Klick5.SetActive(true);
        }

    }
    /// <summary>
    /// Rabe and Spikes set the death flag, while "Grenze" toggles it. Entering a boundary while
    /// alive ends the round, and entering one while Wand is set clears it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        Debug.Log("Trigger");
        if (col.gameObject.tag == "Rabe")
        {
            Debug.Log("Rabe");
            Wand = true;


        }
        if (col.gameObject.tag == "Grenze")
        {
            if (Wand == false)
            {
                Debug.Log("Grenze");
                Wand = true;

            }
            else
            {
                Wand = false;
            }
        }
        if (col.gameObject.tag == "Spikes")
        {
            Wand = true;
        }
        if (col.gameObject.tag == "Item")
        {

            Audio.PlayOneShot(PointSound);
            

            Destroy(GameObject.Find("Sphere(Clone)"));
            SollDestroy = true;
            Klicks = 5;
            Counter += 1;
            countText.text = Counter.ToString();
            // Speed grows 0.02 per item up to Counter 200, plus bursts at 40, 90, 150 and 200.
            // From the default of 4, this gives 5.2 at 40, 6.7 at 90, 8.5 at 150 and 10.1 at 200.
            if (Counter <= 200)
            { speed += 0.02f; }

            

            TrailRenderer trail = GetComponent("TrailRenderer") as TrailRenderer;

            GameObject Spawn = GameObject.Find("ItemSpawner");
            Spawner Script = Spawn.GetComponent<Spawner>();

            Script.ErsterSpawn = false;
            // If spikes are pending or shown, or a warning is running, they are removed and the
            // spawner timers are reset. The level blocks run in order, so the highest set level's
            // values win. With Level3 set, the second Level3 block leaves 1.1 and 9.
            if (Script.SollTimerSpikes == true || Script.Spikes.activeInHierarchy == true || (Script.TimerWarning != 2))
            {
                Debug.Log("!Spikes");
                Script.Spikes.SetActive(false);
                Script.Warning.SetActive(false);
                Script.Spikes.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                // During play Tod is false, so this block always sets base values before the level
                // blocks.
                if (Level2 == true || Tod == false)
                {
                    Script.Timer = 1.3f;
                    Script.TimerSpikes = 11f;
                    Script.SpikesOn = false;
                }
                if (Level3 == true)
                {
                    Script.Timer = 1.2f;
                    Script.TimerSpikes = 10f;
                    Script.SpikesOn = false;
                }
                if (Level3 == true)
                {
                    Script.Timer = 1.1f;
                    Script.TimerSpikes = 9f;
                    Script.SpikesOn = false;
                }
                if (Level4 == true)
                {
                    Script.Timer = 1.0f;
                    Script.TimerSpikes = 9f;
                    Script.SpikesOn = false;
                }
                if (Level5 == true)
                {
                    Script.Timer = 0.8f;
                    Script.TimerSpikes = 9f;
                    Script.SpikesOn = false;
                }
                Script.SollTimerSpikes = false;
                // 2 is the value the check above treats as no warning running.
                Script.TimerWarning = 2f;             
                Script.Warning.GetComponent<SpriteRenderer>().color = Color.white;
            }
            

            // Each item shortens the trail by 0.002 s while its time is above 0.1.
            if (trail.time > 0.1f)
            {
                trail.time = trail.time - 0.002f;
            }
            // AnzahlPow counts pickups made while an "Einsammel(Clone)" object exists. At 3, one
            // such object is destroyed and the count drops back to 2.
            if (GameObject.Find("Einsammel(Clone)"))
            {
                AnzahlPow += 1;
            }
            if (AnzahlPow == 3)
            {
                Destroy(GameObject.Find("Einsammel(Clone)"));
                AnzahlPow -= 1;
            }
            // SpeedBurst is set and consumed in the same step. Counter rises by one per item, so
            // each threshold matches on a single pickup and each burst applies once.
            if (Counter == 40)
            {
                SpeedBurst = true;
                if (SpeedBurst == true)
                {
                    speed += 0.4f;
                    trail.time = trail.time - 0.004f;
                    SpeedBurst = false;

                }
            }

            if (Counter == 90)
            {
                SpeedBurst = true;
                if (SpeedBurst == true)
                {
                    speed += 0.5f;
                    trail.time = trail.time - 0.004f;
                    SpeedBurst = false;

                }
            }

            if (Counter == 150)
            {
                SpeedBurst = true;
                if (SpeedBurst == true)
                {
                    speed += 0.6f;
                    trail.time = trail.time - 0.007f;
                    SpeedBurst = false;

                }
            }
            if (Counter == 200)
            {
                SpeedBurst = true;
                if (SpeedBurst == true)
                {
                    speed += 0.6f;
                    trail.time = trail.time - 0.004f;
                    SpeedBurst = false;


                }
            }
        }
        // A coin adds one move and adds 1 coin to the saved total, or 10 when the spawner marks a
        // super coin. The total is written back and the stored value is shown.
        if (col.gameObject.tag == "Coin")
        {
            GameObject Spawn = GameObject.Find("ItemSpawner");
            Spawner Script = Spawn.GetComponent<Spawner>();
            Klicks += 1;
            Audio.PlayOneShot(CoinSound);
            
            Destroy(GameObject.Find("Sphere 1(Clone)"));
            if (Script.SuperCoinArt == false)
            {
                Coins = PlayerPrefs.GetInt("Coins") + 1;
            }
            if (Script.SuperCoinArt == true)
            {
                Coins = PlayerPrefs.GetInt("Coins") + 10;
            }

            PlayerPrefs.SetInt("Coins", Coins);
            Coins = PlayerPrefs.GetInt("Coins");
            coinText.text = (Coins.ToString());
            Script.CoinDa = false;
            if (GameObject.Find("EinSammelCoin(Clone)"))
            {
                AnzahlC += 1;

            }
            // As with AnzahlPow, at 3 one effect clone is destroyed and the count returns to 2.
            if (AnzahlC == 3)
            {
                Destroy(GameObject.Find("EinSammelCoin(Clone)"));
                AnzahlC -= 1;
            }
            if (Script.SuperCoinArt == true)
            {
                if (GameObject.Find("SuperCoin(Clone)"))
                {
                    AnzahlSuperC += 1;

                }
                if (AnzahlSuperC == 3)
                {
                    Destroy(GameObject.Find("SuperCoin(Clone)"));
                    AnzahlSuperC -= 1;
                }
            }
            // SuperCoinArt is reset after the reward is chosen, so the next coin counts as normal
            // unless the spawner sets the flag again.
            Script.SuperCoinArt = false;
        }


    }
    void OnCollisionEnter2D(Collision2D collider)
    {

        
    }
}
