/*
 * Shows a settings panel with two toggle-driven pages: account settings (UIUserAccountSetting) and
 * game options (UIUserGameSetting). OnAwake adds both pages as components and calls their OnInit.
 * Each tab toggle shows its page and colours its label. Closing validates the age typed on the
 * account page and sends a fill-info request if sex or age differ from the values loaded at init.
 * It then opens the login main UI.
 */
using UnityEngine;
using message;
///<summary>
///个人设置界面
///</summary>
public class UISetting : BaseUI
{
	private SettingUINode ui;
	private static UISetting instance;
	public static UISetting Insatnce;
	private UIUserAccountSetting userAccountSetting;
	private UIUserGameSetting userGameSetting;
	/// <summary>
	/// Colour channels scaled from 0–255 to 0–1, e.g. 217/255 ≈ 0.851.
	/// </summary>
	private Color num_high_color = new Color (255 / 255f, 217 / 255f, 83 / 255f, 1);
	private Color num_grey_color = new Color (119 / 255f, 119 / 255f, 119 / 255f, 1);

	protected override void OnAwake ()
	{
		base.OnAwake ();
		ui = new SettingUINode ();
		ui.InitListen (transform);

		instance = this;
		ui.m_Button_Close.onClick = OnCloseBtn;
		userAccountSetting = ui.Obj_UI_UserAccountSetting.AddComponent<UIUserAccountSetting> ();
		userGameSetting = ui.Obj_UI_UserGameSetting.AddComponent<UIUserGameSetting> ();
		userAccountSetting.OnInit ();
		userGameSetting.OnInit ();

		EventDelegate.Add (ui.Toggle_FirstPage.onChange, OnFirstPageChange);
		EventDelegate.Add (ui.Toggle_SecondPage.onChange, OnSecondPageChange);
	}

	protected override void OnOpen ()
	{
		base.OnOpen ();
	}

	protected override void OnClose ()
	{
		base.OnClose ();
		IsDestroy = true;
	}

	/// <summary>
	/// 第一页切换
	/// </summary>
	private void OnFirstPageChange ()
	{
		// The page follows the toggle, and the label turns highlight-yellow when on and grey when
		// off.
		ui.Obj_UI_UserAccountSetting.SetActive (ui.Toggle_FirstPage.value);
		if (ui.Toggle_FirstPage.value) {
			ui.Label_FirstPage.color = num_high_color;
		} else {
			ui.Label_FirstPage.color = num_grey_color;
		}
	}

	/// <summary>
	/// 第二页切换
	/// </summary>
	private void OnSecondPageChange ()
	{
		ui.Obj_UI_UserGameSetting.SetActive (ui.Toggle_SecondPage.value);
		if (ui.Toggle_SecondPage.value) {
			ui.Label_SecondPage.color = num_high_color;
		} else {
			ui.Label_SecondPage.color = num_grey_color;
		}
	}

	private void OnCloseBtn (BaseUIButton btn)
	{
		int age = 0;
		// Non-numeric age text keeps the panel open.
		bool isNumber = GameUtil.CheckIsNumber (userAccountSetting.ui.Input_ChangeAge.value);
		if (!isNumber) {
			Debuger.Log ("---->>> ui.Input_ChangeAge.value  " + userAccountSetting.ui.Input_ChangeAge.value);
			Singleton<UIManager>.Instance.ShowTip ("年龄不合法,请重新输入!");
			return;
		}
		age = int.Parse (userAccountSetting.ui.Input_ChangeAge.value);
		if (age < 0) {
			Singleton<UIManager>.Instance.ShowTip ("年龄不合法,不能为负数,请重新输入!");
			userAccountSetting.ui.Input_ChangeAge.value = string.Empty;
			return;
		}
		// Compares against the snapshot taken in UIUserAccountSetting.OnInit; unchanged values
		// send nothing.
		if (userAccountSetting.old_sex != userAccountSetting.CurSex || userAccountSetting.old_age != age) {
			Debuger.Log ("----->>>RequestSetAccount  ");
			Singleton<GameModule>.Instance.RequestSetFillInfo (userAccountSetting.CurSex, string.Empty, (uint)age, 0, (RetErrorMsg err) => {
				// A reply with RetCode 0 counts as success; a null err shows no tip.
				if (err != null) {
					if (err.RetCode == 0) {
						Singleton<UIManager>.Instance.ShowTip ("修改成功!");
					} else {
						Singleton<UIManager>.Instance.ShowErrTip (err);
					}
				}
			});
		}
		// Runs without waiting for the request, so the reply's tip appears after login opens.
		Singleton<UIManager>.Instance.OpenMain<UILogin> ();
	}
}
