/*
 * Shows a confirmation panel on OnClickReset, hides it on OnClickCancel, and on OnClickResetBT
 * wipes saved progress in PlayerPrefs before hiding it again. The wipe writes RI to SSn1 through
 * SSn8 and UseSkin, RIRL to the record and new-time keys of levels 1 to 10, and RF to PPTS, then
 * saves. LevelGlobalMenager reads these same level keys, so the names must stay in step.
 */
using UnityEngine;

public class ResetButton : MonoBehaviour {

    public GameObject ResetMenu;

    public int RI = 0;
    public float RF = 0; //RESET INT & RESET FLOAT

    /// <summary>
    /// Reset value for level times. Because it is so large, a real run time compares below it in
    /// LevelGlobalMenager, so a later smaller new time replaces it as the record, and no star
    /// threshold below it is met meanwhile.
    /// </summary>
    public float RIRL = 1000000000; //RESET INT IN RECORD LEVEL

    public void OnClickReset()
    {
        ResetMenu.SetActive(true);
    }

    public void OnClickCancel()
    {
        ResetMenu.SetActive(false);
    }

    public void OnClickResetBT()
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
        PlayerPrefs.Save();

        ResetMenu.SetActive(false);
    }
}
