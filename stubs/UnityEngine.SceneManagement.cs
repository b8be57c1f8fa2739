// Stand-in for Unity's scene management, part of the engine stand-in: scenes are named by build
// index, and the start fills each scene with its objects when it loads.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene activeScene;
        static AsyncOperation loading;
        static int loadingIndex;

        /// <summary>
        /// Raised once a scene is the active one, for the start to build its objects.
        /// </summary>
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>
        /// The load ends with the frame that follows.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            loading = new AsyncOperation();
            loadingIndex = sceneBuildIndex;
            return loading;
        }

        internal static void FinishLoad()
        {
            if (loading != null)
            {
                loading.isDone = true;
                Open(loadingIndex);
            }
        }

        /// <summary>
        /// Ends any load asked for, and destroys the objects of the scene before, but those passed
        /// to DontDestroyOnLoad, and with them their coroutines.
        /// </summary>
        internal static void Open(int sceneBuildIndex)
        {
            loading = null;
            Engine.objects.RemoveAll(o => !o.persistent);
            activeScene = new Scene { name = Engine.buildScenes[sceneBuildIndex] };
            sceneLoaded?.Invoke(activeScene);
        }
    }
}
