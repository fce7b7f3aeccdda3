/*
 * Holds three material item nodes, Item_0 to Item_2, and the child GameObjects they are bound to.
 * InitListen reads the UIRefrence on the root, initialises each item in index order from the child
 * of the same name, and keeps that child. There are no buttons, so RegButtonEvent is empty.
 */
using UnityEngine;
public class AvatarSuitMakeC3UINode : BaseNodeMap
{


	//定义引用子ui
	public SuitMakeMaterialItemUINode Item_0_SuitMakeMaterialItem = new SuitMakeMaterialItemUINode();
	public SuitMakeMaterialItemUINode Item_1_SuitMakeMaterialItem = new SuitMakeMaterialItemUINode();
	public SuitMakeMaterialItemUINode Item_2_SuitMakeMaterialItem = new SuitMakeMaterialItemUINode();
	public GameObject Obj_Item_0_SuitMakeMaterialItem;
	public GameObject Obj_Item_1_SuitMakeMaterialItem;
	public GameObject Obj_Item_2_SuitMakeMaterialItem;
	/// <summary>
	/// Fetched once per InitListen call; all three child lookups go through it.
	/// </summary>
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;


public Transform RootTrans
  {
	get
	{
		return rootTrans;
	}
	private set
	{
	}
  }
  
  public void InitListen(Transform rootTrans)
  {

	  // A null root means this call initialises none of the three items.
	  if(rootTrans!=null)
	  {
		  this.rootTrans=rootTrans;
		  m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
		  		Item_0_SuitMakeMaterialItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_0_SuitMakeMaterialItem").transform);
		Obj_Item_0_SuitMakeMaterialItem = m_UIRefrence.GetRefrence<GameObject>("Item_0_SuitMakeMaterialItem");
		Item_1_SuitMakeMaterialItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_1_SuitMakeMaterialItem").transform);
		Obj_Item_1_SuitMakeMaterialItem = m_UIRefrence.GetRefrence<GameObject>("Item_1_SuitMakeMaterialItem");
		Item_2_SuitMakeMaterialItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_2_SuitMakeMaterialItem").transform);
		Obj_Item_2_SuitMakeMaterialItem = m_UIRefrence.GetRefrence<GameObject>("Item_2_SuitMakeMaterialItem");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

	}
}
