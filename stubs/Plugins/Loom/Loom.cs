// Stand-in for Loom, the Unity community main-thread dispatcher: RunAsync runs work on a pool thread;
// QueueOnMainThread queues an action that the Loom object's Update runs on the main thread.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class Loom : MonoBehaviour
{
    private static Loom s_current;
    private static readonly object s_lock = new object();
    private readonly List<Action> m_actions = new List<Action>();
    private readonly List<Action> m_running = new List<Action>();

    private static Loom Initialize()
    {
        lock (s_lock)
        {
            if (s_current == null)
            {
                GameObject go = new GameObject("Loom");
                DontDestroyOnLoad(go);
                s_current = go.AddComponent<Loom>();
            }
            return s_current;
        }
    }

    public static void QueueOnMainThread(Action action)
    {
        Loom loom = Initialize();
        lock (loom.m_actions)
        {
            loom.m_actions.Add(action);
        }
    }

    public static void RunAsync(Action a)
    {
        // Made here, on the main thread, so that the worker's QueueOnMainThread finds it.
        Initialize();
        ThreadPool.QueueUserWorkItem(_ =>
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                // As in Unity, an exception on a worker thread is logged, not fatal.
                Debug.LogException(e);
            }
        });
    }

    private void Update()
    {
        lock (m_actions)
        {
            m_running.Clear();
            m_running.AddRange(m_actions);
            m_actions.Clear();
        }
        foreach (Action a in m_running)
        {
            a();
        }
    }
}
