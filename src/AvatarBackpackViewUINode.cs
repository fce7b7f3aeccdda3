/*
 * Binds a prefab's UIRefrence entries to typed fields and registers its two buttons. A caller
 * hands InitListen the root Transform. The method reads the UIRefrence component from that root,
 * fetches each widget by name, then calls RegButtonEvent. That call has to come last because it
 * reads the same m_UIRefrence.
 */
using UnityEngine;
public class AvatarBackpackViewUINode : BaseNodeMap
{
	/// <summary>
	/// 按钮事件源：AvatarBackpackView_Button_Close
	/// </summary>
	public const string Button_Close = "AvatarBackpackView_Button_Close";
	/// <summary>
	/// 按钮事件源：AvatarBackpackView_Button_Make
	/// </summary>
	public const string Button_Make = "AvatarBackpackView_Button_Make";
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public GiantUIButton m_Button_Close;
	public Transform Trans_Root;
	public UITexture Texture_Icon;
	public UILabel Label_Name;
	public GiantUIButton m_Button_Make;
	public UILabel Label_Descript;
	public UILabel Label_Process;
	public UISlider Slider_Process;


/// <summary>
/// Read-only in effect: the private setter discards its value, so only InitListen changes
/// rootTrans.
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
		Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
		Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
		Label_Descript = m_UIRefrence.GetRefrence<UILabel>("Label_Descript ");
		Label_Process = m_UIRefrence.GetRefrence<UILabel>("Label_Process");
		Slider_Process = m_UIRefrence.GetRefrence<UISlider>("Slider_Process");
	  }
	  RegButtonEvent();
  }
	/// <summary>
	///  按钮REF声明
	/// </summary>
	private void RegButtonEvent()
	{

		// RegButton receives the GameObject named Button_Close and the source string
		// AvatarBackpackView_Button_Close. The GiantUIButton it returns is kept in m_Button_Close.
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
		m_Button_Make = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Make"),Button_Make,string.Empty);
	}
}
