/*
 * Holds the click, hover, drag and press callbacks of a UI button, plus two free-form strings,
 * Team and Val, that handlers can read from the sender. Each protected handler passes this button
 * to its delegate, and only when one is assigned.
 */
using System;
using UnityEngine;

public class BaseUIButton : MonoBehaviour
{
    public Action<BaseUIButton> onClick;
    public Action<BaseUIButton> onHover;
    public Action<BaseUIButton> onDragOver;
    public Action<BaseUIButton> onDragEnd;
    public Action<BaseUIButton, bool> onPress;
    public string Team = string.Empty;
    public string Val = string.Empty;

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    public virtual void OnDestroy()
    {
        onClick = null;
        onHover = null;
    }

    protected virtual void OnClick()
    {
        if (onClick == null) return;
        onClick(this);
    }

    protected virtual void OnPress(bool isPress)
    {
        if (onPress == null)
            return;

        onPress(this, isPress);
    }

    protected virtual void OnHover(bool isHover)
    {
        // The hover flag is dropped here, so listeners receive only the button.
        if (onHover == null) return;

        onHover(this);
    }

    protected virtual void OnDragOver()
    {
        if (onDragOver == null) return;

        onDragOver(this);
    }

    protected virtual void OnDragEnd()
    {

        if (onDragEnd == null) return;

        onDragEnd(this);

    }
}
