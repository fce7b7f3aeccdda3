/*
 * Renders one hand-equipment shop entry. SetItemInfo fills the name, formatted price and icon from
 * the hand config. CheckEquipState then offers a buy button for unowned items, or equip and
 * unequip for owned ones based on the current job's hand slot. Each button highlights the entry
 * through SetOnDoom and hands the stored data to the matching UIAvatarHandsPage method.
 */
using UnityEngine;
using message;

public class AvatarHandsItem : BaseUIItem
{
	AvatarHandsItemUINode ui;
	p_avatar_hand_on_sell_info data;
	int needPrice;
	public AvatarHandsItem()
	{

	}

	public void SetItemInfo(p_avatar_hand_on_sell_info info)
	{

		ui = new AvatarHandsItemUINode();
		ui.InitListen(transform);
		data = info;
		AvatarConfig.Hand config = ConfigManager.GetHand(info.on_sell.id);
		string icon = string.Empty;
		if(config != null)
		{
			ui.Label_Name.text = config.Name;
			ui.Label_Money.text = GameUtil.NumberProcess(config.Price, ",");
			icon = config.Icon;
		}
		ui.Sprite_Icon.spriteName = icon;
		CheckEquipState();

		ui.m_Button_ToBuy.onClick = OnBuyClick;
		ui.m_Button_ToEquip.onClick = OnToEquip;
		ui.m_Button_DeEquip.onClick = OnDeEquip;
		ui.m_Button_Item.onClick = OnClickItem;
	}

    void CheckEquipState()
	{
		// An item with no bag entry is not owned, so only buying is offered.
		if(data.on_bag == null)
		{
			ui.m_Button_DeEquip.gameObject.SetActive(false);
			ui.m_Button_ToEquip.gameObject.SetActive(false);
			ui.m_Button_ToBuy.gameObject.SetActive(true);
			return;
		}

		int curAvatarJob = UIAvatarEquip.Instance.CurJob;
		bool isEquip = false;
		// Jobs 1, 2 and 3 read avatar_f, avatar_m and avatar_d; an unknown job counts as not
		// equipped.
		switch(curAvatarJob)
		{
			case 1:
                isEquip = data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_hand;
				break;
			case 2:
                isEquip = data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_hand;
				break;
			case 3:
                isEquip = data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_hand;
				break;
		}
		ui.m_Button_ToBuy.gameObject.SetActive(false);
		ui.m_Button_DeEquip.gameObject.SetActive(isEquip);
		ui.m_Button_ToEquip.gameObject.SetActive(!isEquip);
	}

	void OnBuyClick(BaseUIButton btn)
	{
		// Returns early if the click comes before SetItemInfo has stored any data.
		if(data == null)
				return;
		SetOnDoom(true);
		UIAvatarHandsPage.Instance.OnBuyItem(data);

	}

	public void SetOnDoom(bool isDoom)
	{
		ui.GameObj_Doom.SetActive(isDoom);
	}

	void OnToEquip(BaseUIButton btn)
	{
		SetOnDoom(true);
		UIAvatarHandsPage.Instance.OnToEquip(data);
	}

	void OnDeEquip(BaseUIButton btn)
	{
		SetOnDoom(true);
		UIAvatarHandsPage.Instance.OnDeEquip(data);
	}

	void OnClickItem(BaseUIButton btn)
	{
		SetOnDoom(true);
		UIAvatarHandsPage.Instance.OnDoomItem(data);
	}
}
