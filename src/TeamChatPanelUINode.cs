/*
 * Maps the team chat panel prefab to public fields: two nested template nodes for own and other
 * messages, the scroll view and item parent, the text and voice input areas, send countdown
 * widgets, an arrow toggle, the empty-history note and six buttons. InitListen stores the root and
 * its UIRefrence, initialises both nested nodes on their own sub-roots, then fetches every other
 * reference. RegButtonEvent runs last and registers the six buttons in declaration order. The
 * nested nodes are PrivateChat item types rather than the TeamChat item types.
 */
using UnityEngine;

public class TeamChatPanelUINode
     : BaseNodeMap
{
    /// <summary>
    /// These are the identifiers passed to RegButton, all prefixed TeamChatPanel_; the object
    /// lookups use the unprefixed part, such as "Button_CloseChat".
    /// </summary>
    public const string Button_CloseChat = "TeamChatPanel_Button_CloseChat";
    public const string Button_OpenNormalInput = "TeamChatPanel_Button_OpenNormalInput";
    public const string Button_VoiceChannel = "TeamChatPanel_Button_VoiceChannel";
    public const string Button_SendNormalMsg = "TeamChatPanel_Button_SendNormalMsg";
    public const string Button_OpenEmotion = "TeamChatPanel_Button_OpenEmotion";
    public const string Button_OpenVoiceInput = "TeamChatPanel_Button_OpenVoiceInput";
    /// <summary>
    /// Set only inside the null check in InitListen and read by RegButtonEvent for every button
    /// lookup.
    /// </summary>
    private UIRefrence m_UIRefrence;
    Transform rootTrans;
    public Transform RootTrans
    {
        get
        {
            return rootTrans;
        }
        // The empty private setter means RootTrans reflects only the field written in InitListen.
        private set
        {
        }
    }

    /// <summary>
    /// Nested template nodes exist from construction; each Obj_ field holds the GameObject whose
    /// transform the node was initialised with, looked up again by the same key.
    /// </summary>
    public PrivateChatISelftemUINode Item_PrivateChatISelftem = new PrivateChatISelftemUINode();
    public GameObject Obj_Item_PrivateChatISelftem;
    public PrivateChatOtherItemUINode Item_PrivateChatOtherItem = new PrivateChatOtherItemUINode();
    public GameObject Obj_Item_PrivateChatOtherItem;
    public UIScrollView ScrollView_ChatItem;
    public GiantUIButton m_Button_CloseChat;
    public UILabel Label_Time;
    public GameObject GameObj_Content;
    public GameObject GameObj_VoiceInput;
    public GiantUIButton m_Button_OpenNormalInput;
    public GiantUIButton m_Button_VoiceChannel;
    public GameObject GameObj_NormalInput;
    public GameObject GameObj_TimeDown;
    public UILabel Label_SendTimeDown;
    public UISprite Sprite_SendTime;
    public GiantUIButton m_Button_SendNormalMsg;
    public UILabel Label_SendBtn;
    public UIInput Input_ChatTxtMsg;
    public UILabel Label_InputMsg;
    public GameObject GameObj_InputTips;
    public GiantUIButton m_Button_OpenEmotion;
    public GiantUIButton m_Button_OpenVoiceInput;
    public UIToggle Toggle_ChatArrow;
    public UISprite Sprite_Left_Arrow;
    public UISprite Sprite_Left_Sign;
    public GameObject GameObj_NoChatNotes;
    public Transform Trans_ChatItem;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            // Each nested node's InitListen, including its own RegButtonEvent, finishes before any
            // of this node's remaining fields are filled.
            this.Item_PrivateChatISelftem.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatISelftem").transform);
            Obj_Item_PrivateChatISelftem = this.m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatISelftem");
            this.Item_PrivateChatOtherItem.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatOtherItem").transform);
            Obj_Item_PrivateChatOtherItem = this.m_UIRefrence.GetRefrence<GameObject>("Item_PrivateChatOtherItem");
            ScrollView_ChatItem = this.m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_ChatItem");
            Label_Time = this.m_UIRefrence.GetRefrence<UILabel>("Label_Time");
            GameObj_Content = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_Content");
            GameObj_VoiceInput = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceInput");
            GameObj_NormalInput = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalInput");
            GameObj_TimeDown = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_TimeDown");
            Label_SendTimeDown = this.m_UIRefrence.GetRefrence<UILabel>("Label_SendTimeDown");
            Sprite_SendTime = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_SendTime");
            Label_SendBtn = this.m_UIRefrence.GetRefrence<UILabel>("Label_SendBtn");
            Input_ChatTxtMsg = this.m_UIRefrence.GetRefrence<UIInput>("Input_ChatTxtMsg");
            Label_InputMsg = this.m_UIRefrence.GetRefrence<UILabel>("Label_InputMsg");
            GameObj_InputTips = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_InputTips");
            Toggle_ChatArrow = this.m_UIRefrence.GetRefrence<UIToggle>("Toggle_ChatArrow");
            Sprite_Left_Arrow = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Left_Arrow");
            Sprite_Left_Sign = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Left_Sign");
            GameObj_NoChatNotes = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_NoChatNotes");
            Trans_ChatItem = this.m_UIRefrence.GetRefrence<Transform>("Trans_ChatItem");
        }
        // Runs regardless of rootTrans, relying on m_UIRefrence from this or an earlier call.
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
        // Each call stores RegButton's result in the matching m_Button_ field; the lookup key is
        // the constant's text after the TeamChatPanel_ prefix.
        this.m_Button_CloseChat=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_CloseChat"),Button_CloseChat,string.Empty);
        this.m_Button_OpenNormalInput=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_OpenNormalInput"),Button_OpenNormalInput,string.Empty);
        this.m_Button_VoiceChannel=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_VoiceChannel"),Button_VoiceChannel,string.Empty);
        this.m_Button_SendNormalMsg=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_SendNormalMsg"),Button_SendNormalMsg,string.Empty);
        this.m_Button_OpenEmotion=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_OpenEmotion"),Button_OpenEmotion,string.Empty);
        this.m_Button_OpenVoiceInput=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_OpenVoiceInput"),Button_OpenVoiceInput,string.Empty);
    }

}
