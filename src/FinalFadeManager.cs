/*
 * Exposes SceneEnding, which sets the static FadeInOutFinish.sceneEnd flag to true.
 */
using UnityEngine;

public class FinalFadeManager : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SceneEnding()
    {
        FadeInOutFinish.sceneEnd = true;
    }
}
