/*
 * Holds the level score and drives its UI, refreshing the progress slider, percent texts, score
 * and time labels every frame from Score and from the LevelTimer on the same object. AddScore is
 * the only path that raises Score, and it changes nothing once the level has ended: the win here
 * and the game over in HealthPlayer both set NoPause. When Score reaches scoreNext, it ends the
 * level, hides the gameplay objects, saves the LevelTimer time and adds the score to the saved
 * "PPTS" total. DestroyZone removes entries from ObjectsList, and DeactiveObjects hides them on a
 * win.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerGame : MonoBehaviour
{ 
    private LevelTimer _LT;
    public Text txtScore, txtTime, txtScoreGO;
    private ManagerLevel ml;
    public float Score;
    private ManagerUi _MU;
    public Text WinKill, WinPTS, WinTime, PausePTS, PauseTime;
    public float LvlTime;
    public bool NoPause = false;
    private Pause _P;
    public GameObject player, HPSlider, SchoreBar, PauseButton;
    public List<GameObject> ObjectsList;
    [Header("Slider")]
    public Slider Prog_slider;
    public float Progress;
    public Text textProc, textProcVis;
    private float PlayerPTS;
    public float scoreNext = 5000;
    public List<GameObject> obj = new List<GameObject>();

    void Start()
    {
        PlayerPTS = PlayerPrefs.GetFloat("PPTS");
        txtScore.text = Score.ToString();
        ml = GetComponent<ManagerLevel>();
        _MU = GetComponent<ManagerUi>();
        _LT = gameObject.GetComponent<LevelTimer>();
        _P = GameObject.FindGameObjectWithTag("Canvas").GetComponent<Pause>();
    }
    
    void Update()
    {
        // For example, a Score of 2500 with scoreNext 5000 gives 0.5, shown as "50%".
        Progress = Score / scoreNext;
        Prog_slider.value = Progress;
        textProc.text = (Progress * 100).ToString() + "%";
        textProcVis.text = (Progress * 100).ToString() + "%";
        txtScoreGO.text = Score.ToString();
        txtTime.text = _LT.CurrentTime.ToString();
        PausePTS.text = Score.ToString();
        PauseTime.text = _LT.CurrentTime.ToString();
        ClearingList();
    }
    public void AddScore(int AddScore)
    {
        if (NoPause)
        {
            return;
        }
        Score += AddScore;
        txtScore.text = Score.ToString();
        WinPTS.text = Score.ToString();

        

        // For example, 4950 plus 50 reaches 5000 and ends the level.
        if (Score >= scoreNext)
        {
            Cursor.visible = true;
            NoPause = true;
            FadeInOut.sceneEnd = true;
            _MU.SetWin();
            _MU.panelWinGO.SetActive(true);
            player.SetActive(false);
            HPSlider.SetActive(false);
            SchoreBar.SetActive(false);
            PauseButton.SetActive(false);
            // Stops the timer and saves the time before the win label reads LvlTime.
            SetNewTime();
            WinTime.text = LvlTime.ToString();
            DeactiveObjects();

            // PlayerPTS was loaded in Start, so the saved total grows by this level's Score.
            PlayerPTS = PlayerPTS + Score;
            PlayerPrefs.SetFloat("PPTS", PlayerPTS);
            PlayerPrefs.Save();
        }
    }

    public void DeactiveObjects()
    {
        for (int i = 0; i < ObjectsList.Count; i++)
        {
            ObjectsList[i].SetActive(false);
        }
    }
    /// <summary>
    /// Drops entries whose objects were destroyed, because Unity compares a destroyed object equal
    /// to null.
    /// </summary>
    public void ClearingList()
    {
        for (int i = ObjectsList.Count - 1; i >= 0; i--)
        {
            if (ObjectsList[i] == null)
            {
                ObjectsList.Remove(ObjectsList[i]);
            }
        }
    }
    public void SetNewTime()
    {
        
        _LT.StopAllCoroutines();
        PlayerPrefs.SetFloat(_LT.ThisTimerName, _LT.CurrentTime);
        PlayerPrefs.Save();
        LvlTime = PlayerPrefs.GetFloat(_LT.ThisTimerName);
    }
}
