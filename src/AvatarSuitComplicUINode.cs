/*
 * Binds the suit make panel. It initialises two maker sub-nodes, C3 and C2, from named child
 * GameObjects and keeps those GameObjects. It also resolves the title, state, money, tip and role
 * references and registers the close and make buttons. Both sub-nodes are built with the panel and
 * both are initialised on every call, each reading the UIRefrence on its own child. RegButtonEvent
 * runs last because it reads the m_UIRefrence fetched at the start of InitListen.
 */
using UnityEngine;
public class AvatarSuitComplicUINode : BaseNodeMap
{


	//定义引用子ui
	public AvatarSuitMakeC3UINode UI_AvatarSuitMakeC3 = new AvatarSuitMakeC3UINode();
	public AvatarSuitMakeC2UINode UI_AvatarSuitMakeC2 = new AvatarSuitMakeC2UINode();
	public GameObject Obj_UI_AvatarSuitMakeC3;
	public GameObject Obj_UI_AvatarSuitMakeC2;
	/// <summary>
	/// 按钮事件源：AvatarSuitMakeC2_Button_Close
	/// </summary>
	public const string Button_Close = "AvatarSuitMakeC2_Button_Close";
	/// <summary>
	/// 按钮事件源：AvatarSuitMakeC2_Button_Make
	/// </summary>
	public const string Button_Make = "AvatarSuitMakeC2_Button_Make";
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UISprite Sprite_IconBg;
	public UILabel Label_Title;
	public UILabel Label_State;
	public GiantUIButton m_Button_Close;
	public GameObject GameObj_Money;
	public UILabel Label_Money;
	public UISprite Sprite_Money;
	public GiantUIButton m_Button_Make;
	public GameObject GameObj_FullLevelTip;
	public Transform Trans_Role;


/// <summary>
/// Only InitListen assigns rootTrans; the setter is a no-op.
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
		  		// C3 is initialised before C2. Each sub-node's InitListen gets the transform of
		  		// the same GameObject that is then stored in its Obj_ field.
		  		UI_AvatarSuitMakeC3.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_AvatarSuitMakeC3").transform);
		Obj_UI_AvatarSuitMakeC3 = m_UIRefrence.GetRefrence<GameObject>("UI_AvatarSuitMakeC3");
		UI_AvatarSuitMakeC2.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_AvatarSuitMakeC2").transform);
		Obj_UI_AvatarSuitMakeC2 = m_UIRefrence.GetRefrence<GameObject>("UI_AvatarSuitMakeC2");
		Sprite_IconBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_IconBg");
		Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
		Label_State = m_UIRefrence.GetRefrence<UILabel>("Label_State");
		GameObj_Money = m_UIRefrence.GetRefrence<GameObject>("GameObj_Money");
		Label_Money = m_UIRefrence.GetRefrence<UILabel>("Label_Money");
		Sprite_Money = m_UIRefrence.GetRefrence<UISprite>("Sprite_Money");
		GameObj_FullLevelTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_FullLevelTip");
		Trans_Role = m_UIRefrence.GetRefrence<Transform>("Trans_Role");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// The source strings use the AvatarSuitMakeC2_ prefix, so this close source differs from
		// AvatarBackpackView_Button_Close and AvatarMaterialView_Button_Close.
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
		m_Button_Make = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Make"),Button_Make,string.Empty);
	}
}
