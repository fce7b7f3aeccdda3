// Stand-in for NGUI's UIRect: the base of widgets and panels; keeps an alpha, nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}
