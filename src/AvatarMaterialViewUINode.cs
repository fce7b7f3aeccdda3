/*
 * Binds the material view's icon, name and description widgets from the root's UIRefrence and
 * registers its close button. InitListen does the lookups and then calls RegButtonEvent, which
 * reads the m_UIRefrence set in the same call.
 */
using UnityEngine;
public class AvatarMaterialViewUINode : BaseNodeMap
{
	/// <summary>
	/// 按钮事件源：AvatarMaterialView_Button_Close
	/// </summary>
	public const string Button_Close = "AvatarMaterialView_Button_Close";
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public GiantUIButton m_Button_Close;
	public Transform Trans_Root;
	public UISprite Sprite_Icon;
	public UILabel Label_Name;
	public UILabel Label_ShortDes;
	public UILabel Label_Descript;


/// <summary>
/// Effectively read-only: the private setter does nothing, so rootTrans changes only in InitListen.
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
		  		Trans_Root = m_UIRefrence.GetRefrence<Transform>("Trans_Root");
		Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
		Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
		Label_ShortDes = m_UIRefrence.GetRefrence<UILabel>("Label_ShortDes");
		Label_Descript = m_UIRefrence.GetRefrence<UILabel>("Label_Descript ");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// The source string AvatarMaterialView_Button_Close differs from the backpack view's close
		// source, so the two close buttons pass distinct names to RegButton.
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
	}
}
