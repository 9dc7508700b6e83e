// Stand-in for Unity's UnityEngine.SceneManagement: the load is done when the next frame begins.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
