// Stand-in for NGUI's UIScrollView: ResetPosition puts the content (its position and its panel's
// clip offset) back where it was when the view woke; nothing scrolls by itself.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

    private bool mAwake = false;
    private Vector3 mStartPos;
    private Vector2 mStartOffset;
    private UIPanel mPanel;

    protected void Awake()
    {
        mAwake = true;
        mStartPos = transform.localPosition;
        mPanel = GetComponent<UIPanel>();
        if (mPanel != null) mStartOffset = mPanel.clipOffset;
    }

    public void ResetPosition()
    {
        if (!mAwake) return;
        transform.localPosition = mStartPos;
        if (mPanel != null) mPanel.clipOffset = mStartOffset;
    }
}
