/*
 * Applies the saved sound settings when a scene starts and stops the SoundClick source. A saved
 * "S_ONOFF" of 0 sets AudioListener.volume to 0, a value of 1 sets it to the saved "S_VOL", and
 * any other value leaves the volume unchanged.
 */
using UnityEngine;

public class OptionsLoad : MonoBehaviour
{
    public int SoundOnOff;
    public float SoundVolume;
    public GameObject SoundClick;
    private AudioSource _AS;

    // Start is called before the first frame update
    void Start()
    {
        _AS = SoundClick.GetComponent<AudioSource>();
        _AS.Stop();
        SoundOnOff = PlayerPrefs.GetInt("S_ONOFF");
        SoundVolume = PlayerPrefs.GetFloat("S_VOL");

        if (SoundOnOff == 0) 
        {
            AudioListener.volume = 0;
        }

        if (SoundOnOff == 1)
        {
            AudioListener.volume = 1;
        }

        if (SoundOnOff == 1)
        {
            AudioListener.volume = SoundVolume;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
