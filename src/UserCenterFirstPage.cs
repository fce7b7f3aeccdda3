/*
 * Drives the first page of a user's profile panel. Init binds every button to a UI node supplied
 * by the caller and caches the tween and widget of the more menu; OnOpen then fills labels,
 * buttons and avatar from UIUserCenter.Instance.UserInfo. Follow, block and remark actions send
 * requests through GameModule. On a zero RetCode they update the paired buttons or labels in place
 * rather than reloading the page, and on a positive code they show an error tip. isOpenMoreBtn
 * mirrors the more menu's open state. The menu shows two entries when the user is followed and one
 * otherwise.
 */
using UnityEngine;
using message;

/// <summary>
/// 用户个人中心 模态框架
/// </summary>
public class UserCenterFirstPage
{
    private UserCenterFirstPageUINode ui;
    private UIPlayTween morePlayTween;
    /// <summary>
    /// True once the more tween has been played forward. Init, HidePage and every handler that
    /// closes the menu set it back to false.
    /// </summary>
    private bool isOpenMoreBtn = false;
    private UIWidget mWidget;

    public void Init(UserCenterFirstPageUINode node)
    {
        ui = node;
        ui.m_Button_ToAttention.onClick = OnAttentionBtn;
        ui.m_Button_UnAttention.onClick = OnUnAttentionBtn;
        ui.m_Button_WatchMatch.onClick = OnWatchMatchBtn;
        ui.m_Button_JoinMatch.onClick = OnJoinMatchBtn;

        ui.m_Button_AddBlack.onClick = OnAddBlcakBtn;
        ui.m_Button_RemoveBlack.onClick = OnRemoveBlackBtn;
        ui.m_Button_SetRemark.onClick = OnSetRemarkBtn;
        ui.m_Button_More.onClick = OnMoreBtn;
        ui.m_Button_UserHead.onClick = OnClickHeadItem;
        ui.m_Button_ToPrivateChat.onClick = OnToPrivateChat;

        morePlayTween = ui.GameObj_MoreBtn.GetComponent<UIPlayTween>();
        mWidget = ui.GameObj_MoreBtnTween.GetComponent<UIWidget>();
        isOpenMoreBtn = false;
    }

    public void OnOpen()
    {
        RefreshUI();
    }

    public void HidePage()
    {
        // The flag is reset only when a tween exists, but the widget alpha is zeroed either way,
        // so the menu is hidden even without a tween.
        if (morePlayTween != null)
        {
            morePlayTween.Play(false);
            isOpenMoreBtn = false;
        }
        if (mWidget != null)
        {
            mWidget.alpha = 0;
        }
    }

    public void RefershUserName()
    {
        // The note name is wrapped by this format, so a note name of Bob becomes (Bob).
        string rlt = "({0})";
        // NewAccount is preferred; Account is used when NewAccount is null or empty.
        if (string.IsNullOrEmpty(UIUserCenter.Instance.UserInfo.NewAccount))
        {
            ui.Label_UserName.text = UIUserCenter.Instance.UserInfo.Account;
        }
        else
        {
            ui.Label_UserName.text = UIUserCenter.Instance.UserInfo.NewAccount;
        }
        if (string.IsNullOrEmpty(UIUserCenter.Instance.UserInfo.NoteName))
        {
            ui.Label_UserNoteName.text = string.Empty;
        }
        else
        {
            ui.Label_UserNoteName.text = string.Format(rlt, UIUserCenter.Instance.UserInfo.NoteName);
        }
        // Called after both labels hold their final text.
        UIUserCenter.Instance.AssignLabel(ui.Label_UserName, ui.Label_UserNoteName);
    }

    #region 更改头像
    private void OnClickHeadItem(BaseUIButton btn)
    {
        // The head can be changed only on the viewer's own profile, where UserInfo.RoleId equals
        // the GameData role id. Clicks on other profiles are ignored.
        if (UIUserCenter.Instance.UserInfo.RoleId != Singleton<GameData>.Instance.RoleId) return;

        // The callback reads the new icon from SelfDetailInfo rather than UserInfo. If
        // SelfDetailInfo is null, the texture is left unchanged.
        UIHeadPortrait.OpenBox(() =>
        {
            if (Singleton<GameData>.Instance.SelfDetailInfo != null)
            {
                Texture tex = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
                ui.Texture_IconItem.mainTexture = tex;
            }
        });
    }
    #endregion

