/*
 * Binds one slot in the team match list. From the root's UIRefrence, InitListen fetches three
 * alternative background objects, the position and level labels, an AI marker and a portrait. It
 * also fetches two groups, Nomark and Mark, each with man and woman sprites and name labels, plus
 * the nickname input controls. RegButtonEvent then registers the random-name and player-control
 * buttons. No nested nodes are created, so every widget is found through this one root.
 */
using UnityEngine;

public class TeamMatchItemUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// These identifiers use the TeamMatch_ prefix that TeamMatchUINode's constants also use. The
	/// suffixes differ, so the values stay distinct from TeamMatch_Button_Close and the others.
	/// </summary>
	public const string Button_RandomName = "TeamMatch_Button_RandomName";
	public const string Button_PlayerControll = "TeamMatch_Button_PlayerControll";
	/// <summary>
	/// The three background objects are fetched separately; nothing in this class changes which one
	/// is visible.
	/// </summary>
	public GameObject GameObj_BGMy = null;
	public GameObject GameObj_BGOther = null;
	public GameObject GameObj_BGAI = null;
	public UISprite Sprite_Postionbg = null;
	public UILabel Label_Position = null;
	public UILabel Label_Level = null;
	public GameObject GameObj_AI = null;
	public UITexture Texture_Img = null;
	public GameObject GameObj_Nomark = null;
	public UISprite Sprite_ManNomark = null;
	public UISprite Sprite_WoManNomark = null;
	public UILabel Label_RoleNameNomark = null;
	/// <summary>
	/// The Mark group has two name labels, Label_RoleNameMark and Label_RoleNameMark1, where the
	/// Nomark group has one.
	/// </summary>
	public GameObject GameObj_Mark = null;
	public UISprite Sprite_ManMark = null;
	public UISprite Sprite_WoManMark = null;
	public UILabel Label_RoleNameMark = null;
	public UILabel Label_RoleNameMark1 = null;
	public GameObject GameObj_Name = null;
	public UIInput Input_NickName = null;
	public GameObject GameObj_InputName = null;
	public GiantUIButton m_Button_RandomName = null;
	public GiantUIButton m_Button_PlayerControll = null;
	public UILabel Label_PlayerControllText = null;
	public UILabel Label_IsBackTeam = null;

	/// <summary>
	/// Returns the root given to InitListen; the empty private setter discards any value assigned
	/// to it.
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
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			GameObj_BGMy = m_UIRefrence.GetRefrence<GameObject>("GameObj_BGMy");
			GameObj_BGOther = m_UIRefrence.GetRefrence<GameObject>("GameObj_BGOther");
			GameObj_BGAI = m_UIRefrence.GetRefrence<GameObject>("GameObj_BGAI");
			Sprite_Postionbg = m_UIRefrence.GetRefrence<UISprite>("Sprite_Postionbg");
			Label_Position = m_UIRefrence.GetRefrence<UILabel>("Label_Position");
			Label_Level = m_UIRefrence.GetRefrence<UILabel>("Label_Level");
			GameObj_AI = m_UIRefrence.GetRefrence<GameObject>("GameObj_AI");
			Texture_Img = m_UIRefrence.GetRefrence<UITexture>("Texture_Img");
			GameObj_Nomark = m_UIRefrence.GetRefrence<GameObject>("GameObj_Nomark");
			Sprite_ManNomark = m_UIRefrence.GetRefrence<UISprite>("Sprite_ManNomark");
			Sprite_WoManNomark = m_UIRefrence.GetRefrence<UISprite>("Sprite_WoManNomark");
			Label_RoleNameNomark = m_UIRefrence.GetRefrence<UILabel>("Label_RoleNameNomark");
			GameObj_Mark = m_UIRefrence.GetRefrence<GameObject>("GameObj_Mark");
			Sprite_ManMark = m_UIRefrence.GetRefrence<UISprite>("Sprite_ManMark");
			Sprite_WoManMark = m_UIRefrence.GetRefrence<UISprite>("Sprite_WoManMark");
			Label_RoleNameMark = m_UIRefrence.GetRefrence<UILabel>("Label_RoleNameMark");
			Label_RoleNameMark1 = m_UIRefrence.GetRefrence<UILabel>("Label_RoleNameMark1");
			GameObj_Name = m_UIRefrence.GetRefrence<GameObject>("GameObj_Name");
			Input_NickName = m_UIRefrence.GetRefrence<UIInput>("Input_NickName");
			GameObj_InputName = m_UIRefrence.GetRefrence<GameObject>("GameObj_InputName");
			Label_PlayerControllText = m_UIRefrence.GetRefrence<UILabel>("Label_PlayerControllText");
			Label_IsBackTeam = m_UIRefrence.GetRefrence<UILabel>("Label_IsBackTeam");
		}
		RegButtonEvent();
	}
	/// <summary>
	/// Reads m_UIRefrence, which only InitListen assigns, and only from a non-null root.
	/// </summary>
	private void RegButtonEvent()
	{
		m_Button_RandomName = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RandomName"), Button_RandomName, string.Empty);
		m_Button_PlayerControll = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_PlayerControll"), Button_PlayerControll, string.Empty);
	}
}
