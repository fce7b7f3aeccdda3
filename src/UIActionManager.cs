/*
 * Runs queued UI callbacks in order on the owning BaseUI's coroutine, waiting for each action's
 * Delay after its callback before the next one runs. AddAction fills the queue. Play starts
 * draining it and keeps Playing true until the queue empties, and Stop halts the coroutine and
 * drops whatever is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIAction
{
    public Action callback;
    public float Delay;
    public UIActionType type;
}

public class UIActionManager
{
    private Queue<UIAction> actqueue = new Queue<UIAction>();

    private IEnumerator coroutine;

    public bool Playing = false;

    private BaseUI _ui;

    public UIActionManager(BaseUI ui)
    {
        _ui = ui;
    }

    public void AddAction(Action callback, float delay)
    {
        UIAction act = new UIAction();
        act.callback = callback;
        act.Delay = delay;
        actqueue.Enqueue(act);
    }

    public void Play()
    {
        Playing = true;
        coroutine = DoAction();
        _ui.StartCoroutine(coroutine);
    }

    public void Stop()
    {
        _ui.StopCoroutine(coroutine);
        actqueue.Clear();
    }

    private IEnumerator DoAction()
    {
        while (actqueue.Count > 0)
        {
            UIAction act = actqueue.Dequeue();
            // The callback runs first, so Delay is the pause after it. Actions added during
            // playback are still run, because the count is checked again on each pass.
            act.callback();

            yield return new WaitForSeconds(act.Delay);
        }
        Playing = false;
    }
}
