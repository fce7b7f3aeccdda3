/*
 * Drives the lobby screen: Init wires buttons and child widgets once in OnAwake, and each OnOpen
 * clears one-shot flags, refreshes the name, cup, head icon and chat panels through UpdateUI and
 * SetUserName, and asks for new fans when connected. Most buttons first fetch data from GameModule
 * and open the next main screen only in the callback. A static instance and a static season timer
 * are shared across opens, and GameData holds the fan count that RelationFansCall adds to.
 */
using System;
using UnityEngine;
using SimpleJson;

public class UILogin : BaseUI {

    private LoginUINode node;
    private UIPlayTween mNewFansTips;
    private UICupShortInfo cupShortInfoUI;

    /// <summary>
    /// Static so at most one season countdown runs even if the screen reopens; OnFinishCountTime
    /// sets it back to null.
    /// </summary>
    private static GameTimer gameTimer;

    private UnityEngine.Texture2D textu;
    /// <summary>
    /// Name shown right after OnOpen's UpdateUI; OnStartGameClick restores it when the typed name
    /// is illegal.
    /// </summary>
    private string old_nickName = string.Empty;
    private static UILogin instance;
    public static UILogin Instance
    {
        get { return UILogin.instance; }
    }

    public UILogin()
    {
    }

    protected override void OnAwake()
    {
        // The fan counter restarts at zero when the screen is created; RelationFansCall then adds
        // to it on every open.
        Singleton<GameData>.Instance.NewsFansNumber = 0;

        this.Init();
        this.node.Texture_UserBoxIcon.mainTexture = null;
        UILogin.instance = this;
		base.gameObject.AddComponent<ShareTool>();
    }

    private void GetQRPic()
    {
        FNSdk.Instance().GetShareUrl(Singleton<GameData>.Instance.Agent_UID, Singleton<GameData>.Instance.RoleId.ToString(), Singleton<GameData>.Instance.NewAccount, "1", "1", "1");
    }

    public void StartBarcode()
    {
        string flag = string.Empty;
    }

    public void BarcodeResult(string result)
    {
        Debuger.Log("扫描结果: " + result);
    }

    public Texture2D Base64DataToTexture(string base64Data)
    {
        // A 118x118 texture is created first; LoadImage replaces its contents and size on success,
        // and on a bad base64 string the exception is swallowed and this blank texture is
        // returned.
        Texture2D tex = new Texture2D(118, 118);
        try
        {
            byte[] by = Convert.FromBase64String(base64Data);
            tex.LoadImage(by);
        }
        catch (System.Exception e)
        {
        }
        return tex;
    }

