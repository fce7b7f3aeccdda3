/*
 * Binds the suit page: its scroll view, grid, cooldown object and label, one suit item template,
 * and the equip and unequip buttons. InitListen reads the root's UIRefrence and initialises the
 * AvatarSuitItemUINode from the Item_AvatarSuitItem child, which resolves its own references and
 * four buttons. It stores that child GameObject before registering the page's two buttons.
 */
using UnityEngine;
public class AvatarSuitPageUINode : BaseNodeMap
{


	//定义引用子ui
	public AvatarSuitItemUINode Item_AvatarSuitItem = new AvatarSuitItemUINode();
	public GameObject Obj_Item_AvatarSuitItem;
	/// <summary>
	/// 按钮事件源：AvatarSuitPage_Button_ToEquip
	/// </summary>
	public const string Button_ToEquip = "AvatarSuitPage_Button_ToEquip";
	/// <summary>
	/// 按钮事件源：AvatarSuitPage_Button_DeEquip
	/// </summary>
	public const string Button_DeEquip = "AvatarSuitPage_Button_DeEquip";
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UIScrollView ScrollView_Item;
	public UIGrid Grid_Items;
	public GiantUIButton m_Button_ToEquip;
	public GiantUIButton m_Button_DeEquip;
	public GameObject GameObj_CdTime;
	public UILabel Label_CdTime;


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
		// The item's buttons are registered inside this call, before the page's own buttons in
		// RegButtonEvent.
		Item_AvatarSuitItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_AvatarSuitItem").transform);
		Obj_Item_AvatarSuitItem = m_UIRefrence.GetRefrence<GameObject>("Item_AvatarSuitItem");
		GameObj_CdTime = m_UIRefrence.GetRefrence<GameObject>("GameObj_CdTime");
		Label_CdTime = m_UIRefrence.GetRefrence<UILabel>("Label_CdTime");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// Both sources carry the AvatarSuitPage_ prefix, distinct from
		// AvatarHandsPage_Button_ToEquip and AvatarHandsPage_Button_DeEquip.
		m_Button_ToEquip = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToEquip"),Button_ToEquip,string.Empty);
		m_Button_DeEquip = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DeEquip"),Button_DeEquip,string.Empty);
	}
}
