/*
 * Runs the world chat panel: a lazily created singleton that lays out world-channel messages as a
 * vertical stack, sends typed text, and drives the input hint and emotion picker. Instance builds
 * the panel, and Init must then run to bind widgets and handlers before OnOpenPanel, which slides
 * the content in and calls RefreshUI to rebuild the stack from ChatData. OnReqChatTalk adds an
 * incoming message on top of that stack and depends on the lists RefreshUI created. Emotion picks
 * arrive through callbacks given to UIEmotionChoose, and the onSelectEmotion flag they share keeps
 * Update from swapping the input hint while picking.
 */
using System;
using UnityEngine;
using chatspace;
using message;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class UIChatWorldPanel : MonoBehaviour
{
    private static UIChatWorldPanel instance;
    private ChatWorldPanelUINode ui;
    private bool onSelectEmotion;
    private UIPlayTween contentPlayTween;

    private List<ChatMsgItem> msgItemsList;
    private Dictionary<int,ChatMsgItem> msgItemDic;
    private List<ChatWorldItem> itemsList;
    /// <summary>
    /// Running y offset for stacking items; it starts at 0 and goes negative by each item's
    /// WidHeight.
    /// </summary>
    private int height;

    public static UIChatWorldPanel Instance
    {
        get {
            // Created on first access by instantiating the prefab under UILogin's transform; Init
            // is not called here, so callers must call it before using the panel.
            if (instance == null)
            {
                string uiName = "UIChatWorldPanel";
                GameObject pfb = GameObject.Instantiate(Singleton<ResMgr>.Instance.GetObj("ui/" + uiName)) as GameObject;
                UIUtil.AddChild(UILogin.Instance.transform, pfb);
                instance = pfb.AddComponent<UIChatWorldPanel>();
            }
            return instance;
        }
        private set { }
    }

    public static bool IsExist
    {
        // Reports whether the panel is there without creating it, unlike Instance.
        get { return instance != null && instance.gameObject.activeInHierarchy; }
    }

    void Start()
    {
    }

    void Update()
    {
        if (ui == null)
        {
            return;
        }
        // Once text has been typed, the hint state is left as it is.
        if (!string.IsNullOrEmpty(ui.Input_ChatTxtMsg.value))
        {
            return;
        }
        if (onSelectEmotion)
        {
            ui.GameObj_InputTips.SetActive(false);
            ui.Label_InputMsg.gameObject.SetActive(true);
            return;
        }

        // Only toggles when the hint is out of step: an unfocused input shows the tips, and a
        // focused input shows the label instead.
        if (ui.GameObj_InputTips.gameObject.activeSelf == ui.Input_ChatTxtMsg.isSelected)
        {
            ui.GameObj_InputTips.SetActive(!ui.Input_ChatTxtMsg.isSelected);
            ui.Label_InputMsg.gameObject.SetActive(ui.Input_ChatTxtMsg.isSelected);
        }
    }

    private void OnClosePanel(BaseUIButton btn)
    {
        ui.Toggle_ChatArrow.value = false;
        contentPlayTween.resetOnPlay = true;
        contentPlayTween.Play(false);
        ui.m_Button_CloseChat.gameObject.SetActive(false);
    }

    private void OnOpenNormalInputClick(BaseUIButton btn)
    {
        ui.GameObj_NormalInput.SetActive(true);
        ui.GameObj_VoiceInput.SetActive(false);
    }

    private void OnOpenVoiceInputClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.ShowTip("暂未开放，敬请期待!");
    }

    private void OnSendTxtMsgClick(BaseUIButton btn)
    {
        if (!TcpNetMgr.Instance.ChatNet.CheckInternetReachability())
        {
            return;
        }
        string readyMsg = ui.Input_ChatTxtMsg.value;
        if (string.IsNullOrEmpty(readyMsg))
        {
            Singleton<UIManager>.Instance.ShowTip("请输入发送内容!");
            return;
        }
   
        int chatMsgLength = GameUtil.StringLength(ui.Input_ChatTxtMsg.value);
        // Same limit of 72 that OnCheckChatInputChange enforces while typing.
        if (chatMsgLength > 72)
        {
            string str = "内容不能超过{0}个中文字符或者{1}个英文字符!";
            str = string.Format(str, 36, 72);
            Singleton<UIManager>.Instance.ShowTip(str);
            return;
        }

        // Sent on the world channel; the input is then cleared and unfocused so Update shows the
        // tips again.
        Singleton<GameModule>.Instance.RequsetChatInfo(message.ChatType.ChatText, readyMsg, message.ChatChannel.World, 0);
        ui.Input_ChatTxtMsg.value = string.Empty;
        ui.Input_ChatTxtMsg.isSelected = false;
    }

    private void OnOpenEmotionBtnClick(BaseUIButton btn)
    {
        // Set before showing the picker so Update keeps the input label visible while emotions are
        // chosen.
        onSelectEmotion = true;
        ui.Input_ChatTxtMsg.isSelected = true;
        UIEmotionChoose.ShowBox(OnDoomEmotion, OnRedoEmotion, OnFinishChooseEmotion);
    }

    private void OnDoomEmotion(int id)
    {
        EmotionConfig emoData = ConfigManager.GetEmotionConfigById(id);
        if (emoData == null)
        {
            return;
        }

        // Emotions are appended as # followed by the id, so id 5 after "hi" gives "hi#5"; ids
        // without a config are ignored above.
        ui.Input_ChatTxtMsg.value = ui.Input_ChatTxtMsg.value + "#" + id;
    }

    private void OnRedoEmotion()
    {
    }

    private void OnFinishChooseEmotion()
    {
        // Called when the picker closes; refocusing the input and clearing the flag let Update
        // resume normal hint handling.
        onSelectEmotion = false;
        ui.Input_ChatTxtMsg.isSelected = true;
    }

    private void OnSendVoiceMsgClick(BaseUIButton btn)
    {

    }
    private void OnToggleArrowChange()
    {
        if (ui.Toggle_ChatArrow.value){
            contentPlayTween.resetOnPlay = true;
            contentPlayTween.Play(true);
        }
        else{
            contentPlayTween.resetOnPlay = true;
            contentPlayTween.Play(false);
        }
    }

    private void OnContentTweenFinish()
    {
        // Runs after the tween in either direction; the close button shows only when the content
        // was opened.
        ui.m_Button_CloseChat.gameObject.SetActive(ui.Toggle_ChatArrow.value);
    }

    private void OnCheckChatInputChange()
    {
        int chatMsgLength = GameUtil.StringLength(ui.Input_ChatTxtMsg.value);
        if (chatMsgLength > 72)
        {
            // Drops the last character and checks again, repeating until the counted length is at
            // most 72, so a long paste is trimmed one character per call.
            ui.Input_ChatTxtMsg.value = ui.Input_ChatTxtMsg.value.Remove(ui.Input_ChatTxtMsg.value.Length - 1);
            OnCheckChatInputChange();
        }
    }

    /// <summary>
    /// 请求到得世界聊天(item服务器)
    /// </summary>
    /// <param name="Info"></param>
    public void OnReqChatTalk(ChatMsgItem Info)
    {
        // Ignores non-world messages; needs RefreshUI to have run first, because it creates
        // msgItemDic and itemsList.
        if (Info == null|| Info.ChannelType != ChatChannelType.World)
        {
            return;
        }
        if (ui.GameObj_NoChatNotes.activeInHierarchy)
        {
            ui.GameObj_NoChatNotes.SetActive(false);
        }

        height = 0;
        ChatMsgItem item = Info;
        // Keyed by SendTime, so a message with an equal SendTime replaces the earlier entry.
        msgItemDic[item.SendTime] = Info;
        GameObject go;
        ChatWorldItem chatItemBase = null;
        // Only messages from the current role get a row; others are stored in the dictionary but
        // not shown.
        if (item.UserId == Singleton<GameData>.Instance.RoleId){
            go = GameObject.Instantiate<GameObject>(ui.Obj_Item_ChatWorldItem);
            UIUtil.AddChild(ui.Trans_ChatWorld, go);
            chatItemBase = go.AddComponent<ChatWorldItem>();
            chatItemBase.SetInfo(item, true);
            chatItemBase.name = item.SendTime.ToString();
            // New rows go to index 0, so the loop below lays out every row again from y 0 downward
            // with the newest on top.
            itemsList.Insert(0,chatItemBase);
        }
        for (int i = 0; i < itemsList.Count; i++)
        {
            if (itemsList[i] == null)
            {
                continue;
            }
            itemsList[i].transform.localPosition = new Vector3(0, height, 0);
            // Example: rows of height 60 and 80 land at y 0 and -60, leaving height at -140.
            height -= itemsList[i].WidHeight;
        }
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    public void Init()
    {
        ui = new ChatWorldPanelUINode();
        ui.InitListen(this.transform);

        onSelectEmotion = false;
        contentPlayTween = ui.GameObj_Content.GetComponent<UIPlayTween>();
        
        EventDelegate.Add(ui.Toggle_ChatArrow.onChange, OnToggleArrowChange);
        EventDelegate.Add(contentPlayTween.onFinished, OnContentTweenFinish);

        ui.m_Button_CloseChat.onClick = OnClosePanel;
        ui.m_Button_OpenNormalInput.onClick = OnOpenNormalInputClick;
        ui.m_Button_OpenVoiceInput.onClick = OnOpenVoiceInputClick;
        ui.m_Button_SendNormalMsg.onClick = OnSendTxtMsgClick;
        ui.m_Button_OpenEmotion.onClick = OnOpenEmotionBtnClick;
        
        ui.Input_ChatTxtMsg.onChange = new List<EventDelegate>() { new EventDelegate(OnCheckChatInputChange) };
    }

    public void OnOpenPanel()
    {
        ui.Toggle_ChatArrow.value = true;
        contentPlayTween.resetOnPlay = true;
        contentPlayTween.Play(true);
        RefreshUI();
    }

    public void OnDestory()
    {
        Destroy(this.gameObject);
        instance = null;
    }
    #region 私有方法
    private int SortChatMsgItem(ChatMsgItem p_1, ChatMsgItem p_2)
    {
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
        // New collections discard all previous rows and keys before the child objects are removed
        // and rebuilt.
        itemsList = new List<ChatWorldItem>();
        msgItemsList = new List<ChatMsgItem>();
        msgItemDic = new Dictionary<int, ChatMsgItem>();
        
        UIUtil.CleanChild(ui.Trans_ChatWorld);

        ChatContact chatContact = Singleton<ChatData>.Instance.GetWorldContact();
        if (chatContact == null)
        {
            ui.GameObj_NoChatNotes.SetActive(true);
            return;
        }

        msgItemsList.AddRange(chatContact.ChatMsgItems);
        // Only the copied list is reversed; the contact's own message list keeps its order.
        msgItemsList.Reverse();

        if (msgItemsList.Count == 0)
        {
            ui.GameObj_NoChatNotes.SetActive(true);
            return;
        }
        ui.GameObj_NoChatNotes.SetActive(false);

        height = 0;
        for (int i = 0; i < msgItemsList.Count; i++)
        {
            ChatMsgItem item = msgItemsList[i];
            msgItemDic[item.SendTime] = msgItemsList[i];
            GameObject go;
            ChatWorldItem chatItemBase = null;
            if (item.UserId == Singleton<GameData>.Instance.RoleId){
                go = GameObject.Instantiate<GameObject>(ui.Obj_Item_ChatWorldItem);
                UIUtil.AddChild(ui.Trans_ChatWorld, go);
                chatItemBase = go.AddComponent<ChatWorldItem>();
                chatItemBase.SetInfo(item, true);
                chatItemBase.name = item.SendTime.ToString();
                chatItemBase.transform.localPosition = new Vector3(0, height, 0);
                height -= chatItemBase.WidHeight;
            }
            // Null is added for messages from others so itemsList stays index-aligned with
            // msgItemsList; OnReqChatTalk skips these nulls.
            itemsList.Add(chatItemBase);
        }
    }
    #endregion
}
