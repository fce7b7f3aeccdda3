/*
 * Binds one suit list entry: its name, level state, collection slider and label, doom and
 * full-level tip objects, the star grid and five separately named star sprites. InitListen fetches
 * these from the root's UIRefrence and then registers four buttons under source strings with the
 * AvatarSuitPage_ prefix. That prefix is shared with AvatarSuitPageUINode, but the button names
 * differ, so no two source strings repeat.
 */
using UnityEngine;
public class AvatarSuitItemUINode : BaseNodeMap
{
	/// <summary>
	/// 按钮事件源：AvatarSuitPage_Button_ToUpgrede
	/// </summary>
	public const string Button_ToUpgrede = "AvatarSuitPage_Button_ToUpgrede";
	/// <summary>
	/// 按钮事件源：AvatarSuitPage_Button_View
	/// </summary>
	public const string Button_View = "AvatarSuitPage_Button_View";
	/// <summary>
	/// 按钮事件源：AvatarSuitPage_Button_ToMake
	/// </summary>
	public const string Button_ToMake = "AvatarSuitPage_Button_ToMake";
	/// <summary>
	/// 按钮事件源：AvatarSuitPage_Button_Item
	/// </summary>
	public const string Button_Item = "AvatarSuitPage_Button_Item";
	/// <summary>
	/// Read by RegButtonEvent, so the lookup block in InitListen has to set it first.
	/// </summary>
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UIGrid Grid_Starts;
	public UILabel Label_Name;
	/// <summary>
	/// Star sprites are held as five fields, Sprite_Starts_0 to Sprite_Starts_4, each with its own
	/// lookup, rather than collected from Grid_Starts.
	/// </summary>
	public UISprite Sprite_Starts_0;
	public UISprite Sprite_Starts_1;
	public UISprite Sprite_Starts_2;
	public UISprite Sprite_Starts_3;
	public UISprite Sprite_Starts_4;
	public UILabel Label_LevelState;
	public GiantUIButton m_Button_ToUpgrede;
	public UISlider Slider_Collect;
	public UILabel Label_CollectProgress;
	public GiantUIButton m_Button_View;
	public GiantUIButton m_Button_ToMake;
	public GiantUIButton m_Button_Item;
	public GameObject GameObj_Doom;
	public GameObject GameObj_FullLevelTip;


/// <summary>
/// The private setter discards writes; rootTrans is assigned only in InitListen.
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
		  		Grid_Starts = m_UIRefrence.GetRefrence<UIGrid>("Grid_Starts");
		Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
		Sprite_Starts_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Starts_0");
		Sprite_Starts_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Starts_1");
		Sprite_Starts_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Starts_2");
		Sprite_Starts_3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Starts_3");
		Sprite_Starts_4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Starts_4");
		Label_LevelState = m_UIRefrence.GetRefrence<UILabel>("Label_LevelState");
		Slider_Collect = m_UIRefrence.GetRefrence<UISlider>("Slider_Collect");
		Label_CollectProgress = m_UIRefrence.GetRefrence<UILabel>("Label_CollectProgress");
		GameObj_Doom = m_UIRefrence.GetRefrence<GameObject>("GameObj_Doom");
		GameObj_FullLevelTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_FullLevelTip");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// Each call looks up the GameObject by its Button_ key and passes it to RegButton with the
		// matching source and string.Empty. For instance, the Button_View key pairs with the
		// source AvatarSuitPage_Button_View.
		m_Button_ToUpgrede = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToUpgrede"),Button_ToUpgrede,string.Empty);
		m_Button_View = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_View"),Button_View,string.Empty);
		m_Button_ToMake = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToMake"),Button_ToMake,string.Empty);
		m_Button_Item = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Item"),Button_Item,string.Empty);
	}
}
