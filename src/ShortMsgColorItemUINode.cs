/*
 * Binds four coloured labels (green, orange, yellow, red) found by key on the root's UIRefrence;
 * the node has no buttons, so its RegButtonEvent does nothing.
 */
using UnityEngine;
public class ShortMsgColorItemUINode : BaseNodeMap
{
    
    private UIRefrence m_UIRefrence;

    public UILabel Label_Green;
    public UILabel Label_Orange;
    public UILabel Label_Yellow;
    public UILabel Label_Red;
    
    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    
    public void InitListen(Transform rootTrans)
    {
        // With a null root the four labels keep their previous values.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
    
             Label_Green = m_UIRefrence.GetRefrence<UILabel>("Label_Green");
             Label_Orange = m_UIRefrence.GetRefrence<UILabel>("Label_Orange");
             Label_Yellow = m_UIRefrence.GetRefrence<UILabel>("Label_Yellow");
             Label_Red = m_UIRefrence.GetRefrence<UILabel>("Label_Red");
        }
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         }
}
