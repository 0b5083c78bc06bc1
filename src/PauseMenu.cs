/*
 * Button handlers that load scenes by build index: the current scene for restart, Level_int for
 * exit and NextLevelCount for next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public int Level_int;
    public int NextLevelCount;
    public GameObject GameOverPanel;

    public void onClickRestart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void OnClickExitMenu()
    {
        SceneManager.LoadScene(Level_int);
    }

    public void onClickNext()
    {
        SceneManager.LoadScene(NextLevelCount);
    }
}
