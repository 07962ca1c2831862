// Stand-in for UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode). Engine scenes are not
// written: any name loads an empty scene. Loading (at the end of the frame, run by PlayerLoop) destroys the
// root objects not marked DontDestroyOnLoad. The first scene is called "Main" (build index 0).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal string m_Name;
        internal int m_Index;
        internal int m_Handle;
        public string name { get { return m_Name; } }
        public string path { get { return m_Name == null ? "" : "Assets/Scenes/" + m_Name + ".unity"; } }
        public int buildIndex { get { return m_Index; } }
        public int handle { get { return m_Handle; } }
        public bool isLoaded { get { return m_Handle != 0; } }
        public bool IsValid() { return m_Handle != 0; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        /// <summary>
        /// Only the active scene returns root objects here; any other Scene, even a loaded one,
        /// gives an empty array, whereas Unity returns the roots of any loaded scene.
        /// </summary>
        public GameObject[] GetRootGameObjects() { return m_Handle == SceneManager.s_Active.m_Handle ? PlayerLoop.GetRootGameObjects() : new GameObject[0]; }
        public void GetRootGameObjects(List<GameObject> rootGameObjects) { rootGameObjects.Clear(); rootGameObjects.AddRange(GetRootGameObjects()); }
        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
        public bool Equals(Scene o) { return m_Handle == o.m_Handle; }
        public override bool Equals(object o) { return o is Scene && Equals((Scene)o); }
        public override int GetHashCode() { return m_Handle; }
    }

    internal sealed class SceneLoad
    {
        public string name;
        public int index;
        public bool additive;
        public AsyncOperation operation;
    }

    public static class SceneManager
    {
        static int s_NextHandle = 2;
        internal static Scene s_Active = new Scene { m_Name = "Main", m_Index = 0, m_Handle = 1 };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// Always 1 in this stub, even after additive loads, whereas Unity counts every loaded
        /// scene.
        /// </summary>
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return 1; } }
        public static Scene GetActiveScene() { return s_Active; }
        /// <summary>
        /// Only reports whether the scene is already active and changes nothing, whereas Unity
        /// makes the given loaded scene active.
        /// </summary>
        public static bool SetActiveScene(Scene scene) { return scene == s_Active; }
        public static Scene GetSceneAt(int index) { return s_Active; }
        public static Scene GetSceneByName(string name) { return name == s_Active.m_Name ? s_Active : new Scene(); }
        public static Scene GetSceneByBuildIndex(int buildIndex) { return buildIndex == s_Active.m_Index ? s_Active : new Scene(); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Request(sceneName, -1, mode, null); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Request("Scene" + sceneBuildIndex, sceneBuildIndex, mode, null); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            Request(sceneName, -1, mode, op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            Request("Scene" + sceneBuildIndex, sceneBuildIndex, mode, op);
            return op;
        }
        /// <summary>
        /// Both overloads complete at once, unload nothing and raise no sceneUnloaded, unlike
        /// Unity, which removes the scene.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName) { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }
        public static AsyncOperation UnloadSceneAsync(Scene scene) { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }

        static void Request(string name, int index, LoadSceneMode mode, AsyncOperation op)
        {
            // A scene asked for by its path ("Assets/.../x.unity") is named by its file, as in Unity.
            PlayerLoop.RequestSceneLoad(new SceneLoad { name = System.IO.Path.GetFileNameWithoutExtension(name), index = index, additive = mode == LoadSceneMode.Additive, operation = op });
        }

        internal static void Loaded(SceneLoad load)
        {
            Scene old = s_Active;
            if (!load.additive)
            {
                s_Active = new Scene { m_Name = load.name, m_Index = load.index, m_Handle = s_NextHandle++ };
                if (sceneUnloaded != null) sceneUnloaded(old);
            }
            if (load.operation != null) load.operation.Complete();
            // After an additive load this passes the still-active scene, whereas Unity passes the
            // newly loaded one.
            if (sceneLoaded != null) sceneLoaded(s_Active, load.additive ? LoadSceneMode.Additive : LoadSceneMode.Single);
            if (!load.additive && activeSceneChanged != null) activeSceneChanged(old, s_Active);
        }

        internal static void ResetAll()
        {
            s_Active = new Scene { m_Name = "Main", m_Index = 0, m_Handle = 1 };
            s_NextHandle = 2;
        }
    }
}
