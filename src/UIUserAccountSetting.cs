/*
 * Shows the account page: name, age, location and sex from GameData.SelfDetailInfo, with rename,
 * avatar change, account switch and sex toggles. UISetting calls OnInit before use. OnInit builds
 * the node and wires the handlers. It snapshots the old_* values that UISetting compares on close,
 * then calls RefreshUI. Renaming runs a cooldown check, an input box, a legality check and a
 * confirm box, then RequestServer. RequestServer screens the text and sends it with the current
 * sex and age, updating this page and GameData on reply.
 */
using UnityEngine;
using message;
using System;
///<summary>
///账号设置
///</summary>
public class UIUserAccountSetting : MonoBehaviour
{
	/// <summary>
	/// Public so UISetting can read the age input.
	/// </summary>
	public UserAccountSettingUINode ui;

	private RetDetailInfo UserInfo;
	/// <summary>
	/// 0 for the man toggle and 1 for the woman toggle.
	/// </summary>
	public uint CurSex;
	public string old_userName;
	/// <summary>
	/// old_sex and old_age are the values at init, compared by UISetting when closing.
	/// </summary>
	public uint old_sex;
	public uint old_age;
	private string new_accout = string.Empty;
	/// <summary>
	/// Renaming is allowed only when ModifyEndDay is 0.
	/// </summary>
	private bool CanModify;
	private UILabel mInputLabel;

