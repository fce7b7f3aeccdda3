/*
 * Binds one row of the match-end player list. InitListen takes the row's root transform, reads its
 * UIRefrence component and copies twenty-one named widget references into public fields, then
 * registers the single follow button through the inherited RegButton. MatchEndUINode creates one
 * instance and calls InitListen with the referenced item object before any of these fields are
 * used.
 */
using UnityEngine;
public class MatchEndPlayerItemUINode : BaseNodeMap
{ 
	/// <summary>
	/// Key passed to RegButton along with the GameObject referenced as "Button_AddFollow". It uses
	/// the "MatchEnd_" prefix, the same one as the confirm button in MatchEndUINode.
	/// </summary>
	public const string Button_AddFollow	= "MatchEnd_Button_AddFollow";

	UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// The setter has an empty body, so only InitListen can change the stored root.
	/// </summary>
	public Transform RootTrans{
	  get{ return  rootTrans;}
	  private set{}
	}

	public UISprite Sprite_BG;
	public UISprite Sprite_Level;
	public UILabel Label_JinQiu;
	public UILabel Label_ZhuGong;
	public UILabel Label_LanJie;
	public UILabel Label_QiangDuan;
	public UILabel Label_PingFen;
	public UILabel Label_Position;
	public UISprite Sprite_Postionbg;
	public GameObject GameObj_mvp;
	public GiantUIButton m_Button_AddFollow;
	public GameObject GameObj_HaveFollow;
	public GameObject GameObj_PlayerName;
	public UILabel Label_Name;
	public GameObject GameObj_Man;
	public GameObject GameObj_WoMan;
	public UILabel Label_Alias;
	public GameObject GameObj_AIName;
	public UILabel Label_AIName;
	public UISprite Sprite_Country;
	public UILabel Label_Address;
	public UITexture Texture_Img;

	public void InitListen(Transform rootTrans)
	{
		// A null root skips every lookup and leaves earlier values in place, but button
		// registration below still runs.
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Sprite_BG = m_UIRefrence.GetRefrence<UISprite>("Sprite_BG");
			Sprite_Level = m_UIRefrence.GetRefrence<UISprite>("Sprite_Level");
			Label_JinQiu = m_UIRefrence.GetRefrence<UILabel>("Label_JinQiu");
			Label_ZhuGong = m_UIRefrence.GetRefrence<UILabel>("Label_ZhuGong");
			Label_LanJie = m_UIRefrence.GetRefrence<UILabel>("Label_LanJie");
			Label_QiangDuan = m_UIRefrence.GetRefrence<UILabel>("Label_QiangDuan");
			Label_PingFen = m_UIRefrence.GetRefrence<UILabel>("Label_PingFen");
			Label_Position = m_UIRefrence.GetRefrence<UILabel>("Label_Position");
			Sprite_Postionbg = m_UIRefrence.GetRefrence<UISprite>("Sprite_Postionbg");
			GameObj_mvp = m_UIRefrence.GetRefrence<GameObject>("GameObj_mvp");
			GameObj_HaveFollow = m_UIRefrence.GetRefrence<GameObject>("GameObj_HaveFollow");
			GameObj_PlayerName = m_UIRefrence.GetRefrence<GameObject>("GameObj_PlayerName");
			Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
			GameObj_WoMan = m_UIRefrence.GetRefrence<GameObject>("GameObj_WoMan");
			Label_Alias = m_UIRefrence.GetRefrence<UILabel>("Label_Alias");
			GameObj_AIName = m_UIRefrence.GetRefrence<GameObject>("GameObj_AIName");
			Label_AIName = m_UIRefrence.GetRefrence<UILabel>("Label_AIName");
			Sprite_Country = m_UIRefrence.GetRefrence<UISprite>("Sprite_Country");
			Label_Address = m_UIRefrence.GetRefrence<UILabel>("Label_Address");
			Texture_Img = m_UIRefrence.GetRefrence<UITexture>("Texture_Img");
		}
		
		// RegButtonEvent reads m_UIRefrence, so it depends on a non-null root having been given at
		// least once.
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
		m_Button_AddFollow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AddFollow"),Button_AddFollow,string.Empty);
	}

}
