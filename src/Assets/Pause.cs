/*
 * Pauses and resumes play from one button. Each Stop call flips Geklickt, swaps the button sprite,
 * sets Time.timeScale and sets Tod on the Controller of the object named Charakter.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {

    public Sprite Weiter;
    public Sprite StopSprite;

    Button PauseBut;

    public bool Geklickt;

    void Start()
    {
        // Stop uses this cached Button, so Start must run before the first click.
        PauseBut = GetComponent<Button>();
        Geklickt = false;
    }

	public void Stop () 
    {
        Geklickt = !Geklickt;

        if(Geklickt == true)
        {
            PauseBut.image.overrideSprite = Weiter;
            // A time scale of 0 freezes physics and scaled delta time until the resume branch sets
            // it back to 1.
            Time.timeScale = 0;
            GameObject CharController = GameObject.Find("Charakter");
            Controller con = CharController.GetComponent<Controller>();
            con.Tod = true;
            
        }
        else if (Geklickt == false)
        {
            Time.timeScale = 1;
            GameObject CharController = GameObject.Find("Charakter");
            Controller con = CharController.GetComponent<Controller>();
            con.Tod = false;
            PauseBut.image.overrideSprite = StopSprite;
        }
	}
}
