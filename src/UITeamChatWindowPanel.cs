/*
 * Shows the chat of the current match team as a vertical list of message items and time labels
 * under Trans_ChatItem. InitUI runs Init, which binds a TeamChatWindowUINode to this transform,
 * wires the buttons and toggle, and calls RefreshUI to rebuild the list from ChatData's
 * TempTeamChatContact. OnReqChatTalk and PushNotices then append entries as they arrive. Each
 * entry is placed at the running height and pushes it further down, and CheckHeight uses the total
 * to choose the scroll view's pivot.
 */
using System.Collections.Generic;
using UnityEngine;
using message;
using chatspace;

public class UITeamChatWindowPanel : MonoBehaviour
{
    TeamChatWindowUINode ui;

    bool onSelectEmotion; //是否正在挑选表情

    UIPlayTween contentPlayTween;

    List<ChatMsgItem> msgItemsList; //数据层的信息
    /// <summary>
    /// Keyed by SendTime, so two messages with the same send time keep only the later one.
    /// </summary>
    Dictionary<int, ChatMsgItem> msgItemDic;

    List<TeamChatItem> itemsList;//显示层的信息
    /// <summary>
    /// Local y for the next entry: RefreshUI starts it at 0 and it only decreases, so its absolute
    /// value is the content height that CheckHeight compares.
    /// </summary>
    int height;

    UIPanel mScrPanel;

    void Start()
    {
    }

    void Update()
    {
    }
   

