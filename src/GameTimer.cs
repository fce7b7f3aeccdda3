/*
 * Countdown timers run as coroutines on GameCenter.instance: each Timer subtracts frame time,
 * reports whole seconds left, then calls its finish callback and removes itself from the list.
 * Pause only clears a flag, and StartTimer later resumes from the remaining time.
 */
using EvveMex;
using System;
using Game;
using System.Collections.Generic;
using System.Collections;
public class GameTimer
{
    List<Timer> TimerList;
    public GameTimer()
    {
        TimerList = new List<Timer>();
    }
    ~GameTimer()
    {
        ClearTimer();
    }
    /// <summary>
    /// Only stopped timers are restarted.
    /// </summary>
    public void StartTimer()
    {
        for (int i = 0; i < TimerList.Count; i++)
        {
            if (TimerList[i].isruning)
            {
                continue;
            }
            GameCenter.instance.StartCoroutine(TimerList[i].Start());
        }
    }
    public void PauseTimer()
    {
        for (int i = 0; i < TimerList.Count; i++)
        {
            TimerList[i].Pause();
        }
    }
    /// <summary>
    /// The new timer starts counting at once.
    /// </summary>
    public void AddTimer(int secend, Action<int> update, Action finishfun = null)
    {
        Timer timer = new Timer(this, secend, update, finishfun);
        TimerList.Add(timer);
        GameCenter.instance.StartCoroutine(timer.Start());
    }
    public void ClearTimer()
    {
        PauseTimer();
        TimerList.Clear();
    }
    public class Timer
    {
        GameTimer gameTimer;
        Action<int> update;
        Action finishfun;
        float secend;
        public bool isruning { get; private set; }
        public Timer(GameTimer _gameTimer, int _secend, Action<int> _update, Action _finishfun = null)
        {
            gameTimer = _gameTimer;
            secend = _secend;
            update = _update;
            finishfun = _finishfun; 
        }

        public IEnumerator Start()
        {
            if(isruning)
            {
                yield break;
            }
            isruning = true;
            while (secend > 0)
            {
                if (!isruning)
                {
                    yield break;
                }
                // For a 3 s timer at 0.016 s per frame, the first update gets (int)2.984 = 2; the
                // last value can dip below zero and truncates to 0.
                secend -= UnityEngine.Time.deltaTime;
                if (update != null)
                {
                    update((int)secend);
                }
                yield return null;
            }
            if (finishfun != null)
            {
                finishfun();
            }
            gameTimer.TimerList.Remove(this);
        }
		public void Pause()
		{
			// The coroutine notices this flag on its next frame and exits, keeping the remaining
			// time.
			isruning=false;
		}
    }
}
