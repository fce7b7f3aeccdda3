using System;
using UnityEngine;
using System.Collections.Generic;
using chatspace;
using message;

/// <summary>
/// Slide-out private chat panel. One instance is created on demand and parented under the login UI,
/// and it keeps the whisper prefix at the start of the input field.
/// </summary>
public class UIPrivateChatPanel : MonoBehaviour
{

    private static UIPrivateChatPanel instance;

    private PrivateChatPanelUINode ui;

    #region 聊天数据
    /// <summary>
    /// This is the chosen chat partner. It is static, so the detail popup can set it before the
    /// panel exists. It is cleared when the panel slides shut.
    /// </summary>
    public static TempPrivateChat TempChatUser;

    /// <summary>
    /// This is the whisper prefix for the current partner. Both send and input checks treat these
    /// leading characters as not part of the message.
    /// </summary>
    String headStr = string.Empty;
    private bool onSelectEmotion = false;
    private UIPlayTween contentPlayTween;
    private List<ChatMsgItem> msgItemsList;
    private Dictionary<int, ChatMsgItem> msgItemDic;
    private List<PrivateChatItem> itemsList;
    private int height = 0;
    private int labelPadY = 128;
    private int labelBoardSpaceY = 20;

    private UIPanel mScrPanel;

    /// <summary>
    /// The cooldown timer is static and non-null only while a countdown runs. That stops a second
    /// send from stacking another timer.
    /// </summary>
    private static GameTimer gameTimer;

    private int notRead;

    private int selectionTimes;

    #endregion
    #region 聊天面板操作
    /// <summary>
    /// The first access loads the prefab and attaches it under UILogin's transform. That requires
    /// UILogin.Instance to exist at that point.
    /// </summary>
    public static UIPrivateChatPanel Instance
    {
        get
        {
            if (instance == null)
            {
				string uiName = "UIPrivateChatPanel";
                GameObject clone = Instantiate(ResMgr.Instance.GetObj("ui/" + uiName)) as GameObject;
                UIUtil.AddChild(UILogin.Instance.transform, clone);
                instance = clone.AddComponent<UIPrivateChatPanel>();
            }
            return instance;
        }
        private set
        {
        }
    }
	public static bool IsExist
	{
		get
		{
			return instance != null && instance.gameObject != null;
		}
	}

	// UI是否存在且启动中
	public static bool IsExistAndActive
	{
		get
		{
			return instance != null && instance.gameObject.activeInHierarchy;
		}
	}
    private void Update()
    {
        if (ui == null)
        {
            return;
        }
        // This is re-applied every frame so that NGUI colour/encoding tags in the prefix label
        // keep rendering.
        ui.Label_InputMsg.supportEncoding = true;
        UpdateItem();
    }
    private void CheckStartCarp()
    {
        UIInput input = ui.Input_ChatTxtMsg;
        if (!string.IsNullOrEmpty(input.value))
        {
            // This moves the caret one character forward, clamped to the text length, and
            // collapses the selection onto it.
            input.selectionEnd = Mathf.Min(input.selectionEnd + 1, input.value.Length);
            input.selectionStart = input.selectionEnd;
        }
    }
    /// <summary>
    /// 关闭聊天面板
    /// </summary>
    /// <param name="btn"></param>
    private void OnClosePanel(BaseUIButton btn)
    {
        ui.Toggle_ChatArrow.value = false;
        contentPlayTween.resetOnPlay = true;
        contentPlayTween.Play(false);
        ui.m_Button_CloseChat.gameObject.SetActive(false);
    }

    /// <summary>
    /// 打开普通输入
    /// </summary>
    /// <param name="btn"></param>
    private void OnOpenNormalInputClick(BaseUIButton btn)
    {
        ui.GameObj_NormalInput.SetActive(true);
        ui.GameObj_VoiceInput.SetActive(false);
    }

    /// <summary>
    /// 打开语音输入
    /// </summary>
    /// <param name="btn"></param>
    private void OnOpenVoiceInputClick(BaseUIButton btn)
    {
        UIManager.Instance.ShowTip("暂未开放，敬请期待!");
    }

