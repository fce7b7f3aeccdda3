/*
 * Binds one ranking row of the first layout. InitListen caches the root and its UIRefrence and
 * first initialises the nested CupShortInfoUINode on the UI_CupShortInfo object. It then looks up
 * the rank, icon, name, gender and country widgets. RegButtonEvent registers the row's click
 * button under Button_OnClickItem, whose value carries the CupShortInfo_ prefix and equals the
 * constant in GameRankTwoAndThreeItemUINode.
 */
using UnityEngine;

public class GameRankOneItemUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_OnClickItem = "CupShortInfo_Button_OnClickItem";
	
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
	/// The nested node is created by its field initialiser, so it exists before this runs. The same
	/// key UI_CupShortInfo feeds both its InitListen and Obj_UI_CupShortInfo.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				//UINodelist
				UI_CupShortInfo.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo").transform);
				//GameObj
				Obj_UI_CupShortInfo = m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo");
				Label_Rank = m_UIRefrence.GetRefrence<UILabel>("Label_Rank");
				Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
				//GameObj
				GameObj_NameInfo = m_UIRefrence.GetRefrence<GameObject>("GameObj_NameInfo");
				// Separate man and woman objects are looked up; this class only fetches them and
				// never toggles either one.
				GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
				GameObj_Woman = m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
				//Text
				Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
				Label_NickName = m_UIRefrence.GetRefrence<UILabel>("Label_NickName");
				Sprite_Country = m_UIRefrence.GetRefrence<UISprite>("Sprite_Country");
				Label_Country = m_UIRefrence.GetRefrence<UILabel>("Label_Country");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		m_Button_OnClickItem = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OnClickItem"), Button_OnClickItem);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//UiNodeArrayInfo
	public CupShortInfoUINode UI_CupShortInfo = new CupShortInfoUINode();
	
	//GameObj
	public GameObject Obj_UI_CupShortInfo;

	//Text
	public UILabel Label_Rank;

	public UITexture Texture_Icon;

	//GameObj
	public GameObject GameObj_NameInfo;

	public GameObject GameObj_Man;

	public GameObject GameObj_Woman;

	//Text
	public UILabel Label_Name;

	public UILabel Label_NickName;

	public UISprite Sprite_Country;

	public UILabel Label_Country;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_OnClickItem;
	
	#endregion
}