    //start btn--------
    void OnClosePanel(BaseUIButton btn)
    {
        ui.Toggle_ChatArrow.value = false;
        contentPlayTween.resetOnPlay = true;
        contentPlayTween.Play(false);
        ui.m_Button_CloseChat.gameObject.SetActive(false);
    }
    void OnOpenNormalInputClick(BaseUIButton btn)
    {
        ui.GameObj_NormalInput.SetActive(true);
        ui.GameObj_VoiceInput.SetActive(false);
    }
    void OnOpenVoiceInputClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.ShowTip("暂未开放，敬请期待!");
    }
    void OnSendTxtMsgClick(BaseUIButton btn)
    {
        // Returns without a tip when ChatNet's reachability check fails.
        if (!TcpNetMgr.Instance.ChatNet.CheckInternetReachability())
        {
            return;
        }
        string txt = ui.Input_ChatTxtMsg.value;
        if (string.IsNullOrEmpty(txt))
        {
            Singleton<UIManager>.Instance.ShowTip("请输入发送内容!");
        }
        else
        {
            //检测字符长度
            int maxLength = GameUtil.StringLength(ui.Input_ChatTxtMsg.value); //文本长度
            // GameUtil.StringLength sets the limit, not string.Length; the tip shows 72 / 2 = 36
            // and 72 as the two allowed counts.
            if (maxLength > UserConst.Max_ChatTextLengh)
            {
                string tipsMsg = "内容不能超过{0}个中文字符或者{1}个英文字符!";
                tipsMsg = string.Format(tipsMsg, UserConst.Max_ChatTextLengh / 2, UserConst.Max_ChatTextLengh);
                Singleton<UIManager>.Instance.ShowTip(tipsMsg);
            }
            else
            {
                // Sent on the Team channel as the current role; the input is cleared and
                // deselected only on this branch.
                Singleton<GameModule>.Instance.RequsetChatInfo(ChatType.ChatText, txt, ChatChannel.Team, Singleton<GameData>.Instance.RoleId);
                ui.Input_ChatTxtMsg.value = string.Empty;
                ui.Input_ChatTxtMsg.isSelected = false;
            }
        }
    }
    void OnOpenEmotionBtnClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.ShowTip("暂未开放，敬请期待!");
    }
    void OnDoomEmotion(int id)
    {
        EmotionConfig config = ConfigManager.GetEmotionConfigById(id);
        if (config == null)
        {
            return;
        }
        // An emotion becomes #id text in the input, so id 12 turns hi into hi#12; an id with no
        // EmotionConfig adds nothing.
        ui.Input_ChatTxtMsg.value = ui.Input_ChatTxtMsg.value + "#" + id;
    }

    void OnRedoEmotion()
    {
    }

    void OnFinishChooseEmotion()
    {
        onSelectEmotion = false;
        ui.Input_ChatTxtMsg.isSelected = true;
    }
    void OnSendVoiceMsgClick(BaseUIButton btn)
    {
    }
    void OnToggleArrowChange()
    {
        if (!ui.Toggle_ChatArrow.value)
        {
            // With the toggle off and the content at or left of local x -778, no tween is played
            // and WindowClose is not called.
            if (ui.GameObj_Content.transform.localPosition.x <= -778.0f)
            {
                return;
            }
        }
        if (ui.Toggle_ChatArrow.value)
        {
            contentPlayTween.resetOnPlay = true;
            contentPlayTween.Play(true);
        }
        else
        {
            //隐藏列表界面
            contentPlayTween.resetOnPlay = true;
            contentPlayTween.Play(false);
            // Closing through the toggle also tells UITeamChat that the window closed, which
            // OnClosePanel does not do.
            UITeamChat.Instance.WindowClose();
        }
    }

    void OnContentTweenFinish()
    {
        // The close button becomes visible only when the content tween ends with the arrow toggle
        // on.
        ui.m_Button_CloseChat.gameObject.SetActive(ui.Toggle_ChatArrow.value);
    }
    void OnCheckChatInputChange()
    {
        int maxLength = GameUtil.StringLength(ui.Input_ChatTxtMsg.value);
        if (maxLength > UserConst.Max_ChatTextLengh)//超过文本长度则退回上次文本信息
        {
            // Drops the last character and checks again, so an over-long input is trimmed from the
            // end one character per pass until StringLength is within the limit.
            ui.Input_ChatTxtMsg.value = ui.Input_ChatTxtMsg.value.Remove(ui.Input_ChatTxtMsg.value.Length - 1);
            OnCheckChatInputChange();
        }
    }
    //end btn--------

    public void InitUI(TeamChatWindowUINode node)
    {
        ui = node;
        // Init replaces ui with its own node bound to this transform, so every later widget access
        // goes through that node.
        Init();
    }

    public void OpenUI()
    {
        this.gameObject.SetActive(true);
        ui.Label_Title.text = "[aac8ff]" + UITeamMatch.TeamName + "[-] 的队伍 ";
        OnOpenPanel();
        ui.Input_ChatTxtMsg.isSelected = true;
        ui.Input_ChatTxtMsg.cursorPosition = 0;
    }

    public void OnReqChatTalk(ChatMsgItem Info)
    {
        // This path accepts only MatchTeam messages and ignores null.
        if (Info == null || Info.ChannelType != ChatChannelType.MatchTeam)
        {
            return;
        }
        if (Info.UserId == Singleton<GameData>.Instance.RoleId)
        {
            UITeamChat.Instance.UpdatePushLabel("你说: ", Info.Text);
        }
        else
        {
            UITeamChat.Instance.UpdatePushLabel(Info.UserNewAccount + "说: ", Info.Text);
        }
        if (ui.GameObj_NoChatNotes.activeInHierarchy)
        {
            ui.GameObj_NoChatNotes.SetActive(false);
        }
        ChatMsgItem targetMsg = Info;
        // msgItemsList is not extended here; only the dictionary and the display list track live
        // messages.
        msgItemDic[targetMsg.SendTime] = Info;

        GameObject itemHost = null;
        TeamChatItem itemBase = null;

        //检测时间显示
        bool isShow = Singleton<ChatData>.Instance.IsShouldShowPrivateChatTime(Info.SendTime, Info.LastSendTime);
        // ChatData decides from this send time and the previous one whether a time label goes
        // above the message.
        if (isShow)
        {
            itemHost = GameObject.Instantiate(ui.Label_Time.gameObject) as GameObject;
            UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
            UILabel time = itemHost.GetComponent<UILabel>();
            time.text = TimeMath.FormatChatUnix(Info.SendTime);
            // Time labels sit labelPadY above the running height and use their own height plus
            // labelBoardSpaceY; at height -300 a label 24 high goes to y -180 and height becomes
            // -344.
            time.transform.localPosition = new Vector3(0, height + labelPadY, 0);
            height -= time.height + labelBoardSpaceY;
        }
        if (targetMsg.UserId == Singleton<GameData>.Instance.RoleId)
        {
            itemHost = GameObject.Instantiate(ui.Obj_Item_TeamChatISelftem) as GameObject;
            UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
            itemBase = itemHost.AddComponent<TeamChatItem>();
            itemBase.SetInfo(targetMsg, true);
            itemBase.name = targetMsg.SendTime + "";

            // Live items go to the front of itemsList, while RefreshUI appends them in message
            // order.
            itemsList.Insert(0, itemBase);

        }
        else
        {
            itemHost = GameObject.Instantiate(ui.Obj_Item_TeamChatOtherItem) as GameObject;
            UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
            itemBase = itemHost.AddComponent<TeamChatItem>();
            itemBase.SetInfo(targetMsg, false);
            itemBase.name = targetMsg.SendTime + "";
            itemsList.Insert(0, itemBase);
        }
        // The item is placed at the current height, then height drops by WidHeight so the next
        // entry starts below it.
        itemBase.transform.localPosition = new Vector3(0, height, 0);
        height -= itemBase.WidHeight;

        CheckHeight();
    }

    public void PushNotices(string msg)
    {
        if (string.IsNullOrEmpty(msg))
        {
            return;
        }
        GameObject itemHost = null;

        // A notice reuses the time label template with its line sprite hidden, and takes the same
        // vertical space as a time label.
        itemHost = GameObject.Instantiate(ui.Label_Time.gameObject) as GameObject;
        UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
        UILabel _Label = itemHost.GetComponent<UILabel>();
        _Label.text = msg;
        _Label.transform.localPosition = new Vector3(0, height + labelPadY, 0);

        Transform obj_line = _Label.transform.FindChild("Sprite_TimeLine");
        if (obj_line != null)
        {
            obj_line.gameObject.SetActive(false);
        }
        height -= _Label.height + labelBoardSpaceY;
        CheckHeight();
    }

    /// <summary>
    /// Vertical offsets in local units used for every time or notice label.
    /// </summary>
    int labelPadY = 120;
    int labelBoardSpaceY = 20;

    public void Init()
    {
        // Widget handles come from InitListen on this transform, so Init must run before any other
        // method touches ui.
        ui = new TeamChatWindowUINode();
        ui.InitListen(transform);
        onSelectEmotion = false;

        //-----展示页面
        contentPlayTween = ui.GameObj_Content.GetComponent<UIPlayTween>();
        mScrPanel = ui.ScrollView_ChatItem.GetComponent<UIPanel>();

        EventDelegate.Add(ui.Toggle_ChatArrow.onChange, OnToggleArrowChange);
        EventDelegate.Add(contentPlayTween.onFinished, OnContentTweenFinish);

        ui.m_Button_CloseChat.onClick = OnClosePanel;
        ui.m_Button_OpenNormalInput.onClick = OnOpenNormalInputClick;
        ui.m_Button_OpenVoiceInput.onClick = OnOpenVoiceInputClick;
        ui.m_Button_SendNormalMsg.onClick = OnSendTxtMsgClick;
        ui.m_Button_OpenEmotion.onClick = OnOpenEmotionBtnClick;
        // Replacing the list leaves OnCheckChatInputChange as the input's only change handler.
        ui.Input_ChatTxtMsg.onChange = new List<EventDelegate>() {
            new EventDelegate(OnCheckChatInputChange)
        };
        RefreshUI();
    }

    public void OnOpenPanel()
    {
        ui.Toggle_ChatArrow.value = true;
        contentPlayTween.resetOnPlay = true;
        contentPlayTween.Play(true);
    }

    /// <summary>
    /// Runs only when called, because it is not Unity's OnDestroy message; it destroys this panel's
    /// whole GameObject.
    /// </summary>
    public void OnDestory()
    {
        GameObject.Destroy(gameObject);
    }

    private int SortChatMsgItem(ChatMsgItem p_1, ChatMsgItem p_2)
    {
        // Sorts by SendTime, newest first: p_1 at 100 and p_2 at 200 gives 1, so p_1 sorts after
        // p_2.
        float result = p_2.SendTime - p_1.SendTime;
        if (result > 0)
        {
            result = 1;
        }
        else if (result < 0)
        {
            result = -1;
        }
        else
        {
            result = 0;
        }
        return (int)result;
    }

    public void RefreshUI()
    {
        // The lists and dictionary are new and old children are removed, so a refresh rebuilds the
        // view from scratch.
        itemsList = new List<TeamChatItem>();
        msgItemsList = new List<ChatMsgItem>();
        msgItemDic = new Dictionary<int, ChatMsgItem>();

        UIUtil.CleanChild(ui.Trans_ChatItem);
        ChatContact container = Singleton<ChatData>.Instance.TempTeamChatContact;

        // No contact, or a contact with no messages, shows the empty note and returns early,
        // leaving height and the scroll pivot as they were.
        if (container == null)
        {
            ui.GameObj_NoChatNotes.SetActive(true);
            return;
        }
        msgItemsList.AddRange(container.ChatMsgItems);
        

        if (msgItemsList.Count == 0)
        {
            ui.GameObj_NoChatNotes.SetActive(true);
            return;
        }
        else
        {
            ui.GameObj_NoChatNotes.SetActive(false);
        }

        GameObject itemHost = null;
        TeamChatItem itemBase = null;

        height = 0;
        //生成消息事项
        for (int i = 0; i < msgItemsList.Count; i++)
        {
            ChatMsgItem targetMsg = msgItemsList[i];
            msgItemDic[targetMsg.SendTime] = msgItemsList[i];
            //检测时间显示
            bool isShow = Singleton<ChatData>.Instance.IsShouldShowPrivateChatTime(msgItemsList[i].SendTime, msgItemsList[i].LastSendTime);
            if (isShow)
            {
                itemHost = GameObject.Instantiate(ui.Label_Time.gameObject) as GameObject;
                UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
                UILabel time = itemHost.GetComponent<UILabel>();
                time.text = TimeMath.FormatChatUnix(msgItemsList[i].SendTime);
                time.transform.localPosition = new Vector3(0, height + labelPadY, 0);
                height -= time.height + labelBoardSpaceY;
            }
            if (targetMsg.UserId == Singleton<GameData>.Instance.RoleId)
            {
                itemHost = GameObject.Instantiate(ui.Obj_Item_TeamChatISelftem) as GameObject;
                UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
                itemBase = itemHost.AddComponent<TeamChatItem>();
                itemBase.SetInfo(targetMsg, true);
                itemBase.name = targetMsg.SendTime + "";
                itemBase.transform.localPosition = new Vector3(0, height, 0);
                height -= itemBase.WidHeight;
            }
            else
            {
                itemHost = GameObject.Instantiate(ui.Obj_Item_TeamChatOtherItem) as GameObject;
                UIUtil.AddChild(ui.Trans_ChatItem, itemHost, true);
                itemBase = itemHost.AddComponent<TeamChatItem>();
                itemBase.SetInfo(targetMsg, false);
                itemBase.name = targetMsg.SendTime + "";
                itemBase.transform.localPosition = new Vector3(0, height, 0);
                height -= itemBase.WidHeight;
            }
            itemsList.Add(itemBase);
        }

        // The last entry of the contact's list feeds the push label.
        ChatMsgItem msg = msgItemsList[msgItemsList.Count - 1];
        if (msg.UserId == Singleton<GameData>.Instance.RoleId)
        {
            UITeamChat.Instance.UpdatePushLabel("你说: ", msg.Text);
        }
        else
        {
            UITeamChat.Instance.UpdatePushLabel(msg.UserNewAccount + "说: ", msg.Text);
        }

        CheckHeight();
    }

    private void CheckHeight()
    {
        int totalHeight = Mathf.Abs(height);
        // baseClipRegion.w is the clip height: content at least that tall is pinned to the bottom
        // so the last-placed entries show, and shorter content is pinned to the top.
        if (totalHeight >= mScrPanel.baseClipRegion.w)
        {
            ui.ScrollView_ChatItem.contentPivot = UIWidget.Pivot.BottomLeft;
        }
        else
        {
            ui.ScrollView_ChatItem.contentPivot = UIWidget.Pivot.TopLeft;
        }
        ui.ScrollView_ChatItem.ResetPosition();
    }
}
