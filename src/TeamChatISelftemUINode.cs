/*
 * Maps a chat entry for the local player in the team chat window to fields for the voice icon,
 * duration, unread marker, name, text, bubble background, avatar and separator line. InitListen
 * fills these fields from the root's UIRefrence, and RegButtonEvent then registers the voice
 * button.
 */
using UnityEngine;

public class TeamChatISelftemUINode
     : BaseNodeMap
{
    /// <summary>
    /// This is the same string as TeamChatOtherItemUINode.Button_Voice, so both kinds of entry
    /// register their voice button under one identifier.
    /// </summary>
    public const string Button_Voice = "TeamChatWindow_Button_Voice";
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

    public GiantUIButton m_Button_Voice;

    public UISprite Sprite_VoiceSign;
    public UILabel Label_VoiceTimeLength;
    public GameObject GameObj_VoiceNotRead;
    public UISprite Sprite_Wid;
    public UILabel Label_Name;
    public UILabel Label_MsgText;
    public UISprite Sprite_MsgBg;
    public UITexture Texture_Icon;
    public UISprite Sprite_Line;

    /// <summary>
    /// A null root skips every lookup and keeps earlier values, but the button is still registered
    /// using the previously stored m_UIRefrence.
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Sprite_VoiceSign = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_VoiceSign");
            Label_VoiceTimeLength = this.m_UIRefrence.GetRefrence<UILabel>("Label_VoiceTimeLength");
            GameObj_VoiceNotRead = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceNotRead");
            Sprite_Wid = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Wid");
            Label_Name = this.m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_MsgText = this.m_UIRefrence.GetRefrence<UILabel>("Label_MsgText");
            Sprite_MsgBg = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_MsgBg");
            Texture_Icon = this.m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
            Sprite_Line = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Line");
        }
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
        this.m_Button_Voice=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_Voice"),Button_Voice,string.Empty);
    }

}
