/*
 * Shows one material needed to make a suit as a name, icon and have/need count. A click opens the
 * material detail view for a raw material (Combinationinfo "0") and the combination window for a
 * composite one, handing data over through static fields before opening.
 */
using UnityEngine;
using message;

public class SuitMakeMaterialItem : BaseUIItem
{
    SuitMakeMaterialItemUINode ui;
    AvatarKeyValue Info;
    MaterialConfig config;
    public SuitMakeMaterialItem()
    {

    }

    public void SetItemInfo(AvatarKeyValue info)
    {
        ui = new SuitMakeMaterialItemUINode();
        ui.InitListen(transform);
        ui.m_Button_Item.onClick = OnClickItem;
        Info = info;
        // The count is a snapshot taken when the item is set.
        ui.Label_Number.text = info.HaveNumber + "/" + info.NeedNumber;

        string name = string.Empty;
        string icon = string.Empty;
        config = ConfigManager.GetMaterial(info.Id);
        if (config != null)
        {
            name = config.Name;
            icon = config.Icon;
        }
        ui.Label_Name.text = name;
        ui.Sprite_Icon.spriteName = icon;
    }

    void OnClickItem(BaseUIButton btn)
    {
        if (config.Combinationinfo == "0")
        {
            ///此时是原始素材
            UIAvatarMaterialView.Config = config;
            Singleton<UIManager>.Instance.OpenUI<UIAvatarMaterialView>();
        }
        else
        {
            UIMaterialComplic.Info = Info;
            Singleton<UIManager>.Instance.OpenUI<UIMaterialComplic>();
        }
    }

}
