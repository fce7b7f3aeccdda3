//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

public class NewGuideUINode : BaseNodeMap {

    /// <summary>
    /// Event IDs are "NewGuide_" followed by the constant's name. The UIRefrence keys in
    /// RegButtonEvent use the same spellings "Gril" and "Borad", so they must match the keys held
    /// by the UIRefrence component exactly.
    /// </summary>
    public const string Button_CloseGril = "NewGuide_Button_CloseGril";
    public const string Button_BoradMask = "NewGuide_Button_BoradMask";
    public const string Button_CloseInstruction = "NewGuide_Button_CloseInstruction";
    /// <summary>
    /// Assigned only inside InitListen from the root's UIRefrence component. RegButtonEvent reads
    /// it, so it must be set before any button is registered.
    /// </summary>
    private UIRefrence m_UIRefrence = null;
    public GameObject GameObj_Girl = null;
    public GameObject GameObj_Root = null;
    public UILabel Label_GirlContent = null;
    /// <summary>
    /// Like the other two button fields, set only by RegButtonEvent and null until then. Unlike
    /// most widgets, it is not fetched in InitListen's lookup block.
    /// </summary>
    public GiantUIButton m_Button_CloseGril = null;
    public GameObject GameObj_Board = null;
    public GiantUIButton m_Button_BoradMask = null;
    public GameObject GameObj_BoardRoot = null;
    public UILabel Label_BoardContent = null;
    public GameObject GameObj_SlideGesture = null;
    public GameObject GameObj_BtnSprite1 = null;
    public GameObject GameObj_BtnSprite2 = null;
    public GameObject GameObj_BtnSprite3 = null;
    public GameObject GameObj_Instruction = null;
    public GiantUIButton m_Button_CloseInstruction = null;
    public GameObject GameObj_TutoriaTitle = null;
    public UILabel Label_Title = null;

    /// <summary>
    /// Fills the thirteen non-button fields by keys equal to their field names, then registers the
    /// three buttons. The order matters because RegButtonEvent depends on the m_UIRefrence assigned
    /// above. Root, girl, board and instruction objects are all fetched from the same single
    /// component.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            GameObj_Girl = m_UIRefrence.GetRefrence<GameObject>("GameObj_Girl");
            GameObj_Root = m_UIRefrence.GetRefrence<GameObject>("GameObj_Root");
            Label_GirlContent = m_UIRefrence.GetRefrence<UILabel>("Label_GirlContent");
            GameObj_Board = m_UIRefrence.GetRefrence<GameObject>("GameObj_Board");
            GameObj_BoardRoot = m_UIRefrence.GetRefrence<GameObject>("GameObj_BoardRoot");
            Label_BoardContent = m_UIRefrence.GetRefrence<UILabel>("Label_BoardContent");
            GameObj_SlideGesture = m_UIRefrence.GetRefrence<GameObject>("GameObj_SlideGesture");
            GameObj_BtnSprite1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_BtnSprite1");
            GameObj_BtnSprite2 = m_UIRefrence.GetRefrence<GameObject>("GameObj_BtnSprite2");
            GameObj_BtnSprite3 = m_UIRefrence.GetRefrence<GameObject>("GameObj_BtnSprite3");
            GameObj_Instruction = m_UIRefrence.GetRefrence<GameObject>("GameObj_Instruction");
            GameObj_TutoriaTitle = m_UIRefrence.GetRefrence<GameObject>("GameObj_TutoriaTitle");
            Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
        }
        RegButtonEvent();
    }

    /// <summary>
    /// Each button is fetched under a key equal to its constant's name and registered with that
    /// constant's prefixed value. For example, key "Button_BoradMask" pairs with ID
    /// "NewGuide_Button_BoradMask".
    /// </summary>
    private void RegButtonEvent() {
        m_Button_CloseGril = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseGril"), Button_CloseGril);
        m_Button_BoradMask = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_BoradMask"), Button_BoradMask);
        m_Button_CloseInstruction = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseInstruction"), Button_CloseInstruction);
    }
}
