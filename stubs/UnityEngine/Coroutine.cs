// Stand-in for the engine's coroutines and yield instructions: each Coroutine steps its
// IEnumerator (nested ones on a stack) and waits on what it yields; EngineHost resumes them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal static readonly List<Coroutine> s_All = new List<Coroutine>();

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        internal readonly string m_Name;
        internal bool m_Done;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private object m_Wait;
        private int m_Frame;
        private float m_Until;

        private Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            m_Owner = owner;
            m_Root = routine;
            m_Name = name;
            m_Stack.Push(routine);
        }

        // runs at once up to the first yield, as the engine does
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (routine == null)
                return null;
            if (!owner.gameObject.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine, name);
            s_All.Add(c);
            c.Resume();
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_All)
                if (ReferenceEquals(c.m_Owner, owner) && which(c))
                    c.Finish();
        }

        private void Finish()
        {
            m_Done = true;
            m_Stack.Clear();
            m_Wait = null;
        }

        // phase 0: after Update, 1: after a FixedUpdate, 2: at the end of the frame
        internal static void Run(int phase)
        {
            foreach (Coroutine c in s_All.ToArray())
            {
                if (c.m_Done)
                    continue;
                if (!c.m_Owner || !c.m_Owner.gameObject.IsLive)
                    c.Finish();
                else if (c.Ready(phase))
                    c.Resume();
            }
        }

        private bool Ready(int phase)
        {
            object w = m_Wait;
            if (w is WaitForFixedUpdate)
                return phase == 1;
            if (w is WaitForEndOfFrame)
                return phase == 2;
            if (phase != 0)
                return false;
            if (w is WaitForSeconds)
                return Time.time >= m_Until && Time.frameCount > m_Frame;
            if (w is WWW)
                return ((WWW)w).isDone;
            if (w is AsyncOperation)
                return ((AsyncOperation)w).isDone;
            if (w is Coroutine)
                return ((Coroutine)w).m_Done;
            return Time.frameCount > m_Frame;
        }

        private void Resume()
        {
            while (!m_Done && m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish();
                    return;
                }
                if (m_Done)
                    return;
                if (!more)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    m_Stack.Push((IEnumerator)y);
                    continue;
                }
                m_Wait = y;
                m_Frame = Time.frameCount;
                if (y is WaitForSeconds)
                    m_Until = Time.time + ((WaitForSeconds)y).m_Seconds;
                return;
            }
            Finish();
            // those that wait on this one go on at once
            foreach (Coroutine c in s_All.ToArray())
                if (c.m_Wait == this && !c.m_Done)
                    c.Resume();
        }
    }
}