    /// <summary>
    /// 点击文本发送按钮
    /// </summary>
    /// <param name="btn"></param>
    private void OnSendTxtMsgClick(BaseUIButton btn)
    {
        if (!TcpNetMgr.Instance.ChatNet.CheckInternetReachability())
        {
            UIManager.Instance.ShowTip("聊天服务器神游中...");
            return;
        }
        // Input no longer than the prefix holds no message of its own.
        if (ui.Input_ChatTxtMsg.value.Length <= headStr.Length)
        {
            UIManager.Instance.ShowTip("请输入发送内容!");
            return;
        }
        if (TempChatUser == null)
        {
            UIManager.Instance.ShowTip("请先选择一个聊天对象!");
            return;
        }
        string msg = ui.Input_ChatTxtMsg.value;
        // Only the text after the whisper prefix is sent to the server.
        msg = msg.Substring(headStr.Length, msg.Length - headStr.Length);
        if (string.IsNullOrEmpty(msg))
        {
            UIManager.Instance.ShowTip("请输入发送内容!");
            return;
        }
        // The length limit is measured on the whole input, prefix included. A longer partner name
        // therefore leaves less room for the message. The tip's 36/72 implies wide characters
        // count as 2.
        int strLength = GameUtil.StringLength(ui.Input_ChatTxtMsg.value);
        if (strLength > 72)
        {
            string tip = "内容不能超过{0}个中文字符或者{1}个英文字符!";
            tip = string.Format(tip, 36, 72);
            UIManager.Instance.ShowTip(tip);

            return;
        }
        // The cooldown starts only after a request has been issued. Rejected inputs return earlier
        // and do not lock sending.
        GameModule.Instance.RequsetChatInfo(ChatType.ChatText, msg, ChatChannel.Private, TempChatUser.Id);
        ui.Input_ChatTxtMsg.isSelected = false;
        OpenSendTimeLimit();
    }
    private void OpenSendTimeLimit()
    {
        ui.GameObj_TimeDown.SetActive(true);
        if (gameTimer == null)
        {
            gameTimer = new GameTimer();
            // This is a 5-second countdown. UpdateCountTime shows the remaining seconds, and
            // OnFinishCountTime hides the overlay and releases the timer.
            gameTimer.AddTimer(5, UpdateCountTime, OnFinishCountTime);
        }
    }
    private void UpdateCountTime(int second)
    {
        // ui is checked because the static timer can tick while this panel has no UI node.
        if (ui != null)
        {
            ui.Label_SendTimeDown.text = second + "s";
        }
    }
    private void OnFinishCountTime()
    {
        // The timer is cleared before hiding, so the next send can start a fresh countdown.
        gameTimer = null;
        ui.GameObj_TimeDown.SetActive(false);
    }
    /// <summary>
    /// 打开表情选择界面
    /// </summary>
    /// <param name="btn"></param>
    private void OnOpenEmotionBtnClick(BaseUIButton btn)
    {
        UIManager.Instance.ShowTip("暂未开放，敬请期待!");
    }
    private void OnDoomEmotion(int id)
    {
        EmotionConfig config = ConfigManager.GetEmotionConfigById(id);
        if (config == null)
        {
            return;
        }
        UIInput input = ui.Input_ChatTxtMsg;
        // Emotes are inserted as '#' followed by the config id, e.g. id 12 appends "#12".
        input.value = input.value + "#" + id;
    }
    private void OnRedoEmotion()
    { }
    private void OnFinishChooseEmotion()
    {
        onSelectEmotion = false;
    }

    /// <summary>
    /// 发送语音信息
    /// </summary>
    /// <param name="btn"></param>
    private void OnSendVoiceMsgClick(BaseUIButton btn)
    {

    }

    /// <summary>
    /// 点击小箭头回调，用做拉入拉出面板
    /// </summary>
    private void OnToggleArrowChange()
    {
        // Turning the toggle off while the content already sits at the closed x of -622 does
        // nothing, so no close tween replays.
        if (!ui.Toggle_ChatArrow.value)
        {
            if (ui.GameObj_Content.transform.localPosition.x <= -622f)
            {
                return;
            }
        }
        if (contentPlayTween == null)
        {
            return;
        }
        if (ui.Toggle_ChatArrow.value)
        {
            // Opening resets the unread count and hides the red dot.
            this.selectionTimes = -1;
            this.OnOpenPanel();
            contentPlayTween.resetOnPlay = true;
            contentPlayTween.Play(true);
            notRead = 0;
            ui.GameObj_NewNoteTip.SetActive(notRead > 0);
        }
        else
        {
            contentPlayTween.resetOnPlay = true;
            contentPlayTween.Play(false);
            // Closing forgets the partner, and SetInputState then clears the prefix and shows the
            // input hint.
            TempChatUser = null;
            SetInputState();
        }
    }

