/*
 * Shows another player's profile in a popup, with follow, unfollow and private-chat actions.
 * OnAwake binds the node and button handlers once. Each OnOpen plays the root tween and then
 * refills every label, icon and button from GameData.Instance.OtherDetailInfo. The follow buttons
 * swap visibility only when the server callback reports RetCode 0, and positive codes show an
 * error tip. The chat button closes the box first and then asks the server whether the target is
 * online.
 */
using System;
using message;
using UnityEngine;

public class UISmallDetailBox : BaseUI
{
    private SmallDetailBoxUINode ui;
    private UICupShortInfo cupShortInfoUI;
    private UIPlayTween playTween_Root;

    private RetDetailInfo UserInfo;
    private TempPrivateChat tempChatUser;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new SmallDetailBoxUINode();
        ui.InitListen(transform);
        playTween_Root = ui.RootTrans.GetComponent<UIPlayTween>();
		// Root starts at half scale, and OnOpen plays the root tween with resetOnPlay set on each
		// opening.
		ui.RootTrans.localScale = Vector3.one * 0.5f;
        ui.m_Button_Close.onClick = OnCloseButton;
        ui.m_Button_AddFollow.onClick = OnAddFollowButton;
        ui.m_Button_UnFollow.onClick = OnUnFollowButton;
        ui.m_Button_PrivateChat.onClick = OnPrivateChatButton;
        cupShortInfoUI = ui.Obj_UI_CupShortInfo.AddComponent<UICupShortInfo>();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (playTween_Root != null)
        {
            playTween_Root.resetOnPlay = true;
            playTween_Root.Play(true);
        }
        OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    private void OnCloseButton(BaseUIButton btn)
    {
        UIManager.Instance.CloseUI<UISmallDetailBox>();
    }

    private void OnAddFollowButton(BaseUIButton btn)
    {
        if (UserInfo == null)
        {
            return;
        }
        // RetCode 0 means the follow succeeded, so the pair flips to show unfollow; negative codes
        // are dropped without a tip.
        Action<RetErrorMsg> action = delegate(RetErrorMsg err)
        {
            if (err.RetCode == 0)
            {
                ui.m_Button_AddFollow.gameObject.SetActive(false);
                ui.m_Button_UnFollow.gameObject.SetActive(true);
            }
            else if (err.RetCode > 0)
            {
                UIManager.Instance.ShowErrTip(err);
            }
        };
        // Only the role id names the target; both string arguments are passed empty.
        GameModule.Instance.RequestAddFollow(UserInfo.RoleId, string.Empty, string.Empty, action);
    }

    private void OnUnFollowButton(BaseUIButton btn)
    {
        if (UserInfo == null)
        {
            return;
        }
        Action<RetErrorMsg> action = delegate(RetErrorMsg err)
        {
            if (err.RetCode == 0)
            {
                ui.m_Button_AddFollow.gameObject.SetActive(true);
                ui.m_Button_UnFollow.gameObject.SetActive(false);
            }
            else if (err.RetCode > 0)
            {
                UIManager.Instance.ShowErrTip(err);
            }
        };
        GameModule.Instance.RequestUnFollow(UserInfo.RoleId, action);
    }

    private void OnPrivateChatButton(BaseUIButton btn)
    {
        // The box closes before the request, but the callback still uses the tempChatUser built by
        // the last refresh.
        OnCloseButton(null);
        Action<RetPlayerState, RetErrorMsg> action = delegate(RetPlayerState state, RetErrorMsg err)
        {
            // A non-null state with nonzero State opens the private chat panel for the target, and
            // State 0 shows the offline tip. err is checked only when state is null.
            if (state != null && state.State != 0)
            {
                UIPrivateChatPanel.TempChatUser = tempChatUser;
                UIPrivateChatPanel.Instance.SetInputState();
            }
            else if (state != null && state.State == 0)
            {
                UIManager.Instance.ShowTip("离线玩家不能私聊!");
            }
            else if (err != null && err.RetCode > 0)
            {
                UIManager.Instance.ShowErrTip(err);
            }
        };
        GameModule.Instance.RequestChatPlayerState(action, tempChatUser.Id);
    }

    private void OnRefreshUI()
    {
        // No null check here, so OtherDetailInfo must be filled before the box opens.
        UserInfo = GameData.Instance.OtherDetailInfo;

        tempChatUser = new TempPrivateChat();
        tempChatUser.Id = UserInfo.RoleId;
        tempChatUser.NewAccount = UserInfo.NewAccount;

        cupShortInfoUI.Init((int)UserInfo.Level, (int)UserInfo.Scores);
        ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)UserInfo.Icon, false);

        ui.Label_Name.text = UserInfo.NewAccount;
        ui.Label_NickName.text = UserInfo.NoteName;

        string cityStr = string.Empty;
        string prov = string.Empty;
        string nation = string.Empty;
        // Only province and city are displayed; the nation output is discarded.
        GameUtil.RendLocal(UserInfo.Location, out prov
            , out cityStr, out nation);
        ui.Label_City.text = prov + cityStr;

        // Sex 0 shows the man marker, and any other value shows the woman marker.
        bool isMan = UserInfo.Sex == 0;
        ui.GameObj_Man.SetActive(isMan);
        ui.GameObj_Woman.SetActive(!isMan);

        // Example: man sprite width 20 plus city label width 80 gives 100, so the sex group is
        // placed at x 50.
        int widthSex = ui.Sprite_Man.width + ui.Label_City.width
;
        int halfWidthSex = widthSex >> 1;
        Vector3 tempPos = ui.Trans_Sex.localPosition;
        tempPos.x = halfWidthSex;
        ui.Trans_Sex.localPosition = tempPos;

        // Lays out name and nickname side by side with a 2-unit gap around x 0. Example: name
        // width 60 and nickname width 38 give 100 and a half of 50, so the name goes at x -50 and
        // the nickname at -50+60+2 = 12.
        int widthName = ui.Label_Name.width + ui.Label_NickName.width + 2;
        int halfWidthName = widthName >> 1;
        Vector3 namePos = ui.Label_Name.transform.localPosition;
        Vector3 nickNamePos = ui.Label_NickName.transform.localPosition;
        namePos.x = -halfWidthName;
        ui.Label_Name.transform.localPosition = namePos;
        nickNamePos.x = -halfWidthName + ui.Label_Name.width + 2;
        ui.Label_NickName.transform.localPosition = nickNamePos;

        // The starting button state comes from server data, and the follow callbacks flip it
        // later.
        bool bFollow = UserInfo.IsFollow;
        ui.m_Button_AddFollow.gameObject.SetActive(!bFollow);
        ui.m_Button_UnFollow.gameObject.SetActive(bFollow);
    }
}
