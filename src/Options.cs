/*
 * Links the sound toggle and the volume slider to the "S_ONOFF" and "S_VOL" prefs. Start loads the
 * saved values into the controls, and Update applies them to AudioListener.volume and saves them
 * back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options : MonoBehaviour
{
    public Toggle SoundOnOff;
    public Slider SoundVolume;
    public int SoundONOFF;
    public float testSVol;

    void Start()
    {
        SoundONOFF = PlayerPrefs.GetInt("S_ONOFF");

        if (SoundONOFF == 1)
        {
            SoundOnOff.isOn = true;
        }
        if (SoundONOFF == 0)
        {
            SoundOnOff.isOn = false;
        }

        SoundVolume.value = PlayerPrefs.GetFloat("S_VOL");
    }

    // Update is called once per frame
    void Update()
    {

        if (SoundOnOff.isOn)
        {
         
            SoundONOFF = 1;
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("S_ONOFF", SoundONOFF);
            PlayerPrefs.Save();
        }

        if (!SoundOnOff.isOn)
        {
            SoundONOFF = 0;
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("S_ONOFF", SoundONOFF);
            PlayerPrefs.Save();
        }

        // With sound on, the slider value replaces the 1 set above; with sound off, the volume
        // stays 0 and the saved volume is not changed.
        if (SoundOnOff.isOn)
        {
            AudioListener.volume = SoundVolume.value;
            PlayerPrefs.SetFloat("S_VOL", SoundVolume.value);
            PlayerPrefs.Save();
        }

        testSVol = PlayerPrefs.GetFloat("S_VOL");
    }
    
}