    /// <summary>
    /// 点击拖动结束回调
    /// </summary>
    private void OnContentTweenFinish()
    {
        ui.m_Button_CloseChat.gameObject.SetActive(ui.Toggle_ChatArrow.value);
    }


    /// <summary>
    /// This runs on every input change. It keeps the text within 72 length units and keeps the
    /// whisper prefix intact.
    /// </summary>
    private void OnCheckChatInputChange()
    {
        if (TempChatUser == null)
        {
            return;
        }
        int strLength = GameUtil.StringLength(ui.Input_ChatTxtMsg.value);
        if (strLength > 72)
        {
            // This drops one trailing character and recurses until the text fits. Pasting far past
            // the limit therefore trims one character per call.
            ui.Input_ChatTxtMsg.value = ui.Input_ChatTxtMsg.value.Remove(ui.Input_ChatTxtMsg.value.Length - 1);
            OnCheckChatInputChange();
        }
        else if ((strLength < headStr.Length) || !ui.Input_ChatTxtMsg.value.StartsWith(headStr))
        {
            ui.Input_ChatTxtMsg.value = headStr;
        }
    }
    #endregion
    #region Public function
    public void OnInitOpen()
    {
        InitUI();
        gameObject.SetActive(true);
		// -622 on x is the closed (slid-out) position used throughout this panel.
		ui.GameObj_Content.transform.localPosition = new Vector3(-622f, 0, 0);
        RefreshUI();
    }
    #region  打开聊天面板

    /// <summary>
    /// 初始化面板
    /// </summary>
    private void InitUI()
    {
        // A new node is built on every open, and the listeners below are added again. Add for
        // onChange/onFinished appends to the existing delegate lists.
        ui = new PrivateChatPanelUINode();
        ui.InitListen(transform);

        onSelectEmotion = false;
        contentPlayTween = ui.GameObj_Content.GetComponent<UIPlayTween>();
        mScrPanel = ui.ScrollView_ChatItem.GetComponent<UIPanel>();

        #region 监听
        ui.Toggle_ChatArrow.value = false;
        EventDelegate.Add(ui.Toggle_ChatArrow.onChange, OnToggleArrowChange);
        EventDelegate.Add(contentPlayTween.onFinished, OnContentTweenFinish);
        UIInput input = ui.Input_ChatTxtMsg;
        List<EventDelegate> ls = new List<EventDelegate>();
        ls.Add(new EventDelegate(OnCheckChatInputChange));
        // The onChange list is replaced rather than appended to, so only the length/prefix check
        // runs.
        input.onChange = ls;

        #endregion
        #region UI控件监听
        ui.m_Button_CloseChat.onClick = OnClosePanel;
        ui.m_Button_OpenNormalInput.onClick = OnOpenNormalInputClick;
        ui.m_Button_OpenVoiceInput.onClick = OnOpenVoiceInputClick;
        ui.m_Button_SendNormalMsg.onClick = OnSendTxtMsgClick;
        ui.m_Button_OpenEmotion.onClick = OnOpenEmotionBtnClick;

        #endregion
    }

    public void OnHide()
    {
        if (ui != null)
        {
			ui.GameObj_Content.transform.localPosition = new Vector3(-622f, 0, 0);
            ui.Toggle_ChatArrow.value = false;
            gameObject.SetActive(false);
        }
    }
    #endregion

