/*
 * Shows the three-slot team room and routes the close, invite and start-match buttons to
 * GameModule requests. The room view covers member cards, the leader's name with head count, and
 * leader-only controls. Server replies drive refreshes: m_team_infoupdate redraws from
 * GameData.teamUserInfoList, and a successful invitation-list reply opens UITeamInvite. Both
 * handlers are registered in OnAwake and removed in OnClose, which also clears team chat. OnOpen
 * sets GameData.isTeamMatch and draws the current state.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;
using GNetwork;
using message;

public class UITeamMatch : BaseUI
{
    private TeamMatchUINode ui;
    private UIPlayTween playTween;
    private List<TeamMatchItem> itemList = new List<TeamMatchItem>();
    /// <summary>
    /// Ensures team chat is opened only once, the first time more than one slot is occupied.
    /// </summary>
    private bool isOpenChat;
    /// <summary>
    /// Recomputed on each refresh as the number of slots whose user_id is above zero.
    /// </summary>
    private int teamPlayerCount;//队伍房间里人数
    /// <summary>
    /// Static, so the last leader name seen stays set across refreshes and window instances.
    /// </summary>
    public static string TeamName = string.Empty;
    protected override void OnAwake()
    {
        ui = new TeamMatchUINode();
        ui.InitListen(this.transform);
        IsDestroy = true;

        playTween = this.GetComponent<UIPlayTween>();

        ui.m_Button_Close.onClick = OnCloseClick;
        ui.m_Button_AddTeamUser.onClick = OnAddTeamUserClick;
        ui.m_Button_StartMatch.onClick = OnStartMatchClick;

        EvveMex.TSingleton<GWNetManager>.Instance.RegHandler<m_team_infoupdate_toc>((int)MsgType.m_team_infoupdate, OnTeamInfoUpdate);
        EvveMex.TSingleton<GWNetManager>.Instance.RegHandler<m_team_get_invitation_list_toc>((int)MsgType.m_team_get_invitation_list, OnTeamGetInvitationList);

        isOpenChat = false;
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

        Singleton<GameData>.Instance.isTeamMatch = true;

        ShowTeamMatchInfof();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EvveMex.TSingleton<GWNetManager>.Instance.UnRegHandler<m_team_infoupdate_toc>((int)MsgType.m_team_infoupdate, OnTeamInfoUpdate);
        EvveMex.TSingleton<GWNetManager>.Instance.UnRegHandler<m_team_get_invitation_list_toc>((int)MsgType.m_team_get_invitation_list, OnTeamGetInvitationList);
        Singleton<chatspace.ChatData>.Instance.ClearTeamChat();
    }

    private void ShowTeamMatchInfof()
    {
        teamPlayerCount = 0;
        // With a null or empty member list no cards change. The label then shows the previous
        // TeamName with a count of 0.
        if (null != Singleton<GameData>.Instance.teamUserInfoList && Singleton<GameData>.Instance.teamUserInfoList.Count > 0)
        {
            // When exactly three cards exist they are reused by slot position. This indexing
            // expects the member list to hold no more than three entries.
            if (null != itemList && itemList.Count == 3)
            {
                for (int i = 0; i < Singleton<GameData>.Instance.teamUserInfoList.Count; i++)
                {
                    p_team_user_info item = Singleton<GameData>.Instance.teamUserInfoList[i];
                    if (item.is_leader)
                    {
                        TeamName = item.new_account;
                    }
                    // Slots with user_id 0 are empty and not counted. A leader, one member and one
                    // empty slot give 2.
                    if (item.user_id > 0)
                    {
                        teamPlayerCount++;
                    }
                    TeamMatchItem script = itemList[i];
                    script.SetInitInfo(item);
                }
            }
            else
            {
                // Otherwise the grid is cleared and one card is created per member entry.
                itemList = new List<TeamMatchItem>();
                if (null != ui.Grid_Item)
                {
                    UIUtil.CleanChild(ui.Grid_Item.transform);
                }
                for (int i = 0; i < Singleton<GameData>.Instance.teamUserInfoList.Count; i++)
                {
                    p_team_user_info item = Singleton<GameData>.Instance.teamUserInfoList[i];
                    if (item.is_leader)
                    {
                        TeamName = item.new_account;
                    }
                    if (item.user_id > 0)
                    {
                        teamPlayerCount++;     
                    }
                    GameObject go = (GameObject)GameObject.Instantiate(ui.Obj_Item_TeamMatchItem);
                    UIUtil.AddChild(ui.Grid_Item.transform, go, true);

                    TeamMatchItem script = go.AddComponent<TeamMatchItem>();
                    script.SetInitInfo(item);
                    itemList.Add(script);
                }
            }

            ui.Grid_Item.repositionNow = true;
        }
        // The [aac8ff]...[-] tags color only the leader's name. Two occupied slots display as
        // "(2/3)".
        ui.Label_TeamName.text = "[aac8ff]" + TeamName + "[-] 的队伍(" + teamPlayerCount + "/3)";

        // Only the leader gets the start button. The invite button then moves right to sit beside
        // it; for others it is centered at x 0.
        if (Singleton<GameData>.Instance.leaderUserInfo.user_id == Singleton<GameData>.Instance.RoleId)
        {
            ui.m_Button_StartMatch.gameObject.SetActive(true);
            ui.m_Button_AddTeamUser.transform.localPosition = new Vector3(268f, -207f, 0);
            ui.m_Button_StartMatch.transform.localPosition = new Vector3(-26f, -207f, 0);
        }
        else
        {
            ui.m_Button_StartMatch.gameObject.SetActive(false);
            ui.m_Button_AddTeamUser.transform.localPosition = new Vector3(0, -207f, 0);

        }

        // Opens team chat when a second player first appears.
        if (teamPlayerCount > 1 && !isOpenChat)
        {
            UITeamChat.Instance.OnOpen();
            isOpenChat = true;
        }
    }

    private void OnCloseClick(BaseUIButton obj)
    {
        // The leader is asked to dismiss the team, and others to quit it. Confirm sends the
        // request; cancel only closes the box.
        if (Singleton<GameData>.Instance.leaderUserInfo.user_id == Singleton<GameData>.Instance.RoleId)
        {
            UIMessageBox.ShowBox("确认要解散该房间吗？", "系统提示", "确定", "取消", () => { Singleton<GameModule>.Instance.SendTeamDismiss(Singleton<GameData>.Instance.teamID); }, () => { Singleton<UIManager>.Instance.CloseUI<UIMessageBox>(); });
        }
        else
        {
            UIMessageBox.ShowBox("确认要退出该房间吗？", "系统提示", "确定", "取消", () => { Singleton<GameModule>.Instance.SendTeamQuit(Singleton<GameData>.Instance.teamID, true); }, () => { Singleton<UIManager>.Instance.CloseUI<UIMessageBox>(); });
        }
    }
    private void OnAddTeamUserClick(BaseUIButton obj)
    {
        // At three players the room is full. Otherwise the request's reply is handled by
        // OnTeamGetInvitationList, which opens the invite window.
        if (teamPlayerCount == 3)
        {
            Singleton<UIManager>.Instance.ShowTip("房间已满");
            return;
        }

        Singleton<GameModule>.Instance.SendTeamGetInvitationList();
    }
    private void OnStartMatchClick(BaseUIButton obj)
    {
        // Start is refused while any occupied slot has not returned to the team. Empty slots are
        // ignored.
        foreach (p_team_user_info item in Singleton<GameData>.Instance.teamUserInfoList)
        {
            if (item.user_id > 0 && !item.is_back_team)
            {
                Singleton<UIManager>.Instance.ShowTip("还有队员未返回队伍");
                return;
            }
        }
        Singleton<GameModule>.Instance.SendTeamStartGame(Singleton<GameData>.Instance.teamID);
    }

    private void OnTeamInfoUpdate(m_team_infoupdate_toc arg)
    {
        ShowTeamMatchInfof();
    }

    private void OnTeamGetInvitationList(m_team_get_invitation_list_toc arg)
    {
        // A positive reason is shown as a tip and the invite window stays closed.
        if (arg.reason > 0)
        {
            Singleton<UIManager>.Instance.ShowTip(arg.reason);
            return;
        }
        Singleton<UIManager>.Instance.OpenUI<UITeamInvite>();
    }
}
