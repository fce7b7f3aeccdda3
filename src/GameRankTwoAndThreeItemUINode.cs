/*
 * Binds a ranking row of the second layout. InitListen caches the root and its UIRefrence and
 * looks up the up and down objects with their number labels. It also fetches the rank, icon, name,
 * gender, number and state widgets, then registers the click button. Unlike the first layout it
 * holds no nested node and no country widgets. Its Button_OnClickItem has the same string value as
 * GameRankOneItemUINode's, so both row types register under one event name.
 */
using UnityEngine;

public class GameRankTwoAndThreeItemUINode : BaseNodeMap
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
	/// The first call needs a non-null root with a UIRefrence, since the button lookup after the
	/// null check uses m_UIRefrence.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				//GameObj
				GameObj_UP = m_UIRefrence.GetRefrence<GameObject>("GameObj_UP");
				// GameObj_UP and GameObj_Down each come with their own number label, looked up
				// right after them.
				Label_UPNum = m_UIRefrence.GetRefrence<UILabel>("Label_UPNum");
				GameObj_Down = m_UIRefrence.GetRefrence<GameObject>("GameObj_Down");
				Label_DownNum = m_UIRefrence.GetRefrence<UILabel>("Label_DownNum");
				Label_Rank = m_UIRefrence.GetRefrence<UILabel>("Label_Rank");
				Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
				//GameObj
				GameObj_NameInfo = m_UIRefrence.GetRefrence<GameObject>("GameObj_NameInfo");
				GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
				GameObj_Woman = m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
				//Text
				Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
				Label_NickName = m_UIRefrence.GetRefrence<UILabel>("Label_NickName");
				Label_Number = m_UIRefrence.GetRefrence<UILabel>("Label_Number");
				Label_State = m_UIRefrence.GetRefrence<UILabel>("Label_State");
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
	
	//GameObj
	public GameObject GameObj_UP;

	//Text
	public UILabel Label_UPNum;

	//GameObj
	public GameObject GameObj_Down;

	//Text
	public UILabel Label_DownNum;

	public UILabel Label_Rank;

	public UITexture Texture_Icon;

	//GameObj
	public GameObject GameObj_NameInfo;

	public GameObject GameObj_Man;

	public GameObject GameObj_Woman;

	//Text
	public UILabel Label_Name;

	public UILabel Label_NickName;

	public UILabel Label_Number;

	public UILabel Label_State;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_OnClickItem;
	
	#endregion
}
