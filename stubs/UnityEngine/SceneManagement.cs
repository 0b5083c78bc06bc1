// Stand-in for the Unity engine: scene loading by build index over the scenes that EngineHost registers.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            EngineHost.RequestScene(sceneBuildIndex, null);
        }

        public static Scene GetActiveScene()
        {
            return EngineHost.activeScene;
        }

        /// <summary>Progress climbs over a few frames to 0.9; the switch waits for allowSceneActivation.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation operation = new AsyncOperation { sceneIndex = sceneBuildIndex };
            EngineHost.loading.Add(operation);
            return operation;
        }
    }
}
