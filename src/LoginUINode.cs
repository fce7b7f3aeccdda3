/*
 * Binds the login screen's widgets. InitListen reads named references from the root's UIRefrence
 * component into public fields, initialises a nested CupShortInfoUINode on one referenced object,
 * and then registers ten buttons through the inherited RegButton. Callers construct the node and
 * call InitListen with the root before reading the fields; until then every field except
 * UI_CupShortInfo is null.
 */
using UnityEngine;
public class LoginUINode : BaseNodeMap
{ 
	/// <summary>
	/// Keys passed to RegButton as its second argument. Each one is the button's reference name
	/// with a "CupShortInfo_" prefix, so RegButton receives both the GameObject found by the plain
	/// name and this prefixed key.
	/// </summary>
	public const string Button_CloseFansTips	= "CupShortInfo_Button_CloseFansTips";
	public const string Button_RandomName	= "CupShortInfo_Button_RandomName";
	public const string Button_Players	= "CupShortInfo_Button_Players";
	public const string Button_Relation	= "CupShortInfo_Button_Relation";
	public const string Button_Rank	= "CupShortInfo_Button_Rank";
	public const string Button_ChangeSuit	= "CupShortInfo_Button_ChangeSuit";
	public const string Button_StartGame	= "CupShortInfo_Button_StartGame";
	public const string Button_Team	= "CupShortInfo_Button_Team";
	public const string Button_Setting	= "CupShortInfo_Button_Setting";
	public const string Button_User	= "CupShortInfo_Button_User";

	UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// Read-only view of the root that InitListen stores. The setter has an empty body, so any
	/// assignment through it is discarded.
	/// </summary>
	public Transform RootTrans{
	  get{ return  rootTrans;}
	  private set{}
	}

	public GameObject Obj_UI_CupShortInfo;
	/// <summary>
	/// Created together with the parent so InitListen can initialise it in place. Its own fields
	/// stay unset until that call.
	/// </summary>
	public CupShortInfoUINode UI_CupShortInfo =new CupShortInfoUINode();
	public GameObject GameObj_FansTipTween;
	public UILabel Label_NewSingleFans;
	public GiantUIButton m_Button_CloseFansTips;
	public GameObject GameObj_BtnNewFansTip;
	public GiantUIButton m_Button_RandomName;
	public UIInput Input_UserName;
	public GiantUIButton m_Button_Players;
	public GiantUIButton m_Button_Relation;
	public GiantUIButton m_Button_Rank;
	public GiantUIButton m_Button_ChangeSuit;
	public GiantUIButton m_Button_StartGame;
	public GiantUIButton m_Button_Team;
	public UILabel Label_Offical;
	public UILabel Label_ClientVersionTxt;
	public GiantUIButton m_Button_Setting;
	public GameObject GameObj_SettingPress;
	public GameObject GameObj_SettingTip;
	public UISprite Sprite_UserIcon;
	public GiantUIButton m_Button_User;
	public UITexture Texture_UserBoxIcon;
	public UILabel Label_UID;
	public GameObject GameObj_UsePress;

	public void InitListen(Transform rootTrans)
	{
		// With a null root the lookups are skipped and every widget field keeps its previous
		// value, but RegButtonEvent below still runs.
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// The child is initialised on the referenced object's own transform, so it reads its
			// UIRefrence from that object rather than from this root. The same reference is then
			// stored again in Obj_UI_CupShortInfo.
			UI_CupShortInfo.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo").transform);
			Obj_UI_CupShortInfo = m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo");
			GameObj_FansTipTween = m_UIRefrence.GetRefrence<GameObject>("GameObj_FansTipTween");
			Label_NewSingleFans = m_UIRefrence.GetRefrence<UILabel>("Label_NewSingleFans");
			GameObj_BtnNewFansTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_BtnNewFansTip");
			Input_UserName = m_UIRefrence.GetRefrence<UIInput>("Input_UserName");
			Label_Offical = m_UIRefrence.GetRefrence<UILabel>("Label_Offical");
			Label_ClientVersionTxt = m_UIRefrence.GetRefrence<UILabel>("Label_ClientVersionTxt");
			GameObj_SettingPress = m_UIRefrence.GetRefrence<GameObject>("GameObj_SettingPress");
			GameObj_SettingTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_SettingTip");
			Sprite_UserIcon = m_UIRefrence.GetRefrence<UISprite>("Sprite_UserIcon");
			Texture_UserBoxIcon = m_UIRefrence.GetRefrence<UITexture>("Texture_UserBoxIcon");
			Label_UID = m_UIRefrence.GetRefrence<UILabel>("Label_UID");
			GameObj_UsePress = m_UIRefrence.GetRefrence<GameObject>("GameObj_UsePress");
		}
		
		// RegButtonEvent reads m_UIRefrence, so it depends on this call or an earlier one having
		// set it from a non-null root.
		RegButtonEvent();
	}

	/// <summary>
	/// Looks up each button's GameObject by its plain reference name and stores what RegButton
	/// returns in the matching m_Button_ field. The third argument is always string.Empty.
	/// </summary>
	void RegButtonEvent()
	{
		m_Button_CloseFansTips = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseFansTips"),Button_CloseFansTips,string.Empty);
		m_Button_RandomName = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RandomName"),Button_RandomName,string.Empty);
		m_Button_Players = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Players"),Button_Players,string.Empty);
		m_Button_Relation = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Relation"),Button_Relation,string.Empty);
		m_Button_Rank = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Rank"),Button_Rank,string.Empty);
		m_Button_ChangeSuit = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ChangeSuit"),Button_ChangeSuit,string.Empty);
		m_Button_StartGame = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_StartGame"),Button_StartGame,string.Empty);
		m_Button_Team = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Team"),Button_Team,string.Empty);
		m_Button_Setting = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Setting"),Button_Setting,string.Empty);
		m_Button_User = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_User"),Button_User,string.Empty);
	}

}
