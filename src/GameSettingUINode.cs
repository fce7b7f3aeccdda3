/*
 * Binds the settings screen's nine buttons. InitListen caches the root and its UIRefrence, then
 * RegButtonEvent looks up each button by key and registers it under a GameSetting_ event name. No
 * labels or other widgets are fetched, so this class holds nothing that shows the current audio,
 * language or joystick choice.
 */
using UnityEngine;

public class GameSettingUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_Close = "GameSetting_Button_Close";
	/// <summary>
	/// Besides close, the names form pairs: goal or person view, background or sound audio, class
	/// or fun language, dynamic or fixed joystick. Each member of a pair has its own event name.
	/// </summary>
	public const string Button_GoalView = "GameSetting_Button_GoalView";
	public const string Button_PersonView = "GameSetting_Button_PersonView";
	public const string Button_AudioBg = "GameSetting_Button_AudioBg";
	public const string Button_AudioSound = "GameSetting_Button_AudioSound";
	public const string Button_LanguageClass = "GameSetting_Button_LanguageClass";
	public const string Button_LanguageFun = "GameSetting_Button_LanguageFun";
	public const string Button_DynamicJoystick = "GameSetting_Button_DynamicJoystick";
	public const string Button_FixedJoystick = "GameSetting_Button_FixedJoystick";
	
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
	/// Only the root and the UIRefrence are set inside the null check. All lookups happen in
	/// RegButtonEvent, which needs m_UIRefrence to be set, so the first call must pass a non-null
	/// root.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close);
		m_Button_GoalView = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_GoalView"), Button_GoalView);
		m_Button_PersonView = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_PersonView"), Button_PersonView);
		m_Button_AudioBg = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AudioBg"), Button_AudioBg);
		m_Button_AudioSound = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AudioSound"), Button_AudioSound);
		m_Button_LanguageClass = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LanguageClass"), Button_LanguageClass);
		m_Button_LanguageFun = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LanguageFun"), Button_LanguageFun);
		m_Button_DynamicJoystick = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DynamicJoystick"), Button_DynamicJoystick);
		m_Button_FixedJoystick = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_FixedJoystick"), Button_FixedJoystick);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_Close;
	/// <summary>
	/// Null until InitListen runs; there is one field per constant above.
	/// </summary>
	public GiantUIButton m_Button_GoalView;
	public GiantUIButton m_Button_PersonView;
	public GiantUIButton m_Button_AudioBg;
	public GiantUIButton m_Button_AudioSound;
	public GiantUIButton m_Button_LanguageClass;
	public GiantUIButton m_Button_LanguageFun;
	public GiantUIButton m_Button_DynamicJoystick;
	public GiantUIButton m_Button_FixedJoystick;
	
	#endregion
}
