using UnityEngine;

/// <summary>
/// Binds the emoji picker. Its single item node is bound once against the template element named
/// Item_ChatEmotionChooseItem.
/// </summary>
public class EmotionChooseUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_Close = "EmotionChoose_Button_Close";
	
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
	/// The child item node is initialised before the scroll view and grid are looked up. Both the
	/// node and Obj_Item_ChatEmotionChooseItem refer to the same template object.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				//UINodelist
				Item_ChatEmotionChooseItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_ChatEmotionChooseItem").transform);
				//GameObj
				Obj_Item_ChatEmotionChooseItem = m_UIRefrence.GetRefrence<GameObject>("Item_ChatEmotionChooseItem");
				ScrollView_Emotion = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Emotion");
				Grid_EmotionItem = m_UIRefrence.GetRefrence<UIGrid>("Grid_EmotionItem");
				GameObj_PlayTween = m_UIRefrence.GetRefrence<GameObject>("GameObj_PlayTween");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		// Taps on close are raised as "EmotionChoose_Button_Close". Game logic listens for that
		// key.
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//UiNodeArrayInfo
	public ChatEmotionChooseItemUINode Item_ChatEmotionChooseItem = new ChatEmotionChooseItemUINode();
	
	//GameObj
	public GameObject Obj_Item_ChatEmotionChooseItem;

	public UIScrollView ScrollView_Emotion;

	public UIGrid Grid_EmotionItem;

	public GameObject GameObj_PlayTween;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_Close;
	
	#endregion
}
