//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

public class MessageBoxUINode : BaseNodeMap {

    /// <summary>
    /// Event ID passed to RegButton for the cancel button. The literal "Button_Cancel" in
    /// RegButtonEvent is a different string: it is the key under which the UIRefrence component
    /// stores the button object.
    /// </summary>
    public const string Button_Cancel = "MessageBox_Button_Cancel";
    public const string Button_SureButton = "MessageBox_Button_SureButton";
    public const string Button_Continue = "MessageBox_Button_Continue";
    /// <summary>
    /// Set only in InitListen from the root's UIRefrence component. RegButtonEvent reads it, so
    /// buttons can be registered only after this lookup has run.
    /// </summary>
    private UIRefrence m_UIRefrence = null;
    public GameObject GameObj_Root = null;
    public UILabel Label_Title = null;
    public UILabel Label_Content = null;
    public GiantUIButton m_Button_Cancel = null;
    public UILabel Label_Color_Cancel = null;
    public GiantUIButton m_Button_SureButton = null;
    public UILabel Label_Color_Sure = null;
    public GiantUIButton m_Button_Continue = null;
    public UILabel Label_Color_Continue = null;

    /// <summary>
    /// Looks up each widget by a key equal to its field name, then registers the three buttons. The
    /// button fields stay null until RegButtonEvent runs. A null rootTrans skips the lookups,
    /// leaving m_UIRefrence and the widget fields unchanged.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            GameObj_Root = m_UIRefrence.GetRefrence<GameObject>("GameObj_Root");
            Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
            Label_Content = m_UIRefrence.GetRefrence<UILabel>("Label_Content");
            Label_Color_Cancel = m_UIRefrence.GetRefrence<UILabel>("Label_Color_Cancel");
            Label_Color_Sure = m_UIRefrence.GetRefrence<UILabel>("Label_Color_Sure");
            Label_Color_Continue = m_UIRefrence.GetRefrence<UILabel>("Label_Color_Continue");
        }
        RegButtonEvent();
    }

    private void RegButtonEvent() {
        // Each button field holds whatever RegButton returns for the looked-up object and its
        // event ID.
        m_Button_Cancel = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Cancel"), Button_Cancel);
        m_Button_SureButton = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SureButton"), Button_SureButton);
        m_Button_Continue = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Continue"), Button_Continue);
    }
}