    #region 打开私聊的框的时候重置位置
    public void ResetOpenPosition()
    {
        gameObject.SetActive(true);
        ui.GameObj_Content.transform.localPosition = new Vector3(-622f, 0, 0);
    }
    #endregion
    public void OnOpenPanel()
    {
        ui.Toggle_ChatArrow.value = true;
        contentPlayTween.resetOnPlay = true;
        contentPlayTween.Play(true);
        // With no partner chosen, the panel picks the other party of the last stored private
        // message. For its own sent message that is the receiver; otherwise it is the sender.
        if (TempChatUser == null)
        {
            chatspace.ChatContact chatContact = ChatData.Instance.GetTempVersionPrivateContact();
            if (chatContact != null && chatContact.ChatMsgItems.Count > 0)
            {
                ChatMsgItem msgItem = chatContact.ChatMsgItems[chatContact.ChatMsgItems.Count - 1];
                TempChatUser = new TempPrivateChat();

                if (msgItem.UserId == GameData.Instance.RoleId)
                {
                    TempChatUser.Id = msgItem.ReceiverId;
                    TempChatUser.NewAccount = msgItem.ReceiverNewAccount;
                }
                else
                {
                    TempChatUser.Id = msgItem.UserId;
                    TempChatUser.NewAccount = msgItem.UserNewAccount;
                }
            }
        }
        SetInputState();

    }
    /// <summary>
    /// Appends one incoming private message below the existing ones. Other channels and null are
    /// ignored.
    /// </summary>
    public void OnReqChatTalk(ChatMsgItem Info)
    {

        if (Info == null)
        {
            return;
        }

        if (Info.ChannelType != ChatChannelType.Private)
        {
            return;
        }

        // 如果本界面没有打开 或者  聊天窗口没有打开，代表有未读消息
        if (!gameObject.activeInHierarchy || !ui.Toggle_ChatArrow.value)
        {
            notRead++;
        }

        // 刷新下红点显示
        ui.GameObj_NewNoteTip.SetActive(notRead > 0);

        if (ui.GameObj_NoChatNotes.activeInHierarchy) { ui.GameObj_NoChatNotes.SetActive(false); }

        ChatMsgItem msgItem = Info;
        // Messages are keyed by SendTime, so two with the same second overwrite each other here.
        msgItemDic[msgItem.SendTime] = Info;

        GameObject cloneObj = null;

        // Time
        PrivateChatItem chatItem = null;
        bool isShouldShowTime = ChatData.Instance.IsShouldShowPrivateChatTime(msgItem.SendTime, msgItem.LastSendTime);
        if (isShouldShowTime)
        {
            cloneObj = Instantiate(ui.Label_Time.gameObject) as GameObject;
            UIUtil.AddChild(ui.Trans_ChatItem, cloneObj);
            UILabel timeItem = cloneObj.GetComponent<UILabel>();
            timeItem.text = TimeMath.FormatChatUnix(msgItem.SendTime);
            // Items stack downward from 0 with height going negative. A time label sits labelPadY
            // (128) above the current height, and then height drops by its height plus 20.
            timeItem.transform.localPosition = new Vector3(0, height + labelPadY);
            height -= timeItem.height + labelBoardSpaceY;
        }

        if (msgItem.UserId == GameData.Instance.RoleId)
        {
            cloneObj = Instantiate(ui.Obj_Item_PrivateChatISelftem) as GameObject;
            UIUtil.AddChild(ui.Trans_ChatItem, cloneObj);
            chatItem = cloneObj.AddComponent<PrivateChatItem>();
            chatItem.SetInfo(msgItem, true);
            itemsList.Add(chatItem);
            chatItem.transform.localPosition = new Vector3(0, height);
            height -= chatItem.WidHeight;
        }
        else
        {
            cloneObj = Instantiate(ui.Obj_Item_PrivateChatOtherItem) as GameObject;
            UIUtil.AddChild(ui.Trans_ChatItem, cloneObj);
            chatItem = cloneObj.AddComponent<PrivateChatItem>();
            chatItem.SetInfo(msgItem, false);
            itemsList.Add(chatItem);

            chatItem.transform.localPosition = new Vector3(0, height);
            height -= chatItem.WidHeight;
        }
        CheckHeight();
    }

    /// <summary>
    /// Sorts newest first. A positive difference (p_2 later) returns 1.
    /// </summary>
    private int SortChatMsgItem(ChatMsgItem p_1, ChatMsgItem p_2)
    {
        float value = p_2.SendTime - p_1.SendTime;
        if (value > 0)
        {
            value = 1;
        }
        else if (value < 0)
        {
            value = -1;
        }
        else
        {
            value = 0;
        }
        return (int)value;
    }

