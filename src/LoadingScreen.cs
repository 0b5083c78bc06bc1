/*
 * Loads the scene whose build index is saved under "LoadLvl" while holding back its activation.
 * Once the slider reaches nextprog, it swaps the slider for a text and waits for any key before
 * switching scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScreen : MonoBehaviour
{
    public Slider loading;
    public GameObject Slider, Text;
    public bool loaded;
    public int loadingLevel;
    public float proc;
    public float nextprog;
    AsyncOperation async;

    // Start is called before the first frame update
    void Start()
    {
        loadingLevel = PlayerPrefs.GetInt("LoadLvl");
        StartCoroutine("launchLevel");
        
    }

    // Update is called once per frame
    void Update()
    {
        proc = async.progress;
        Debug.Log(proc);
        loading.value = proc;
      
        if(loading.value >= nextprog)
        {
            loaded = true;
        }

        if (loaded)
        {
            Slider.SetActive(false);
            Text.SetActive(true);

            if (Input.anyKeyDown)
            {
                async.allowSceneActivation = true;
            }
        }
        
    }

    IEnumerator launchLevel()
    {
        // While activation is held back, Unity reports progress up to 0.9 and stays there, so
        // loaded only turns true when nextprog is at most 0.9.
        async = SceneManager.LoadSceneAsync(loadingLevel);
        async.allowSceneActivation = false;
        yield return true;

    }

}
