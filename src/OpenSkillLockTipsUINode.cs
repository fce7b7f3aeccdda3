//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

/// <summary>
/// Holds the widgets of a tip with a skill sprite and background, title, name and content labels,
/// and two buttons registered through RegButton.
/// </summary>
public class OpenSkillLockTipsUINode : BaseNodeMap {

    /// <summary>
    /// Event IDs carry the "OpenSkillLockTips_" prefix, while the matching UIRefrence keys in
    /// RegButtonEvent drop it.
    /// </summary>
    public const string Button_OKButton = "OpenSkillLockTips_Button_OKButton";
    public const string Button_Continue = "OpenSkillLockTips_Button_Continue";
    private UIRefrence m_UIRefrence = null;
    private Transform rootTrans = null;
    public UISprite Sprite_Skill = null;
    public UISprite Sprite_SkillBg = null;
    public UILabel Label_Title = null;
    public UILabel Label_Name = null;
    public UILabel Label_Content = null;
    public GiantUIButton m_Button_OKButton = null;
    public UILabel Label_Color_Sure = null;
    public GiantUIButton m_Button_Continue = null;
    public Transform RootTrans {
        get { return rootTrans; }
        private set { }
    }

    /// <summary>
    /// Stores the root for RootTrans and fetches six widgets by keys equal to their field names. It
    /// then registers the two buttons, whose lookups rely on the m_UIRefrence set here.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Sprite_Skill = m_UIRefrence.GetRefrence<UISprite>("Sprite_Skill");
            Sprite_SkillBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_SkillBg");
            Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
            Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_Content = m_UIRefrence.GetRefrence<UILabel>("Label_Content");
            Label_Color_Sure = m_UIRefrence.GetRefrence<UILabel>("Label_Color_Sure");
        }
        RegButtonEvent();
    }

    /// <summary>
    /// The OK and Continue buttons are looked up under "Button_OKButton" and "Button_Continue", and
    /// each gets its own event ID.
    /// </summary>
    private void RegButtonEvent() {
        m_Button_OKButton = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OKButton"), Button_OKButton);
        m_Button_Continue = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Continue"), Button_Continue);
    }
}
