/*
 * Draws one slot of the team-match lineup from a p_team_user_info and sends nickname changes and
 * slot actions to the server. SetInitInfo wires the random-name button, the control button and the
 * nickname input only on first use, then redraws the whole slot on each call. A positive user_id
 * is a human player, shown as either self or other, and anything else is an AI slot. Whether the
 * control button is visible, and which action its Team string carries, depends on whether the
 * local role leads the team.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using message;


public class TeamMatchItem : BaseUIItem
{
    private TeamMatchItemUINode ui;
    private p_team_user_info itemInfo;


    public TeamMatchItem()
    {

    }

	/// <summary>
	/// 组队界面阵容显示1
	/// 这个方法几乎就是写一大堆简单的赋值任务
	/// </summary>
	/// <param name="data">Data.</param>
    public void SetInitInfo(p_team_user_info data)
    {
        itemInfo = data;

        // Handlers are wired only when the node is created. They read itemInfo at click time, so a
        // reused row acts on its latest data.
        if (ui == null)
        {
            ui = new TeamMatchItemUINode();
            ui.InitListen(this.transform);
            ui.m_Button_RandomName.onClick = OnRandomNameClick;
            ui.m_Button_PlayerControll.onClick = OnPlayerControllClick;
            List<EventDelegate> submitDelegates = new List<EventDelegate>();
            submitDelegates.Add(new EventDelegate(OnChangeNickName));
            ui.Input_NickName.onSubmit = submitDelegates;
        }

		//显示位置
        string pos = String.Empty;
        // Any role other than the three jobs leaves the position label empty.
        if (itemInfo.select_role == global::message.SelectRole.JOB_F)
        {
            pos = "FW";
        }
        else if (itemInfo.select_role == global::message.SelectRole.JOB_M)
        {
            pos = "MF";
        }
        else if (itemInfo.select_role == global::message.SelectRole.JOB_D)
        {
            pos = "DF";
        }

        ui.Label_Position.text = pos;

		//添加边框
        ui.Sprite_Postionbg.spriteName = "position0" + (int)itemInfo.select_role;
        // Both no-mark sex sprites are switched on and centred first. The sex check below then
        // hides one of them, and the AI branch hides both.
        ui.Sprite_ManNomark.gameObject.SetActive(true);
        ui.Sprite_WoManNomark.gameObject.SetActive(true);
        ui.Sprite_ManNomark.transform.localPosition = Vector3.zero;
        ui.Sprite_WoManNomark.transform.localPosition = Vector3.zero;
        // The plain name label is shifted 12 units right here, and the AI branch puts it back at
        // zero.
        ui.Label_RoleNameNomark.transform.localPosition = new Vector3(12f, 0f, 0f);

        ui.Label_IsBackTeam.gameObject.SetActive(false);

		//按成员性别显示标记
        if (itemInfo.sex == 0)
        {
            ui.Sprite_ManMark.gameObject.SetActive(true);
            ui.Sprite_ManNomark.gameObject.SetActive(true);
            ui.Sprite_WoManMark.gameObject.SetActive(false);
            ui.Sprite_WoManNomark.gameObject.SetActive(false);
        }
        else
        {
            ui.Sprite_ManMark.gameObject.SetActive(false);
            ui.Sprite_ManNomark.gameObject.SetActive(false);
            ui.Sprite_WoManMark.gameObject.SetActive(true);
            ui.Sprite_WoManNomark.gameObject.SetActive(true);
        }

        // A user_id above zero is a human player, and anything else is drawn as an AI slot.
        if (itemInfo.user_id > 0)
        {
            
			//自己或者组队内的其他成员
            ui.Texture_Img.mainTexture = UIUtil.GetHeadTex((int)itemInfo.icon, false);
            ui.GameObj_AI.SetActive(false);
            ui.Label_Level.gameObject.SetActive(true);
            ui.Label_Level.text = "Lv." + itemInfo.level;
            // When is_back_team is true, the name block shows and Label_IsBackTeam is hidden; when
            // it is false, the reverse.
            ui.GameObj_Name.SetActive(itemInfo.is_back_team);
            ui.Label_IsBackTeam.gameObject.SetActive(!itemInfo.is_back_team);

            // Only an empty alias counts as none. A null alias is not equal to string.Empty, so it
            // takes the marked branch and shows empty brackets.
            if (itemInfo.alias == string.Empty)
            {
                ui.GameObj_Nomark.SetActive(true);
                ui.GameObj_Mark.SetActive(false);
                ui.Label_RoleNameNomark.text = itemInfo.new_account;
            }
            else
            {
                ui.GameObj_Nomark.SetActive(false);
                ui.GameObj_Mark.SetActive(true);
                ui.Label_RoleNameMark.text = itemInfo.new_account;
                ui.Label_RoleNameMark1.text = "(" + itemInfo.alias + ")";
            }

            ui.Input_NickName.value = itemInfo.nick_name;

            if (itemInfo.user_id == Singleton<GameData>.Instance.RoleId)
            {
                ShowSelfInfo();
            }
            else
            {
                ShowPlayerInfo();
            }

            // The leader sees the control button on every human slot: as change player on its own
            // slot and as kick on the others. A non-leader sees it only on its own slot, as change
            // player. OnPlayerControllClick dispatches on the Team string set here.
            if (Singleton<GameData>.Instance.leaderUserInfo.user_id == Singleton<GameData>.Instance.RoleId)
            {
                ui.m_Button_PlayerControll.gameObject.SetActive(true);
                if (itemInfo.user_id == Singleton<GameData>.Instance.RoleId)
                {
                    ui.m_Button_PlayerControll.Team = "MatchTeamChangePlayer";
                    ui.Label_PlayerControllText.text = "更换球员";
                }
                else
                {
                    ui.m_Button_PlayerControll.Team = "MatchTeamkOutTeam";
                    ui.Label_PlayerControllText.text = "移出队伍";
                }

            }
            else
            {
                if (itemInfo.user_id == Singleton<GameData>.Instance.RoleId)
                {
                    ui.m_Button_PlayerControll.gameObject.SetActive(true);
                    ui.m_Button_PlayerControll.Team = "MatchTeamChangePlayer";
                    ui.Label_PlayerControllText.text = "更换球员";
                }
                else
                {
                    ui.m_Button_PlayerControll.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            //人工智能
            ui.Texture_Img.mainTexture = UIUtil.GetHeadTex(0, true);
            ui.Sprite_ManNomark.gameObject.SetActive(false);
            ui.Sprite_WoManNomark.gameObject.SetActive(false);
            ui.Label_RoleNameNomark.transform.localPosition = Vector3.zero;
            ui.Sprite_Postionbg.spriteName = "position05";
            ui.GameObj_Name.SetActive(false);

            if (Singleton<GameData>.Instance.leaderUserInfo.user_id == Singleton<GameData>.Instance.RoleId)
            {
                ui.m_Button_PlayerControll.gameObject.SetActive(true);
                ui.m_Button_PlayerControll.Team = "MatchTeamChangeAI";
                ui.Label_PlayerControllText.text = "更换AI";
            }
            else
            {
                ui.m_Button_PlayerControll.gameObject.SetActive(false);
            }

            // Runs last so its visibility settings win. This includes turning GameObj_AI on and
            // hiding a level label that an earlier human redraw of this row may have shown.
            ShowAIInfo();
        }
    }

	//自己的信息显示，
    private void ShowSelfInfo()
    {
        ui.GameObj_BGMy.SetActive(true);
        ui.GameObj_BGOther.SetActive(false);
        ui.GameObj_BGAI.SetActive(false);
        ui.GameObj_InputName.SetActive(true);
        // Only the local player's own slot enables the input and its collider, so only that slot's
        // nickname can be typed into.
        ui.Input_NickName.GetComponent<UIInput>().enabled = true;
        ui.Input_NickName.GetComponent<BoxCollider>().enabled = true;
    }

	//如果不是自己就显示别人的头像框
    private void ShowPlayerInfo()
    {
        ui.GameObj_BGMy.SetActive(false);
        ui.GameObj_BGOther.SetActive(true);
        ui.GameObj_BGAI.SetActive(false);
        ui.GameObj_InputName.SetActive(false);
        ui.Input_NickName.GetComponent<UIInput>().enabled = false;
        ui.Input_NickName.GetComponent<BoxCollider>().enabled = false;
    }

	//显示AI
    private void ShowAIInfo()
    {
        ui.GameObj_BGMy.SetActive(false);
        ui.GameObj_BGOther.SetActive(false);
        ui.GameObj_BGAI.SetActive(true);
        ui.GameObj_AI.SetActive(true);
        //AI不显示等级
        ui.Label_Level.gameObject.SetActive(false);
        ui.GameObj_Nomark.SetActive(true);
        ui.GameObj_Mark.SetActive(false);

        string pos = string.Empty;
        // The label reads Ai followed by the position name in Chinese. An unknown role leaves just
        // Ai.
        if (itemInfo.select_role == global::message.SelectRole.JOB_F)
        {
            pos = "前锋";
        }
        else if (itemInfo.select_role == global::message.SelectRole.JOB_M)
        {
            pos = "中场";
        }
        else if (itemInfo.select_role == global::message.SelectRole.JOB_D)
        {
            pos = "后卫";
        }

        ui.Label_RoleNameNomark.text = "Ai" + pos;
        ui.Input_NickName.GetComponent<UIInput>().enabled = false;
        ui.Input_NickName.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// Fills the input with a random configured nickname, then saves and sends it only if it passes
    /// the sensitive-word check. Unlike OnChangeNickName, there is no empty or length check here,
    /// and a rejected name stays in the input.
    /// </summary>
    private void OnRandomNameClick(BaseUIButton obj)
    {
        AudioManager.Instance.PlaySoundOnce("ui_randomname", 1f);
        ui.Input_NickName.value = ConfigManager.GetRandomNickName();


        string value = ui.Input_NickName.value;
        bool isSafe = UnSafeTextCheck.IsSafe(value);
        if (!isSafe)
        {
            Singleton<UIManager>.Instance.ShowTip("呢称包含敏感词，请重新设置！");
            return;
        }

        Singleton<PlayerSetting>.Instance.TeamMatchNickName = value;
        // The AI flag argument is true only when user_id is 0.
        Singleton<GameModule>.Instance.SendTeamInfoUpdate(Singleton<GameData>.Instance.teamID, itemInfo.slot_id, itemInfo.select_role, itemInfo.user_id != 0 ? false : true, value, null);
    }

    private void OnChangeNickName()
    {
        string value = ui.Input_NickName.value;

        // Length is measured with GameUtil.StringLength rather than string.Length, and the empty
        // check runs before the sensitive-word check.
        int len = GameUtil.StringLength(value);
        if (len <= 0)
        {
            Singleton<UIManager>.Instance.ShowTip("呢称不能为空！");
            return;
        }

        bool isSafe = UnSafeTextCheck.IsSafe(value);
        if (!isSafe)
        {
            Singleton<UIManager>.Instance.ShowTip("呢称包含敏感词，请重新设置！");
            return;
        }

        // Over-long names are cut one character at a time from the end until GameUtil.StringLength
        // is 14 or less. For example, a name measuring 16 loses characters until its measure drops
        // to 14 or below. The value.Length > 0 test stops the loop on an emptied string.
        if (len > 14)
        {
            while (value.Length > 0 && GameUtil.StringLength(value) > 14)
            {
                value = value.Substring(0, value.Length - 1);
            }
        }

        // The trimmed value is what gets saved and sent, while the input field still shows the
        // untrimmed text.
        Singleton<PlayerSetting>.Instance.TeamMatchNickName = value;
        Singleton<GameModule>.Instance.SendTeamInfoUpdate(Singleton<GameData>.Instance.teamID, itemInfo.slot_id, itemInfo.select_role, itemInfo.user_id != 0 ? false : true, value, null);
    }

    private void OnPlayerControllClick(BaseUIButton obj)
    {
        // The slot is recorded for every action, including the kick, before the code dispatches on
        // the Team string set in SetInitInfo.
        Singleton<GameData>.Instance.changePlayerTeamUserInfo = itemInfo;
        if (obj.Team == "MatchTeamChangePlayer")
        {
            Singleton<UIManager>.Instance.OpenUI<UIRoleChoose>();
        }
        else if (obj.Team == "MatchTeamkOutTeam")
        {
            Singleton<GameModule>.Instance.SendTeamKick(Singleton<GameData>.Instance.teamID, itemInfo.user_id);
        }
        else if (obj.Team == "MatchTeamChangeAI")
        {
            Singleton<UIManager>.Instance.OpenUI<UITeamMatchChooseAi>();
        }
    }
}