    public void LoginComplete(string dataStr)
    {
        Debuger.Log("登陆4399成功：" + dataStr);
        JsonObject dataObj = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(dataStr);
        // Each field is stored as a string, and the full raw JSON is also kept in Agent_ext before
        // Login_1 continues the login.
        Singleton<GameData>.Instance.Agent_UID = dataObj["uid"].ToString();
        Singleton<GameData>.Instance.Agent_Uname = dataObj["username"].ToString();
        Singleton<GameData>.Instance.Agent_verifyToken = dataObj["verifyToken"].ToString();
        Singleton<GameData>.Instance.Agent_ext = dataStr;
        Singleton<GameModule>.Instance.Login_1();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // One-shot flag: cleared before opening the tips so they show only once.
        if (Singleton<GameData>.Instance.showFinishMatchCount)
        {
            Singleton<GameData>.Instance.showFinishMatchCount = false;
            Singleton<UIManager>.Instance.OpenUI<UITeamMatchOpenTips>();
        }
        Debuger.Log("UILogin:  OnOpen " + Singleton<GameData>.Instance.ReLogin , LogColor.gray);
        Singleton<GameData>.Instance.isTeamMatch = false;
        // ReLogin is cleared before SDKLogin is called, so a later open does not repeat the SDK
        // login.
        if (Singleton<GameData>.Instance.ReLogin)
        {
            Singleton<GameData>.Instance.ReLogin = false;
            Singleton<GameModule>.Instance.SDKLogin();
        }

        Singleton<UIManager>.Instance.CloseUI<UINewGuide>();
        P2PWorkUpdate.instance.Init();
        MicPhoneCenter.instance.DegisterMic();
        this.UpdateUI();
        // Captured after UpdateUI has written the current nickname into the input, so it is the
        // value to fall back to.
        this.old_nickName = this.node.Input_UserName.value;
        // The fans request is only sent while the network manager reports a connection.
        if (EvveMex.TSingleton<GWNetManager>.Instance.IsConnected)
        {
            Singleton<GameModule>.Instance.RequestRetRelationStat(Singleton<GameData>.Instance.RoleId, new System.Action<message.RetRelationStat, message.RetErrorMsg>(this.RelationFansCall));
        }
        //碎片解锁循环提醒
        if(Singleton<GameData>.Instance.OpenLockSkillInfoDic != null && 
            Singleton<GameData>.Instance.OpenLockSkillInfoDic.ContainsKey(Singleton<PlayerSetting>.Instance.SelectRoleJob) && 
            Singleton<GameData>.Instance.OpenLockSkillInfoDic[Singleton<PlayerSetting>.Instance.SelectRoleJob].Count > 0)
        {
            // Reached only when the dictionary exists, has an entry for the selected job and that
            // entry has at least one item.
            UIOpenSkillLockTips.SetOpenLockSkillInfoDic(Singleton<GameData>.Instance.OpenLockSkillInfoDic);
            Singleton<UIManager>.Instance.OpenUI<UIOpenSkillLockTips>();
        } 

        CheckSeasonCount();
        if (UIPrivateChatPanel.IsExist) UIPrivateChatPanel.Instance.ResetOpenPosition();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Fan tip objects are hidden on close; RelationFansCall shows them again only when the
        // count is above zero.
        node.GameObj_FansTipTween.SetActive(false);
        node.GameObj_BtnNewFansTip.SetActive(false);
        if (UIPrivateChatPanel.IsExist) UIPrivateChatPanel.Instance.OnHide();
    }

    private void Init()
    {
        this.node = new LoginUINode();
        this.node.InitListen(base.transform);
        this.node.GameObj_FansTipTween.SetActive(false);
        this.node.GameObj_BtnNewFansTip.SetActive(false);
        // Handlers are assigned with onClick, so each replaces any earlier handler on that button.
        this.node.m_Button_StartGame.onClick = OnStartGameClick;
        this.node.m_Button_Players.onClick = this.OnCenterClick;
        this.node.m_Button_RandomName.onClick = OnRandomClick;
        this.node.m_Button_Setting.onClick = this.OnSettingClick;
        this.node.m_Button_Relation.onClick = this.OnRelationClick;
        this.node.m_Button_Team.onClick = this.OnTeamClick;
        this.node.m_Button_Rank.onClick = this.OnRankClick;
        this.node.m_Button_ChangeSuit.onClick = OnChangeSuitClick;
        this.node.m_Button_User.onClick = OnUserCenter;
        this.node.m_Button_CloseFansTips.onClick = OnCloseNewFansTip;
        // The fans label uses a UIEventListener rather than a button, and OnClickFansTips reads
        // the link under the last touch.
        UIEventListener.Get(this.node.Label_NewSingleFans.gameObject).onClick = OnClickFansTips;

        this.cupShortInfoUI = this.node.Obj_UI_CupShortInfo.AddComponent<UICupShortInfo>();
        // The cup widget stays hidden until UpdateCupInfo has detail info to show.
        this.cupShortInfoUI.gameObject.SetActive(false);
        // The game notice pop-up is opened here, when the screen is created, not on each open.
        Singleton<UIManager>.Instance.OpenUI<UIGameNotice>();


        this.node.m_Button_StartGame.CoolTime = 2f;
        this.node.m_Button_Players.CoolTime = 1f;

        mNewFansTips = this.node.GameObj_FansTipTween.GetComponent<UIPlayTween>();
        UpdateChatInfo();
    }


