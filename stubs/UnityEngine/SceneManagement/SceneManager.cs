// Stand-in for UnityEngine.SceneManagement: engine scenes are not written, so a loaded scene is
// empty; loading (at the start of the next frame) destroys the old scene's root objects that
// DontDestroyOnLoad did not keep and raises sceneLoaded, where the host can build the scene.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal string m_Name;

        public string name { get { return m_Name; } }
    }

    public static class SceneManager
    {
        private const string StartScene = "main";
        private static string s_Active = StartScene;
        private static readonly List<KeyValuePair<Scene, LoadSceneMode>> s_Loads = new List<KeyValuePair<Scene, LoadSceneMode>>();
        private static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return new Scene { m_Name = s_Active }; }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) { LoadSceneAsync(sceneName, mode); }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            // This accepts any scene name and finishes the operation on the next LoadPending.
            // Unity logs an error and loads nothing for a scene that is not in the build settings.
            AsyncOperation op = new AsyncOperation();
            s_Loads.Add(new KeyValuePair<Scene, LoadSceneMode>(new Scene { m_Name = sceneName }, mode));
            s_Operations.Add(op);
            return op;
        }

        internal static void LoadPending()
        {
            for (int i = 0; i < s_Loads.Count; i++)
            {
                Scene scene = s_Loads[i].Key;
                LoadSceneMode mode = s_Loads[i].Value;
                if (mode == LoadSceneMode.Single)
                {
                    foreach (Transform t in EngineHost.s_Roots.ToArray())
                        if (!t.gameObject.m_DontDestroy)
                            EngineHost.DestroyNow(t.gameObject);
                    s_Active = scene.m_Name;
                }
                s_Operations[i].progress = 1f;
                s_Operations[i].isDone = true;
                try
                {
                    if (sceneLoaded != null)
                        sceneLoaded(scene, mode);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            s_Loads.Clear();
            s_Operations.Clear();
        }

        internal static void Reset()
        {
            s_Active = StartScene;
            s_Loads.Clear();
            s_Operations.Clear();
        }
    }
}
