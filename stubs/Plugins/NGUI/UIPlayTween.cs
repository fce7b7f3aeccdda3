// Stand-in for NGUI's UIPlayTween: Play(forward) plays the tweens of tweenGroup on tweenTarget (this
// object if none; with includeChildren, also those below it) and runs onFinished once they all ended.
// An inactive target plays nothing; with no tween to play, onFinished runs in the next Update.
using System.Collections.Generic;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public bool includeChildren = false;
    public bool resetOnPlay = false;
    public bool resetIfDisabled = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private int mActive = 0;
    private bool mFinishPending = false;

    public void Play(bool forward)
    {
        mActive = 0;
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        if (!go.activeInHierarchy) return;

        foreach (UITweener tw in go.GetComponentsInChildren<UITweener>())
        {
            if (tw.tweenGroup != tweenGroup || (!includeChildren && tw.gameObject != go)) continue;
            ++mActive;
            if (resetOnPlay || (resetIfDisabled && !tw.enabled))
            {
                tw.Play(forward);
                tw.ResetToBeginning();
            }
            EventDelegate.Add(tw.onFinished, OnFinished, true);
            tw.Play(forward);
        }
        mFinishPending = mActive == 0;
    }

    protected void Update()
    {
        if (mFinishPending)
        {
            mFinishPending = false;
            mActive = 1;
            OnFinished();
        }
    }

    private void OnFinished()
    {
        if (--mActive == 0 && current == null)
        {
            current = this;
            EventDelegate.Execute(onFinished);
            current = null;
        }
    }
}
