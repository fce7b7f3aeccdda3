//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

/// <summary>
/// Holds one chat row's widgets: voice sign, duration label, unread marker, name, message text and
/// background, icon texture, line and emotion sprite, plus a voice button.
/// </summary>
public class PrivateChatISelftemUINode : BaseNodeMap {

    /// <summary>
    /// Same value as the voice ID in PrivateChatOtherItemUINode, with the "PrivateChatPanel_"
    /// prefix. A handler keyed only on this string therefore receives clicks from both row types
    /// alike.
    /// </summary>
    public const string Button_Voice = "PrivateChatPanel_Button_Voice";
    private UIRefrence m_UIRefrence = null;
    private Transform rootTrans = null;
    public GiantUIButton m_Button_Voice = null;
    public UISprite Sprite_VoiceSign = null;
    public UILabel Label_VoiceTimeLength = null;
    public GameObject GameObj_VoiceNotRead = null;
    public UISprite Sprite_Wid = null;
    public UILabel Label_Name = null;
    public UILabel Label_MsgText = null;
    public UISprite Sprite_MsgBg = null;
    public UITexture Texture_Icon = null;
    public UISprite Sprite_Line = null;
    public UISprite Sprite_Emotion = null;
    /// <summary>
    /// Exposes the root this row was initialised with. The empty private setter makes it read-only
    /// to callers.
    /// </summary>
    public Transform RootTrans {
        get { return rootTrans; }
        private set { }
    }

    /// <summary>
    /// PrivateChatPanelUINode.InitListen calls this with the transform of its
    /// "Item_PrivateChatISelftem" reference. It fetches ten widgets by keys equal to their field
    /// names, then registers the voice button.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Sprite_VoiceSign = m_UIRefrence.GetRefrence<UISprite>("Sprite_VoiceSign");
            Label_VoiceTimeLength = m_UIRefrence.GetRefrence<UILabel>("Label_VoiceTimeLength");
            GameObj_VoiceNotRead = m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceNotRead");
            Sprite_Wid = m_UIRefrence.GetRefrence<UISprite>("Sprite_Wid");
            Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_MsgText = m_UIRefrence.GetRefrence<UILabel>("Label_MsgText");
            Sprite_MsgBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_MsgBg");
            Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
            Sprite_Line = m_UIRefrence.GetRefrence<UISprite>("Sprite_Line");
            Sprite_Emotion = m_UIRefrence.GetRefrence<UISprite>("Sprite_Emotion");
        }
        RegButtonEvent();
    }

    private void RegButtonEvent() {
        // The lookup key "Button_Voice" is the constant's name, while the registered ID is its
        // value.
        m_Button_Voice = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Voice"), Button_Voice);
    }
}
