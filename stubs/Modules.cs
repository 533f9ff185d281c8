// Stand-in for the Unity engine, not Unity: its scene and UI members that src/Scripts call.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The objects that each scene's file would create.
        public static System.Collections.Generic.Dictionary<string, System.Func<GameObject[]>> scenes = new();
        /// <summary>
        /// Loads immediately; Unity completes the load next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => Player.objects = new(scenes[sceneName]());
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