    public void UpdateUI()
    {
        // The label joins the global version and the game config version with no separator between
        // them.
        this.node.Label_ClientVersionTxt.text = "版本号: " + GlobalCfg.Version + GameCfg.GameConfig.Version;
        string nickName = Singleton<PlayerSetting>.Instance.NickName;
        // Only null triggers a random name, which is also saved to PlayerSetting; an empty string
        // is kept as is.
        if (nickName == null)
        {
            nickName = ConfigManager.GetRandomNickName();
            Singleton<PlayerSetting>.Instance.NickName = nickName;
        }
        this.node.Input_UserName.value = nickName;
        this.SetUserName();
    }

    private void CheckSeasonCount()
    {
        int maxTime = 300;

        // The countdown starts only when fewer than 300 remain before the next day and no timer
        // exists; for example 120 starts it, while 400 or a pending timer does nothing.
        if (Singleton<GameData>.Instance.ToNextDayTodayTime < maxTime && gameTimer == null)
        {
            gameTimer = new GameTimer();
            gameTimer.AddTimer(Singleton<GameData>.Instance.ToNextDayTodayTime, UpdateCountTime, OnFinishCountTime);
        }
    }
    
    private void UpdateCountTime(int second)
    {
    }

    private void OnFinishCountTime()
    { 
        // Cleared first so a later CheckSeasonCount can start a new countdown; then the season
        // check reports back through UpdateSeasonCount.
        gameTimer = null;
        Singleton<GameModule>.Instance.RequestCheckSeason(UpdateSeasonCount);
    }

    public void SetUserName()
    {
        // NewAccount wins when set; otherwise the local Account is shown.
        if (string.IsNullOrEmpty(Singleton<GameData>.Instance.NewAccount))
        {
            this.node.Label_UID.text = Singleton<PlayerSetting>.Instance.Account;
        }
        else
        {
            this.node.Label_UID.text = Singleton<GameData>.Instance.NewAccount;
        }
        // The settings tip is shown when GameUtil judges the displayed name to be an original
        // name.
        bool flag = GameUtil.IsOrignalName(this.node.Label_UID.text);
        this.node.GameObj_SettingTip.SetActive(flag);
        if (Singleton<GameData>.Instance.SelfDetailInfo != null)
        {
            // The head icon is only set when detail info has arrived, so it can stay null as set
            // in OnAwake.
            Texture headTex = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
            this.node.Texture_UserBoxIcon.mainTexture = headTex;
        }
        this.UpdateCupInfo();
        this.UpdateChatInfo();

        UpdateSeasonCount();

        // The private and world chat panels are created only after a role id exists and only if
        // they do not exist yet.
        if (!UIPrivateChatPanel.IsExist && Singleton<GameData>.Instance.RoleId != 0)
        {
            UIPrivateChatPanel.Instance.OnInitOpen();
        }
        if (!UIChatWorldPanel.IsExist && Singleton<GameData>.Instance.RoleId != 0)
        {
            UIChatWorldPanel.Instance.Init();
            UIChatWorldPanel.Instance.RefreshUI();
        }
    }

    private void UpdateSeasonCount()
    {
        // Opens the season box each time SeasonEndInfo is present; OpenUI reuses the cached pop-up
        // if it already exists.
        if (Singleton<GameData>.Instance.SeasonEndInfo != null)
        {
            Singleton<UIManager>.Instance.OpenUI<UISeasonCountBox>();
        }
    }

