/*
 * Binds one player list entry's name, job, state, icon and GameObj_OnDoom references from the
 * UIRefrence on its root. The entry has no buttons, so RegButtonEvent is empty and the call in
 * InitListen does nothing.
 */
using UnityEngine;
public class AvatarPlayersItemUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UILabel Label_Name;
	public UILabel Label_Job;
	public UISprite Sprite_Job;
	public UILabel Label_State;
	public GameObject GameObj_OnDoom;
	public UISprite Sprite_Icon;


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

	  // With a null root nothing is looked up and every field keeps its previous value.
	  if(rootTrans!=null)
	  {
		  this.rootTrans=rootTrans;
		  m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
		  		Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
		Label_Job = m_UIRefrence.GetRefrence<UILabel>("Label_Job");
		Sprite_Job = m_UIRefrence.GetRefrence<UISprite>("Sprite_Job");
		Label_State = m_UIRefrence.GetRefrence<UILabel>("Label_State");
		GameObj_OnDoom = m_UIRefrence.GetRefrence<GameObject>("GameObj_OnDoom");
		Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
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
