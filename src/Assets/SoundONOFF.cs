/*
 * Toggles the character's sound effects and keeps the choice in PlayerPrefs under "Sound", where 1
 * means on and 0 means off. SoundSwitch flips the stored state, while Update re-applies it to the
 * Charakter AudioSource and the button sprite every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundONOFF : MonoBehaviour
{
    public GameObject Charakter;
    public AudioSource AudioChar;
    
    public Sprite SoundON;
    public Sprite SoundOFF;

    public Button SoundSwitchButton;

    /// <summary>
    /// The field starts true, but SoundSwitch overwrites it from PlayerPrefs whenever the stored
    /// value is 0 or 1.
    /// </summary>
    public bool SoundOff = true;

    public void SoundSwitch()
    {
        // A missing key reads as 0, so sound counts as off until the first toggle.
        if(PlayerPrefs.GetInt("Sound") == 0)
        {
            SoundOff = true;
        }
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundOff = false;
        }

        SoundSwitchButton = GetComponent<Button>();
        AudioChar = Charakter.GetComponent<AudioSource>();

        // Example: stored 0 gives SoundOff true, and the flip makes it false, so sound is unmuted
        // and 1 is written.
        SoundOff = !SoundOff;


        if (SoundOff == false)
        {
            AudioChar.mute = false;
            PlayerPrefs.SetInt("Sound", 1);
            // These read back the value just written, so the sprite matches the new state.
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                SoundSwitchButton.image.overrideSprite = SoundON;
            }
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                SoundSwitchButton.image.overrideSprite = SoundOFF;
            }
        }

        if (SoundOff == true)
        {
            AudioChar.mute = true;
            PlayerPrefs.SetInt("Sound", 0);
            if (PlayerPrefs.GetInt("Sound") == 1)
            {
                SoundSwitchButton.image.overrideSprite = SoundON;
            }
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                SoundSwitchButton.image.overrideSprite = SoundOFF;
            }
        }
    }
    /// <summary>
    /// Runs every frame, so a PlayerPrefs change shows on the button and AudioSource by the next
    /// frame.
    /// </summary>
    void Update()
    {
        AudioChar = Charakter.GetComponent<AudioSource>();
        SoundSwitchButton = GetComponent<Button>();
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundSwitchButton.image.overrideSprite = SoundON;
            AudioChar.mute = false;
        }
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            SoundSwitchButton.image.overrideSprite = SoundOFF;
            AudioChar.mute = true;
        }
    }
}
