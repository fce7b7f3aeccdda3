/*
 * Presents queued team invitations one at a time and sends an accept or decline for each.
 * Invitations come from GameData.teamInvitePushQueue. ShowInviteInfo dequeues the head into
 * inviteInfo, publishes it as curTeamInvitePush, and shows the inviter's head and name. When the
 * queue is empty, it closes the window instead. OK and NO send a response and move to the next
 * invitation. OnClose declines the shown invitation if neither button was pressed, and reopens the
 * window while more invitations wait.
 */
using UnityEngine;
using Game;
using GNetwork;
using message;

public class UITeamInvitePush : BaseUI
{
    private TeamInvitePushUINode ui;
    private UIPlayTween playTween;
    private m_team_invite_push_toc inviteInfo;
    /// <summary>
    /// Set by either button so OnClose does not send a second, automatic decline for an invitation
    /// already answered.
    /// </summary>
    private bool isSend;

    protected override void OnAwake()
    {
        ui = new TeamInvitePushUINode();
        ui.InitListen(this.transform);
        IsDestroy = true;

        playTween = this.GetComponent<UIPlayTween>();

        ui.m_Button_OK.onClick = OnOKlick;
        ui.m_Button_NO.onClick = OnNOClick;
        uiType = EUIType.TipUI;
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

        ShowInviteInfo();
    }

    private void ShowInviteInfo()
    {
        if (null != Singleton<GameData>.Instance.teamInvitePushQueue && Singleton<GameData>.Instance.teamInvitePushQueue.Count > 0)
        {
            // Dequeue removes the invitation, so each one is shown at most once.
            inviteInfo = Singleton<GameData>.Instance.teamInvitePushQueue.Dequeue();
        }
        else
        {
            inviteInfo = null;
        }

        if (null == inviteInfo)
        {
            // Nothing left to show: closing here runs OnClose's decline and reopen checks.
            Singleton<UIManager>.Instance.CloseUI<UITeamInvitePush>();
            return;
        }
        Singleton<GameData>.Instance.curTeamInvitePush = inviteInfo;
        // The numeric icon is passed to GetHeadTex as an int head index.
        ui.Texture_Img.mainTexture = UIUtil.GetHeadTex((int)inviteInfo.icon, false);
        ui.Label_Name.text = inviteInfo.inviter_new_account;
    }

    protected override void OnClose()
    {
        base.OnClose();
        if (!isSend)
        {
            // Closing without pressing a button counts as declining the invitation currently
            // shown.
            Singleton<GameModule>.Instance.SendTeamInvitationResponse(inviteInfo, false);
        }
        if (null != Singleton<GameData>.Instance.teamInvitePushQueue && Singleton<GameData>.Instance.teamInvitePushQueue.Count > 0)
        {
            // More invitations arrived or remain, so the window opens again to show them.
            Singleton<UIManager>.Instance.OpenUI<UITeamInvitePush>();
        }
        Singleton<GameData>.Instance.curTeamInvitePush = null;
    }
    private void OnOKlick(BaseUIButton obj)
    {
        isSend = true;
        Singleton<GameModule>.Instance.SendTeamInvitationResponse(inviteInfo, true);
        ShowInviteInfo();
    }
    private void OnNOClick(BaseUIButton obj)
    {
        isSend = true;
        Singleton<GameModule>.Instance.SendTeamInvitationResponse(inviteInfo, false);
        ShowInviteInfo();
    }
}
