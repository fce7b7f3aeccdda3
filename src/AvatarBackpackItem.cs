/*
 * Renders one backpack entry. SetItemInfo builds the UI node, fills the name, description and icon
 * from the backpack config, shows material progress as have/need and wires three buttons.
 * CheckEquipState then picks which of the equip, unequip and preview controls are visible,
 * comparing the item id with the current job's back slot. Every click highlights the entry through
 * SetOnDoom and forwards the stored data to UIAvatarBackpackPagePage, along with CanMake on an
 * item click.
 */
using UnityEngine;
using message;

public class AvatarBackpackItem : BaseUIItem
{
    AvatarBackpackItemUINode ui;
    p_avatar_backpack_on_sell_info data;

    /// <summary>
    /// Set only once the collected material reaches the required count; it is passed to the page
    /// when the item is clicked.
    /// </summary>
    bool CanMake;
    public AvatarBackpackItem()
    {

    }

    public void SetItemInfo(p_avatar_backpack_on_sell_info info)
    {
        // A new UI node is built on each call, so the labels and button handlers are rebound every
        // time the item is refilled.
        ui = new AvatarBackpackItemUINode();
        ui.InitListen(transform);
        data = info;
        CanMake = false;
        // Labels and icon are guarded against a missing config; the material count below falls
        // back to zero with no progress.
        AvatarConfig.Backpack config = ConfigManager.GetBackpack(info.on_sell.id);
        string icon = string.Empty;
        if(config != null)
        {
            ui.Label_Name.text = config.Name;
            ui.Label_Descript.text = "[AAC4FEFF]" + config.Descript + "[-]";
            icon = config.Icon;
        }

        ui.Sprite_Icon.spriteName = icon;

        int needMaterial = config != null ? config.Materialcount : 0;
        int haveNumber = Singleton<AvatarUtils>.Instance.HaveMaterialNumber(info.on_sell.id);
        // Example: 3 owned of 5 needed gives 0.6 here and the label "3/5".
        float progress = config != null ? (float)haveNumber / (float)needMaterial : 0f;
        ui.Slider_Progress.value = progress;
        ui.Label_Progress.text = haveNumber + "/" + needMaterial;

        ui.m_Button_Item.onClick = OnClickItem;
        ui.m_Button_ToEquip.onClick = OnToEquip;
        ui.m_Button_DeEquip.onClick = OnDeEquip;
        // Once progress reaches 1, the description is replaced by the crafting prompt and the item
        // counts as craftable.
        if(progress >= 1)
        {
            ui.Label_Descript.text = "[ffd953]点击合成[-]";
            CanMake = true;
        }

        CheckEquipState();
    }

    void CheckEquipState()
    {
        // No bag entry means the item is not owned, so both equip buttons hide and the preview
        // info shows instead.
        if(data.on_bag == null)
        {
            ui.m_Button_DeEquip.gameObject.SetActive(false);
            ui.m_Button_ToEquip.gameObject.SetActive(false);
            ui.GameObj_PreInfo.gameObject.SetActive(true);
            return;
        }
        int curAvatarJob = UIAvatarEquip.Instance.CurJob;
        bool isEquip = false;
        // Jobs 1, 2 and 3 read the avatar_f, avatar_m and avatar_d records; any other job leaves
        // isEquip false, so only the equip button shows.
        switch(curAvatarJob)
        {
            case 1:
                isEquip = data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_back;
                break;
            case 2:
                isEquip = data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_back;
                break;
            case 3:
                isEquip = data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_back;
                break;
        }
        ui.GameObj_PreInfo.gameObject.SetActive(false);
        ui.m_Button_DeEquip.gameObject.SetActive(isEquip);
        ui.m_Button_ToEquip.gameObject.SetActive(!isEquip);
    }

    public void SetOnDoom(bool isDoom)
    {
        ui.GameObj_Doom.SetActive(isDoom);
    }

    void OnClickItem(BaseUIButton btn)
    {
        SetOnDoom(true);
        UIAvatarBackpackPagePage.Instance.OnDoom(data, CanMake);
    }

    void OnToEquip(BaseUIButton btn)
    {
        SetOnDoom(true);
        UIAvatarBackpackPagePage.Instance.OnToEquip(data);
    }

    void OnDeEquip(BaseUIButton btn)
    {
        SetOnDoom(true);
        UIAvatarBackpackPagePage.Instance.OnDeEquip(data);
    }
}
