using UnityEngine;
using UnityEngine.UI;

public class OptionsSoundToggle : MonoBehaviour {

    public Toggle toggle;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (toggle.isOn)
        {
            AudioListener.volume = 0f;
        }
        else
        {
            AudioListener.volume = 1f;
        }
    }
}
