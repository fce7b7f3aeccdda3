/*
 * Binds the relation panel's widgets to fields so other code can read and drive them. InitListen
 * takes the panel root and reads its UIRefrence component. It then resolves each widget by a
 * string key equal to its field name, and initializes the nested relation item against that item's
 * own child transform. Afterwards RegButtonEvent hands four button GameObjects to the inherited
 * RegButton, together with the constant strings declared here. Every widget field stays null until
 * InitListen has run with a non-null root.
 */
using UnityEngine;

/// <summary>
/// class: RelationUINode
/// </summary>
public class RelationUINode : BaseNodeMap
{
    /// <summary>
    /// Assigned only inside InitListen, from the root's UIRefrence component; RegButtonEvent reads
    /// it, so it must hold a value before that method runs.
    /// </summary>
    private UIRefrence m_UIRefrence;
    /// <summary>
    /// These values, not the lookup keys, are what RegButton receives as its second argument: the
    /// key "Button_Close" finds the GameObject, while this string carries the "CupShortInfo_"
    /// prefix.
    /// </summary>
    public const string Button_Close = "CupShortInfo_Button_Close";
    public const string Button_ToAttention = "CupShortInfo_Button_ToAttention";
    public const string Button_LeftArrow = "CupShortInfo_Button_LeftArrow";
    public const string Button_RightArrow = "CupShortInfo_Button_RightArrow";
    private Transform rootTrans;
    /// <summary>
    /// Created at construction so InitListen can call into it at once; it resolves its own widgets
    /// from the item's UIRefrence, not from this panel's.
    /// </summary>
    public RelationItemUINode Item_RelationItem = new RelationItemUINode();
    public GameObject Obj_Item_RelationItem;
    public UIGrid Grid_Item;
    public UIToggle Toggle_MyAttention;
    public UILabel Label_MyAttentionBtn;
    public UILabel Label_MyAttentionNum;
    public UIToggle Toggle_MyFans;
    public UILabel Label_MyFunsBtn;
    public UILabel Label_MyFunsNum;
    public GameObject GameObj_HaveNewFansTip;
    public UIToggle Toggle_MyOpponent;
    public UILabel Label_MyOpponentBtn;
    public UILabel Label_MyOpponentNum;
    public UIToggle Toggle_Blacklist;
    public UILabel Label_BlacklistBtn;
    public UILabel Label_BlacklistNum;
    public GiantUIButton m_Button_Close;
    public GameObject GameObj_ThreeItem;
    public UILabel Label_TopRelation;
    public UILabel Label_TopTitleCup;
    public GameObject GameObj_FourItem;
    public Transform Trans_ItemRoot;
    public GiantUIButton m_Button_ToAttention;
    public UIToggle Toggle_ShowBoth;
    public UILabel Label_NoMemberDes;
    public GameObject GameObj_PageCount;
    public UILabel Label_PageNum;
    public GiantUIButton m_Button_LeftArrow;
    public GiantUIButton m_Button_RightArrow;

    public Transform RootTrans
    {
        get { return rootTrans; }
        // The private setter discards its value, so the backing field changes only through
        // InitListen.
        private set { }
    }
    /// <summary>
    /// 初始化监听器节点
    /// </summary>

    /// <param name="rootTrans">根节点变换组件</param>
    public void InitListen(Transform rootTrans)
    {
        // With a null root nothing is stored or looked up, yet RegButtonEvent still runs below and
        // reads m_UIRefrence, which must then already hold a value from an earlier call.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            // The key must resolve to a GameObject, since its transform is read directly; the same
            // object is fetched again on the next line for Obj_Item_RelationItem.
            Item_RelationItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_RelationItem").transform);
            Obj_Item_RelationItem = m_UIRefrence.GetRefrence<GameObject>("Item_RelationItem");
            Grid_Item = m_UIRefrence.GetRefrence<UIGrid>("Grid_Item");
            Toggle_MyAttention = m_UIRefrence.GetRefrence<UIToggle>("Toggle_MyAttention");
            Label_MyAttentionBtn = m_UIRefrence.GetRefrence<UILabel>("Label_MyAttentionBtn");
            Label_MyAttentionNum = m_UIRefrence.GetRefrence<UILabel>("Label_MyAttentionNum");
            Toggle_MyFans = m_UIRefrence.GetRefrence<UIToggle>("Toggle_MyFans");
            Label_MyFunsBtn = m_UIRefrence.GetRefrence<UILabel>("Label_MyFunsBtn");
            Label_MyFunsNum = m_UIRefrence.GetRefrence<UILabel>("Label_MyFunsNum");
            GameObj_HaveNewFansTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_HaveNewFansTip");
            Toggle_MyOpponent = m_UIRefrence.GetRefrence<UIToggle>("Toggle_MyOpponent");
            Label_MyOpponentBtn = m_UIRefrence.GetRefrence<UILabel>("Label_MyOpponentBtn");
            Label_MyOpponentNum = m_UIRefrence.GetRefrence<UILabel>("Label_MyOpponentNum");
            Toggle_Blacklist = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Blacklist");
            Label_BlacklistBtn = m_UIRefrence.GetRefrence<UILabel>("Label_BlacklistBtn");
            Label_BlacklistNum = m_UIRefrence.GetRefrence<UILabel>("Label_BlacklistNum");
            GameObj_ThreeItem = m_UIRefrence.GetRefrence<GameObject>("GameObj_ThreeItem");
            Label_TopRelation = m_UIRefrence.GetRefrence<UILabel>("Label_TopRelation");
            Label_TopTitleCup = m_UIRefrence.GetRefrence<UILabel>("Label_TopTitleCup");
            GameObj_FourItem = m_UIRefrence.GetRefrence<GameObject>("GameObj_FourItem");
            Trans_ItemRoot = m_UIRefrence.GetRefrence<Transform>("Trans_ItemRoot");
            Toggle_ShowBoth = m_UIRefrence.GetRefrence<UIToggle>("Toggle_ShowBoth");
            Label_NoMemberDes = m_UIRefrence.GetRefrence<UILabel>("Label_NoMemberDes");
            GameObj_PageCount = m_UIRefrence.GetRefrence<GameObject>("GameObj_PageCount");
            Label_PageNum = m_UIRefrence.GetRefrence<UILabel>("Label_PageNum");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // RegButton comes from BaseNodeMap; each call pairs a GameObject found by its short key
        // with the matching prefixed constant and an empty third argument, and the returned
        // GiantUIButton is kept in the m_Button_ field.
        m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
        m_Button_ToAttention = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToAttention"), Button_ToAttention, string.Empty);
        m_Button_LeftArrow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LeftArrow"), Button_LeftArrow, string.Empty);
        m_Button_RightArrow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RightArrow"), Button_RightArrow, string.Empty);
    }
}