    private void UpdateCupInfo()
    {
        if (Singleton<GameData>.Instance.SelfDetailInfo != null)
        {
            if (!this.node.Obj_UI_CupShortInfo.activeSelf)
            {
                this.node.Obj_UI_CupShortInfo.SetActive(true);
            }
            // Level and score are narrowed to int before the cup widget is filled.
            this.cupShortInfoUI.Init((int)Singleton<GameData>.Instance.SelfDetailInfo.Level, (int)Singleton<GameData>.Instance.SelfDetailInfo.Scores);
        }

    }
    
    private void OnSettingClick(BaseUIButton btn)
    {
        // The settings screen opens only inside the callback of the detail info request.
        Singleton<GameModule>.Instance.RequestDetailInfo(Singleton<GameData>.Instance.RoleId, delegate()
        {
            Singleton<UIManager>.Instance.OpenMain<UISetting>();
        });
    }
    
    private void OnRandomClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_randomname");
        this.node.Input_UserName.value = ConfigManager.GetRandomNickName();
        Singleton<PlayerSetting>.Instance.NickName = this.node.Input_UserName.value;
    }

    public void OnCenterClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice");
        System.Action<message.m_avatar_get_toc, message.RetErrorMsg> action = delegate(message.m_avatar_get_toc toc, message.RetErrorMsg err)
        {
            // Failure means a non-null error with RetCode above zero; a null error or a zero code
            // counts as success.
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<GameData>.Instance.RefreshAvatar(toc);
                // The role list answer goes to H_OnViewRoleList, which opens the role center.
                Singleton<GameModule>.Instance.RequestInitUserCenter(new System.Action<message.m_view_role_list_toc, message.RetErrorMsg>(this.H_OnViewRoleList));
            }
        };
        Singleton<GameModule>.Instance.RequestAvatarGet(action);
    }

    private void H_OnViewRoleList(message.m_view_role_list_toc msg, message.RetErrorMsg error)
    {
        // Unlike the avatar callback, any non-null error counts as failure here, whatever its
        // code; with no error and no message nothing happens.
        if (error != null)
        {
            Debuger.Log("H_OnViewRoleList errcode=" + error.RetCode);
            Singleton<UIManager>.Instance.ShowErrTip(error);
        }
        else if (msg != null)
        {
            Debuger.Log("H_OnViewRoleList success.");
            Singleton<GameModule>.Instance.OnViewRoleListToc(msg);
            Singleton<UIManager>.Instance.OpenMain<UIRoleCenter>();
        }
    }

    private void OnStartGameClick(BaseUIButton btn)
    {
        
        Singleton<GameData>.Instance.isTeamMatch = false;
        AudioManager.Instance.PlaySoundOnce("ui_closenotice");
        // An illegal name is reverted to the value captured in OnOpen and the method returns
        // before saving or hiding the chat panel.
        bool legal = GameUtil.IsLegalName(this.node.Input_UserName.value);
        if (!legal)
        {
            this.node.Input_UserName.value = this.old_nickName;
            return;
        }
        Singleton<PlayerSetting>.Instance.NickName = this.node.Input_UserName.value;
        // With the guide finished the last game server info is requested; otherwise a loading
        // message is shown and Login_2 is called.
        if (EvveMex.TSingleton<NewGuideMgr>.Instance.IsFinishNewGuide)
        {
            Singleton<GameModule>.Instance.RetLastLoginGSInfo();
        }
        else
        {
            Singleton<UIManager>.Instance.MsgUI.ShowLoading("进入比赛中...");
            Singleton<GameModule>.Instance.Login_2();
            AudioManager.Instance.StopSoundBack();
            AudioManager.Instance.PlaySoundOnce("ui_startgame");
        }

        if (UIPrivateChatPanel.IsExist) UIPrivateChatPanel.Instance.OnHide();
    }
    
    private void OnRelationClick(BaseUIButton btn)
    {
        Singleton<GameModule>.Instance.RequestDetailInfo(Singleton<GameData>.Instance.RoleId, delegate()
        {
            Singleton<UIManager>.Instance.OpenMain<UIRelation>();
        });
    }

    private void OnTeamClick(BaseUIButton btn)
    {
        // Team mode shares the start path of a finished guide, but sets isTeamMatch to true where
        // OnStartGameClick sets it to false, and skips the name check.
        Singleton<GameData>.Instance.isTeamMatch = true;
        Singleton<GameModule>.Instance.RetLastLoginGSInfo();
    }

    private void OnRankClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.OpenMain<UIGameRank>();
    }

    private void OnChangeSuitClick(BaseUIButton btn)
    {
        System.Action<message.m_avatar_get_toc, message.RetErrorMsg> action = delegate(message.m_avatar_get_toc toc, message.RetErrorMsg err)
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<GameData>.Instance.RefreshAvatar(toc);
                Singleton<UIManager>.Instance.MsgUI.ShowLoading("加载中...", 20f);
                UIShop.FormPath = EnterShopForm.MainUI;
                Singleton<UIManager>.Instance.OpenMain<UIShop>();
            }
        };
        Singleton<GameModule>.Instance.RequestAvatarGet(action);
    }

    private void OnUserCenter(BaseUIButton btn)
    {
        Singleton<GameModule>.Instance.RequestDetailInfo(Singleton<GameData>.Instance.RoleId, delegate()
        {
            UIUserCenter.IsFormMainUI = true;
            Singleton<UIManager>.Instance.OpenMain<UIUserCenter>();
        });
    }

    private void OnClickFansTips(GameObject obj)
    {
        // The link under the last touch is only logged; the fans list page opens whatever was
        // tapped.
        string linkData = node.Label_NewSingleFans.GetUrlAtPosition(UICamera.lastWorldPosition);
        Debuger.Log("--->>>   " + linkData);
        UIRelation.curPageType = UIRelation.RelationPage.FansList;
        Singleton<UIManager>.Instance.OpenMain<UIRelation>();
    }

    private void OnCloseNewFansTip(BaseUIButton btn)
    {
        if (this.mNewFansTips != null)
        {
            // Plays the tween in reverse to hide the tip before the close button is hidden.
            this.mNewFansTips.Play(false);
        }
        node.GameObj_BtnNewFansTip.SetActive(false);
    }

    private void RelationFansCall(message.RetRelationStat msg, message.RetErrorMsg err)
    {
        // The error argument is ignored, and a null message leaves the tip unchanged.
        if (msg != null)
        {
            // Fan counts accumulate across opens: 0 plus 3 shows 3, and a later answer of 2 shows
            // 5.
            Singleton<GameData>.Instance.NewsFansNumber += (int)msg.FansAddNum;

            if (Singleton<GameData>.Instance.NewsFansNumber > 0)
            {
                this.node.GameObj_FansTipTween.SetActive(true);
                string format = "新增 {0} 个粉丝 [aac8ff][查看][-]";
                node.Label_NewSingleFans.text = string.Format(format, Singleton<GameData>.Instance.NewsFansNumber);
                this.node.GameObj_BtnNewFansTip.SetActive(true);
                // resetOnPlay restarts the tween from its start each time the tip is shown again.
                this.mNewFansTips.resetOnPlay = true;
                this.mNewFansTips.Play(true);
            }
            else
            {
                this.node.GameObj_FansTipTween.SetActive(false);
                this.node.GameObj_BtnNewFansTip.SetActive(false);
            }
        }
    }

    public void UpdateChatInfo()
    {
    }

    public void OpenChatWindow()
    {
        // OpenMain returns early when the lobby is already the current screen, so this only
        // switches screens when needed before opening the private chat.
        Singleton<UIManager>.Instance.OpenMain<UILogin>();
        if (UIPrivateChatPanel.IsExist) UIPrivateChatPanel.Instance.OnOpenPanel();
    }
}
