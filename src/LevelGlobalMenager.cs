/*
 * Drives the level-select screen's best times and stars for ten levels from PlayerPrefs. Start
 * loads each level's stored record and latest run time from the SavedLVLnRecord and
 * SavedLVLnNewTime keys. Every frame, Update copies the stored records into the ten Text labels.
 * It then makes a latest time the record when it is lower, saving it, and activates each star
 * whose time threshold is at least the record, since a lower time is better. ResetButton writes
 * the same keys, so the key names must match exactly in both places.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LevelGlobalMenager : MonoBehaviour 
{
    /// <summary>
    /// Build indices passed to Application.LoadLevel by onClickLvl1 and onClickLvl2.
    /// </summary>
    public int Lvl1;
    public int Lvl2;

        /// <summary>
        /// Labels for each level's stored record, rewritten from PlayerPrefs every frame; TextLvln
        /// shows SavedLVLnRecord formatted with float.ToString.
        /// </summary>
        [Header("Texts")]

    public Text TextLvl1;
    public Text TextLvl2;
    public Text TextLvl3;
    public Text TextLvl4;
    public Text TextLvl5;
    public Text TextLvl6;
    public Text TextLvl7;
    public Text TextLvl8;
    public Text TextLvl9;
    public Text TextLvl10;

        /// <summary>
        /// Star thresholds in the same units as the stored times. A star is shown when its
        /// threshold is greater than or equal to the record, so a smaller threshold needs a faster
        /// run. Levels 2 to 10 follow the same layout.
        /// </summary>
        [Header("Level 1")]

    public int Level1_1star_time;
    public int Level1_2stars_time;
    public int Level1_3stars_time;

    /// <summary>
    /// Star objects for level 1, one per threshold; this class only ever activates them and never
    /// hides them.
    /// </summary>
    public GameObject Star1_1;
    public GameObject Star2_1;
    public GameObject Star3_1;

    /// <summary>
    /// Latest run time for level 1, read once in Start from SavedLVL1NewTime; this class does not
    /// change it afterwards.
    /// </summary>
    private float Level1NewTime;

        [Header("Level 2")]

    public int Level2_1star_time;
    public int Level2_2stars_time;
    public int Level2_3stars_time;

    /// <summary>
    /// Level 2 stars; levels 3 to 10 use the same Star{count}_{level} naming.
    /// </summary>
    public GameObject Star1_2;
    public GameObject Star2_2;
    public GameObject Star3_2;

    private float Level2NewTime;

        [Header("Level 3")]

    public int Level3_1star_time;
    public int Level3_2stars_time;
    public int Level3_3stars_time;

    public GameObject Star1_3;
    public GameObject Star2_3;
    public GameObject Star3_3;

    private float Level3NewTime;

        [Header("Level 4")]

    public int Level4_1star_time;
    public int Level4_2stars_time;
    public int Level4_3stars_time;

    public GameObject Star1_4;
    public GameObject Star2_4;
    public GameObject Star3_4;

    private float Level4NewTime;

        [Header("Level 5")]

    public int Level5_1star_time;
    public int Level5_2stars_time;
    public int Level5_3stars_time;

    public GameObject Star1_5;
    public GameObject Star2_5;
    public GameObject Star3_5;

    private float Level5NewTime;

        [Header("Level 6")]

    public int Level6_1star_time;
    public int Level6_2stars_time;
    public int Level6_3stars_time;

    public GameObject Star1_6;
    public GameObject Star2_6;
    public GameObject Star3_6;

    private float Level6NewTime;

        [Header("Level 7")]

    public int Level7_1star_time;
    public int Level7_2stars_time;
    public int Level7_3stars_time;

    public GameObject Star1_7;
    public GameObject Star2_7;
    public GameObject Star3_7;

    private float Level7NewTime;

        [Header("Level 8")]

    public int Level8_1star_time;
    public int Level8_2stars_time;
    public int Level8_3stars_time;

    public GameObject Star1_8;
    public GameObject Star2_8;
    public GameObject Star3_8;

    private float Level8NewTime;

        [Header("Level 9")]

    public int Level9_1star_time;
    public int Level9_2stars_time;
    public int Level9_3stars_time;

    public GameObject Star1_9;
    public GameObject Star2_9;
    public GameObject Star3_9;

    private float Level9NewTime;

        [Header("Level 10")]

    public int Level10_1star_time;
    public int Level10_2stars_time;
    public int Level10_3stars_time;

    public GameObject Star1_10;
    public GameObject Star2_10;
    public GameObject Star3_10;

    private float Level10NewTime;



    /// <summary>
    /// Best time per level. Start replaces these 100000000 initializers through
    /// PlayerPrefs.GetFloat, which returns 0 for a key that has never been saved, so such a level
    /// starts with a record of 0.
    /// </summary>
    public float RecordTimeLvl1 = 100000000;
    public float RecordTimeLvl2 = 100000000;
    public float RecordTimeLvl3 = 100000000;
    public float RecordTimeLvl4 = 100000000;
    public float RecordTimeLvl5 = 100000000;
    public float RecordTimeLvl6 = 100000000;
    public float RecordTimeLvl7 = 100000000;
    public float RecordTimeLvl8 = 100000000;
    public float RecordTimeLvl9 = 100000000;
    public float RecordTimeLvl10 = 100000000;

    /// <summary>
    /// Start runs before the first Update, so the comparisons there see stored values rather than
    /// the field initializers.
    /// </summary>
    void Start()
    {
        RecordTimeLvl1 = PlayerPrefs.GetFloat("SavedLVL1Record");
        RecordTimeLvl2 = PlayerPrefs.GetFloat("SavedLVL2Record");
        RecordTimeLvl3 = PlayerPrefs.GetFloat("SavedLVL3Record");
        RecordTimeLvl4 = PlayerPrefs.GetFloat("SavedLVL4Record");
        RecordTimeLvl5 = PlayerPrefs.GetFloat("SavedLVL5Record");
        RecordTimeLvl6 = PlayerPrefs.GetFloat("SavedLVL6Record");
        RecordTimeLvl7 = PlayerPrefs.GetFloat("SavedLVL7Record");
        RecordTimeLvl8 = PlayerPrefs.GetFloat("SavedLVL8Record");
        RecordTimeLvl9 = PlayerPrefs.GetFloat("SavedLVL9Record");
        RecordTimeLvl10 = PlayerPrefs.GetFloat("SavedLVL10Record");

        // Read only here: a time saved to these keys later in the same scene is not picked up
        // until the component starts again.
        Level1NewTime = PlayerPrefs.GetFloat("SavedLVL1NewTime");
        Level2NewTime = PlayerPrefs.GetFloat("SavedLVL2NewTime");
        Level3NewTime = PlayerPrefs.GetFloat("SavedLVL3NewTime");
        Level4NewTime = PlayerPrefs.GetFloat("SavedLVL4NewTime");
        Level5NewTime = PlayerPrefs.GetFloat("SavedLVL5NewTime");
        Level6NewTime = PlayerPrefs.GetFloat("SavedLVL6NewTime");
        Level7NewTime = PlayerPrefs.GetFloat("SavedLVL7NewTime");
        Level8NewTime = PlayerPrefs.GetFloat("SavedLVL8NewTime");
        Level9NewTime = PlayerPrefs.GetFloat("SavedLVL9NewTime");
        Level10NewTime = PlayerPrefs.GetFloat("SavedLVL10NewTime");
    }
	
	/// <summary>
	/// Polls every frame: PlayerPrefs is read and the star states are evaluated again each time
	/// rather than on change.
	/// </summary>
	void Update () 
    {
        // Labels are filled before the record checks below, so a record lowered in this frame
        // shows in its label only on the next frame.
        TextLvl1.text = PlayerPrefs.GetFloat("SavedLVL1Record").ToString();
        TextLvl2.text = PlayerPrefs.GetFloat("SavedLVL2Record").ToString();
        TextLvl3.text = PlayerPrefs.GetFloat("SavedLVL3Record").ToString();
        TextLvl4.text = PlayerPrefs.GetFloat("SavedLVL4Record").ToString();
        TextLvl5.text = PlayerPrefs.GetFloat("SavedLVL5Record").ToString();
        TextLvl6.text = PlayerPrefs.GetFloat("SavedLVL6Record").ToString();
        TextLvl7.text = PlayerPrefs.GetFloat("SavedLVL7Record").ToString();
        TextLvl8.text = PlayerPrefs.GetFloat("SavedLVL8Record").ToString();
        TextLvl9.text = PlayerPrefs.GetFloat("SavedLVL9Record").ToString();
        TextLvl10.text = PlayerPrefs.GetFloat("SavedLVL10Record").ToString();

        // A lower time is a better record. Example: a record of 12.5 and a new time of 10 give a
        // record of 10, saved at once. On later frames 10 < 10 is false, so the save is not
        // repeated. If both keys are missing they read as 0, and 0 < 0 is false, so nothing is
        // written.
        if (Level1NewTime < RecordTimeLvl1)
        {
            RecordTimeLvl1 = Level1NewTime;
            PlayerPrefs.SetFloat("SavedLVL1Record", RecordTimeLvl1);
            // Save writes PlayerPrefs to disk immediately instead of leaving it until the
            // application quits.
            PlayerPrefs.Save();
        }

        // Levels 2 to 10 repeat the same check with their own fields and keys.
        if (Level2NewTime < RecordTimeLvl2)
        {
            RecordTimeLvl2 = Level2NewTime;
            PlayerPrefs.SetFloat("SavedLVL2Record", RecordTimeLvl2);
            PlayerPrefs.Save();
        }

        if (Level3NewTime < RecordTimeLvl3)
        {
            RecordTimeLvl3= Level3NewTime;
            PlayerPrefs.SetFloat("SavedLVL3Record", RecordTimeLvl3);
            PlayerPrefs.Save();
        }

        if (Level4NewTime < RecordTimeLvl4)
        {
            RecordTimeLvl4 = Level4NewTime;
            PlayerPrefs.SetFloat("SavedLVL4Record", RecordTimeLvl4);
            PlayerPrefs.Save();
        }

        if (Level5NewTime < RecordTimeLvl5)
        {
            RecordTimeLvl5 = Level5NewTime;
            PlayerPrefs.SetFloat("SavedLVL5Record", RecordTimeLvl5);
            PlayerPrefs.Save();
        }

        if (Level6NewTime < RecordTimeLvl6)
        {
            RecordTimeLvl6 = Level6NewTime;
            PlayerPrefs.SetFloat("SavedLVL6Record", RecordTimeLvl6);
            PlayerPrefs.Save();
        }

        if (Level7NewTime < RecordTimeLvl7)
        {
            RecordTimeLvl7 = Level7NewTime;
            PlayerPrefs.SetFloat("SavedLVL7Record", RecordTimeLvl7);
            PlayerPrefs.Save();
        }
        
        if (Level8NewTime < RecordTimeLvl8)
        {
            RecordTimeLvl8 = Level8NewTime;
            PlayerPrefs.SetFloat("SavedLVL8Record", RecordTimeLvl8);
            PlayerPrefs.Save();
        }

        if (Level9NewTime < RecordTimeLvl9)
        {
            RecordTimeLvl9 = Level9NewTime;
            PlayerPrefs.SetFloat("SavedLVL9Record", RecordTimeLvl9);
            PlayerPrefs.Save();
        }

        if (Level10NewTime < RecordTimeLvl10)
        {
            // This is the last record check. The star blocks below read the records as updated in
            // this frame, so stars reflect a new record at once while its label lags one frame.
            RecordTimeLvl10 = Level10NewTime;
            PlayerPrefs.SetFloat("SavedLVL10Record", RecordTimeLvl10);
            PlayerPrefs.Save();
        }

        #region Load Level1 Stars
        // The int thresholds are promoted to float for the comparison. Example: thresholds of 60,
        // 45 and 30 with a record of 40 show Star1_1 and Star2_1 but not Star3_1. A record of 0
        // meets every non-negative threshold.
        if (Level1_1star_time >= RecordTimeLvl1)
        {
            Star1_1.SetActive(true);
        }

        if (Level1_2stars_time >= RecordTimeLvl1)
        {
            Star2_1.SetActive(true);
        }

        if (Level1_3stars_time >= RecordTimeLvl1)
        {
            Star3_1.SetActive(true);
        }
        #endregion

        #region Load Level2 Stars
        // Levels 2 to 10 use the same three comparisons, each against its own record.
        if (Level2_1star_time >= RecordTimeLvl2)
        {
            Star1_2.SetActive(true);
        }

        if (Level2_2stars_time >= RecordTimeLvl2)
        {
            Star2_2.SetActive(true);
        }

        if (Level2_3stars_time >= RecordTimeLvl2)
        {
            Star3_2.SetActive(true);
        }
        #endregion

        #region Load Level3 Stars
        if (Level3_1star_time >= RecordTimeLvl3)
        {
            Star1_3.SetActive(true);
        }

        if (Level3_2stars_time >= RecordTimeLvl3)
        {
            Star2_3.SetActive(true);
        }

        if (Level3_3stars_time >= RecordTimeLvl3)
        {
            Star3_3.SetActive(true);
        }
        #endregion

        #region Load Level4 Stars
        if (Level4_1star_time >= RecordTimeLvl4)
        {
            Star1_4.SetActive(true);
        }

        if (Level4_2stars_time >= RecordTimeLvl4)
        {
            Star2_4.SetActive(true);
        }

        if (Level4_3stars_time >= RecordTimeLvl4)
        {
            Star3_4.SetActive(true);
        }
        #endregion

        #region Load Level5 Stars
        if (Level5_1star_time >= RecordTimeLvl5)
        {
            Star1_5.SetActive(true);
        }

        if (Level5_2stars_time >= RecordTimeLvl5)
        {
            Star2_5.SetActive(true);
        }

        if (Level5_3stars_time >= RecordTimeLvl5)
        {
            Star3_5.SetActive(true);
        }
        #endregion

        #region Load Level6 Stars
        if (Level6_1star_time >= RecordTimeLvl6)
        {
            Star1_6.SetActive(true);
        }

        if (Level6_2stars_time >= RecordTimeLvl6)
        {
            Star2_6.SetActive(true);
        }

        if (Level6_3stars_time >= RecordTimeLvl6)
        {
            Star3_6.SetActive(true);
        }
        #endregion

        #region Load Level7 Stars
        if (Level7_1star_time >= RecordTimeLvl7)
        {
            Star1_7.SetActive(true);
        }

        if (Level7_2stars_time >= RecordTimeLvl7)
        {
            Star2_7.SetActive(true);
        }

        if (Level7_3stars_time >= RecordTimeLvl7)
        {
            Star3_7.SetActive(true);
        }
        #endregion

        #region Load Level8 Stars
        if (Level8_1star_time >= RecordTimeLvl8)
        {
            Star1_8.SetActive(true);
        }

        if (Level8_2stars_time >= RecordTimeLvl8)
        {
            Star2_8.SetActive(true);
        }

        if (Level8_3stars_time >= RecordTimeLvl8)
        {
            Star3_8.SetActive(true);
        }
        #endregion

        #region Load Level9 Stars
        if (Level9_1star_time >= RecordTimeLvl9)
        {
            Star1_9.SetActive(true);
        }

        if (Level9_2stars_time >= RecordTimeLvl9)
        {
            Star2_9.SetActive(true);
        }

        if (Level9_3stars_time >= RecordTimeLvl9)
        {
            Star3_9.SetActive(true);
        }
        #endregion

        #region Load Level10 Stars
        if (Level10_1star_time >= RecordTimeLvl10)
        {
            Star1_10.SetActive(true);
        }

        if (Level10_2stars_time >= RecordTimeLvl10)
        {
            Star2_10.SetActive(true);
        }

        if (Level10_3stars_time >= RecordTimeLvl10)
        {
            Star3_10.SetActive(true);
        }
        #endregion
    }

    #region Load Level1
        /// <summary>
        /// Application.LoadLevel replaces the current scene with the one at build index Lvl1.
        /// </summary>
        public void onClickLvl1()
        {
            Application.LoadLevel(Lvl1);
        }
    #endregion

    #region Load Level2
        /// <summary>
        /// Same as onClickLvl1 but with Lvl2.
        /// </summary>
        public void onClickLvl2()
        {
            Application.LoadLevel(Lvl2);
        }
    #endregion
}
