/*
 * Binds one record row: InitListen takes the row's root, reads its UIRefrence and resolves ten
 * display labels by name. RegButtonEvent is empty, so the row registers no buttons and only
 * exposes labels for other code to fill.
 */
using UnityEngine;

/// <summary>
/// class: RoleCenterRecordItemUINode
/// </summary>
public class RoleCenterRecordItemUINode : BaseNodeMap
{
    /// <summary>
    /// Belongs to this row alone, so several rows can use identical keys such as "Label_Title"
    /// without clashing.
    /// </summary>
    private UIRefrence m_UIRefrence;
    public UILabel Label_Title;
    public UILabel Label_Num;
    public UILabel Label_Result;
    public UILabel Label_WinRat;
    public UILabel Label_PerScore;
    public UILabel Label_MvpTimes;
    public UILabel Label_GoalTimes;
    public UILabel Label_Assistant;
    public UILabel Label_Block;
    public UILabel Label_Break;

    /// <summary>
    /// 初始化监听器节点
    /// </summary>

    /// <param name="rootTrans">根节点变换组件</param>
    public void InitListen(Transform rootTrans)
    {
        // A null root leaves all ten labels null.
        if (rootTrans != null)
        {
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
            Label_Num = m_UIRefrence.GetRefrence<UILabel>("Label_Num");
            Label_Result = m_UIRefrence.GetRefrence<UILabel>("Label_Result");
            Label_WinRat = m_UIRefrence.GetRefrence<UILabel>("Label_WinRat");
            Label_PerScore = m_UIRefrence.GetRefrence<UILabel>("Label_PerScore");
            Label_MvpTimes = m_UIRefrence.GetRefrence<UILabel>("Label_MvpTimes");
            Label_GoalTimes = m_UIRefrence.GetRefrence<UILabel>("Label_GoalTimes");
            Label_Assistant = m_UIRefrence.GetRefrence<UILabel>("Label_Assistant");
            Label_Block = m_UIRefrence.GetRefrence<UILabel>("Label_Block");
            Label_Break = m_UIRefrence.GetRefrence<UILabel>("Label_Break");
        }
        // Runs even for a null root; with an empty body it has no effect either way.
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
    }
}
