/*
 * Holds two material item nodes, Item_0 and Item_1, and the GameObjects they are bound to.
 * InitListen takes the root's UIRefrence, initialises each item from the child of the same name
 * and stores that child. No buttons are registered.
 */
using UnityEngine;
public class AvatarSuitMakeC2UINode : BaseNodeMap
{


	//定义引用子ui
	public SuitMakeMaterialItemUINode Item_0_SuitMakeMaterialItem = new SuitMakeMaterialItemUINode();
	public SuitMakeMaterialItemUINode Item_1_SuitMakeMaterialItem = new SuitMakeMaterialItemUINode();
	public GameObject Obj_Item_0_SuitMakeMaterialItem;
	public GameObject Obj_Item_1_SuitMakeMaterialItem;
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;


/// <summary>
/// Only InitListen writes rootTrans.
/// </summary>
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

	  if(rootTrans!=null)
	  {
		  this.rootTrans=rootTrans;
		  m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
		  		// Item_0 is set up before Item_1; each reads the UIRefrence on its own child.
		  		Item_0_SuitMakeMaterialItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_0_SuitMakeMaterialItem").transform);
		Obj_Item_0_SuitMakeMaterialItem = m_UIRefrence.GetRefrence<GameObject>("Item_0_SuitMakeMaterialItem");
		Item_1_SuitMakeMaterialItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_1_SuitMakeMaterialItem").transform);
		Obj_Item_1_SuitMakeMaterialItem = m_UIRefrence.GetRefrence<GameObject>("Item_1_SuitMakeMaterialItem");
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
