// Stand-in for the engine's scene manager (UnityEngine.SceneManagement): a load takes effect at the
// end of the frame (World.cs), against the build list that the host gave to World.Reset.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>Raised once a load has taken effect, so the host can place that scene's objects.</summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => Load(sceneBuildIndex, sceneBuildIndex);

        public static void LoadScene(string sceneName) => Load(Array.IndexOf(World.buildList, sceneName), sceneName);

        static void Load(int index, object asked)
        {
            if (index >= 0 && index < World.buildList.Length) World.pendingLoad = index;
            else Debug.Log("LoadScene: " + asked + " is not in the build list; nothing is loaded");
        }

        internal static void Reset(Scene first)
        {
            active = first;
            sceneLoaded = null;
        }

        internal static void Loaded(Scene scene)
        {
            active = scene;
            sceneLoaded?.Invoke(scene, LoadSceneMode.Single);
        }
    }
}
