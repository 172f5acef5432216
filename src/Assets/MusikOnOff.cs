/*
 * Toggles background music mute and keeps it in PlayerPrefs under "Musik", where 1 means on and 0
 * means off. MusikSwitch flips the stored state. Update re-reads it every frame and pushes it onto
 * the AudioSource and the button sprite, so the stored value always wins over direct edits.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusikOnOff : MonoBehaviour
{
    public bool MusikOff;
    public GameObject Musik;
    public AudioSource AudioMu;

    public Sprite MusikON;
    public Sprite MusikOFF;

    Button MusikSwitchButton;

    public void MusikSwitch()
    {
        // GetInt returns 0 for a missing key, so a fresh install counts as muted; any value other
        // than 0 or 1 keeps the current field value.
        if(PlayerPrefs.GetInt("Musik") == 0)
        {
            MusikOff = true;
        }
        if (PlayerPrefs.GetInt("Musik") == 1)
        {
            MusikOff = false;
        }

        MusikSwitchButton = GetComponent<Button>();
        AudioMu = Musik.GetComponent<AudioSource>();

        // Example: stored 1 gives MusikOff false, the flip makes it true, so the music is muted
        // and 0 is written.
        MusikOff = !MusikOff;


        if(MusikOff == false)
        {
            AudioMu.mute = false;
            PlayerPrefs.SetInt("Musik",1);
            // These checks read back the value just written, so the sprite always matches the new
            // state.
            if (PlayerPrefs.GetInt("Musik") == 1)
            {
                MusikSwitchButton.image.overrideSprite = MusikON;            
            }
            if (PlayerPrefs.GetInt("Musik") == 0)
            {
                MusikSwitchButton.image.overrideSprite = MusikOFF;
            }
        }

        if(MusikOff == true)
        {
            AudioMu.mute = true;
            MusikSwitchButton.image.overrideSprite = MusikOFF;
            PlayerPrefs.SetInt("Musik", 0);
            if (PlayerPrefs.GetInt("Musik") == 1)
            {
                MusikSwitchButton.image.overrideSprite = MusikON;
            }
            if (PlayerPrefs.GetInt("Musik") == 0)
            {
                MusikSwitchButton.image.overrideSprite = MusikOFF;
            }
        }


    }

    /// <summary>
    /// GetComponent lookups repeat every frame rather than being cached.
    /// </summary>
    void Update()
    {
        AudioMu = Musik.GetComponent<AudioSource>();
        MusikSwitchButton = GetComponent<Button>();
        if (PlayerPrefs.GetInt("Musik") == 1)
        {
            MusikSwitchButton.image.overrideSprite = MusikON;
            AudioMu.mute = false;
        }
        if (PlayerPrefs.GetInt("Musik") == 0)
        {
            MusikSwitchButton.image.overrideSprite = MusikOFF;
            AudioMu.mute = true;
        }
    }
}
