/*
 * Binds one icon cell: InitListen stores the cell root and resolves a level label and an icon
 * texture from its UIRefrence, while RegButtonEvent registers nothing.
 */
using UnityEngine;

/// <summary>
/// class: RoleChooseIconItemUINode
/// </summary>
public class RoleChooseIconItemUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public UILabel Label_Level;
    public UITexture Texture_Icon;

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
        // A null root leaves both widget fields and rootTrans unassigned, and the empty
        // RegButtonEvent then has no effect.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Label_Level = m_UIRefrence.GetRefrence<UILabel>("Label_Level");
            Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
    }
}
