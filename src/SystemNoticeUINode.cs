/*
 * Maps a system-notice prefab to its notice object, tween object and label. Unlike the sibling
 * nodes it keeps no root transform, and RegButtonEvent registers nothing, so InitListen only fills
 * these three fields.
 */
using UnityEngine;

public class SystemNoticeUINode
     : BaseNodeMap
{
    private UIRefrence m_UIRefrence;

    public GameObject GameObj_Notice;
    public GameObject GameObj_NoticeTween;
    public UILabel Label_Notice;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            GameObj_Notice = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_Notice");
            GameObj_NoticeTween = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_NoticeTween");
            Label_Notice = this.m_UIRefrence.GetRefrence<UILabel>("Label_Notice");
        }
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
    }

}
