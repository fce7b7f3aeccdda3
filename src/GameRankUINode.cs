/*
 * Binds the ranking screen. InitListen caches the root and its UIRefrence, looks up the item grid
 * and initialises two row nodes, one per row layout, on their template objects. It then fetches
 * the three title groups, two left toggles and the no-member label. RegButtonEvent registers
 * eleven buttons, each under its own constant, so every button gets a distinct event name. Each
 * row node and its Obj_ field come from the same key, so row code can reach the template's widgets
 * through the node and the raw object through the field.
 */
using UnityEngine;

public class GameRankUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_Close = "CupShortInfo_Button_Close";
	/// <summary>
	/// Every event name here uses the CupShortInfo_ prefix rather than one of its own; the suffixes
	/// are unique within this class, which keeps the eleven buttons apart.
	/// </summary>
	public const string Button_Division = "CupShortInfo_Button_Division";
	public const string Button_MyFans = "CupShortInfo_Button_MyFans";
	public const string Button_FW = "CupShortInfo_Button_FW";
	public const string Button_MF = "CupShortInfo_Button_MF";
	public const string Button_DF = "CupShortInfo_Button_DF";
	/// <summary>
	/// The five scope buttons and the FW, MF and DF buttons are only registered here; this class
	/// keeps no record of which one is selected.
	/// </summary>
	public const string Button_AllRank = "CupShortInfo_Button_AllRank";
	public const string Button_HistoryRank = "CupShortInfo_Button_HistoryRank";
	public const string Button_DayRank = "CupShortInfo_Button_DayRank";
	public const string Button_MonthRank = "CupShortInfo_Button_MonthRank";
	public const string Button_TotalRank = "CupShortInfo_Button_TotalRank";
	
	//------------------- Output ends
	#endregion
	
	#region UIRefrence
	//This part is managed by UI created tool, do not change it.
	
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
			get{
				return rootTrans;
			}
			private set{
			}
	}
	/// <summary>
	/// The first call needs a non-null root carrying UIRefrence, because RegButtonEvent runs after
	/// the null check and reads m_UIRefrence.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				// The two row nodes below are created by field initialisers, so they already exist
				// when their own InitListen is called here with the template's transform.
				Grid_Item = m_UIRefrence.GetRefrence<UIGrid>("Grid_Item");
				//UINodelist
				Item_GameRankOneItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_GameRankOneItem").transform);
				//GameObj
				Obj_Item_GameRankOneItem = m_UIRefrence.GetRefrence<GameObject>("Item_GameRankOneItem");
				//UINodelist
				Item_GameRankTwoAndThreeItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_GameRankTwoAndThreeItem").transform);
				//GameObj
				Obj_Item_GameRankTwoAndThreeItem = m_UIRefrence.GetRefrence<GameObject>("Item_GameRankTwoAndThreeItem");
				//GameObj
				GameObj_OneTitle = m_UIRefrence.GetRefrence<GameObject>("GameObj_OneTitle");
				// Three title groups are looked up; the second has labels numbered 3 and 4 and the
				// third has a label numbered 3.
				GameObj_TwoTitle = m_UIRefrence.GetRefrence<GameObject>("GameObj_TwoTitle");
				//Text
				Label_TwoTitle3 = m_UIRefrence.GetRefrence<UILabel>("Label_TwoTitle3");
				Label_TwoTitle4 = m_UIRefrence.GetRefrence<UILabel>("Label_TwoTitle4");
				//GameObj
				GameObj_ThreeTitle = m_UIRefrence.GetRefrence<GameObject>("GameObj_ThreeTitle");
				//Text
				Label_ThreeTitle3 = m_UIRefrence.GetRefrence<UILabel>("Label_ThreeTitle3");
				//GameObj
				GameObj_LeftToggle1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_LeftToggle1");
				GameObj_LeftToggle2 = m_UIRefrence.GetRefrence<GameObject>("GameObj_LeftToggle2");
				//Text
				Label_NoMemberDes = m_UIRefrence.GetRefrence<UILabel>("Label_NoMemberDes");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		// Each line passes the object found under the button's own key together with the matching
		// constant, and keeps the returned GiantUIButton in the field of the same name.
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close);
		m_Button_Division = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Division"), Button_Division);
		m_Button_MyFans = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_MyFans"), Button_MyFans);
		m_Button_FW = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_FW"), Button_FW);
		m_Button_MF = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_MF"), Button_MF);
		m_Button_DF = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DF"), Button_DF);
		m_Button_AllRank = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AllRank"), Button_AllRank);
		m_Button_HistoryRank = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_HistoryRank"), Button_HistoryRank);
		m_Button_DayRank = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DayRank"), Button_DayRank);
		m_Button_MonthRank = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_MonthRank"), Button_MonthRank);
		m_Button_TotalRank = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_TotalRank"), Button_TotalRank);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	public UIGrid Grid_Item;

	//UiNodeArrayInfo
	public GameRankOneItemUINode Item_GameRankOneItem = new GameRankOneItemUINode();
	
	//GameObj
	public GameObject Obj_Item_GameRankOneItem;

	//UiNodeArrayInfo
	public GameRankTwoAndThreeItemUINode Item_GameRankTwoAndThreeItem = new GameRankTwoAndThreeItemUINode();
	
	//GameObj
	public GameObject Obj_Item_GameRankTwoAndThreeItem;

	//GameObj
	public GameObject GameObj_OneTitle;

	public GameObject GameObj_TwoTitle;

	//Text
	public UILabel Label_TwoTitle3;

	public UILabel Label_TwoTitle4;

	//GameObj
	public GameObject GameObj_ThreeTitle;

	//Text
	public UILabel Label_ThreeTitle3;

	//GameObj
	public GameObject GameObj_LeftToggle1;

	public GameObject GameObj_LeftToggle2;

	//Text
	public UILabel Label_NoMemberDes;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_Close;
	/// <summary>
	/// One field per registered button, all null until InitListen runs.
	/// </summary>
	public GiantUIButton m_Button_Division;
	public GiantUIButton m_Button_MyFans;
	public GiantUIButton m_Button_FW;
	public GiantUIButton m_Button_MF;
	public GiantUIButton m_Button_DF;
	public GiantUIButton m_Button_AllRank;
	public GiantUIButton m_Button_HistoryRank;
	public GiantUIButton m_Button_DayRank;
	public GiantUIButton m_Button_MonthRank;
	public GiantUIButton m_Button_TotalRank;
	
	#endregion
}
