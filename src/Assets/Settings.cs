/*
 * Opens and closes the settings panel along with its music and sound buttons from one toggle.
 */
using UnityEngine;

public class Settings : MonoBehaviour {

    public GameObject Einstellungen;
    public GameObject MusikButton;
    public GameObject SoundButton;
    public bool Einstells;

    public void OpenEinstellungen()
    {
        // HomeBut writes false to this flag, so the next call always opens the panel.
        Einstells = !Einstells;
        if(Einstells == true)
        {
            MusikButton.SetActive(true);
            SoundButton.SetActive(true);
            Einstellungen.SetActive(true);
        }
        if (Einstells == false)
        {
            Einstellungen.SetActive(false);
            MusikButton.SetActive(false);
            SoundButton.SetActive(false);
        }
    }
}
