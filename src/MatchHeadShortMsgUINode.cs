/*
 * Binds a header message container. With a non-null root it initialises the nested
 * ShortMsgItemUINode on the object referenced as "Item_ShortMsgItem" and stores that object. No
 * buttons are registered, because RegButtonEvent is empty.
 */
using UnityEngine;
public class MatchHeadShortMsgUINode : BaseNodeMap
{ 

	UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
	  get{ return  rootTrans;}
	  private set{}
	}

	public GameObject Obj_Item_ShortMsgItem;
	public ShortMsgItemUINode Item_ShortMsgItem =new ShortMsgItemUINode();

	public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Item_ShortMsgItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_ShortMsgItem").transform);
			Obj_Item_ShortMsgItem = m_UIRefrence.GetRefrence<GameObject>("Item_ShortMsgItem");
		}
		
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
	}

}
