//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

/// <summary>
/// Holds the private chat window: the scroll view of chat rows, two nested row nodes, text and
/// voice input areas, time-down label and sprite, an arrow toggle, notice objects and six buttons,
/// all resolved through one UIRefrence component.
/// </summary>
public class PrivateChatPanelUINode : BaseNodeMap {

    /// <summary>
    /// Six event IDs, each "PrivateChatPanel_" followed by the constant's name. The rows' voice ID
    /// shares this prefix.
    /// </summary>
    public const string Button_CloseChat = "PrivateChatPanel_Button_CloseChat";
    public const string Button_OpenNormalInput = "PrivateChatPanel_Button_OpenNormalInput";
    public const string Button_VoiceChannel = "PrivateChatPanel_Button_VoiceChannel";
    public const string Button_SendNormalMsg = "PrivateChatPanel_Button_SendNormalMsg";
    public const string Button_OpenEmotion = "PrivateChatPanel_Button_OpenEmotion";
    public const string Button_OpenVoiceInput = "PrivateChatPanel_Button_OpenVoiceInput";
    private UIRefrence m_UIRefrence = null;
    private Transform rootTrans = null;
    /// <summary>
    /// Created together with the panel, so the reference is never null. Its widgets stay null until
    /// the panel's InitListen passes it the transform of the "Item_PrivateChatISelftem" reference.
    /// </summary>
    public PrivateChatISelftemUINode Item_PrivateChatISelftem = new PrivateChatISelftemUINode();
    /// <summary>
    /// The same GameObject whose transform initialises Item_PrivateChatISelftem, fetched a second
    /// time under the same key.
    /// </summary>
    public GameObject Obj_Item_PrivateChatISelftem = null;
    /// <summary>
    /// Created eagerly like the self row node, and filled only when the panel's InitListen reaches
    /// the "Item_PrivateChatOtherItem" lookup.
    /// </summary>
    public PrivateChatOtherItemUINode Item_PrivateChatOtherItem = new PrivateChatOtherItemUINode();
    public GameObject Obj_Item_PrivateChatOtherItem = null;
    public UIScrollView ScrollView_ChatItem = null;
    public GiantUIButton m_Button_CloseChat = null;
    public UILabel Label_Time = null;
    public GameObject GameObj_Content = null;
    public GameObject GameObj_VoiceInput = null;
    public GiantUIButton m_Button_OpenNormalInput = null;
    public GiantUIButton m_Button_VoiceChannel = null;
    public GameObject GameObj_NormalInput = null;
    public GameObject GameObj_TimeDown = null;
    public UILabel Label_SendTimeDown = null;
    public UISprite Sprite_SendTime = null;
    public GiantUIButton m_Button_SendNormalMsg = null;
    public UILabel Label_SendBtn = null;
    public UIInput Input_ChatTxtMsg = null;
    public UILabel Label_InputMsg = null;
    public GameObject GameObj_InputTips = null;
    public GiantUIButton m_Button_OpenEmotion = null;
    public GiantUIButton m_Button_OpenVoiceInput = null;
    public UIToggle Toggle_ChatArrow = null;
    public UISprite Sprite_Left_Arrow = null;
    public UISprite Sprite_Left_Sign = null;
    public GameObject GameObj_NewNoteTip = null;
    public GameObject GameObj_NoChatNotes = null;
    public Transform Trans_ChatItem = null;
    public Transform RootTrans {
        get { return rootTrans; }
        private set { }
    }

    /// <summary>
    /// Initialises each nested row before storing its GameObject. By the time the Obj_ fields are
    /// set, the rows' own widgets and voice buttons are already registered. Calling this again
    /// re-runs both rows' InitListen as well.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            // Each row lookup happens twice under one key: once for the .transform passed to the
            // row, and once for the Obj_ field on the next line.
            Item_PrivateChatISelftem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatISelftem").transform);
            Obj_Item_PrivateChatISelftem = m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatISelftem");
            Item_PrivateChatOtherItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatOtherItem").transform);
            Obj_Item_PrivateChatOtherItem = m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatOtherItem");
            ScrollView_ChatItem = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_ChatItem");
            Label_Time = m_UIRefrence.GetRefrence<UILabel>("Label_Time");
            GameObj_Content = m_UIRefrence.GetRefrence<GameObject>("GameObj_Content");
            GameObj_VoiceInput = m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceInput");
            GameObj_NormalInput = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalInput");
            GameObj_TimeDown = m_UIRefrence.GetRefrence<GameObject>("GameObj_TimeDown");
            Label_SendTimeDown = m_UIRefrence.GetRefrence<UILabel>("Label_SendTimeDown");
            Sprite_SendTime = m_UIRefrence.GetRefrence<UISprite>("Sprite_SendTime");
            Label_SendBtn = m_UIRefrence.GetRefrence<UILabel>("Label_SendBtn");
            Input_ChatTxtMsg = m_UIRefrence.GetRefrence<UIInput>("Input_ChatTxtMsg");
            Label_InputMsg = m_UIRefrence.GetRefrence<UILabel>("Label_InputMsg");
            GameObj_InputTips = m_UIRefrence.GetRefrence<GameObject>("GameObj_InputTips");
            // The UIToggle is fetched like the other widgets, but it is not passed to RegButton,
            // so only the six buttons receive event IDs.
            Toggle_ChatArrow = m_UIRefrence.GetRefrence<UIToggle>("Toggle_ChatArrow");
            Sprite_Left_Arrow = m_UIRefrence.GetRefrence<UISprite>("Sprite_Left_Arrow");
            Sprite_Left_Sign = m_UIRefrence.GetRefrence<UISprite>("Sprite_Left_Sign");
            GameObj_NewNoteTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_NewNoteTip");
            GameObj_NoChatNotes = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoChatNotes");
            // Fetched directly as a Transform rather than through a GameObject.
            Trans_ChatItem = m_UIRefrence.GetRefrence<Transform>("Trans_ChatItem");
        }
        RegButtonEvent();
    }

    /// <summary>
    /// Registers six buttons. The literal keys are the constant names and the event IDs are the
    /// constant values; for example, key "Button_CloseChat" pairs with ID
    /// "PrivateChatPanel_Button_CloseChat".
    /// </summary>
    private void RegButtonEvent() {
        m_Button_CloseChat = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseChat"), Button_CloseChat);
        m_Button_OpenNormalInput = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenNormalInput"), Button_OpenNormalInput);
        m_Button_VoiceChannel = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_VoiceChannel"), Button_VoiceChannel);
        m_Button_SendNormalMsg = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SendNormalMsg"), Button_SendNormalMsg);
        m_Button_OpenEmotion = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenEmotion"), Button_OpenEmotion);
        m_Button_OpenVoiceInput = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenVoiceInput"), Button_OpenVoiceInput);
    }
}
