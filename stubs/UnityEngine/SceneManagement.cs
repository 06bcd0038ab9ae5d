// Stand-in of the Unity engine: UnityEngine.SceneManagement. No scene files: a load destroys the old
// scene's objects at the end of the frame and tells the host through sceneLoaded, which creates the
// new scene's objects. A name keeps its build index for the run. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        static readonly List<string> buildIndexes = new List<string>();
        static Scene active;
        static string pending;
        static AsyncOperation loading;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        public static void LoadScene(int sceneBuildIndex) => LoadScene(buildIndexes[sceneBuildIndex]);

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pending = sceneName;
            return loading = new AsyncOperation();
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            foreach (GameObject gameObject in GameObject.all.ToList()) gameObject.Destroy();
            if (!buildIndexes.Contains(pending)) buildIndexes.Add(pending);
            active = new Scene(pending, buildIndexes.IndexOf(pending));
            pending = null;
            loading.isDone = true;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