	public void OnInit ()
	{
		ui = new UserAccountSettingUINode ();
		ui.InitListen (transform);

		// Visible only when GlobalMarkCfg.IsCanSilenceVersion is set.
		ui.m_Button_ChangeAccount.gameObject.SetActive (Singleton<GlobalMarkCfg>.Instance.IsCanSilenceVersion);
		ui.m_Button_ChangeAccount.onClick = OnChangeAccout;
		ui.m_Button_ModifyUserName.onClick = OnModifyUserName;
		ui.m_Button_ModifyIcon.onClick = OnModifyIcon;
		EventDelegate.Add (ui.Toggle_Man.onChange, OnToggleManChange);
		EventDelegate.Add (ui.Toggle_Woman.onChange, OnToggleWomanChange);
		UserInfo = Singleton<GameData>.Instance.SelfDetailInfo;
		if (UserInfo != null) {
			old_userName = UserInfo.NewAccount;
			old_age = UserInfo.Age;
			old_sex = UserInfo.Sex;

			CanModify = UserInfo.ModifyEndDay == 0;
			Texture headTex = UIUtil.GetHeadTex ((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
			ui.Texture_IconItem.mainTexture = headTex;
		} else {
			// With no user info, age defaults to 0 in both the input and its label, and the other
			// snapshots keep their defaults.
			old_age = 0;
			ui.Input_ChangeAge.value = "0";
			mInputLabel = ui.Input_ChangeAge.GetComponent<UILabel> ();
			if (mInputLabel != null) {
				mInputLabel.text = "0";
			}
		}
		RefreshUI ();
	}

	private void OnChangeAccout (BaseUIButton btn)
	{
		if (GlobalCfg.IsAgent) {
			FNSdk.Instance ().SwitchUser ();
		} else {
			Singleton<UIManager>.Instance.ShowTip ("外网版功能!");
		}
	}

	/// <summary>
	/// 修改用户名
	/// </summary>
	/// <param name="btn">Button.</param>
	private void OnModifyUserName (BaseUIButton btn)
	{
		Debuger.Log ("---->>> OnModifyUserName ************ ");
		if (!CanModify) {
			string tip = "还有{0}天才能修改";
			// ModifyEndDay is shown as the number of days left.
			string str = string.Format (tip, UserInfo.ModifyEndDay);
			Singleton<UIManager>.Instance.ShowTip (str);
			return;
		}
		UIUserBox.ShowBox ("修改用户名", "请输入新的用户名", (str) => {
			Debuger.Log ("----->>> 修改用户名  " + str);
			// An illegal name ends the flow with no message here.
			bool isVlaid = GameUtil.IsLegalName (str);
			if (!isVlaid) {
				return;
			}
			new_accout = str;
			ConfirmModifyAccount ();
		}, true, UserBoxInputType.String_Limit_8);
	}

	private void ConfirmModifyAccount ()
	{
		string text = "即将使用  [ffe16b]{0}[-]  作为用户名，每30天可以修改1次";
		text = string.Format (text, new_accout);
		UIMessageBox.ShowBox (text, "修改用户名", "确认修改", "关闭", delegate() {
			RequestServer (new_accout);
		}, delegate() {
		});
	}

	private void RequestServer (string str = "")
	{
		// Lowercased so that any capitalisation of "sos" is rejected.
		string textLower = str.ToLower ();
		if (textLower.Contains ("sos")) {
			Singleton<UIManager>.Instance.ShowTip ("还有非法字符sos,请重新输入!");
			return;
		}
		bool isSafeName = UnSafeTextCheck.IsSafe (str);
		if (!isSafeName) {
			Singleton<UIManager>.Instance.ShowTip ("呢称包含敏感词，请重新设置！");
			return;
		}

		uint age = 0;
		// Unparsable age text leaves age at 0, which is then sent.
		uint.TryParse (ui.Input_ChangeAge.value, out age);
		if (age < 0) {
			Singleton<UIManager>.Instance.ShowTip ("年龄不合法,请重新输入!");
			return;
		}
		Singleton<GameModule>.Instance.RequestSetAccount (str, CurSex, string.Empty, age, 0, (RetSetAccount msg, RetErrorMsg err) => {
			// The error and the reply are handled independently, so both can show.
			if (err != null) {
				Singleton<UIManager>.Instance.ShowErrTip (err);
			}
			if (msg != null) {
				ui.Label_UserName.text = msg.Account;
				bool isOrignalName = GameUtil.IsOrignalName (ui.Label_UserName.text);
				ui.GameObj_IsOriginalName.SetActive (isOrignalName);
				old_userName = msg.Account;
				UserInfo.ModifyEndDay = msg.ModifyEndDay;
				// Recomputed from the server's value, so a new cooldown blocks the next rename.
				CanModify = UserInfo.ModifyEndDay == 0;
				Singleton<GameData>.Instance.SetSelfDetailInfoNewAccount (msg.Account);
				Singleton<UIManager>.Instance.ShowTip ("修改成功!");
			}
		});
	}

	private void OnModifyIcon (BaseUIButton btn)
	{
		UIHeadPortrait.OpenBox (() => {
			// The head texture is reloaded from GameData after the portrait box reports back.
			if (Singleton<GameData>.Instance.SelfDetailInfo != null) {
				Texture headTex = UIUtil.GetHeadTex ((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
				ui.Texture_IconItem.mainTexture = headTex;
			}
		});
	}

	private void OnToggleManChange ()
	{
		AudioManager.Instance.PlaySoundOnce ("ui_closenotice", 1);
		// Only the toggle turning on sets the sex; its off event is ignored.
		if (ui.Toggle_Man.value) {
			CurSex = 0;
		}

	}

	private void OnToggleWomanChange ()
	{
		AudioManager.Instance.PlaySoundOnce ("ui_closenotice", 1);
		if (ui.Toggle_Woman.value) {
			CurSex = 1;
		}
	}

	private void RefreshUI ()
	{
		// Sex defaults to 0 when there is no user info.
		CurSex = 0;
		if (UserInfo != null) {
			ui.Label_UserName.text = UserInfo.NewAccount;
			bool isOrignalName = GameUtil.IsOrignalName (ui.Label_UserName.text);
			ui.GameObj_IsOriginalName.SetActive (isOrignalName);
			ui.Input_ChangeAge.value = UserInfo.Age.ToString ();
			string city;
			string county;
			string c1;
			GameUtil.RendLocal (UserInfo.Location, out city, out county, out c1);
			ui.Label_City.text = city + county;
			// The flag sprite changes only when a non-empty name comes back.
			if (!string.IsNullOrEmpty (c1)) {
				ui.Sprite_County.spriteName = c1;
			}
			
			CurSex = UserInfo.Sex;
			RefreshSex ();
		}
	}

	private void RefreshSex ()
	{
		// A sex other than 0 or 1 leaves both toggles as they are.
		switch (CurSex) {
		case 0:
			ui.Toggle_Man.value = true;
			break;
		case 1:
			ui.Toggle_Woman.value = true;
			break;
		}
	}
}
