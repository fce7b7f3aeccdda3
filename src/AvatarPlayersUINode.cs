/*
 * Wires the player selection view. InitListen takes the UIRefrence from the root, initialises one
 * AvatarPlayersItemUINode from the Item_AvatarPlayersItem child, and resolves the detail labels,
 * price widgets and role transform. It then registers the buy buttons. The item node exists from
 * construction, so it can be initialised during the lookups, and RegButtonEvent runs after them
 * and reads the same m_UIRefrence.
 */
using UnityEngine;
public class AvatarPlayersUINode : BaseNodeMap
{


	//定义引用子ui
	public AvatarPlayersItemUINode Item_AvatarPlayersItem = new AvatarPlayersItemUINode();
	/// <summary>
	/// Same GameObject whose Transform was given to Item_AvatarPlayersItem.InitListen.
	/// </summary>
	public GameObject Obj_Item_AvatarPlayersItem;
	/// <summary>
	/// 按钮事件源：AvatarPlayers_Button_ToBuy
	/// </summary>
	public const string Button_ToBuy = "AvatarPlayers_Button_ToBuy";
	/// <summary>
	/// 按钮事件源：AvatarPlayers_Button_HaveBuy
	/// </summary>
	public const string Button_HaveBuy = "AvatarPlayers_Button_HaveBuy";
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UIScrollView ScrollView_Items;
	public UIGrid Grid_Items;
	public UISprite Sprite_Job;
	public UILabel Label_Sex;
	public UILabel Label_Height;
	public UILabel Label_GoodAt;
	public UILabel Label_SpecialSkill;
	public GameObject GameObj_Buy;
	public UISprite Sprite_Gold;
	public UILabel Label_Gold;
	public GiantUIButton m_Button_ToBuy;
	public GiantUIButton m_Button_HaveBuy;
	public Transform Trans_Role;


/// <summary>
/// The private setter has an empty body, so rootTrans changes only in InitListen.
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
		  		ScrollView_Items = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Items");
		Grid_Items = m_UIRefrence.GetRefrence<UIGrid>("Grid_Items");
		// The child is fetched as a GameObject and its transform passed on; the item then reads
		// the UIRefrence on that child.
		Item_AvatarPlayersItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_AvatarPlayersItem").transform);
		Obj_Item_AvatarPlayersItem = m_UIRefrence.GetRefrence<GameObject>("Item_AvatarPlayersItem");
		Sprite_Job = m_UIRefrence.GetRefrence<UISprite>("Sprite_Job");
		Label_Sex = m_UIRefrence.GetRefrence<UILabel>("Label_Sex");
		Label_Height = m_UIRefrence.GetRefrence<UILabel>("Label_Height");
		Label_GoodAt = m_UIRefrence.GetRefrence<UILabel>("Label_GoodAt");
		Label_SpecialSkill = m_UIRefrence.GetRefrence<UILabel>("Label_SpecialSkill");
		GameObj_Buy = m_UIRefrence.GetRefrence<GameObject>("GameObj_Buy");
		Sprite_Gold = m_UIRefrence.GetRefrence<UISprite>("Sprite_Gold");
		Label_Gold = m_UIRefrence.GetRefrence<UILabel>("Label_Gold");
		Trans_Role = m_UIRefrence.GetRefrence<Transform>("Trans_Role");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// Both sources use the AvatarPlayers_ prefix, so they stay distinct from
		// AvatarHandsPage_Button_ToBuy used by the hands item.
		m_Button_ToBuy = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToBuy"),Button_ToBuy,string.Empty);
		m_Button_HaveBuy = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_HaveBuy"),Button_HaveBuy,string.Empty);
	}
}
