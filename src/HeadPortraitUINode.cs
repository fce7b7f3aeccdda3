using UnityEngine;

/// <summary>
/// Binds the avatar picker. It shares the "HeadPortrait_" key prefix with its cell node.
/// </summary>
public class HeadPortraitUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_Close = "HeadPortrait_Button_Close";
	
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
				
				Grid_HeadPortrait = m_UIRefrence.GetRefrence<UIGrid>("Grid_HeadPortrait");
				//UINodelist
				Item_HeadPortraitItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_HeadPortraitItem").transform);
				//GameObj
				Obj_Item_HeadPortraitItem = m_UIRefrence.GetRefrence<GameObject>("Item_HeadPortraitItem");
				// Label_TeamName is looked up after the template, from the same UIRefrence.
				Label_TeamName = m_UIRefrence.GetRefrence<UILabel>("Label_TeamName");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	public UIGrid Grid_HeadPortrait;

	//UiNodeArrayInfo
	public HeadPortraitItemUINode Item_HeadPortraitItem = new HeadPortraitItemUINode();
	
	//GameObj
	public GameObject Obj_Item_HeadPortraitItem;

	//Text
	public UILabel Label_TeamName;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_Close;
	
	#endregion
}
