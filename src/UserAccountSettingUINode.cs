/*
 * Binds the account settings panel. InitListen fetches two gender toggles, a city label, a county
 * sprite, a user name label, an original-name marker object, an age input and an icon texture from
 * the root's UIRefrence, each under a key equal to its field name. RegButtonEvent then registers
 * the change-account, modify-name and modify-icon buttons through RegButton.
 */
using UnityEngine;

public class UserAccountSettingUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// Identifiers passed to RegButton; each is the prefix UserAccountSetting_ followed by the
	/// button key.
	/// </summary>
	public const string Button_ChangeAccount = "UserAccountSetting_Button_ChangeAccount";
	public const string Button_ModifyUserName = "UserAccountSetting_Button_ModifyUserName";
	public const string Button_ModifyIcon = "UserAccountSetting_Button_ModifyIcon";
	public UIToggle Toggle_Man = null;
	public UIToggle Toggle_Woman = null;
	public GiantUIButton m_Button_ChangeAccount = null;
	public UILabel Label_City = null;
	public UISprite Sprite_County = null;
	public GiantUIButton m_Button_ModifyUserName = null;
	public UILabel Label_UserName = null;
	public GameObject GameObj_IsOriginalName = null;
	public UIInput Input_ChangeAge = null;
	public GiantUIButton m_Button_ModifyIcon = null;
	public UITexture Texture_IconItem = null;

	public Transform RootTrans
	{
		get
		{
			return rootTrans;
		}
		private set
		{
		}
	}
	/// <summary>
	/// Only a non-null root updates rootTrans and the widget fields. The three buttons are fetched
	/// afterwards in RegButtonEvent through the same UIRefrence.
	/// </summary>
	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Toggle_Man = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Man");
			Toggle_Woman = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Woman");
			Label_City = m_UIRefrence.GetRefrence<UILabel>("Label_City");
			Sprite_County = m_UIRefrence.GetRefrence<UISprite>("Sprite_County");
			Label_UserName = m_UIRefrence.GetRefrence<UILabel>("Label_UserName");
			GameObj_IsOriginalName = m_UIRefrence.GetRefrence<GameObject>("GameObj_IsOriginalName");
			Input_ChangeAge = m_UIRefrence.GetRefrence<UIInput>("Input_ChangeAge");
			Texture_IconItem = m_UIRefrence.GetRefrence<UITexture>("Texture_IconItem");
		}
		RegButtonEvent();
	}
	private void RegButtonEvent()
	{
		m_Button_ChangeAccount = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ChangeAccount"), Button_ChangeAccount, string.Empty);
		m_Button_ModifyUserName = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ModifyUserName"), Button_ModifyUserName, string.Empty);
		m_Button_ModifyIcon = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ModifyIcon"), Button_ModifyIcon, string.Empty);
	}
}
