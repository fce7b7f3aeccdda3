/*
 * Binds the role center panel: its player list, role details, position toggles and four buttons.
 * InitListen stores the root, reads its UIRefrence and initializes the player item template
 * against its own child transform. It then resolves the scroll view, grid, labels, experience
 * slider, role transform and toggles by keys equal to their field names. RegButtonEvent afterwards
 * registers the role-attribute, record, close and get-more buttons through the inherited
 * RegButton. All widget fields stay null until InitListen has run with a non-null root.
 */
using UnityEngine;

/// <summary>
/// class: RoleCenterUINode
/// </summary>
public class RoleCenterUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    /// <summary>
    /// Constructed up front so InitListen can initialize it from the Item_RolePlayerItem child; it
    /// looks up its widgets in that child's UIRefrence.
    /// </summary>
    public RolePlayerItemUINode Item_RolePlayerItem = new RolePlayerItemUINode();
    public GameObject Obj_Item_RolePlayerItem;
    public UIScrollView ScrollView_Items;
    public UIGrid Grid_Items;
    /// <summary>
    /// Each constant is the value handed to RegButton for its button, while the shorter key without
    /// the "RoleCenter_" prefix locates the GameObject.
    /// </summary>
    public const string Button_RoleAttr = "RoleCenter_Button_RoleAttr";
    public const string Button_Record = "RoleCenter_Button_Record";
    public const string Button_Close = "RoleCenter_Button_Close";
    public const string Button_GetMore = "RoleCenter_Button_GetMore";
    private Transform rootTrans;
    public UILabel Label_NameFW;
    public UILabel Label_NameMF;
    public UILabel Label_NameDF;
    public UILabel Label_Sex;
    public UILabel Label_Lv;
    public UILabel Label_Height;
    public UILabel Label_StengthDegree;
    public UILabel Label_GoodAt;
    public UISlider Slider_Exp;
    public UILabel Label_EXP;
    public UILabel Label_SpecialAbility;
    public GiantUIButton m_Button_RoleAttr;
    public GiantUIButton m_Button_Record;
    public Transform Trans_Role;
    public GiantUIButton m_Button_Close;
    public UIToggle Toggle_FW;
    public UILabel Label_FW;
    public UIToggle Toggle_MF;
    public UILabel Label_MF;
    public UIToggle Toggle_DF;
    public UILabel Label_DF;
    public GiantUIButton m_Button_GetMore;

    public Transform RootTrans
    {
        get { return rootTrans; }
        // The empty private setter ignores writes, so rootTrans only changes inside InitListen.
        private set { }
    }
    /// <summary>
    /// 初始化监听器节点
    /// </summary>

    /// <param name="rootTrans">根节点变换组件</param>
    public void InitListen(Transform rootTrans)
    {
        // With a null root no lookup happens and rootTrans keeps its earlier value, yet
        // RegButtonEvent below still reads m_UIRefrence.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Item_RolePlayerItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_RolePlayerItem").transform);
            Obj_Item_RolePlayerItem = m_UIRefrence.GetRefrence<GameObject>("Item_RolePlayerItem");
            ScrollView_Items = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Items");
            Grid_Items = m_UIRefrence.GetRefrence<UIGrid>("Grid_Items");
            Label_NameFW = m_UIRefrence.GetRefrence<UILabel>("Label_NameFW");
            Label_NameMF = m_UIRefrence.GetRefrence<UILabel>("Label_NameMF");
            Label_NameDF = m_UIRefrence.GetRefrence<UILabel>("Label_NameDF");
            Label_Sex = m_UIRefrence.GetRefrence<UILabel>("Label_Sex");
            Label_Lv = m_UIRefrence.GetRefrence<UILabel>("Label_Lv");
            Label_Height = m_UIRefrence.GetRefrence<UILabel>("Label_Height");
            Label_StengthDegree = m_UIRefrence.GetRefrence<UILabel>("Label_StengthDegree");
            Label_GoodAt = m_UIRefrence.GetRefrence<UILabel>("Label_GoodAt");
            Slider_Exp = m_UIRefrence.GetRefrence<UISlider>("Slider_Exp");
            Label_EXP = m_UIRefrence.GetRefrence<UILabel>("Label_EXP");
            Label_SpecialAbility = m_UIRefrence.GetRefrence<UILabel>("Label_SpecialAbility");
            Trans_Role = m_UIRefrence.GetRefrence<Transform>("Trans_Role");
            // The three toggles, FW, MF and DF, each come with a label; they are resolved here but
            // not grouped or wired by this class.
            Toggle_FW = m_UIRefrence.GetRefrence<UIToggle>("Toggle_FW");
            Label_FW = m_UIRefrence.GetRefrence<UILabel>("Label_FW");
            Toggle_MF = m_UIRefrence.GetRefrence<UIToggle>("Toggle_MF");
            Label_MF = m_UIRefrence.GetRefrence<UILabel>("Label_MF");
            Toggle_DF = m_UIRefrence.GetRefrence<UIToggle>("Toggle_DF");
            Label_DF = m_UIRefrence.GetRefrence<UILabel>("Label_DF");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // Registration happens after every lookup, so the four m_Button_ fields are the last
        // fields InitListen fills.
        m_Button_RoleAttr = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RoleAttr"), Button_RoleAttr, string.Empty);
        m_Button_Record = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Record"), Button_Record, string.Empty);
        m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
        m_Button_GetMore = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_GetMore"), Button_GetMore, string.Empty);
    }
}
