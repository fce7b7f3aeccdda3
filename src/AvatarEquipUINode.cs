/*
 * Wires the avatar equipment screen. It resolves named references from the root's UIRefrence,
 * initialises three page sub-nodes, keeps their GameObjects, and registers the arrow and material
 * buttons. Each sub-node is created in its field initializer, so InitListen can call into it at
 * once. Each sub-node receives the Transform of the same GameObject that is later stored in its
 * matching Obj_ field. Button registration runs last and reads the UIRefrence set here.
 */
using UnityEngine;
public class AvatarEquipUINode : BaseNodeMap
{


	//定义引用子ui
	public AvatarSuitPageUINode UI_AvatarSuitPage = new AvatarSuitPageUINode();
	public AvatarHandsPageUINode UI_AvatarHandsPage = new AvatarHandsPageUINode();
	public AvatarBackpackPageUINode UI_AvatarBackpackPage = new AvatarBackpackPageUINode();
	public GameObject Obj_UI_AvatarSuitPage;
	public GameObject Obj_UI_AvatarHandsPage;
	public GameObject Obj_UI_AvatarBackpackPage;
	/// <summary>
	/// 按钮事件源：AvatarBackpackPage_Button_RightArrow
	/// </summary>
	public const string Button_RightArrow = "AvatarBackpackPage_Button_RightArrow";
	/// <summary>
	/// 按钮事件源：AvatarBackpackPage_Button_LeftArrow
	/// </summary>
	public const string Button_LeftArrow = "AvatarBackpackPage_Button_LeftArrow";
	/// <summary>
	/// 按钮事件源：AvatarBackpackPage_Button_Material
	/// </summary>
	public const string Button_Material = "AvatarBackpackPage_Button_Material";
	/// <summary>
	/// Set from the root in InitListen; every component lookup and the later button registration
	/// read from it by name.
	/// </summary>
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UILabel Label_PlayerDescript;
	public Transform Trans_Role;
	public UIToggle Toggle_Suilt;
	public UIToggle Toggle_Backpack;
	public UIToggle Toggle_Hands;
	public GiantUIButton m_Button_RightArrow;
	public GiantUIButton m_Button_LeftArrow;
	public GiantUIButton m_Button_Material;


/// <summary>
/// The private setter ignores its value, so rootTrans is only written by InitListen.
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
		  		// Each page is looked up twice by the same key, once for its Transform to
		  		// initialise the sub-node and once to store the GameObject. Both refer to the same
		  		// object, and the page then resolves its own references from the UIRefrence on
		  		// that object.
		  		UI_AvatarSuitPage.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_AvatarSuitPage").transform);
		Obj_UI_AvatarSuitPage = m_UIRefrence.GetRefrence<GameObject>("UI_AvatarSuitPage");
		UI_AvatarHandsPage.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_AvatarHandsPage").transform);
		Obj_UI_AvatarHandsPage = m_UIRefrence.GetRefrence<GameObject>("UI_AvatarHandsPage");
		UI_AvatarBackpackPage.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_AvatarBackpackPage").transform);
		Obj_UI_AvatarBackpackPage = m_UIRefrence.GetRefrence<GameObject>("UI_AvatarBackpackPage");
		Label_PlayerDescript = m_UIRefrence.GetRefrence<UILabel>("Label_PlayerDescript");
		Trans_Role = m_UIRefrence.GetRefrence<Transform>("Trans_Role");
		Toggle_Suilt = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Suilt");
		Toggle_Backpack = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Backpack");
		Toggle_Hands = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Hands");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// The source strings passed here carry the AvatarBackpackPage_ prefix rather than this
		// class's name.
		m_Button_RightArrow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RightArrow"),Button_RightArrow,string.Empty);
		m_Button_LeftArrow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LeftArrow"),Button_LeftArrow,string.Empty);
		m_Button_Material = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Material"),Button_Material,string.Empty);
	}
}
