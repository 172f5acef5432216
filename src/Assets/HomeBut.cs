/*
 * Restores the home screen by turning on its buttons, panels and start visuals and hiding CoinZ,
 * then resets the Settings toggle and re-shows AnfangPH. HomeGehen is the only entry point.
 * Schließ reads IsStart after the shop closes to decide whether to show its own start panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeBut : MonoBehaviour
{
    public GameObject HomeButtonStart;
    public GameObject StartBild;
    public GameObject StartButton;
    public GameObject StartChar;
    public GameObject StartVid;
    public GameObject PlusC;
    public GameObject CoinZ;
    public GameObject EinstellButton;
    public GameObject ShareButtonH;
    public GameObject LikeButtonH;
    public GameObject HelpButtonH;
    public GameObject LeaderButtonH;
    public GameObject TipsFeldH;
    public GameObject FlowTextH;
    public GameObject AnfangPH;

    public bool Home;

    public bool IsStart = true;

    public void HomeGehen()
    {
        FlowTextH.SetActive(true);
        TipsFeldH.SetActive(true);
        ShareButtonH.SetActive(true);
        LikeButtonH.SetActive(true);
        HelpButtonH.SetActive(true);
        LeaderButtonH.SetActive(true);
        EinstellButton.SetActive(true);


        StartBild.SetActive(true);
        StartButton.SetActive(true);
        StartChar.SetActive(true);
        StartVid.SetActive(true);
        PlusC.SetActive(true);

        CoinZ.SetActive(false);
        
        Home = true;


        // Find only returns active objects, so an active object named SettingsBut must exist or
        // the GetComponent call fails.
        GameObject Settings = GameObject.Find("SettingsBut");

        Settings Einst = Settings.GetComponent<Settings>();

        // Settings.OpenEinstellungen flips this flag, so clearing it makes the next settings click
        // open the panel.
        Einst.Einstells = false;

        // IsStart is set true just before the test, so AnfangPH is activated on every call.
        IsStart = true;
        if(IsStart == true)
        {
            AnfangPH.SetActive(true);
        }
    }
}
