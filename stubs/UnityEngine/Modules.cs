// Stands in for the Unity engine's UI and scene modules, which can't run here.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Raised once the old scene's objects are gone, for the host to build the named one's.</summary>
        public static event System.Action<string> sceneLoading;

        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            Time.timeSinceLevelLoad = 0;
            sceneLoading?.Invoke(sceneName);
            GameObject.Broadcast("Awake");
            GameObject.Broadcast("Start");
        }
    }
}
