/*
 * Loads the scene named 1-1 when its click handler runs.
 */
using UnityEngine;

public class LevelMenuNext : MonoBehaviour {

    public void OnClickLVL1()
    {
        Application.LoadLevel("1-1");
    }
}
