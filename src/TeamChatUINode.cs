/*
 * Maps the collapsed team chat entry point: a nested TeamChatWindowUINode, the open-chat button, a
 * push area for the latest message with name, text and voice duration parts, and a hint object.
 * InitListen stores the root and UIRefrence, initialises the nested window node on its own
 * sub-root, then fills the push fields. RegButtonEvent then registers the open button.
 */
using UnityEngine;

public class TeamChatUINode
     : BaseNodeMap
{
    /// <summary>
    /// Shares the TeamChatWindow_ prefix with the Button_Voice identifiers of both chat entry
    /// nodes.
    /// </summary>
    public const string Button_OpenChatBox = "TeamChatWindow_Button_OpenChatBox";
    private UIRefrence m_UIRefrence;
    Transform rootTrans;
    public Transform RootTrans
    {
        get
        {
            return rootTrans;
        }
        private set
        {
        }
    }

    /// <summary>
    /// Created at construction; InitListen gives it the transform of the object keyed
    /// "UI_TeamChatWindow", and Obj_UI_TeamChatWindow stores that same object.
    /// </summary>
    public TeamChatWindowUINode UI_TeamChatWindow = new TeamChatWindowUINode();
    public GameObject Obj_UI_TeamChatWindow;
    public GiantUIButton m_Button_OpenChatBox;
    public GameObject GameObj_MsgPush;
    public UILabel Label_MsgSingle;
    public GameObject GameObj_Name;
    public UILabel Label_Name;
    public UILabel Label_Msg;
    public GameObject GameObj_Voice;
    public UISprite Sprite_VoiceBg;
    public UILabel Label_VoiceTime;
    public GameObject GameObj_ToChatTip;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            this.UI_TeamChatWindow.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("UI_TeamChatWindow").transform);
            Obj_UI_TeamChatWindow = this.m_UIRefrence.GetRefrence<GameObject>("UI_TeamChatWindow");
            GameObj_MsgPush = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_MsgPush");
            Label_MsgSingle = this.m_UIRefrence.GetRefrence<UILabel>("Label_MsgSingle");
            GameObj_Name = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_Name");
            Label_Name = this.m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_Msg = this.m_UIRefrence.GetRefrence<UILabel>("Label_Msg");
            GameObj_Voice = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_Voice");
            Sprite_VoiceBg = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_VoiceBg");
            Label_VoiceTime = this.m_UIRefrence.GetRefrence<UILabel>("Label_VoiceTime");
            GameObj_ToChatTip = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_ToChatTip");
        }
        // Called outside the null check, so it uses m_UIRefrence from this or an earlier
        // InitListen.
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
        this.m_Button_OpenChatBox=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_OpenChatBox"),Button_OpenChatBox,string.Empty);
    }

}
