// Stand-in for LeanTween: only delayedCall, run by a hidden component that counts down in its Update
// (game time); no tweening.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
    internal float m_time;
    internal Action m_onComplete;

    public void cancel()
    {
        m_onComplete = null;
    }
}

public class LeanTween : MonoBehaviour
{
    private static LeanTween s_instance;
    private readonly List<LTDescr> m_delayed = new List<LTDescr>();

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        if (s_instance == null)
        {
            GameObject go = new GameObject("~LeanTween");
            DontDestroyOnLoad(go);
            s_instance = go.AddComponent<LeanTween>();
        }
        LTDescr d = new LTDescr();
        d.m_time = delayTime;
        d.m_onComplete = callback;
        s_instance.m_delayed.Add(d);
        return d;
    }

    private void Update()
    {
        for (int i = m_delayed.Count - 1; i >= 0; i--)
        {
            LTDescr d = m_delayed[i];
            d.m_time -= Time.deltaTime;
            if (d.m_onComplete == null || d.m_time <= 0f)
            {
                m_delayed.RemoveAt(i);
                if (d.m_onComplete != null)
                {
                    d.m_onComplete();
                }
            }
        }
    }
}
