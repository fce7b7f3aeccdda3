/*
 * Shows one material requirement as a name, icon and have/need count. A click opens the material
 * detail view for a raw material (Combinationinfo "0") or for the entry flagged as the target.
 * Otherwise it opens the combination window for that material, passing data through static fields.
 */
using UnityEngine;
using message;

public class MaterialComplicItem : BaseUIItem
{
    MaterialComplicItemUINode ui;
    AvatarKeyValue Info;
    MaterialConfig config;
    bool isTarget;
	public MaterialComplicItem()
	{
	}

    public void SetItemInfo(AvatarKeyValue info, bool istarget = false)
	{
		ui = new MaterialComplicItemUINode() ;
        ui.InitListen(transform);
        ui.m_Button_Item.onClick = OnClickItem;
        isTarget = istarget;

        Info = info;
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
        // isTarget makes the material being combined open its detail view instead of its own
        // combination window again.
        if (config.Combinationinfo == "0" || isTarget)
        {
            ///此时是原始素材
            UIAvatarMaterialView.Config = config;
            Singleton<UIManager>.Instance.OpenUI<UIAvatarMaterialView>();
        }
        else
        {
            if (Info != null)
            {
                UIMaterialComplic.Info = Info;
                Singleton<UIManager>.Instance.OpenUI<UIMaterialComplic>();
            }
        }
    }
}
