/*
 * Fills one row of a friend-invite list from a RetFollowList.FollowUser and keeps
 * GameData.selectInvitationDic in step with the row's check toggle. SetInitInfo builds the UI node
 * and hooks the toggle only on first use, then redraws the name, state, sex mark and rank widget
 * on every call. GetState returns the state text and also restyles the row.
 */
using UnityEngine;
using System.Collections.Generic;
using message;

public class TeamInviteItem : BaseUIItem
{
    public TeamInviteItemUINode ui;
    public RetFollowList.FollowUser itemInfo;

    private Color state_online_color = new Color(147f / 255f, 1f, 231f / 255f, 1f);
    private Color state_outline_color = new Color(0.6f, 0.6f, 0.6f, 1f);
    public TeamInviteItem()
    {
    }

    public void SetInitInfo(RetFollowList.FollowUser data)
    {
        // The node and the toggle's onChange list are created only once, so later calls reuse them
        // and the handler is not added twice.
        if (ui == null)
        {
            ui = new TeamInviteItemUINode();
            ui.InitListen(this.transform);

            List<EventDelegate> checkDelegates = new List<EventDelegate>();
            checkDelegates.Add(new EventDelegate(OnCheckChange));
            ui.Toggle_Check.onChange = checkDelegates;
        }

        itemInfo = data;

        ui.Sprite_OkSprite.transform.localPosition = Vector3.zero;
        ui.Texture_Img.mainTexture = UIUtil.GetHeadTex((int)itemInfo.Icon, false);

        // A note name is shown in brackets after the account, wrapped in an NGUI colour tag:
        // account abc with note Bob gives abc[aac8ff](Bob)[-].
        if (itemInfo.NoteName != string.Empty)
        {
            ui.Label_Name.text = itemInfo.NewAccount + "[aac8ff](" + itemInfo.NoteName + ")[-]";
        }
        else
        {
            ui.Label_Name.text = itemInfo.NewAccount;
        }

        ui.Label_GameState.text = GetState(itemInfo.State);

        if (itemInfo.Sex == 0)
        {
            ui.Sprite_ManNomark.gameObject.SetActive(true);
            ui.Sprite_WoManNomark.gameObject.SetActive(false);
        }
        else
        {
            ui.Sprite_ManNomark.gameObject.SetActive(false);
            ui.Sprite_WoManNomark.gameObject.SetActive(true);
        }

        // The rank widget is added the first time it is missing, then refreshed with the rank
        // level and score on every call.
        UICupShortInfo widget = ui.Obj_UI_CupShortInfo.GetComponent<UICupShortInfo>();
        if (widget == null)
        {
            widget = ui.Obj_UI_CupShortInfo.AddComponent<UICupShortInfo>();
        }
        widget.Init((int)itemInfo.RankLevel, (int)itemInfo.RankScores);
    }


    private void OnCheckChange()
    {
        AudioManager.Instance.PlaySoundOnce("ui_randomname", 1f);

        // Only State 1 (online) may be selected. Any other state forces the toggle off and leaves
        // the dictionary untouched.
        if (itemInfo.State != 1)
        {
            ui.Toggle_Check.value = false;
            return;
        }

        if (ui.Toggle_Check.value)
        {
            // RoleId is both the key and the value, so checking the same user twice still stores
            // one entry.
            Singleton<GameData>.Instance.selectInvitationDic[itemInfo.RoleId] = itemInfo.RoleId;
        }
        else
        {
            if (Singleton<GameData>.Instance.selectInvitationDic.ContainsKey(itemInfo.RoleId))
            {
                Singleton<GameData>.Instance.selectInvitationDic.Remove(itemInfo.RoleId);
            }
        }

    }

    /// <summary>
    /// State 1 gets the online colour, list_01 and a full-alpha button, while states 0 and 2 to 4
    /// get grey, list_05 and alpha 80. Any other value changes only the text colour, so the
    /// background and button alpha stay as they were before.
    /// </summary>
    public string GetState(uint index)
    {
        switch (index)
        {
            case 0://离线
                ui.Label_GameState.color = state_outline_color;
                ui.Sprite_BG.spriteName = "list_05";
                ui.Sprite_OkBtnBG.color = new Color32(255, 255, 255, 80);
                return "离线";
            case 1://在线
                ui.Label_GameState.color = state_online_color;
                ui.Sprite_BG.spriteName = "list_01";
                ui.Sprite_OkBtnBG.color = new Color32(255, 255, 255, 255);
                return "在线";
            case 2://游戏中
                ui.Label_GameState.color = state_outline_color;
                ui.Sprite_BG.spriteName = "list_05";
                ui.Sprite_OkBtnBG.color = new Color32(255, 255, 255, 80);
                return "游戏中";
            case 3://团战中
                ui.Label_GameState.color = state_outline_color;
                ui.Sprite_BG.spriteName = "list_05";
                ui.Sprite_OkBtnBG.color = new Color32(255, 255, 255, 80);
                return "团战中";
            case 4://封号中
                ui.Label_GameState.color = state_outline_color;
                ui.Sprite_BG.spriteName = "list_05";
                ui.Sprite_OkBtnBG.color = new Color32(255, 255, 255, 80);
                return "封号中";
            default:
                ui.Label_GameState.color = state_outline_color;
                return "离线";
        }
    }

}