    /// <summary>
    /// Rebuilds the whole history from local chat data, resetting layout height and every list
    /// before re-instantiating items.
    /// </summary>
    public void RefreshUI()
    {
        height = 0;
        ChatUserData.Instance.LocalDataInit();
        ChatData.Instance.LocalDataInit();
        itemsList = new List<PrivateChatItem>();
        msgItemsList = new List<ChatMsgItem>();
        msgItemDic = new Dictionary<int, ChatMsgItem>();

        UIUtil.CleanChild(ui.Trans_ChatItem);
        ChatContact chatContact = ChatData.Instance.GetTempVersionPrivateContact();
        if (chatContact == null || chatContact.ChatMsgItems.Count == 0)
        {
            ui.GameObj_NoChatNotes.SetActive(true);
        }
        else
        {
            msgItemsList.AddRange(chatContact.ChatMsgItems);
        }

        ui.GameObj_NoChatNotes.SetActive(msgItemsList.Count == 0);

        for (int i = 0; i < msgItemsList.Count; i++)
        {
            GameObject cloneObj;

            // Time

            bool isShouldShowTime = ChatData.Instance.IsShouldShowPrivateChatTime(msgItemsList[i].SendTime, msgItemsList[i].LastSendTime);
            if (isShouldShowTime)
            {
                cloneObj = Instantiate(ui.Label_Time.gameObject) as GameObject;
                UIUtil.AddChild(ui.Trans_ChatItem, cloneObj);
                UILabel timeItem = cloneObj.GetComponent<UILabel>();
                timeItem.text = TimeMath.FormatChatUnix(msgItemsList[i].SendTime);
                timeItem.transform.localPosition = new Vector3(0, height + labelPadY);
                height -= timeItem.height + labelBoardSpaceY;
            }

            ChatMsgItem itemData = msgItemsList[i];
            msgItemDic[itemData.SendTime] = msgItemsList[i];

            PrivateChatItem privateChatItem = null;
            if (itemData.UserId == GameData.Instance.RoleId)
            {
                cloneObj = Instantiate(ui.Obj_Item_PrivateChatISelftem) as GameObject;
                UIUtil.AddChild(ui.Trans_ChatItem, cloneObj);
                privateChatItem = cloneObj.AddComponent<PrivateChatItem>();
                privateChatItem.SetInfo(itemData, true);
                privateChatItem.transform.localPosition = new Vector3(0, height);
                height -= privateChatItem.WidHeight;
            }
            else
            {
                cloneObj = Instantiate(ui.Obj_Item_PrivateChatOtherItem) as GameObject;
                UIUtil.AddChild(ui.Trans_ChatItem, cloneObj);
                privateChatItem = cloneObj.AddComponent<PrivateChatItem>();
                privateChatItem.SetInfo(itemData, false);
                itemsList.Add(privateChatItem);
                privateChatItem.transform.localPosition = new Vector3(0, height);
                height -= privateChatItem.WidHeight;
            }
            itemsList.Add(privateChatItem);
			// If the store says a send is still in its cooldown, the countdown is restarted. The
			// static timer guard keeps this to one timer per loop.
			if (ChatData.Instance.IsCanSendPrivateChat())
			{
				OpenSendTimeLimit();
			}
        }
        CheckHeight();
    }
    /// <summary>
    /// Once content height reaches the clip height, the view pins to the bottom so the newest
    /// message shows. Otherwise it pins to the top.
    /// </summary>
    private void CheckHeight()
    {
        int tempH = Mathf.Abs(height);
        if (tempH >= mScrPanel.baseClipRegion.w)
        {
            ui.ScrollView_ChatItem.contentPivot = UIWidget.Pivot.BottomLeft;
        }
        else
        {
            ui.ScrollView_ChatItem.contentPivot = UIWidget.Pivot.TopLeft;
        }
        ui.ScrollView_ChatItem.ResetPosition();
        SetInputState();
    }
    public void SetInputState()
    {
        // The prefix needs a display name. A partner without NewAccount is treated like no
        // partner.
        if (TempChatUser != null && !string.IsNullOrEmpty(TempChatUser.NewAccount))
        {
            // For example, NewAccount "Bob" gives the prefix "密语 [Bob]:".
            string str = "密语 [{0}]:";
            headStr = string.Format(str, TempChatUser.NewAccount);
            ui.Input_ChatTxtMsg.value = headStr;
            ui.Label_InputMsg.text = headStr;

            ui.GameObj_InputTips.SetActive(false);
        }
        else
        {
            ui.Input_ChatTxtMsg.value = string.Empty;
            ui.Label_InputMsg.text = string.Empty;
            ui.GameObj_InputTips.SetActive(true);
        }
    }
    private void UpdateItem()
    {
        if (ui == null) { return; }

        if (onSelectEmotion) { return; }

        // The hint hides while the field has focus and reappears once it is unfocused and empty.
        if (ui.GameObj_InputTips.gameObject.activeSelf && ui.Input_ChatTxtMsg.isSelected)
        {
            ui.GameObj_InputTips.SetActive(false);
        }

        if (!ui.GameObj_InputTips.gameObject.activeSelf && !ui.Input_ChatTxtMsg.isSelected && string.IsNullOrEmpty(ui.Input_ChatTxtMsg.value))
        {
            ui.GameObj_InputTips.SetActive(true);
        }
    }
    #endregion


}
