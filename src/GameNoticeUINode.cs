using UnityEngine;

/// <summary>
/// Binds the notice popup. Unlike the other nodes, it keeps no root transform and exposes no
/// RootTrans.
/// </summary>
public class GameNoticeUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_CloseNoticeButton = "GameNotice_Button_CloseNoticeButton";
	
	//------------------- Output ends
	#endregion
	
	#region UIRefrence
	//This part is managed by UI created tool, do not change it.
	
	private UIRefrence m_UIRefrence;
	
	/// <summary>
	/// Only the notice label is bound. The close button is registered after the label, using the
	/// same UIRefrence.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				Label_NoticeText = m_UIRefrence.GetRefrence<UILabel>("Label_NoticeText");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		// Game logic must listen for "GameNotice_Button_CloseNoticeButton" to close the notice.
		m_Button_CloseNoticeButton = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseNoticeButton"), Button_CloseNoticeButton);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//Text
	public UILabel Label_NoticeText;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_CloseNoticeButton;
	
	#endregion
}
