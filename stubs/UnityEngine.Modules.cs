// Stands in for Unity's UI, scene and crash modules, which are not rebuilt here.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requestedScene;

        /// <summary>
        /// Only records the name, while Unity's LoadScene actually loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => requestedScene = sceneName;
    }
}

namespace UnityEngine.Diagnostics
{
    public enum ForcedCrashCategory { Abort }

    public static class Utils
    {
        public static void ForceCrash(ForcedCrashCategory crashCategory) => throw new InvalidOperationException(crashCategory.ToString());
    }
}
