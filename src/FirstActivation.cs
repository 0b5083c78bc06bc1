/*
 * Writes default save data once, on the first run. When "FA" reads 0, which PlayerPrefs returns
 * for a missing key, it fills the listed int keys with RI, every per-level time and record with
 * RIRL, "PPTS" with RF, and the sound keys with fixed values. It then sets "FA" to 1 so later runs
 * leave saved values alone. It has to run before scene scripts read these keys: Options and
 * OptionsLoad read "S_ONOFF" and "S_VOL", and ManagerGame reads "PPTS".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstActivation : MonoBehaviour
{
    public int FirstGameActive;
    public int RI;
    public float RF;
    /// <summary>
    /// Default written to every saved level time and record on the first run.
    /// </summary>
    public float RIRL = 1000000000;
    
    // Start is called before the first frame update
    void Start()
    {
        FirstGameActive = PlayerPrefs.GetInt("FA");
        if (FirstGameActive == 0)
        {
            PlayerPrefs.SetInt("SSn1", RI);
            PlayerPrefs.SetInt("SSn2", RI);
            PlayerPrefs.SetInt("SSn3", RI);
            PlayerPrefs.SetInt("SSn4", RI);
            PlayerPrefs.SetInt("SSn5", RI);
            PlayerPrefs.SetInt("SSn6", RI);
            PlayerPrefs.SetInt("SSn7", RI);
            PlayerPrefs.SetInt("SSn8", RI);
            PlayerPrefs.SetInt("UseSkin", RI);
            PlayerPrefs.SetFloat("SavedLVL1NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL1Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL2NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL2Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL3NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL3Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL4NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL4Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL5NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL5Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL6NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL6Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL6NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL6Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL7NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL7Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL8NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL8Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL9NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL9Record", RIRL);
            PlayerPrefs.SetFloat("SavedLVL10NewTime", RIRL);
            PlayerPrefs.SetFloat("SavedLVL10Record", RIRL);
            PlayerPrefs.SetFloat("PPTS", RF);
            // Sound starts on at half volume, and Options and OptionsLoad read these two keys
            // back.
            PlayerPrefs.SetFloat("S_VOL", 0.5f);
            PlayerPrefs.SetInt("S_ONOFF", 1);
            // Set after the defaults, so the next Start finds 1 and skips the block.
            PlayerPrefs.SetInt("FA", 1);
            PlayerPrefs.Save();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
