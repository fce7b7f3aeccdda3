/*
 * Holds the widget references for one entry in the hands list and registers its four buttons.
 * InitListen reads the UIRefrence on the given root and fetches the name, price, icon and
 * GameObj_Doom references. RegButtonEvent then looks up each button GameObject by name and stores
 * what RegButton returns.
 */
using UnityEngine;
public class AvatarHandsItemUINode : BaseNodeMap
{
	/// <summary>
	/// 按钮事件源：AvatarHandsPage_Button_ToBuy
	/// </summary>
	public const string Button_ToBuy = "AvatarHandsPage_Button_ToBuy";
	/// <summary>
	/// 按钮事件源：AvatarHandsPage_Button_ToEquip
	/// </summary>
	public const string Button_ToEquip = "AvatarHandsPage_Button_ToEquip";
	/// <summary>
	/// 按钮事件源：AvatarHandsPage_Button_DeEquip
	/// </summary>
	public const string Button_DeEquip = "AvatarHandsPage_Button_DeEquip";
	/// <summary>
	/// 按钮事件源：AvatarHandsPage_Button_Item
	/// </summary>
	public const string Button_Item = "AvatarHandsPage_Button_Item";
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UILabel Label_Name;
	public GiantUIButton m_Button_ToBuy;
	public UISprite Sprite_Money;
	public UILabel Label_Money;
	public GiantUIButton m_Button_ToEquip;
	public GiantUIButton m_Button_DeEquip;
	public GiantUIButton m_Button_Item;
	public GameObject GameObj_Doom;
	public UISprite Sprite_Icon;


/// <summary>
/// Only InitListen writes rootTrans; the private setter has an empty body.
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

	  // A null root skips every lookup in this block and leaves these fields as they were.
	  if(rootTrans!=null)
	  {
		  this.rootTrans=rootTrans;
		  m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
		  		Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
		Sprite_Money = m_UIRefrence.GetRefrence<UISprite>("Sprite_Money");
		Label_Money = m_UIRefrence.GetRefrence<UILabel>("Label_Money");
		GameObj_Doom = m_UIRefrence.GetRefrence<GameObject>("GameObj_Doom");
		Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// Each source string has the AvatarHandsPage_ prefix. RegButton receives it together with
		// the GameObject found under the matching Button_ key and string.Empty.
		m_Button_ToBuy = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToBuy"),Button_ToBuy,string.Empty);
		m_Button_ToEquip = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToEquip"),Button_ToEquip,string.Empty);
		m_Button_DeEquip = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DeEquip"),Button_DeEquip,string.Empty);
		m_Button_Item = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Item"),Button_Item,string.Empty);
	}
}
