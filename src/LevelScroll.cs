/*
 * Shows one of ten level panels at a time, chosen by LevelCount, which other scripts change;
 * LvlSelectButtons steps it up or down. Start resets the index to 1 and hides all panels. Every
 * frame, Update clamps LevelCount into 1..10, hides Back on the first panel and Next on the last,
 * and activates only the panel that matches. Because this state is rebuilt each frame from
 * LevelCount alone, the scripts that write it need not range-check it.
 */
using UnityEngine;

public class LevelScroll : MonoBehaviour {

    /// <summary>
    /// Current panel index, starting at 1; public so LvlSelectButtons can increment or decrement
    /// it. A value outside 1..10 lasts only until the next Update clamps it.
    /// </summary>
    public int LevelCount;

    /// <summary>
    /// Next and Back navigation buttons; Update sets their visibility again every frame from
    /// LevelCount.
    /// </summary>
    public GameObject BT_Next;
    public GameObject BT_Back;

    #region Levels

    /// <summary>
    /// Panel for each level index; Level_n is shown when LevelCount equals n. All ten references
    /// are dereferenced in Start and Update, so each must be assigned.
    /// </summary>
    [Header("Levels")]
    public GameObject Level_1;
    public GameObject Level_2;
    public GameObject Level_3;
    public GameObject Level_4;
    public GameObject Level_5;
    public GameObject Level_6;
    public GameObject Level_7;
    public GameObject Level_8;
    public GameObject Level_9;
    public GameObject Level_10;
    #endregion


    /// <summary>
    /// Start sets the index to the first panel but leaves every panel hidden; the first Update then
    /// shows Level_1.
    /// </summary>
    void Start()
    {
        LevelCount = 1;
        Level_1.SetActive(false);
        Level_2.SetActive(false);
        Level_3.SetActive(false);
        Level_4.SetActive(false);
        Level_5.SetActive(false);
        Level_6.SetActive(false);
        Level_7.SetActive(false);
        Level_8.SetActive(false);
        Level_9.SetActive(false);
        Level_10.SetActive(false);
    }


    public void Update()
    {
        // Clamp before any visibility decision. A decrement from 1 leaves 0, which becomes 1 here.
        // Without the clamp, no panel branch below would match and the previous frame's panel
        // states would remain.
        if (LevelCount < 1)
        {
            LevelCount = 1;
        }
        if (LevelCount > 10)
        {
            LevelCount = 10;
        }


        // Back is hidden only at the first panel and Next only at the last, so the user can't step
        // past either end from the buttons; at 5 both are shown.
        if (LevelCount == 1)
        {
            BT_Back.SetActive(false);
        }
        else
        {
            BT_Back.SetActive(true);
        }
        if (LevelCount == 10)
        {
            BT_Next.SetActive(false);
        }
        else
        {
            BT_Next.SetActive(true);
        }


        //LVL1 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 1)
        {
            // Each branch sets all ten panels, so the panel shown before is hidden in the same
            // frame. After clamping exactly one branch runs, because LevelCount holds a single
            // value from 1 to 10.
            Level_1.SetActive(true);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL2 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 2)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(true);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL3 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 3)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(true);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL4 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 4)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(true);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL5 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 5)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(true);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL6 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 6)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(true);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL7 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 7)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(true);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL8 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 8)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(true);
            Level_9.SetActive(false);
            Level_10.SetActive(false);
        }

        //LVL9 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 9)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(true);
            Level_10.SetActive(false);
        }

        //LVL10 - SWITCHES WHICH LEVEL YOU SEE
        if (LevelCount == 10)
        {
            Level_1.SetActive(false);
            Level_2.SetActive(false);
            Level_3.SetActive(false);
            Level_4.SetActive(false);
            Level_5.SetActive(false);
            Level_6.SetActive(false);
            Level_7.SetActive(false);
            Level_8.SetActive(false);
            Level_9.SetActive(false);
            Level_10.SetActive(true);
        }
    }
}
