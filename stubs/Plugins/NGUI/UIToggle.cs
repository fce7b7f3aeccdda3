// Stand-in for NGUI's UIToggle: keeps its state; turning one toggle of a group on turns the others
// off; a change runs onChange (with UIToggle.current set); a click flips it.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;
    private static readonly List<UIToggle> s_List = new List<UIToggle>();

    public int group = 0;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool mIsActive = true;
    private bool mStarted = false;

    // Before Start the value only sets startsActive. In a group, the active toggle is turned off
    // only by turning another one on (unless optionCanBeNone).
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value || optionCanBeNone) Set(value);
        }
    }

    protected void OnEnable()
    {
        s_List.Add(this);
    }

    protected void OnDisable()
    {
        s_List.Remove(this);
    }

    protected void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    protected void OnClick()
    {
        if (enabled) value = !value;
    }

    private void Set(bool state)
    {
        if (mIsActive == state) return;
        if (state && group != 0)
        {
            foreach (UIToggle t in s_List.ToArray())
            {
                if (t != this && t.group == group) t.Set(false);
            }
        }
        mIsActive = state;
        if (current == null)
        {
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }
}
