// A stand-in for Unity, not Unity: scenes are names in a build list that the host sets. A load
// takes effect at the end of the frame and leaves the new scene empty, since scenes are not written.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static string[] build = { "Scene" };
        internal static int active;
        internal static int? pending;

        // Host side: the scene names in build order; the first becomes the active scene.
        public static void SetBuildScenes(params string[] names)
        {
            build = names;
            active = 0;
            pending = null;
        }

        public static Scene GetActiveScene() => new Scene { name = build[active], buildIndex = active };
        public static void LoadScene(string sceneName) => Load(Array.IndexOf(build, sceneName), sceneName);
        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex, "#" + sceneBuildIndex);

        static void Load(int index, string scene)
        {
            if (index >= 0 && index < build.Length) pending = index;
            else Debug.LogError("Scene '" + scene + "' couldn't be loaded because it is not in the build list");
        }
    }
}
