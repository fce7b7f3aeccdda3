/*
 * Renders one avatar body entry: the job name and sprite, the name and head icon from the body
 * config, and a state label. SetState writes owned or not owned from the count, then overrides it
 * with equipped when the id matches the body of any of the three avatar records. Clicking anywhere
 * on the object highlights it and passes the data to UIAvatarPlayers.
 */
using UnityEngine;
using message;

public class AvatarPlayersItem : BaseUIItem
{
	AvatarPlayersItemUINode ui;
	p_avatar_body_on_sell_info data;
	public AvatarPlayersItem()
	{
	}

	public void SetItemInfo(p_avatar_body_on_sell_info info)
	{
		ui = new AvatarPlayersItemUINode();
		ui.InitListen(transform);
		data = info;
		AvatarConfig.Body config = ConfigManager.GetBody(info.on_sell.id);
		// Needs a body config for the id; config is dereferenced here without a null check.
		ui.Label_Job.text = UIUtil.GetPosName(config.JobLimit);
		ui.Sprite_Job.spriteName = UIUtil.GetPosSprite(config.JobLimit);
		ui.Label_Name.text = config.Name;
		ui.Sprite_Icon.spriteName = UIUtil.GetAvatarHeadIconName(config.Id);

		bool isHave = info.number > 0;
		SetState(isHave);

		UIEventListener.Get(gameObject).onClick = OnClickItem;
	}

	public void SetState(bool isHave)
	{
		if(isHave)
		{
			ui.Label_State.text = "已拥有";
		}
		else
		{
			ui.Label_State.text = "未获得";
		}
		// The equipped check ignores isHave and the current job, so a match in any of the three
		// avatars wins.
		if(data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.body)
		{
			ui.Label_State.text = "已装备";
		}
		else if(data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.body)
		{
			ui.Label_State.text = "已装备";
		}
		else if (data.on_sell.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.body)
		{
			ui.Label_State.text = "已装备";
		}
	}
	void OnClickItem(GameObject go)
	{
		SetOnDoom(true);
		UIAvatarPlayers.Instance.OnItemClick(data);
	}

	public void SetOnDoom(bool isDoom)
	{
		ui.GameObj_OnDoom.SetActive(isDoom);
	}
}
