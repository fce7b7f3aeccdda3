/*
 * Binds the two message labels of an item from the UIRefrence on its root. The item has no
 * buttons, so RegButtonEvent is empty but is still called at the end of InitListen.
 */
using UnityEngine;
public class CQMsgItemUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public UILabel Label_CQmsg;
	public UILabel Label_CQmsg2;
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_CQmsg =m_UIRefrence.GetRefrence<UILabel>("Label_CQmsg");
			Label_CQmsg2 =m_UIRefrence.GetRefrence<UILabel>("Label_CQmsg2");
		}
        RegButtonEvent();
	}
    void RegButtonEvent()
    {
    }
}
