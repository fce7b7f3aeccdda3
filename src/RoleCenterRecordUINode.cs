/*
 * Binds the record panel, which holds four record rows built from RoleCenterRecordItemUINode.
 * InitListen reads the root's UIRefrence, initializes each row against its own child transform and
 * stores the row GameObjects. It then resolves two transforms and four marker objects.
 * RegButtonEvent afterwards registers the left, right and close buttons through the inherited
 * RegButton. This class keeps no root transform field.
 */
using UnityEngine;

/// <summary>
/// class: RoleCenterRecordUINode
/// </summary>
public class RoleCenterRecordUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    /// <summary>
    /// All four row nodes are created with the instance, so InitListen can call into each one
    /// immediately; each resolves its labels from its own child UIRefrence.
    /// </summary>
    public RoleCenterRecordItemUINode Item_RoleCenterRecordItem = new RoleCenterRecordItemUINode();
    public GameObject Obj_Item_RoleCenterRecordItem;
    public RoleCenterRecordItemUINode Item_0_RoleCenterRecordItem = new RoleCenterRecordItemUINode();
    public GameObject Obj_Item_0_RoleCenterRecordItem;
    public RoleCenterRecordItemUINode Item_1_RoleCenterRecordItem = new RoleCenterRecordItemUINode();
    public GameObject Obj_Item_1_RoleCenterRecordItem;
    public RoleCenterRecordItemUINode Item_2_RoleCenterRecordItem = new RoleCenterRecordItemUINode();
    public GameObject Obj_Item_2_RoleCenterRecordItem;
    /// <summary>
    /// These values differ from same-named constants in other nodes, for example
    /// "RoleCenterRecord_Button_Close" here against "RoleCenter_Button_Close" in RoleCenterUINode.
    /// </summary>
    public const string Button_LeftArrow = "RoleCenterRecord_Button_LeftArrow";
    public const string Button_RightArrow = "RoleCenterRecord_Button_RightArrow";
    public const string Button_Close = "RoleCenterRecord_Button_Close";
    
    public GiantUIButton m_Button_LeftArrow;
    public GiantUIButton m_Button_RightArrow;
    public GiantUIButton m_Button_Close;
    public Transform Trans_ItemRoot;
    public Transform Trans_Item;
    public GameObject GameObj_Dark_0;
    public GameObject GameObj_Dark_1;
    public GameObject GameObj_Dark_2;
    public GameObject GameObj_HighLight;

    /// <summary>
    /// 初始化监听器节点
    /// </summary>

    /// <param name="rootTrans">根节点变换组件</param>
    public void InitListen(Transform rootTrans)
    {
        // A null root leaves the four rows uninitialized and every reference null, but
        // RegButtonEvent still runs and depends on m_UIRefrence.
        if (rootTrans != null)
        {
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            // Each row key must resolve to a GameObject, because .transform is read straight from
            // the result; the row is initialized first, and the same GameObject is then looked up
            // again for its Obj_ field.
            Item_RoleCenterRecordItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_RoleCenterRecordItem").transform);
            Obj_Item_RoleCenterRecordItem = m_UIRefrence.GetRefrence<GameObject>("Item_RoleCenterRecordItem");
            Item_0_RoleCenterRecordItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_0_RoleCenterRecordItem").transform);
            Obj_Item_0_RoleCenterRecordItem = m_UIRefrence.GetRefrence<GameObject>("Item_0_RoleCenterRecordItem");
            Item_1_RoleCenterRecordItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_1_RoleCenterRecordItem").transform);
            Obj_Item_1_RoleCenterRecordItem = m_UIRefrence.GetRefrence<GameObject>("Item_1_RoleCenterRecordItem");
            Item_2_RoleCenterRecordItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_2_RoleCenterRecordItem").transform);
            Obj_Item_2_RoleCenterRecordItem = m_UIRefrence.GetRefrence<GameObject>("Item_2_RoleCenterRecordItem");
            Trans_ItemRoot = m_UIRefrence.GetRefrence<Transform>("Trans_ItemRoot");
            Trans_Item = m_UIRefrence.GetRefrence<Transform>("Trans_Item");
            GameObj_Dark_0 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Dark_0");
            GameObj_Dark_1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Dark_1");
            GameObj_Dark_2 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Dark_2");
            GameObj_HighLight = m_UIRefrence.GetRefrence<GameObject>("GameObj_HighLight");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // Buttons are registered in the order left arrow, right arrow, close, each after all the
        // lookups in InitListen.
        m_Button_LeftArrow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LeftArrow"), Button_LeftArrow, string.Empty);
        m_Button_RightArrow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RightArrow"), Button_RightArrow, string.Empty);
        m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
    }
}
