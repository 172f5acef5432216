/*
 * Spawns one SpawnItem at a time at random points inside a fixed rectangle, sometimes adds a coin,
 * and runs a timed spike hazard with a pulsing, reddening warning. Start schedules the first Spawn
 * after MaxSpawnRateInSec. After that, Update calls Spawn whenever the Controller on the object
 * named Charakter raises SollDestroy or the Restart on Retry raises RestartJa, and Spawn clears
 * both flags. Pos holds the latest item position and Speicher the previous one, which keeps
 * consecutive items apart. Spawn arms the warning once TimerSpikes runs out; Update then counts
 * down, grows the spikes, hides them after Timer and resets the timers per level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spawner : MonoBehaviour {

    /// <summary>
    /// Prefab cloned by Spawn for each new item; the clone is placed at Pos.
    /// </summary>
    public GameObject SpawnItem;

    /// <summary>
    /// Prefab cloned for a coin; Spawn may swap the clone's sprite to SuperCoinS.
    /// </summary>
    public GameObject Coin;

    public GameObject SuperCoin;

    public GameObject ItemS;

    /// <summary>
    /// A single spike object that is reused: Spawn moves it to the newest item, and Update switches
    /// it on and off and scales it.
    /// </summary>
    public GameObject Spikes;

    public GameObject Retry;

    /// <summary>
    /// Sign shown 0.6 units above the spikes before they appear; Update pulses its scale and tints
    /// it.
    /// </summary>
    public GameObject Warning;

    /// <summary>
    /// Delay in seconds before the first Spawn; only Start uses it.
    /// </summary>
    public float MaxSpawnRateInSec;

    public bool SollSpawn = true;

    /// <summary>
    /// While true, Spawn puts the item at the fixed point (2,0,0) and skips the random placement
    /// branch; this class never sets it to false.
    /// </summary>
    public bool ErsterSpawn = true;

    /// <summary>
    /// Seconds the fully grown spikes stay visible before Update hides them; reloaded with a level
    /// value each time they hide.
    /// </summary>
    public float Timer = 3;

    /// <summary>
    /// Set once a coin has been spawned; while true, no further coin is rolled and new items keep
    /// 2.5 units away from the object named Sphere 1(Clone).
    /// </summary>
    public bool CoinDa;

    public bool SuperCoinDa;

    /// <summary>
    /// Countdown until Spawn arms the next spike warning; it runs in Update and is reset only when
    /// the spikes hide.
    /// </summary>
    public float TimerSpikes = 15;

    /// <summary>
    /// True from the moment the spikes are activated until Update hides them again.
    /// </summary>
    public bool SpikesOn;

    /// <summary>
    /// Together with WarningDecreaseScale, drives the warning pulse: increase means growing toward
    /// scale 1, decrease means shrinking back toward 0.7.
    /// </summary>
    public bool WarningIncreaseScale;

    public bool WarningDecreaseScale;

    public float XWert;

    public float YWert;

    public float XWertC;

    public float YWertC;

    public float XWertSC;

    public float YWertSC;

    /// <summary>
    /// Drawn at the end of each non-first Spawn and checked at the start of the next one, so the
    /// coin decision for a call was rolled by the call before it.
    /// </summary>
    public float Prozent;

    /// <summary>
    /// Warning countdown starting at 2 seconds; the tint changes at 1.6, 1.2, 0.8 and 0.4, and the
    /// spikes appear at 0.
    /// </summary>
    public float TimerWarning = 2;

    public float TimerCoin = 2;

    public Vector3 Pos;

    public Vector3 Speicher;

    public Vector3 PosC;

    public Vector3 SpeicherC;

    public Vector3 PosSC;

    public Vector3 SpeicherSC;

    /// <summary>
    /// Corners of the spawn rectangle, rewritten every Update: x from -2.18 to 2.18, y from -3.39
    /// to 3.2.
    /// </summary>
    public Vector3 min;

    public Vector3 max;

    public float SphereRadius = 3f;

    public Sprite SuperCoinS;

    public bool SuperCoinArt;

    /// <summary>
    /// True while the warning countdown in Update runs; Spawn sets it and Update clears it when the
    /// spikes appear.
    /// </summary>
    public bool SollTimerSpikes;



	void Start () {

        // Invoke calls Spawn once after the delay; later spawns come from the flag checks in
        // Update, not from this call.
        Invoke("Spawn", MaxSpawnRateInSec);

	}

	// Update is called once per frame
	void Update () {
       

        min = new Vector3(-2.18f, -3.39f, 0f);
        max = new Vector3(2.18f, 3.2f, 0f);
    

        // Looked up by name every frame; the code expects the object to exist and carry a
        // Controller.
        GameObject Obj = GameObject.Find("Charakter");
        Controller Con = Obj.GetComponent<Controller>();

        // The spike cycle runs while any of Level2 to Level5 is set or the character is alive (Tod
        // false).
        if (Con.Level2 || Con.Level3 || Con.Level4 || Con.Level5 || Con.Tod == false)
        {
            TimerSpikes -= Time.deltaTime;
            if (SpikesOn == true)
            {
                // Lerp with factor 10 * deltaTime closes a share of the remaining gap to 0.78 each
                // frame, about 0.17 of it at 60 frames per second, so the scale approaches but
                // never lands exactly; hence the 0.1 tolerance below.
                Spikes.transform.localScale = Vector3.Lerp(Spikes.transform.localScale, new Vector3(0.78f, 0.78f, 0.78f), 10f * Time.deltaTime);
                var Dis1 = Spikes.transform.localScale - new Vector3(0.78f, 0.78f, 0.78f);
                // Once within 0.1 of full size the warning is hidden and the visible time starts
                // counting down.
                if(Dis1.magnitude <= 0.1)
                {
                    Warning.SetActive(false);


                    Timer -= Time.deltaTime;

                    // Hiding sets up the next cycle: shorter visible time and a shorter wait on
                    // higher levels. The blocks run in order, so when several level flags are set,
                    // the last matching block decides the values.
                    if (Timer <= 0)
                    {
                        Debug.Log("SpikesAus");
                        Spikes.SetActive(false);

                        if (Con.Level2)
                        {
                            Timer = 1.3f;
                            TimerSpikes = 15;

                                Spikes.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                Warning.GetComponent<SpriteRenderer>().color = Color.white;
                                SpikesOn = false;

                        }
                        if (Con.Level3)
                        {
                            Timer = 1.2f;
                            TimerSpikes = 14;

                                Spikes.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                Warning.GetComponent<SpriteRenderer>().color = Color.white;
                                SpikesOn = false;

                        }
                        if (Con.Level3)
                        {
                            Timer = 1.1f;
                            TimerSpikes = 13;

                                Spikes.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                Warning.GetComponent<SpriteRenderer>().color = Color.white;
                                SpikesOn = false;

                        }
                        // Level4 uses 1 s and 12 s, Level5 0.8 s and 11 s; scale goes back to 0.5
                        // so the next appearance grows again.
                        if (Con.Level4)
                        {
                            Timer = 1f;
                            TimerSpikes = 12;

                                Spikes.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                Warning.GetComponent<SpriteRenderer>().color = Color.white;
                                SpikesOn = false;

                        }
                        if (Con.Level5)
                        {
                            Timer = 0.8f;
                            TimerSpikes = 11;

                                Spikes.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                Warning.GetComponent<SpriteRenderer>().color = Color.white;
                                SpikesOn = false;

                        }
                        // With no level flag, a living character gets the same values as Level2.
                        if (!(Con.Level2 || Con.Level3 || Con.Level4 || Con.Level5))
                        {
                            if (Con.Tod == false)
                            {
                                Timer = 1.3f;
                                TimerSpikes = 15;

                                    Spikes.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                                    Warning.GetComponent<SpriteRenderer>().color = Color.white;
                                    SpikesOn = false;
                                

                            }
                        }
                        
                    }
                }
                
            }
        }


        // The threshold checks are not exclusive, so each frame the last one passed sets the tint,
        // stepping from white toward red as TimerWarning falls from 2 to 0.
        if (SollTimerSpikes == true)
        {

            TimerWarning -= Time.deltaTime;
            if (TimerWarning <= 1.6f)
            {
                // Channels divided by 255: 204/255 is 0.8 and 102/255 is 0.4, so green and blue
                // fall from 0.8 through 0.552 and 0.4 to 0.35.
                Color adjust = new Color(255f / 255f, 204f / 255f, 204f / 255f, 255f / 255f);
                Warning.GetComponent<SpriteRenderer>().color = adjust;
            }

            if (TimerWarning <= 1.2f)
            {
                Color adjust = new Color(1f, 0.552f, 0.552f, 1f);
                Warning.GetComponent<SpriteRenderer>().color = adjust;
            }

            if (TimerWarning <= 0.8f)
            {
                Color adjust = new Color(255f / 255f, 102f / 255f, 102f / 255f, 255f / 255f);
                Warning.GetComponent<SpriteRenderer>().color = adjust;
            }

            if (TimerWarning <= 0.4f)
            {
                Color adjust = new Color(0.93f, 0.35f, 0.35f, 1f);
                Warning.GetComponent<SpriteRenderer>().color = adjust;
            }

            // At zero the spikes appear and the countdown resets to 2 for the next arming; the
            // grow phase in the spike block takes over from here.
            if (TimerWarning <= 0f)
                {
                    Spikes.SetActive(true);
                    SpikesOn = true;
                TimerWarning = 2f;
                SollTimerSpikes = false;
                }
        }

        // Pulse loop while the warning is visible: shrink toward 0.7 until within 0.1, grow toward
        // 1 until within 0.1, then shrink again. With both flags false at first, the shrink branch
        // runs.
        if (Warning.activeInHierarchy == true)
        {
            if (WarningIncreaseScale == false || WarningDecreaseScale == true)
            {
                // Factor 3.5 * deltaTime closes about 0.06 of the remaining gap per frame at 60
                // frames per second.
                Warning.transform.localScale = Vector3.Lerp(Warning.transform.localScale, new Vector3(0.7f, 0.7f, 0.7f), 3.5f * Time.deltaTime);
            }

            var Dis = Warning.transform.localScale - new Vector3(0.7f, 0.7f, 0.7f);
            if (Dis.magnitude <= 0.1f)
            {
                WarningIncreaseScale = true;
                WarningDecreaseScale = false;
            }

            if (WarningIncreaseScale == true)
            {
                
                Warning.transform.localScale = Vector3.Lerp(Warning.transform.localScale, new Vector3(1f, 1f, 1f), 3.5f * Time.deltaTime);
                var Dis2 = Warning.transform.localScale - new Vector3(1f, 1f, 1f);
                if (Dis2.magnitude <= 0.1f)
                {
                    WarningDecreaseScale = true;
                    WarningIncreaseScale = false;
                }
            }

        }

            // Spawn clears SollDestroy and RestartJa on every path, so each raised flag yields one
            // call, not one per frame.
            if (Obj.GetComponent<Controller>().SollDestroy == true)
        {

            Spawn();


        }

        Restart Res = Retry.GetComponent<Restart>();

        if(Res.RestartJa == true)
        {
            Spawn();
        }

		
	}

    /// <summary>
    /// Runs three blocks in order: first-spawn setup, the coin roll, and, when ErsterSpawn is
    /// false, random placement of the item plus spike arming.
    /// </summary>
    void Spawn()
    {

        if (ErsterSpawn == true)
        {
            XWert = Random.Range(min.x, max.x);
            YWert = Random.Range(min.y, max.y);
            // The first item always goes to (2,0,0), and Speicher and the coin positions start
            // from fixed points as well.
            Pos = new Vector3(2, 0, 0);
            PosC = new Vector3(0, 4, 0);
            PosSC = new Vector3(0, -4, 0);

            Speicher = Pos;
            SpeicherC = PosC;
            SpeicherSC = PosSC;

            GameObject Obj = GameObject.Find("Charakter");
            Controller Con = Obj.GetComponent<Controller>();

            Restart Res = Retry.GetComponent<Restart>();


            GameObject Item = Instantiate(SpawnItem);
            Item.transform.position = Pos;


            Con.SollDestroy = false;
            Res.RestartJa = false;
        }

        GameObject Obj2 = GameObject.Find("Charakter");
        Controller Con2 = Obj2.GetComponent<Controller>();

        Restart Res2 = Retry.GetComponent<Restart>();


        // Prozent between 0.2 and 0.5 gives about a 30 percent chance. A coin is added only when
        // no Sphere 1(Clone) or Sphere 2(Clone) object exists and neither coin flag is set.
        if (Prozent > 0.2 && Prozent < 0.5)
        {
            if (GameObject.Find("Sphere 1(Clone)") == null && GameObject.Find("Sphere 2(Clone)") == null)
            {
                if (CoinDa == false && SuperCoinDa == false)
                {
                    XWertC = Random.Range(min.x, max.x);
                    YWertC = Random.Range(min.y, max.y);
                    PosC = new Vector3(XWertC, YWertC, 0);

                    // Redraws until the coin is at least 2 units from Pos, the item from the
                    // previous call; for example, with Pos at (2,0,0), a draw at (0.5,0.5) is 1.58
                    // away and is rejected.
                    while(Vector3.Distance(Pos, PosC) < 2)
                    {

                        XWertC = Random.Range(min.x, max.x);
                        YWertC = Random.Range(min.y, max.y);
                        PosC = new Vector3(XWertC, YWertC, 0);

                        if (Vector3.Distance(Pos,PosC) >= 2)
                        {
                            break;
                        }
                    }




                    GameObject Coins = Instantiate(Coin);
                    Coins.transform.position = PosC;

                    Debug.DrawLine(PosC, Pos, Color.red, 1f);
                    Debug.Log((Pos - PosC).magnitude);

                    // Random.value > 0.9 gives about one coin in ten the SuperCoinS sprite; it is
                    // still a clone of the Coin prefab.
                    if (Random.value > 0.9)
                    {
                        Coins.GetComponent<SpriteRenderer>().sprite = SuperCoinS;
                        SuperCoinArt = true;
                    }
                    

                    Con2.SollDestroy = false;
                    Res2.RestartJa = false;

                    // Blocks further coin rolls and makes the next item keep its distance from the
                    // coin.
                    CoinDa = true;
                }

                if (GameObject.Find("Sphere 1(Clone)") != null)
                {
                    CoinDa = true;
                }
            }
        }





        if (ErsterSpawn == false)
        {
            // Speicher takes the old position before Pos is overwritten, so the distance checks
            // below compare against the last item.
            Speicher = Pos;


            // Rolled here but read by the coin block at the top of the next call.
            Prozent = Random.value;

            if (CoinDa == false && SuperCoinDa == false)
            {

                // Redraws until the new position lies at least 2.5 units from the previous item.
                do
                {
                    XWert = Random.Range(min.x, max.x);
                    YWert = Random.Range(min.y, max.y);
                    Pos = new Vector3(XWert, YWert, 0);


                } while (Vector3.Distance(Pos, Speicher) < 4 && Vector3.Distance(Pos, Speicher) < 2.5f);

            }

            if (CoinDa == true)
            {
                // With a coin present, the new item must be at least 2.5 units from both the
                // previous item and the object named Sphere 1(Clone).
                do
                {
                    XWert = Random.Range(min.x, max.x);
                    YWert = Random.Range(min.y, max.y);
                    Pos = new Vector3(XWert, YWert, 0);

                } while (Vector3.Distance(Pos, Speicher) < 2.5f || Vector3.Distance(Pos, GameObject.Find("Sphere 1(Clone)").transform.position) < 2.5f);
            }

            if (SuperCoinDa == true)
            {
                do
                {
                    XWert = Random.Range(min.x, max.x);
                    YWert = Random.Range(min.y, max.y);
                    Pos = new Vector3(XWert, YWert, 0);


                } while (!(Vector3.Distance(Pos, Speicher) >= 2.5f && Vector3.Distance(Pos, GameObject.Find("Sphere 2(Clone)").transform.position) >= 2.5f) && (Vector3.Distance(Pos, Speicher) < 2.5f || Vector3.Distance(Pos, GameObject.Find("Sphere 2(Clone)").transform.position) >= 2.5f));
            }





            GameObject Item = Instantiate(SpawnItem);
            Item.transform.position = Pos;

            Con2.SollDestroy = false;
            Res2.RestartJa = false;



            // TimerSpikes stays at or below zero until Update hides the spikes. During that time,
            // every Spawn moves the spikes to the newest item again, places the warning 0.6 units
            // above them and sets SollTimerSpikes.
            if (TimerSpikes <= 0)
            {
                SollTimerSpikes = true;

                Spikes.transform.position = Pos;
                Warning.SetActive(true);


                Warning.transform.position = new Vector3(Spikes.transform.position.x, Spikes.transform.position.y + 0.6f, 0);
            }

        }




    }
}
