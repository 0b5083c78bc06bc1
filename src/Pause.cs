/*
 * Escape toggles the pause menu and the resume button closes it. Each time, the panel, cursor
 * visibility and Time.timeScale change together, and IsPaused records the current state.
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
        GameObject.FindGameObjectWithTag("MG").GetComponent<ManagerGame>();
        PauseMenuPanel.SetActive(false);
        // Time.timeScale persists across scene loads, so leaving from the pause menu would
        // otherwise start this scene frozen.
        Time.timeScale = 1f;
        IsPaused = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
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
