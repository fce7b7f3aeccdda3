/*
 * Shows the notice text from config entry 1 and, once closed, goes on to SDK login, checking
 * server status first when GlobalCfg.useSendSever is set.
 */
using UnityEngine;

public class UIGameNotice : BaseUI
{
	private GameNoticeUINode ui;
	
	protected override void OnAwake()
	{
		base.OnAwake();
	
		ui = new GameNoticeUINode();

		ui.InitListen(this.transform);
		
		InitButtonClick();
		
		
		ui.Label_NoticeText.text = GameUtil.ProcessNewLine((ConfigManager.noticeConfig.GetByID(1).fontDesc));
		IsDestroy = true;    /////每次都创建一次
	}
	
	#region  按钮事件  Button Event
	void InitButtonClick()
	{
		ui.m_Button_CloseNoticeButton.onClick = OnCloseNoticeButton;
	}
	
	void OnCloseNoticeButton(BaseUIButton button)
	{
		AudioManager.Instance.PlaySoundOnce("ui_closenotice",1f);


		if(GlobalCfg.useSendSever)
		{
			//防止X重复进入试炼场等战斗场景
			StartCoroutine( GameUtil.CheckServerStatus( () => EnterLogin() ) );
		}
		else
		{
			EnterLogin();
		}
	}

	//进入登录
	private void EnterLogin()
	{
		Singleton<UIManager>.Instance.CloseUI<UIGameNotice>();
		Singleton<GameModule>.Instance.SDKLogin();
	}
	#endregion
}
