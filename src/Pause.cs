/*
 * Escape toggles the pause menu and the resume button closes it. Each time, the panel, cursor
 * visibility and Time.timeScale change together, and IsPaused records the current state. Once
 * ManagerGame.NoPause is set (the level is won or lost), Escape opens no pause menu.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject PauseMenuPanel;
    public bool IsPaused;
    private ManagerGame _MG;
    
    // Start is called before the first frame update
    void Start()
    {
        _MG = GameObject.FindGameObjectWithTag("MG").GetComponent<ManagerGame>();
        PauseMenuPanel.SetActive(false);
        // Time.timeScale persists across scene loads, so leaving from the pause menu would
        // otherwise start this scene frozen.
        Time.timeScale = 1f;
        IsPaused = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !_MG.NoPause)
        {
            if (!IsPaused)
            {
                PauseMenuPanel.SetActive(true);
                Cursor.visible = true;
                Time.timeScale = 0f;
                IsPaused = true;
            }
            else
            {
                PauseMenuPanel.SetActive(false);
                Cursor.visible = false;
                Time.timeScale = 1f;
                IsPaused = false;
            }
        }
    }

    public void OnClickResume()
    {
        PauseMenuPanel.SetActive(false);
        Cursor.visible = false;
        Time.timeScale = 1f;
        IsPaused = false;
    }
}