    #region 添加or取消关注
    private void OnAttentionBtn(BaseUIButton btn)
    {
        if (isOpenMoreBtn)
        {
            if (morePlayTween != null)
            {
                morePlayTween.Play(false);
                isOpenMoreBtn = false;
            }
        }
        Singleton<GameModule>.Instance.RequestAddFollow(UIUserCenter.Instance.UserInfo.RoleId, string.Empty, string.Empty, (RetErrorMsg err) =>
        {
            // On success the follow buttons swap and the two-entry more menu is shown, so remark
            // becomes available. Negative codes are ignored silently.
            if (err.RetCode == 0)
            {
                ui.m_Button_ToAttention.gameObject.SetActive(false);
                ui.m_Button_UnAttention.gameObject.SetActive(true);
                SetMoreBlockWithTwo();
            }
            else if(err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        });
    }

    private void OnUnAttentionBtn(BaseUIButton btn)
    {
        if (isOpenMoreBtn)
        {
            if (morePlayTween != null)
            {
                morePlayTween.Play(false);
                isOpenMoreBtn = false;
            }
        }
        string str = "确认要取消关注吗？";
        // The unfollow request is sent only from the confirm callback; the cancel callback does
        // nothing.
        UIMessageBox.ShowBox(str, "取消关注", "确认修改", "关闭", RequestUnFollow, () => { });
    }

    private void RequestUnFollow()
    {
        Singleton<GameModule>.Instance.RequestUnFollow(UIUserCenter.Instance.UserInfo.RoleId, (RetErrorMsg err) =>
        {
            if (err.RetCode == 0)
            {
                ui.m_Button_ToAttention.gameObject.SetActive(true);
                ui.m_Button_UnAttention.gameObject.SetActive(false);
                // Going back to the one-entry layout hides the remark button again.
                SetMoreBlockWithOne();
            }
            else if (err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        });
    }

    #endregion

    #region 观看比赛
    private void OnWatchMatchBtn(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.ShowTip("暂未开放,敬请期待！");
    }

    private void OnJoinMatchBtn(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.ShowTip("暂未开放,敬请期待！");
    }
    #endregion

    #region 更多功能按钮

    private void OnMoreBtn(BaseUIButton btn)
    {
        // Clicks toggle the menu. resetOnPlay makes each opening replay from the start, and
        // without a tween a click does nothing.
        if (!isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.resetOnPlay = true;
            morePlayTween.Play(true);
            isOpenMoreBtn = true;
        }
        else if (isOpenMoreBtn && morePlayTween != null)
        {
            morePlayTween.Play(false);
            isOpenMoreBtn = false;
        }
    }

    private void OnSetRemarkBtn(BaseUIButton btn)
    {
        Debuger.Log("----->>>>  ******  ----- OnSetRemarkBtn  ");
        if (isOpenMoreBtn)
        {
            if (morePlayTween != null)
            {
                morePlayTween.Play(false);
                isOpenMoreBtn = false;
            }
        }
        // Input is limited by String_Limit_4. A name that fails IsLegalName is dropped silently
        // and no request is sent.
        UIUserBox.ShowBox("修改备注名", "请输入对方备注名", (string str) =>
        {
            Debuger.Log("----->>> 添加关注  " + str);
            bool rlt = GameUtil.IsLegalName(str);
            if (!rlt) return;
            RequestModifyNoteName(str);
        }, true, UserBoxInputType.String_Limit_4);
    }

    private void RequestModifyNoteName(string notename)
    {
        Singleton<GameModule>.Instance.RequestReNameUserNoteName(UIUserCenter.Instance.UserInfo.RoleId, notename, SetReNoteNameCall);
    }

    private void SetReNoteNameCall(MsgRename msg, RetErrorMsg err)
    {
        // msg and err are checked separately, so one call can show both the success tip and an
        // error tip.
        if (msg != null)
        {
            Debuger.Log("----->>SetReNoteNameCall   " + msg.name + " +++++   " + msg.RoleId, LogColor.red);
            // The new note name is stored locally, and the user center and relation page are
            // refreshed, so they show it without another request.
            UIUserCenter.Instance.UserInfo.NoteName = msg.name;
            UIUserCenter.Instance.RefershUserName(msg.name);
            UIRelation.Instance.RefreshUIPage();
            Singleton<UIManager>.Instance.ShowTip("修改成功! ");
        }

        if (err != null && err.RetCode > 0)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
            Debuger.Log("----->>修改失败  " + err.RetCode, LogColor.red);
        }
    }

    private void OnAddBlcakBtn(BaseUIButton btn)
    {
        if (isOpenMoreBtn)
        {
            if (morePlayTween != null)
            {
                morePlayTween.Play(false);
                isOpenMoreBtn = false;
            }
        }
        Debuger.Log("----->>>>  ******  ----- OnAddBlcakBtn  ");
        string str = "确定将该玩家添加到黑名单中么？他将不能观战、加入你的比赛，不能给你留言。";
        // AddBlack runs only when the box is confirmed.
        UIMessageBox.ShowBox(str, "添加黑名单", AddBlack, () => { }, false);
    }

    private void AddBlack()
    {
        Singleton<GameModule>.Instance.RequestAddBlack(UIUserCenter.Instance.UserInfo.RoleId, (RetErrorMsg err) =>
        {
            if (err.RetCode == 0)
            {
                // On success the block buttons swap, so the page changes without a reload.
                ui.m_Button_AddBlack.gameObject.SetActive(false);
                ui.m_Button_RemoveBlack.gameObject.SetActive(true);
                Singleton<UIManager>.Instance.ShowTip("添加成功!");
            }
            else if (err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        });
    }

    private void OnRemoveBlackBtn(BaseUIButton btn)
    {
        Debuger.Log("----->>>>  ******  ----- OnRemoveBlackBtn  ");
        if (isOpenMoreBtn)
        {
            if (morePlayTween != null)
            {
                morePlayTween.Play(false);
                isOpenMoreBtn = false;
            }
        }
        Singleton<GameModule>.Instance.RequestUnBlack(UIUserCenter.Instance.UserInfo.RoleId, (RetErrorMsg err) =>
        {
            if (err.RetCode == 0)
            {
                ui.m_Button_AddBlack.gameObject.SetActive(true);
                ui.m_Button_RemoveBlack.gameObject.SetActive(false);
                Singleton<UIManager>.Instance.ShowTip("移出成功!");
            }
            else if (err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        });
    }
    #endregion

    #region 私聊
    private void OnToPrivateChat(BaseUIButton btn)
    {
        // The chat target is built before the request and captured by the callback, which hands it
        // to the chat panel.
        TempPrivateChat tempUser = new TempPrivateChat();
        tempUser.Id = UIUserCenter.Instance.UserInfo.RoleId;
        tempUser.NewAccount = UIUserCenter.Instance.UserInfo.NewAccount;
        System.Action<RetPlayerState, RetErrorMsg> action = (RetPlayerState state, RetErrorMsg err) =>
        {
            // A non-zero state means the player is online, so the target is set before the chat
            // window opens. A state of 0 gives the offline tip. The error is read only when state
            // is null.
            if (state != null && state.State != 0)
            {
                UIPrivateChatPanel.TempChatUser = tempUser;
                UILogin.Instance.OpenChatWindow();
            }
            else if (state != null && state.State == 0)
            {
                Singleton<UIManager>.Instance.ShowTip("离线玩家不能私聊!");
            }
            else if (err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        };
        Singleton<GameModule>.Instance.RequestChatPlayerState(action, tempUser.Id);
    }
    #endregion

    private void RefreshUI()
    {
        // Nothing is drawn before Init has supplied a node.
        if (ui == null) return;

        if (UIUserCenter.Instance.UserInfo != null)
        {
            //玩家备注名称
            if (string.IsNullOrEmpty(UIUserCenter.Instance.UserInfo.NoteName))
            {
                ui.Label_UserName.text = UIUserCenter.Instance.UserInfo.NewAccount;
            }
            else
            {
                // For example, Alice with note name Al shows Alice (Al). RefershUserName, called
                // further down, rewrites this label.
                ui.Label_UserName.text = UIUserCenter.Instance.UserInfo.NewAccount + " (" + UIUserCenter.Instance.UserInfo.NoteName + ")";
            }
            //关注数
            ui.Label_MyAttentionNum.text = UIUserCenter.Instance.UserInfo.FollowNum.ToString();
            //粉丝数
            ui.Label_MyFansNum.text = UIUserCenter.Instance.UserInfo.FansNum.ToString();
            ui.m_Button_UnAttention.gameObject.SetActive(UIUserCenter.Instance.UserInfo.IsFollow);
            ui.m_Button_ToAttention.gameObject.SetActive(!UIUserCenter.Instance.UserInfo.IsFollow);
            ui.m_Button_AddBlack.gameObject.SetActive(!UIUserCenter.Instance.UserInfo.IsBlack);
            ui.m_Button_RemoveBlack.gameObject.SetActive(UIUserCenter.Instance.UserInfo.IsBlack);
            Texture tex = UIUtil.GetHeadTex((int)UIUserCenter.Instance.UserInfo.Icon, false);
            ui.Texture_IconItem.mainTexture = tex;
            // The more menu layout follows the follow state, as the follow and unfollow callbacks
            // do.
            if (UIUserCenter.Instance.UserInfo.IsFollow)
            {
                SetMoreBlockWithTwo();
            }
            else
            {
                SetMoreBlockWithOne();
            }

            // A Sex of 0 shows the man icon; any other value shows the woman icon.
            bool rlt = UIUserCenter.Instance.UserInfo.Sex == 0;
            ui.GameObj_Man.SetActive(rlt);
            ui.GameObj_Woman.SetActive(!rlt);
            string provinceId = string.Empty;
            string cityId = string.Empty;
            string countryId = string.Empty;
            // RendLocal fills city, province and country from Location. The label shows city
            // followed by province.
            GameUtil.RendLocal(UIUserCenter.Instance.UserInfo.Location, out cityId, out provinceId, out countryId);
            ui.Label_City.text = cityId + provinceId;
            RefershUserName();

            // Must run after Label_City has its text, because the layout uses the label's width.
            ResetAssignState();
        }
        else
        {
            ui.Label_UserName.text = string.Empty;
            ui.Label_MyAttentionNum.text = string.Empty;
            ui.Label_MyFansNum.text = string.Empty;
        }

        // Controls in GameObj_Other are hidden when the page shows the viewer's own details.
        if (Singleton<GameData>.Instance.CurDetailInfoType == DetailInfoType.Self)
        {
            ui.GameObj_Other.SetActive(false);
        }
        else
        {
            ui.GameObj_Other.SetActive(true);
        }
    }

    /// <summary>
    /// 重置男女 位置状态
    /// </summary>
    private void ResetAssignState()
    {
        // Worked example: a label 100 wide gives width 136 and harf 68. Both icons go to x -68 and
        // the label to x -32, 36 to the right of the icons.
        int width = ui.Label_City.width + 36;
        // A right shift by one halves the width and rounds odd values down, so 137 gives 68.
        int harf = width >> 1;
        ui.GameObj_Woman.transform.localPosition = ui.GameObj_Man.transform.localPosition = new Vector3(-harf, ui.GameObj_Man.transform.localPosition.y, 0);
        ui.Label_City.transform.localPosition = new Vector3(-harf + 36, ui.Label_City.transform.localPosition.y, 0);
    }

    private void SetMoreBlockWithTwo()
    {
        ui.m_Button_SetRemark.gameObject.SetActive(true);
        ui.GameObj_TwoBtnBg.SetActive(true);
        ui.GameObj_OneBtnBg.SetActive(false);
        // With the remark entry shown, the block buttons sit lower at y -106. The one-entry layout
        // puts them at y -73.
        ui.m_Button_AddBlack.transform.localPosition = new Vector3(-106, -106, 0);
        ui.m_Button_RemoveBlack.transform.localPosition = new Vector3(-106, -106, 0);
    }

    private void SetMoreBlockWithOne()
    {
        ui.m_Button_SetRemark.gameObject.SetActive(false);
        ui.GameObj_TwoBtnBg.SetActive(false);
        ui.GameObj_OneBtnBg.SetActive(true);
        ui.m_Button_AddBlack.transform.localPosition = new Vector3(-106, -73, 0);
        ui.m_Button_RemoveBlack.transform.localPosition = new Vector3(-106, -73, 0);
    }
}
