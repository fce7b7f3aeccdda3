/*
 * Resolves the hands page's scroll view and grid and initialises one AvatarHandsItemUINode from
 * the Item_AvatarHandsItem reference. The item node is created with the page, and the same
 * GameObject is stored in Obj_Item_AvatarHandsItem. The page registers no buttons of its own.
 */
using UnityEngine;
public class AvatarHandsPageUINode : BaseNodeMap
{


	//定义引用子ui
	public AvatarHandsItemUINode Item_AvatarHandsItem = new AvatarHandsItemUINode();
	public GameObject Obj_Item_AvatarHandsItem;
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UIScrollView ScrollView_Item;
	public UIGrid Grid_Items;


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
		  		ScrollView_Item = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Item");
		Grid_Items = m_UIRefrence.GetRefrence<UIGrid>("Grid_Items");
		// The item resolves its own references from the UIRefrence on this child, not from the
		// page's.
		Item_AvatarHandsItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_AvatarHandsItem").transform);
		Obj_Item_AvatarHandsItem = m_UIRefrence.GetRefrence<GameObject>("Item_AvatarHandsItem");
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
