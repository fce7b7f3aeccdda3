/*
 * Binds one skill cell: InitListen stores the cell root and resolves three sprites from the cell's
 * UIRefrence, then RegButtonEvent registers its click button.
 */
using UnityEngine;

/// <summary>
/// class: RoleCenterSkillItemUINode
/// </summary>
public class RoleCenterSkillItemUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    /// <summary>
    /// Shares the "RoleCenter_" prefix with the constants of RoleCenterUINode, but its value
    /// differs from all of them.
    /// </summary>
    public const string Button_OnClick = "RoleCenter_Button_OnClick";
    private Transform rootTrans;
    public GiantUIButton m_Button_OnClick;
    public UISprite Sprite_Bg;
    public UISprite Sprite_SkillIcon;
    public UISprite Sprite_OnDoom;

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
            Sprite_SkillIcon = m_UIRefrence.GetRefrence<UISprite>("Sprite_SkillIcon");
            Sprite_OnDoom = m_UIRefrence.GetRefrence<UISprite>("Sprite_OnDoom");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // Looked up in this cell's own UIRefrence, so the "Button_OnClick" key finds the button
        // inside this cell even though every cell passes the same constant.
        m_Button_OnClick = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OnClick"), Button_OnClick, string.Empty);
    }
}
