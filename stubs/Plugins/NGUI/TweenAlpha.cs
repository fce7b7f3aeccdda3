// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget or panel on its object (or below it).
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIRect mRect;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (mRect == null)
        {
            mRect = GetComponent<UIRect>();
            if (mRect == null) mRect = GetComponentInChildren<UIRect>();
        }
        if (mRect != null) mRect.alpha = Mathf.Lerp(from, to, factor);
    }
}
