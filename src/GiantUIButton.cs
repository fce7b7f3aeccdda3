/*
 * Button that debounces clicks and swaps between pressed and normal sprites. A click reaches
 * onClick only while EnableClick is true, and a positive CoolTime restarts FreezeBtn to block
 * clicks for that many seconds. Awake adds a UIButtonSpriteSkin when the pressed child exists.
 */
using UnityEngine;
using System.Collections;

public class GiantUIButton : BaseUIButton
{
    private UIButtonSpriteSkin spriteskin;
    public float CoolTime = 0.2f;
    protected bool EnableClick = true;

    protected override void Awake()
    {
        if (UIButtonSpriteSkin.CheckSupport(this.transform))
        {
            spriteskin = this.gameObject.AddComponent<UIButtonSpriteSkin>();
        }
    }

    private void OnEnable()
    {
        // This resets the lock, because a running FreezeBtn stops when the object is disabled.
        EnableClick = true;
    }

    protected override void OnDragEnd()
    {
        base.OnDragEnd();
    }

    protected void OnClickSound()
    {
      
    }

    protected override void OnClick()
    {
        if (EnableClick && onClick != null)
        {

            if (CoolTime > 0 && EnableClick)
            {
                StopAllCoroutines();
                StartCoroutine(FreezeBtn());
            }
            // FreezeBtn has already cleared EnableClick by this point, so a click raised inside
            // the callback is ignored.
            onClick(this);
        }
        
    }

    protected override void OnPress(bool isPress)
    {
        base.OnPress(isPress);

        if (isPress)
        {
            if (spriteskin != null)
            {
                spriteskin.setDown();
            }
        }
        else
        {
            if (spriteskin != null)
            {
                spriteskin.setNormal();
            }
        }
    }

    protected override void OnHover(bool isHover)
    {
        base.OnHover(isHover);
    }

    IEnumerator FreezeBtn()
    {  
        EnableClick = false;     
        yield return new WaitForSeconds(CoolTime);

        EnableClick = true;


    }
}
