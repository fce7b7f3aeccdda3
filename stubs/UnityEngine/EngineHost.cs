// The player loop of the engine stand-in (not a Unity type): the host calls Step/RunFrames.
// It keeps the scene's root objects and the live scripts, sends the life-cycle messages (found by
// name on the script's class chain, private or public, cached per type) and does Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Each frame advances game time by this fixed step, however long the frame really took,
        /// unlike Unity, which measures deltaTime from the real clock; PacedStep only sleeps to
        /// keep wall time close to it.
        /// </summary>
        public static float FrameDeltaTime = 1f / 30f;
        public static bool QuitRequested { get; internal set; }

        internal static readonly List<Transform> s_Roots = new List<Transform>();
        internal static int s_MainThread = Environment.CurrentManagedThreadId;
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<KeyValuePair<Object, float>> s_Pending = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<(Type, string, bool), MethodInfo> s_Methods = new Dictionary<(Type, string, bool), MethodInfo>();
        private static float s_FixedTime;
        private static bool s_QuitSent;

        public static void Step()
        {
            s_MainThread = Environment.CurrentManagedThreadId;
            Time.BeginFrame(FrameDeltaTime);
            SceneManager.LoadPending();
            RunStarts();
            s_FixedTime += Time.deltaTime;
            // Nothing here caps how many fixed steps one frame may run, unlike Unity, which limits
            // the time fed to FixedUpdate by Time.maximumDeltaTime.
            while (Time.fixedDeltaTime > 0f && s_FixedTime >= Time.fixedDeltaTime)
            {
                s_FixedTime -= Time.fixedDeltaTime;
                Time.s_InFixed = true;
                SendAll("FixedUpdate");
                Time.s_InFixed = false;
                Coroutine.Run(1);
            }
            RunStarts();
            SendAll("Update");
            Coroutine.Run(0);
            SendAll("LateUpdate");
            Coroutine.Run(2);
            for (int i = 0; i < s_Pending.Count; i++)
                if (s_Pending[i].Value <= Time.time)
                {
                    Object o = s_Pending[i].Key;
                    s_Pending.RemoveAt(i--);
                    if (o)
                        DestroyNow(o);
                }
            Coroutine.s_All.RemoveAll(c => c.m_Done);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            Input.EndFrame();
            SendQuit();
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !QuitRequested; i++)
                PacedStep();
            SendQuit();
        }

        // OnApplicationQuit to every script once, after Application.Quit()
        private static void SendQuit()
        {
            if (!QuitRequested || s_QuitSent)
                return;
            s_QuitSent = true;
            // Only OnApplicationQuit is sent here, and the scripts stay alive; Unity, on quitting,
            // also disables and destroys the objects, so scripts get OnDisable and OnDestroy as
            // well.
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (!b.m_Destroyed)
                    Send(b, "OnApplicationQuit");
        }

        private static void PacedStep()
        {
            long start = Stopwatch.GetTimestamp();
            Step();
            double left = FrameDeltaTime - Stopwatch.GetElapsedTime(start).TotalSeconds;
            if (left > 0)
                Thread.Sleep(TimeSpan.FromSeconds(left));
        }

        public static void Reset()
        {
            s_MainThread = Environment.CurrentManagedThreadId;
            foreach (Transform t in s_Roots.ToArray())
                DestroyNow(t.gameObject);
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_Pending.Clear();
            Coroutine.s_All.Clear();
            s_FixedTime = 0f;
            QuitRequested = s_QuitSent = false;
            Time.Reset();
            Input.Reset();
            SceneManager.Reset();
            Resources.Reset();
            PlayerPrefs.Reset();
            Microphone.Reset();
        }

        private static void RunStarts()
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (!b.m_Started && b.m_Enabled && !b.m_Destroyed && b.gameObject.IsLive)
                {
                    b.m_Started = true;
                    IEnumerator e = Send(b, "Start") as IEnumerator;
                    if (e != null)
                        b.StartCoroutine(e);
                }
        }

        private static void SendAll(string message)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Started && b.m_Enabled && !b.m_Destroyed && b.gameObject.IsLive)
                    Send(b, message);
        }

        // a script of a live object: Awake the first time, then OnEnable when enabled
        internal static void Wake(MonoBehaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                s_Behaviours.Add(b);
                Send(b, "Awake");
            }
            if (b.m_Enabled && !b.m_OnEnabled && !b.m_Destroyed && b.gameObject.IsLive)
            {
                b.m_OnEnabled = true;
                Send(b, "OnEnable");
            }
        }

        private static void Sleep(MonoBehaviour b)
        {
            if (!b.m_OnEnabled)
                return;
            b.m_OnEnabled = false;
            Send(b, "OnDisable");
        }

        internal static void EnabledChanged(MonoBehaviour b)
        {
            if (!b.m_Awoken || !b.gameObject.IsLive)
                return;
            if (b.m_Enabled)
                Wake(b);
            else
                Sleep(b);
        }

        // after an activation, parent or scene change: wakes the scripts of the live objects in
        // go's tree, and disables (and stops the coroutines of) the others
        internal static void Refresh(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null)
                    continue;
                if (go.IsLive)
                    Wake(b);
                else
                {
                    Sleep(b);
                    Coroutine.Stop(b, x => true);
                }
            }
            foreach (Transform t in go.transform.m_Children.ToArray())
                Refresh(t.gameObject);
        }

        internal static void QueueDestroy(Object obj, float time)
        {
            s_Pending.Add(new KeyValuePair<Object, float>(obj, time));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                List<GameObject> tree = new List<GameObject>();
                foreach (Transform t in go.transform.GetComponentsInChildren<Transform>(true))
                    tree.Add(t.gameObject);
                foreach (GameObject g in tree)
                    g.m_Dying = true;
                foreach (GameObject g in tree)
                    foreach (Component c in g.m_Components.ToArray())
                        Kill(c);
                List<Transform> siblings = go.transform.Siblings;
                if (siblings != null)
                    siblings.Remove(go.transform);
                foreach (GameObject g in tree)
                    g.m_Destroyed = true;
            }
            else if (obj is Component)
            {
                // A Transform is skipped here without any message, while Unity refuses to destroy
                // it and logs an error.
                if (obj is Transform)
                    return;
                Kill((Component)obj);
                ((Component)obj).gameObject.m_Components.Remove((Component)obj);
            }
            else
                obj.m_Destroyed = true;
        }

        private static void Kill(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                Sleep(b);
                if (b.m_Awoken)
                    Send(b, "OnDestroy");
                Coroutine.Stop(b, x => true);
            }
            c.m_Destroyed = true;
        }

        // a method of that name, preferring one with one parameter when there is an argument
        internal static MethodInfo FindMethod(Type type, string name, bool hasArg)
        {
            (Type, string, bool) key = (type, name, hasArg);
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m))
                return m;
            MethodInfo other = null;
            for (Type k = type; k != null && m == null; k = k.BaseType)
                foreach (MethodInfo mi in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.IsGenericMethodDefinition)
                        continue;
                    int n = mi.GetParameters().Length;
                    if (n == (hasArg ? 1 : 0))
                    {
                        m = mi;
                        break;
                    }
                    if (n <= 1 && other == null)
                        other = mi;
                }
            return s_Methods[key] = m ?? other;
        }

        // calls a script method; an exception is logged, as the engine does, and the frame goes on
        internal static object Invoke(object target, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        private static object Send(MonoBehaviour b, string message)
        {
            MethodInfo m = FindMethod(b.GetType(), message, false);
            return m == null ? null : Invoke(b, m, null);
        }
    }
}
