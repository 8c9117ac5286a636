// Plain stand-in for the Unity engine, so the game's scripts run outside it: scene loading by build
// index, carried out by the engine's loop at the start of the next frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };

        /// <summary>
        /// At the start of the next frame the scene's objects are destroyed, but for
        /// DontDestroyOnLoad ones, and the scene with that build index is built.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}
