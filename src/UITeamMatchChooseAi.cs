/*
 * Lets the player pick one of three AI roles (SELECT_ROLE_AI_FW, _MF or _DF) for a team slot. Each
 * button stores its role's integer as text in Val. All three click handlers pass that text to
 * SelectJob. SelectJob writes the role into GameData.changePlayerTeamUserInfo, sends a team info
 * update for that slot with GameData.teamID, and closes the window.
 */
using UnityEngine;
using Game;
using GNetwork;
using message;

public class UITeamMatchChooseAi : BaseUI
{
    private TeamMatchChooseAiUINode ui;
    private UIPlayTween playTween;

    protected override void OnAwake()
    {
        ui = new TeamMatchChooseAiUINode();
        ui.InitListen(this.transform);
        IsDestroy = true;

        playTween = this.GetComponent<UIPlayTween>();

        ui.m_Button_Close.onClick = OnCloseClick;

        ui.m_Button_FW.onClick = OnFWClick;
        // Stored as integer text so the shared SelectJob can turn it back into the enum with
        // int.Parse.
        ui.m_Button_FW.Val =  ((int)SelectRole.SELECT_ROLE_AI_FW).ToString();

        ui.m_Button_MF.onClick = OnMFClick;
        ui.m_Button_MF.Val = ((int)SelectRole.SELECT_ROLE_AI_MF).ToString();

        ui.m_Button_DF.onClick = OnDFClick;
        ui.m_Button_DF.Val = ((int)SelectRole.SELECT_ROLE_AI_DF).ToString();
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
    }

    private void OnCloseClick(BaseUIButton obj)
    {
        Singleton<UIManager>.Instance.CloseUI<UITeamMatchChooseAi>();
    }

    private void OnFWClick(BaseUIButton obj)
    {
        SelectJob(obj.Val);
    }
    private void OnMFClick(BaseUIButton obj)
    {
        SelectJob(obj.Val);
    }
    private void OnDFClick(BaseUIButton obj)
    {
        SelectJob(obj.Val);
    }


    private void SelectJob(string job)
    {
        // GameData.changePlayerTeamUserInfo must already point at the slot being changed; its
        // slot_id decides which slot the update targets.
        Singleton<GameData>.Instance.changePlayerTeamUserInfo.select_role = (SelectRole)(int.Parse(job));
        Singleton<GameModule>.Instance.SendTeamInfoUpdate(Singleton<GameData>.Instance.teamID, Singleton<GameData>.Instance.changePlayerTeamUserInfo.slot_id, Singleton<GameData>.Instance.changePlayerTeamUserInfo.select_role, true, string.Empty, null);
        Singleton<UIManager>.Instance.CloseUI<UITeamMatchChooseAi>();
    }
}
