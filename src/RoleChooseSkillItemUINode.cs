/*
 * Binds one skill choice cell. InitListen stores the root and resolves a background, name, icon,
 * lock description and new-marker from the cell's UIRefrence. RegButtonEvent then registers two
 * buttons, skill and lock, through the inherited RegButton.
 */
using UnityEngine;

/// <summary>
/// class: RoleChooseSkillItemUINode
/// </summary>
public class RoleChooseSkillItemUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    public const string Button_Skill = "RoleChoose_Button_Skill";
    private Transform rootTrans;
    public GiantUIButton m_Button_Skill;
    public UISprite Sprite_Bg;
    public UILabel Label_SkillName;
    public UISprite Sprite_SkillIcon;
    /// <summary>
    /// The lock button's constant is declared mid-list next to its field; its value shares the
    /// "RoleChoose_" prefix with Button_Skill.
    /// </summary>
    public const string Button_Lock = "RoleChoose_Button_Lock";
    public GiantUIButton m_Button_Lock;
    public UILabel Label_LockDes;
    public GameObject GameObj_New;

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
            Sprite_Bg = m_UIRefrence.GetRefrence<UISprite>("Sprite_Bg");
            Label_SkillName = m_UIRefrence.GetRefrence<UILabel>("Label_SkillName");
            Sprite_SkillIcon = m_UIRefrence.GetRefrence<UISprite>("Sprite_SkillIcon");
            Label_LockDes = m_UIRefrence.GetRefrence<UILabel>("Label_LockDes");
            GameObj_New = m_UIRefrence.GetRefrence<GameObject>("GameObj_New");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // Both lookups use this cell's UIRefrence, so the keys resolve within the cell; skill is
        // registered before lock.
        m_Button_Skill = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Skill"), Button_Skill, string.Empty);
        m_Button_Lock = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Lock"), Button_Lock, string.Empty);
    }
}
