using UnityEngine;

/// <summary>
/// Binds one avatar choice cell. It is used as the template inside HeadPortraitUINode.
/// </summary>
public class HeadPortraitItemUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_ClickItem = "HeadPortrait_Button_ClickItem";
	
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
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
				// GameObj_Doom is looked up on each cell alongside its icon.
				GameObj_Doom = m_UIRefrence.GetRefrence<GameObject>("GameObj_Doom");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		m_Button_ClickItem = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ClickItem"), Button_ClickItem);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_ClickItem;
	//Texture
	public UITexture Texture_Icon;

	public GameObject GameObj_Doom;
	
	#endregion
}
