/*
 * Binds the attribute-upgrade panel: InitListen resolves two grids, a root object and a nested
 * item template from the root's UIRefrence, then RegButtonEvent registers the single continue
 * button through the inherited RegButton.
 */
using UnityEngine;

/// <summary>
/// class: RoleAttrUpgradeUINode
/// </summary>
public class RoleAttrUpgradeUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    public const string Button_Continue = "RoleAttrUpgrade_Button_Continue";
    private Transform rootTrans;
    /// <summary>
    /// Initialized against the item's own transform, so its key lookups go to that child's
    /// UIRefrence rather than this panel's.
    /// </summary>
    public AttrUpgradeItemUINode Item_AttrUpgradeItem = new AttrUpgradeItemUINode();
    public GameObject Obj_Item_AttrUpgradeItem;
    public UIGrid Grid_Body;
    public UIGrid Grid_Skill;
    public GameObject GameObj_Root;
    public GiantUIButton m_Button_Continue;

    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    /// <summary>
    /// 初始化监听器节点
    /// </summary>

    /// <param name="rootTrans">根节点变换组件</param>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Item_AttrUpgradeItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_AttrUpgradeItem").transform);
            Obj_Item_AttrUpgradeItem = m_UIRefrence.GetRefrence<GameObject>("Item_AttrUpgradeItem");
            Grid_Body = m_UIRefrence.GetRefrence<UIGrid>("Grid_Body");
            Grid_Skill = m_UIRefrence.GetRefrence<UIGrid>("Grid_Skill");
            GameObj_Root = m_UIRefrence.GetRefrence<GameObject>("GameObj_Root");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // Reads m_UIRefrence, so it needs the assignment made in InitListen; the constant passed
        // here carries the "RoleAttrUpgrade_" prefix, while the lookup key does not.
        m_Button_Continue = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Continue"), Button_Continue, string.Empty);
    }
}
