/*
 * Shows one avatar body in the avatar settings list. SetItemInfo builds the UI node on its first
 * call, stores the body info and sets the head icon from the body config. It then clears the
 * highlight and works out whether the body is owned and in use. Clicks and the use button are
 * passed to UIRoleCenter.Instance.
 */
using UnityEngine;
using static AvatarConfig;
using message;

/// <summary>
/// 形象设置页面 形象item
/// </summary>
public class RolePlayerItem : BaseUIItem
{
    private RolePlayerItemUINode ui;
    private p_avatar_body_info Info;

    public void SetItemInfo(p_avatar_body_info info)
    {
        // The node is created and bound to this transform only once, so a reused item keeps its
        // node and only has its state rewritten.
        if (ui == null)
        {
            ui = new RolePlayerItemUINode();
            ui.InitListen(this.transform);
        }
        Info = info;
        string url = string.Empty;
        Body body = ConfigManager.GetBody(info.on_sell.id);
        if (body != null)
        {
            url = body.Icon;
            ui.Sprite_Icon.spriteName = UIUtil.GetAvatarHeadIconName(body.Id);
        }

        // The highlight is cleared on every refresh; OnClickItem turns it back on.
        OnDoomItem(false);
        // 是否已经拥有该物品 以及情况下当前正在使用 状态
        CheckEquipState();
        ui.m_Button_Item.onClick = OnClickItem;
        ui.m_Button_ToUse.onClick = OnToUse;
    }

    private void CheckEquipState()
    {
        // A null on_bag means the body is not owned. The icon turns grey, both use buttons are
        // hidden, and the in-use check is skipped.
        if (Info.on_bag == null)
        {
            ui.GameObj_NotHave.SetActive(true);
            ui.m_Button_OnUse.gameObject.SetActive(false);
            ui.m_Button_ToUse.gameObject.SetActive(false);
            ui.Sprite_Icon.color = Color.grey;
            return;
        }
        else
        {
            ui.Sprite_Icon.color = Color.white;
        }
        ui.GameObj_NotHave.SetActive(false);
		message.m_view_role_list_toc.m_role_info_item roleInfo = UIRoleCenter.Instance.CurRoleInfo();

		// The body counts as in use only when the current role's avatar body equals this body's
		// config id. With no current role, the item shows ToUse.
		bool isUsing = roleInfo != null && Info.bodyConfig.Id == roleInfo.avatar.body;
        ui.m_Button_OnUse.gameObject.SetActive(isUsing);
        ui.m_Button_ToUse.gameObject.SetActive(!isUsing);
    }

    private void OnClickItem(BaseUIButton btn)
    {
        // An unowned item shows a tip and returns before the highlight is set or the role center
        // is told.
        if (Info.on_bag == null)
        {
            Singleton<UIManager>.Instance.ShowTip("暂未获得!");
            return;
        }
        OnDoomItem(true);

        UIRoleCenter.Instance.OnClickItem(Info);
    }

    private void OnToUse(BaseUIButton btn)
    {
        Debuger.Log("---->>> to use  " + Info.bodyConfig.Id + "  " + Info.bodyConfig.Name);
        UIRoleCenter.Instance.OnToUse(Info);
    }

    public void OnDoomItem(bool isDoom)
    {
        ui.GameObj_Doom.SetActive(isDoom);
    }
}
