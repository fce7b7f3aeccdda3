/*
 * Shows one selectable head icon from a HeadConfig. A click reports its Id to UIHeadPortrait and
 * turns on this item's highlight object; SetInfo turns that highlight off.
 */
using UnityEngine;

public class HeadPortraitItem : BaseUIItem
{
    private HeadPortraitItemUINode ui = null;
    int icon_id = 0;

    public void SetInfo(HeadConfig config)
    {
        if (ui == null)
        {
            ui = new HeadPortraitItemUINode();
            ui.InitListen(transform);
        }
        ui.m_Button_ClickItem.onClick = OnClickItem;
        icon_id = config.Id;
        Texture tex = UIUtil.GetHeadTex(config.Id);
        ui.Texture_Icon.mainTexture = tex;
        ui.GameObj_Doom.SetActive(false);
    }

    void OnClickItem(BaseUIButton btn)
    {
        UIHeadPortrait.Instance.OnClickItem(icon_id);
        SetDoom(true);
    }

    /// <summary>
    /// Needs SetInfo to have run first, since ui is created there.
    /// </summary>
    public void SetDoom(bool isShow)
    {
        ui.GameObj_Doom.SetActive(isShow);
    }
}
