/*
 * Lists players who can be invited to the current team, lets the user tick them, and sends one
 * invite request for the ticked role ids. OnOpen plays the opening tween and builds one
 * TeamInviteItem per entry of GameData.teamGetInvitationList. The entries are sorted by State and
 * indexed in itemDic by RoleId. The selection lives in GameData.selectInvitationDic, which is
 * reset by OnAwake and by the select-all toggle. OnInviteClick sends the selection's values with
 * GameData.teamID and then closes through CloseInvite.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Game;
using GNetwork;
using message;

public class UITeamInvite : BaseUI
{
    private TeamInviteUINode ui;
    private UIPlayTween playTween;
    /// <summary>
    /// Item scripts indexed by RoleId so select-all can reach every row. If two entries share a
    /// RoleId, the later one replaces the earlier one here.
    /// </summary>
    private Dictionary<ulong, TeamInviteItem> itemDic;
    protected override void OnAwake()
    {
        ui = new TeamInviteUINode();
        ui.InitListen(this.transform);
        IsDestroy = true;

        playTween = this.GetComponent<UIPlayTween>();

        ui.m_Button_Close.onClick = OnCloseClick;
        ui.Toggle_AllCheck.onChange = new List<EventDelegate>() { new EventDelegate(OnCheckAllChoose) };
        ui.m_Button_Invite.onClick = OnInviteClick;

        // Selection is keyed and valued by RoleId. It is created before any row exists, so
        // select-all and invite find a non-null dictionary.
        Singleton<GameData>.Instance.selectInvitationDic = new Dictionary<ulong, ulong>();
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        this.transform.localPosition = new Vector3(0f, 0f, 0f);
        if (null != playTween)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
        ShowInfof();
    }

    private void ShowInfof()
    {
        // Rebuilt on every open from the current invitation list.
        itemDic = new Dictionary<ulong, TeamInviteItem>();
        if (null != Singleton<GameData>.Instance.teamGetInvitationList && Singleton<GameData>.Instance.teamGetInvitationList.Count > 0)
        {
            ui.Label_Tips.gameObject.SetActive(false);
            // Sorts the shared GameData list in place, ascending by State. For example, entries
            // with State 1 are listed before entries with State 2.
            Singleton<GameData>.Instance.teamGetInvitationList.Sort(TeamGetInvitationListSort);
            for (int i = 0; i < Singleton<GameData>.Instance.teamGetInvitationList.Count; i++)
            {
                RetFollowList.FollowUser item = Singleton<GameData>.Instance.teamGetInvitationList[i];

                GameObject go = (GameObject)GameObject.Instantiate(ui.Obj_Item_TeamInviteItem);
                UIUtil.AddChild(ui.Grid_Item.transform, go, true);

                TeamInviteItem script = go.AddComponent<TeamInviteItem>();
                script.SetInitInfo(item);

                itemDic[item.RoleId] = script;
            }
            ui.Grid_Item.repositionNow = true;
        }
        else
        {
            ui.Label_Tips.gameObject.SetActive(true);
        }
    }
    private int TeamGetInvitationListSort(RetFollowList.FollowUser item1, RetFollowList.FollowUser item2)
    {
        // Subtraction comparer: negative when item1's State is lower, zero when equal.
        return (int)item1.State - (int)item2.State;
    }
    private void OnCloseClick(BaseUIButton obj)
    {
        CloseInvite();
    }
    private void OnCheckAllChoose()
    {
        AudioManager.Instance.PlaySoundOnce("ui_randomname", 1f);

        Singleton<GameData>.Instance.selectInvitationDic = new Dictionary<ulong, ulong>();
        // Ticking "all" selects only rows whose State is 1 and leaves the others untouched.
        // Unticking clears every row's toggle and empties the selection.
        if (ui.Toggle_AllCheck.value)
        {
            foreach (TeamInviteItem script in itemDic.Values)
            {
                if (script.itemInfo.State != 1)
                    continue;
                script.ui.Toggle_Check.value = true;
                Singleton<GameData>.Instance.selectInvitationDic[script.itemInfo.RoleId] = script.itemInfo.RoleId;
            }
        }
        else
        {
            foreach (TeamInviteItem script in itemDic.Values)
            {
                script.ui.Toggle_Check.value = false;
            }
            Singleton<GameData>.Instance.selectInvitationDic.Clear();
        }
    }
    private void OnInviteClick(BaseUIButton obj)
    {
        // A null or empty selection shows a tip and sends nothing.
        if (null == Singleton<GameData>.Instance.selectInvitationDic || Singleton<GameData>.Instance.selectInvitationDic.Count <= 0)
        {
            Singleton<UIManager>.Instance.ShowTip("你还没选择任何人");
            return;
        }
        // Sends a new list built from the dictionary values, which are the selected RoleIds.
        Singleton<GameModule>.Instance.SendTeamInvite(Singleton<GameData>.Instance.teamID, new List<ulong>(Singleton<GameData>.Instance.selectInvitationDic.Values));
        Singleton<UIManager>.Instance.ShowTip("邀请已发出，请等候");
        CloseInvite();
    }

    private void CloseInvite()
    {
        Singleton<GameData>.Instance.selectInvitationDic.Clear();
        Singleton<GameData>.Instance.selectInvitationDic = null;
        Singleton<UIManager>.Instance.CloseUI<UITeamInvite>();
    }
}
