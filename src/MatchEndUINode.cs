/*
 * Binds the match-end screen. InitListen reads the screen's UIRefrence from the given root,
 * initialises the nested MatchEndPlayerItemUINode first, then fills the score, team statistics and
 * experience widget fields, and finally registers the confirm button through RegButton. Statistics
 * come as label pairs with the suffixes 1 and 2. The score uses four sprites named 11, 12, 21 and
 * 22.
 */
using UnityEngine;
public class MatchEndUINode : BaseNodeMap
{ 
	/// <summary>
	/// Key passed to RegButton along with the GameObject referenced as "Button_EndOK".
	/// </summary>
	public const string Button_EndOK	= "MatchEnd_Button_EndOK";

	UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// The setter has an empty body, so assignments through this property are discarded.
	/// </summary>
	public Transform RootTrans{
	  get{ return  rootTrans;}
	  private set{}
	}

	public UIGrid Grid_Grid;
	public GameObject Obj_Item_MatchEndPlayerItem;
	/// <summary>
	/// Bound only to the single referenced item object. Grid_Grid is stored by this class but
	/// nothing here adds rows to it.
	/// </summary>
	public MatchEndPlayerItemUINode Item_MatchEndPlayerItem =new MatchEndPlayerItemUINode();
	public GameObject GameObj_MatchEnd;
	public GameObject GameObj_Data;
	public GameObject GameObj_Score;
	public UISprite Sprite_Score11;
	public UISprite Sprite_Score12;
	public UISprite Sprite_Score21;
	public UISprite Sprite_Score22;
	public UILabel Label_Zhu;
	public UILabel Label_Ke;
	public UISprite Sprite_Win;
	public GameObject GameObj_MatchData;
	public UILabel Label_SheMen1;
	public UILabel Label_SheMen2;
	public UILabel Label_ChuanQiu1;
	public UILabel Label_ChuanQiu2;
	public UILabel Label_KongQiu1;
	public UILabel Label_KongQiu2;
	public UILabel Label_LanJie1;
	public UILabel Label_LanJie2;
	public UILabel Label_QiangDuan1;
	public UILabel Label_QiangDuan2;
	public GameObject GameObj_PlayerData;
	public GameObject GameObj_EXP;
	public UISprite Sprite_EXPPositionbg;
	public UILabel Label_EXPPosition;
	public UILabel Label_EXPName;
	public UITexture Texture_PlayerIcon;
	public UISlider Slider_EXP;
	public UILabel Label_EXPLevel;
	public UILabel Label_EXPAdd;
	public GiantUIButton m_Button_EndOK;

	public void InitListen(Transform rootTrans)
	{
		// With a null root all lookups, including the nested item's initialisation, are skipped,
		// and only RegButtonEvent runs.
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Grid_Grid = m_UIRefrence.GetRefrence<UIGrid>("Grid_Grid");
			// The item is initialised from its own object's transform before that object is stored
			// in Obj_Item_MatchEndPlayerItem. Both steps resolve the same reference name.
			Item_MatchEndPlayerItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_MatchEndPlayerItem").transform);
			Obj_Item_MatchEndPlayerItem = m_UIRefrence.GetRefrence<GameObject>("Item_MatchEndPlayerItem");
			GameObj_MatchEnd = m_UIRefrence.GetRefrence<GameObject>("GameObj_MatchEnd");
			GameObj_Data = m_UIRefrence.GetRefrence<GameObject>("GameObj_Data");
			GameObj_Score = m_UIRefrence.GetRefrence<GameObject>("GameObj_Score");
			Sprite_Score11 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Score11");
			Sprite_Score12 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Score12");
			Sprite_Score21 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Score21");
			Sprite_Score22 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Score22");
			Label_Zhu = m_UIRefrence.GetRefrence<UILabel>("Label_Zhu");
			Label_Ke = m_UIRefrence.GetRefrence<UILabel>("Label_Ke");
			Sprite_Win = m_UIRefrence.GetRefrence<UISprite>("Sprite_Win");
			GameObj_MatchData = m_UIRefrence.GetRefrence<GameObject>("GameObj_MatchData");
			Label_SheMen1 = m_UIRefrence.GetRefrence<UILabel>("Label_SheMen1");
			Label_SheMen2 = m_UIRefrence.GetRefrence<UILabel>("Label_SheMen2");
			Label_ChuanQiu1 = m_UIRefrence.GetRefrence<UILabel>("Label_ChuanQiu1");
			Label_ChuanQiu2 = m_UIRefrence.GetRefrence<UILabel>("Label_ChuanQiu2");
			Label_KongQiu1 = m_UIRefrence.GetRefrence<UILabel>("Label_KongQiu1");
			Label_KongQiu2 = m_UIRefrence.GetRefrence<UILabel>("Label_KongQiu2");
			Label_LanJie1 = m_UIRefrence.GetRefrence<UILabel>("Label_LanJie1");
			Label_LanJie2 = m_UIRefrence.GetRefrence<UILabel>("Label_LanJie2");
			Label_QiangDuan1 = m_UIRefrence.GetRefrence<UILabel>("Label_QiangDuan1");
			Label_QiangDuan2 = m_UIRefrence.GetRefrence<UILabel>("Label_QiangDuan2");
			GameObj_PlayerData = m_UIRefrence.GetRefrence<GameObject>("GameObj_PlayerData");
			GameObj_EXP = m_UIRefrence.GetRefrence<GameObject>("GameObj_EXP");
			Sprite_EXPPositionbg = m_UIRefrence.GetRefrence<UISprite>("Sprite_EXPPositionbg");
			Label_EXPPosition = m_UIRefrence.GetRefrence<UILabel>("Label_EXPPosition");
			Label_EXPName = m_UIRefrence.GetRefrence<UILabel>("Label_EXPName");
			Texture_PlayerIcon = m_UIRefrence.GetRefrence<UITexture>("Texture_PlayerIcon");
			Slider_EXP = m_UIRefrence.GetRefrence<UISlider>("Slider_EXP");
			Label_EXPLevel = m_UIRefrence.GetRefrence<UILabel>("Label_EXPLevel");
			Label_EXPAdd = m_UIRefrence.GetRefrence<UILabel>("Label_EXPAdd");
		}
		
		// RegButtonEvent depends on m_UIRefrence having been set from a non-null root by this call
		// or an earlier one.
		RegButtonEvent();
	}

	/// <summary>
	/// Registers only the confirm button. The third argument to RegButton is string.Empty, as in
	/// the other nodes.
	/// </summary>
	void RegButtonEvent()
	{
		m_Button_EndOK = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_EndOK"),Button_EndOK,string.Empty);
	}

}
