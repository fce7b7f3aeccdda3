/*
 * Routes match events by key to subscribed handlers and plays a matching sound after each trigger.
 * MatchEventData is a loose payload, and each event reads only the fields it needs; for example,
 * val0 carries a player id for PlayBlur. MatchEventDispatcher fills its table in the constructor
 * with one no-op delegate per MatchEventKey, so AttachEvent, DetachEvent and TrigerEvent find
 * every defined key. Subscribers add and remove handlers, and TrigerEvent calls them and then
 * PlayMatchAudio.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Game
{
    public class MatchEventData
    {
        public Vector3 pos0;
        public int val0;
        public int val1;
        public string msg0;
        public List<int> list0;
    }


    public class MatchEventDispatcher : Singleton<MatchEventDispatcher>
    {
        private static CommonEvent ea;
        public delegate void CommonEvent(MatchEventData data);
        /// <summary>
        /// Each enum value has one entry. It starts as a no-op lambda that is never detached, so
        /// the combined delegate never becomes null, even after every subscriber detaches.
        /// </summary>
        public Dictionary<MatchEventKey, CommonEvent> m_dicEvents = new Dictionary<MatchEventKey, CommonEvent>();

        public MatchEventDispatcher()
        {
            foreach (MatchEventKey key in MatchEventKey.GetValues(typeof(MatchEventKey)))
            {
                AddDelegate(key);
            }
        }

        private void AddDelegate(MatchEventKey key)
        {
            m_dicEvents.Add(key, (data) => { });
        }

        /// <summary>
        /// Handlers run first and the sound plays after them. A key outside the enum's defined
        /// values, such as a cast integer, only logs an error.
        /// </summary>
        public void TrigerEvent(MatchEventKey key, MatchEventData param)
        {
            if (m_dicEvents.ContainsKey(key))
            {
                m_dicEvents[key].Invoke(param);
                PlayMatchAudio(key);
            }
            else
            {
                Debug.LogError("没有这个定义的事件:" + key);
            }

        }

        public void AttachEvent(MatchEventKey strEventKey, CommonEvent attachEvent)
        {
            if (m_dicEvents.ContainsKey(strEventKey))
            {
                m_dicEvents[strEventKey] += attachEvent;
            }
            else
            {
                Debug.LogError("没有这个定义的事件:" + strEventKey);
            }
        }

        public void DetachEvent(MatchEventKey strEventKey, CommonEvent attachEvent)
        {
            if (m_dicEvents.ContainsKey(strEventKey))
            {
                m_dicEvents[strEventKey] -= attachEvent;
            }
            else
            {
                Debug.LogError("没有这个定义的事件:" + strEventKey);
            }
        }


        /// <summary>
        /// ActTip, Disturb, NewPlayer, OwnerChange and any key without a case play nothing.
        /// MiddleMatch and EndMatch share one whistle clip.
        /// </summary>
        private void PlayMatchAudio(MatchEventKey key)
        {
            switch (key)
            {
                case MatchEventKey.ActTip: break;
                case MatchEventKey.Disturb: break;
                case MatchEventKey.NewPlayer: break;
                case MatchEventKey.StartMatch:
                    //设置背景音乐
                    AudioManager.Instance.PlaySoundBack("Ambience_sea", 1);
                    break;
                case MatchEventKey.MiddleMatch:
                    AudioManager.Instance.PlaySoundOnce("Whistling/Whistling_End", 0.5f);
                    break;
                case MatchEventKey.EndMatch:
                    AudioManager.Instance.PlaySoundOnce("Whistling/Whistling_End", 0.5f);
                    break;
                case MatchEventKey.Goal:
                    AudioManager.Instance.PlaySoundOnce("ui_goal", 0.5f);
                    break;
                case MatchEventKey.Cut_Finish:
                    AudioManager.Instance.PlaySoundOnce("Whistling/Whistling_HalfTime", 0.5f);
                    break;
                case MatchEventKey.Pass:
                    {
                        // Random.Range with int arguments excludes its maximum, so this picks
                        // Pass_01 or Pass_02. Shoot below picks 01 to 03, and the tackle picks 01
                        // to 05.
                        string aud = "Football/Pass/Pass_0" + UnityEngine.Random.Range(1, 3);
                        AudioManager.Instance.PlaySoundOnce(aud, 0.5f);
                    }
                    break;
                case MatchEventKey.Shoot:
                    {
                        string aud = "Football/Shoot/Shoot_0" + UnityEngine.Random.Range(1, 4);
                        AudioManager.Instance.PlaySoundOnce(aud, 0.5f);
                    }
                    break;
                case MatchEventKey.SlidingTackle:
                    {
                        string aud = "Football/Tackle_Slide/Tackle_Slide_0" + UnityEngine.Random.Range(1, 6);
                        AudioManager.Instance.PlaySoundOnce(aud, 0.5f);
                    }
                    break;

                case MatchEventKey.OwnerChange: break;


            }
        }

    }
}
