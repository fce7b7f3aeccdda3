// Stand-in for NGUI's UIPanel: keeps depth, alpha and its clip region and offset; nothing is drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    public int depth = 0;
    public Vector2 clipOffset = Vector2.zero;
    public Vector4 baseClipRegion = Vector4.zero;
    [SerializeField] private float mAlpha = 1f;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }
}
