/*
 * StartClick switches from the start menu to play: it shows the in-game HUD, hides the menu, tips
 * and buttons, marks the character alive and loads the saved coin total into the Controller on the
 * object named Charakter.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartBut : MonoBehaviour {

    public GameObject StartBild;
    public GameObject StartButton;
    public GameObject StartChar;
    public GameObject StartVid;
    public GameObject PlusCoins;
    public GameObject CoinZ;
    public GameObject Einstellungen;
    public GameObject EinstellButton;
    public GameObject MusikButton;
    public GameObject SoundButton;
    public GameObject ShareButton;
    public GameObject LikeButton;
    public GameObject HelpButton;
    public GameObject LeaderButton;

    public GameObject TipsFeld;
    public GameObject FlowText;
    public GameObject AnfangP;

    public GameObject HomeBT;

    public GameObject Coins;
    public GameObject CoinsText;
    public GameObject Pause;
    public GameObject Counter;

    public bool Start;


    public void StartClick()
    {
        Coins.SetActive(true);
        Counter.SetActive(true);
        CoinsText.SetActive(true);
        Pause.SetActive(true);

        FlowText.SetActive(false);
        TipsFeld.SetActive(false);

        ShareButton.SetActive(false);
        LikeButton.SetActive(false);
        HelpButton.SetActive(false);
        LeaderButton.SetActive(false);
        Einstellungen.SetActive(false);
        EinstellButton.SetActive(false);
        MusikButton.SetActive(false);
        SoundButton.SetActive(false);
            StartBild.SetActive(false);
            StartButton.SetActive(false);
            StartChar.SetActive(false);
            StartVid.SetActive(false);

        CoinZ.SetActive(true);
        PlusCoins.SetActive(false);
        AnfangP.SetActive(false);

        Start = true;

        GameObject Obj = GameObject.Find("Charakter");
        Controller Con = Obj.GetComponent<Controller>();
        // Tod false is the alive state that the Spawner's spike cycle checks.
        Con.Tod = false;

        // PlayerPrefs.GetInt returns 0 when Coins was never saved, so a first run starts at zero;
        // WerbungCoins adds its reward to this same key, and it shows up here on the next start.
        Con.Coins = PlayerPrefs.GetInt("Coins");
        Con.coinText.text = Con.Coins.ToString();

        Con.Musik.SetActive(true);

        HomeBut Home = HomeBT.GetComponent<HomeBut>();
        Home.IsStart = false;

        AnfangP.SetActive(false);

    }

    
}
