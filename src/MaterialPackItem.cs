/*
 * Fills one bag-material row from server data: the count comes from remaining, and the name and
 * icon come from the material config. A click replays an alpha tween and opens the material detail
 * view for that config. With no config the name is left as it was and the icon name is blank.
 */
using message;
using UnityEngine;

public class MaterialPackItem : BaseUIItem
{
    private MaterialPackItemUINode ui;
    private MaterialConfig config;

    private TweenAlpha alphaTween;

    public void SetItemInfo(p_avatar_material_in_bag info)
    {
        ui = new MaterialPackItemUINode();
        ui.InitListen(this.transform);

        ui.Label_Number.text = info.remaining.ToString();

        string strIcon = string.Empty;
        config = ConfigManager.GetMaterial(info.id);
        if (config != null)
        {
            ui.Label_Name.text = config.Name;
            strIcon = config.Icon;
        }

        ui.Sprite_Icon.spriteName = strIcon;
        
        alphaTween = ui.GameObj_OnDoom.GetComponent<TweenAlpha>();
        ui.m_Button_Item.onClick = OnClickItem;
    }

    private void OnClickItem(BaseUIButton btn)
    {
        // Rewinding first lets the fade replay on every click, not only on the first one.
        alphaTween.ResetToBeginning();
        alphaTween.PlayForward();


        // The static is set before OpenUI so the view can read this material when it opens.
        UIAvatarMaterialView.Config = config;
        Singleton<UIManager>.Instance.OpenUI<UIAvatarMaterialView>();
    }
}
