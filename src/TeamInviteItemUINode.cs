/*
 * Binds one invite-list entry. InitListen reads the UIRefrence on the entry's root and fetches its
 * widgets by keys equal to the field names; these include two sets of level display objects, a
 * check toggle and a nested cup-info node. The cup-info node is initialised on its own transform
 * before its GameObject is stored. RegButtonEvent has an empty body, so this entry registers no
 * buttons through RegButton.
 */
using UnityEngine;

public class TeamInviteItemUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public UIGrid Grid_Level1Star = null;
	/// <summary>
	/// Constructed with the entry so that its InitListen can run during this entry's InitListen.
	/// Obj_UI_CupShortInfo holds the GameObject whose transform it was given.
	/// </summary>
	public CupShortInfoUINode UI_CupShortInfo = new CupShortInfoUINode();
	public GameObject Obj_UI_CupShortInfo = null;
	public UISprite Sprite_BG = null;
	public UISprite Sprite_ManNomark = null;
	public UISprite Sprite_WoManNomark = null;
	public UILabel Label_Name = null;
	public UITexture Texture_Img = null;
	public UIToggle Toggle_Check = null;
	public UISprite Sprite_OkBtnBG = null;
	public UISprite Sprite_OkSprite = null;
	public UILabel Label_GameState = null;
	/// <summary>
	/// GameObj_Level1 and GameObj_Level2 are separate containers, and each has its own icon and
	/// text fields fetched below.
	/// </summary>
	public GameObject GameObj_Level1 = null;
	public UISprite Sprite_Level1Icon = null;
	public UILabel Label_Level1Text = null;
	public GameObject GameObj_Level2 = null;
	public UISprite Sprite_Level2Icon1 = null;
	public UILabel Label_Level2Text1 = null;
	public UISprite Sprite_Level2Icon2 = null;
	public UILabel Label_Level2Text2 = null;
	public UILabel Label_Level2Text3 = null;

	/// <summary>
	/// Returns the transform given to InitListen. The private setter has an empty body, so nothing
	/// can change the value through it.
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
	/// <summary>
	/// With a null root, every field keeps its current value and only RegButtonEvent runs.
	/// </summary>
	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Grid_Level1Star = m_UIRefrence.GetRefrence<UIGrid>("Grid_Level1Star");
			UI_CupShortInfo.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo").transform);
			Obj_UI_CupShortInfo = m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo");
			Sprite_BG = m_UIRefrence.GetRefrence<UISprite>("Sprite_BG");
			Sprite_ManNomark = m_UIRefrence.GetRefrence<UISprite>("Sprite_ManNomark");
			Sprite_WoManNomark = m_UIRefrence.GetRefrence<UISprite>("Sprite_WoManNomark");
			Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			Texture_Img = m_UIRefrence.GetRefrence<UITexture>("Texture_Img");
			Toggle_Check = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Check");
			Sprite_OkBtnBG = m_UIRefrence.GetRefrence<UISprite>("Sprite_OkBtnBG");
			Sprite_OkSprite = m_UIRefrence.GetRefrence<UISprite>("Sprite_OkSprite");
			Label_GameState = m_UIRefrence.GetRefrence<UILabel>("Label_GameState");
			GameObj_Level1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Level1");
			Sprite_Level1Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Level1Icon");
			Label_Level1Text = m_UIRefrence.GetRefrence<UILabel>("Label_Level1Text");
			GameObj_Level2 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Level2");
			Sprite_Level2Icon1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Level2Icon1");
			Label_Level2Text1 = m_UIRefrence.GetRefrence<UILabel>("Label_Level2Text1");
			Sprite_Level2Icon2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Level2Icon2");
			Label_Level2Text2 = m_UIRefrence.GetRefrence<UILabel>("Label_Level2Text2");
			Label_Level2Text3 = m_UIRefrence.GetRefrence<UILabel>("Label_Level2Text3");
		}
		RegButtonEvent();
	}
	private void RegButtonEvent()
	{
	}
}
