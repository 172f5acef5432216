/*
 * Closes the character shop by deactivating every slot, lock, buy button and coin display, then
 * shows AnfangPS when HomeBut reports IsStart. It also cycles the Controller through five level
 * presets of speed, counter and flags, one step per Leveler call.
 */
using UnityEngine;

public class Schließ : MonoBehaviour {

    public GameObject Kreuz;
    public GameObject CharFeld;
    public GameObject Char1;
    public GameObject Char2;
    public GameObject Char3;
    public GameObject Char4;
    public GameObject Char5;
    public GameObject Char6;
    public GameObject Char7;
    public GameObject Char8;
    public GameObject Char9;
    public GameObject Right1;
    public GameObject Locked2;
    public GameObject Locked3;
    public GameObject Locked4;
    public GameObject Locked5;
    public GameObject Locked6;
    public GameObject Locked7;
    public GameObject Locked8;
    public GameObject Locked9;
    public GameObject Buy2;
    public GameObject Buy3;
    public GameObject Buy4;
    public GameObject Buy5;
    public GameObject Buy6;
    public GameObject Buy7;
    public GameObject Buy8;
    public GameObject Buy9;
    public GameObject ShopCoins;
    public GameObject CShopZeichen;
    public GameObject AnfangPS;

    public bool Schließe;

    public GameObject HomeBut;

    public void Schließen()
    {
        Schließe = true;

        Kreuz.SetActive(false);
        CharFeld.SetActive(false);
        Char1.SetActive(false);
        Char2.SetActive(false);
        Char3.SetActive(false);
        Char4.SetActive(false);
        Char5.SetActive(false);
        Char6.SetActive(false);
        Char7.SetActive(false);
        Char8.SetActive(false);
        Char9.SetActive(false);
        Right1.SetActive(false);
        Locked2.SetActive(false);
        Locked3.SetActive(false);
        Locked4.SetActive(false);
        Locked5.SetActive(false);
        Locked6.SetActive(false);
        Locked7.SetActive(false);
        Locked8.SetActive(false);
        Locked9.SetActive(false);
        Buy2.SetActive(false);
        Buy3.SetActive(false);
        Buy4.SetActive(false);
        Buy5.SetActive(false);
        Buy6.SetActive(false);
        Buy7.SetActive(false);
        Buy8.SetActive(false);
        Buy9.SetActive(false);
        ShopCoins.SetActive(false);
        CShopZeichen.SetActive(false);

        // The HomeBut field holds a GameObject; the generic type here is the HomeBut component on
        // it.
        HomeBut HB = HomeBut.GetComponent<HomeBut>();

        if (HB.IsStart == true)
        {
            AnfangPS.SetActive(true);
        }

    }

    /// <summary>
    /// Starts at 1, so the first Leveler call moves to level 2.
    /// </summary>
    public int LevelerCount = 1;

    public void Leveler()
    {
        GameObject Char = GameObject.Find("Charakter");
        Controller ch = Char.GetComponent<Controller>();

        // Increment then wrap, so the count runs 2, 3, 4, 5, 1, 2 and so on; for example 5 becomes
        // 6, which resets to 1.
        LevelerCount++;

        if(LevelerCount == 6)
        {
            LevelerCount = 1;
        }

        // Level 1 is the only case that clears all flags and moves the background back to x 15.86.
        if(LevelerCount == 1)
        {

                ch.Level2 = false;
                ch.Level3 = false;
                ch.Level4 = false;
                ch.Level5 = false;
                Vector3 PosBG = new Vector3(15.86f,0f,0f);
                ch.GameBG.transform.position = PosBG;
                ch.speed = 3.25f;	
                ch.Counter = 0;
        }

        // Presets for levels 2 to 5: speed 4.05, 4.65, 5.65, 6.85 and Counter 40, 90, 150, 200.
        if (LevelerCount == 2)
        {
                ch.Level2 = true;
                ch.speed = 4.05f;	
                ch.Counter = 40;
        }

        if(LevelerCount == 3)
        {
            // Each level clears only the flag before it, so just one flag stays set when the
            // levels are stepped through in order.
            ch.Level2 = false;
            ch.Level3 = true;    
            ch.speed = 4.65f;	
            ch.Counter = 90;
        }

        if(LevelerCount == 4)
        {
            ch.Level3 = false;
            ch.Level4 = true;    
            ch.speed = 5.65f;	
            ch.Counter = 150;
        }

        if(LevelerCount == 5)
        {
            ch.Level4 = false;
            ch.Level5 = true;
            ch.speed = 6.85f;	
            ch.Counter = 200;
        }
    }

}
