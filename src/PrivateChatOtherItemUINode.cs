//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

/// <summary>
/// Holds the widgets of the other chat row type. It has the same field names and types as
/// PrivateChatISelftemUINode; the lookup order differs, but each lookup is by key, so the order
/// does not change the result.
/// </summary>
public class PrivateChatOtherItemUINode : BaseNodeMap {

    /// <summary>
    /// Identical to PrivateChatISelftemUINode.Button_Voice, so the string alone does not tell which
    /// row type was clicked.
    /// </summary>
    public const string Button_Voice = "PrivateChatPanel_Button_Voice";
    private UIRefrence m_UIRefrence = null;
    private Transform rootTrans = null;
    public UISprite Sprite_Wid = null;
    public UILabel Label_Name = null;
    public UILabel Label_MsgText = null;
    public UISprite Sprite_MsgBg = null;
    public UITexture Texture_Icon = null;
    public GiantUIButton m_Button_Voice = null;
    public UISprite Sprite_VoiceSign = null;
    public UILabel Label_VoiceTimeLength = null;
    public GameObject GameObj_VoiceNotRead = null;
    public UISprite Sprite_Line = null;
    public UISprite Sprite_Emotion = null;
    /// <summary>
    /// Returns the transform stored by InitListen. The empty private setter keeps it read-only.
    /// </summary>
    public Transform RootTrans {
        get { return rootTrans; }
        private set { }
    }

    /// <summary>
    /// Run by PrivateChatPanelUINode.InitListen on the "Item_PrivateChatOtherItem" object. It
    /// stores the root, fetches ten widgets by key, and then registers the voice button, whose
    /// lookup needs the m_UIRefrence from this step.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Sprite_Wid = m_UIRefrence.GetRefrence<UISprite>("Sprite_Wid");
            Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_MsgText = m_UIRefrence.GetRefrence<UILabel>("Label_MsgText");
            Sprite_MsgBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_MsgBg");
            Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
            Sprite_VoiceSign = m_UIRefrence.GetRefrence<UISprite>("Sprite_VoiceSign");
            Label_VoiceTimeLength = m_UIRefrence.GetRefrence<UILabel>("Label_VoiceTimeLength");
            GameObj_VoiceNotRead = m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceNotRead");
            Sprite_Line = m_UIRefrence.GetRefrence<UISprite>("Sprite_Line");
            Sprite_Emotion = m_UIRefrence.GetRefrence<UISprite>("Sprite_Emotion");
        }
        RegButtonEvent();
    }

    private void RegButtonEvent() {
        // The returned button is kept in m_Button_Voice. Callers can compare against it, since the
        // event ID is shared with the self row.
        m_Button_Voice = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Voice"), Button_Voice);
    }
}
