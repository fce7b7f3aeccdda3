// Stand-in for NGUI's UIWidget: keeps its size, colour, alpha and pivot; nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public Pivot rawPivot = Pivot.Center;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}
