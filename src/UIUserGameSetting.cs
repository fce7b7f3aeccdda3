/*
 * Binds the game options page to AudioManager flags and PlayerSetting modes for camera, language
 * and joystick. OnInit sets every toggle from the current settings through UpdateCheck before
 * adding the onChange handlers, so those initial writes do not run them. Options come in pairs,
 * and each mode handler writes only when its own toggle turns on, so the partner's off event
 * changes nothing.
 */
using UnityEngine;
///<summary>
///游戏设置
///</summary>
public class UIUserGameSetting : MonoBehaviour
{
	private UserGameSettingUINode ui;

	public void OnInit ()
	{
		ui = new UserGameSettingUINode ();
		ui.InitListen (transform);
		UpdateCheck ();
		EventDelegate.Add (ui.Toggle_AudioBg.onChange, OnAudioBgChange);
		EventDelegate.Add (ui.Toggle_AudioSound.onChange, OnAudioSoundChange);
		EventDelegate.Add (ui.Toggle_GoalView.onChange, OnGoalViewChange);
		EventDelegate.Add (ui.Toggle_PersonView.onChange, OnPersonViewChange);
		EventDelegate.Add (ui.Toggle_ClassLanguage.onChange, OnLanguageClassChange);
		EventDelegate.Add (ui.Toggle_FunLanguage.onChange, OnLanguageFunChange);
		EventDelegate.Add (ui.Toggle_DynamicJoystick.onChange, OnDynamicJoystickChange);
		EventDelegate.Add (ui.Toggle_FixedJoystick.onChange, OnFixedJoystickChange);
	}

	private void OnAudioBgChange ()
	{
		AudioManager.Instance.PlaySoundOnce ("ui_closenotice", 1);
		// Toggle on means music on, so closeBack stores the inverse, and CloseBack applies it at
		// once.
		AudioManager.Instance.closeBack = !ui.Toggle_AudioBg.value;
		AudioManager.Instance.CloseBack (AudioManager.Instance.closeBack);
	}

	private void OnAudioSoundChange ()
	{
		AudioManager.Instance.PlaySoundOnce ("ui_closenotice", 1);
		// Only the flag is stored here; no apply call follows.
		AudioManager.Instance.closeMusic = !ui.Toggle_AudioSound.value;
	}

	private void OnGoalViewChange ()
	{
		// Both the sound and the mode change happen only when this toggle turns on.
		if (ui.Toggle_GoalView.value) {
			AudioManager.Instance.PlaySoundOnce ("ui_closenotice", 1);
			Singleton<PlayerSetting>.Instance.CameraMode = (int)PlayerCameraMode.Chase;
		}
	}

	private void OnPersonViewChange ()
	{
		if (ui.Toggle_PersonView.value) {
			AudioManager.Instance.PlaySoundOnce ("ui_closenotice", 1);
			Singleton<PlayerSetting>.Instance.CameraMode = (int)PlayerCameraMode.Isometric;
		}
	}

	private void OnLanguageClassChange ()
	{
		if (ui.Toggle_ClassLanguage.value) {
			Singleton<PlayerSetting>.Instance.LanguageMode = (int)LanguageType.ClassLanguage;
		}
	}

	private void OnLanguageFunChange ()
	{
		if (ui.Toggle_FunLanguage.value) {
			Singleton<PlayerSetting>.Instance.LanguageMode = (int)LanguageType.FunLanguageage;
		}
	}

	private void OnDynamicJoystickChange ()
	{
		if (ui.Toggle_DynamicJoystick.value) {
			Singleton<PlayerSetting>.Instance.JoystickType = (int)JoystickType.Dynamic;
		}
	}

	private void OnFixedJoystickChange ()
	{
		if (ui.Toggle_FixedJoystick.value) {
			Singleton<PlayerSetting>.Instance.JoystickType = (int)JoystickType.Fixed;
		}
	}

	private void UpdateCheck ()
	{
		#region Toggle_GoalView_PersonView
		// If CameraMode matches neither mode, both toggles start off.
		ui.Toggle_GoalView.value = Singleton<PlayerSetting>.Instance.CameraMode == (int)PlayerCameraMode.Chase;
		ui.Toggle_PersonView.value = Singleton<PlayerSetting>.Instance.CameraMode == (int)PlayerCameraMode.Isometric;
		if (Singleton<PlayerSetting>.Instance.CameraMode == (int)PlayerCameraMode.Chase) {
			// startsActive marks which toggle of the pair starts selected; with no match neither
			// is marked.
			ui.Toggle_GoalView.startsActive = true;
		} else if (Singleton<PlayerSetting>.Instance.CameraMode == (int)PlayerCameraMode.Isometric) {
			ui.Toggle_PersonView.startsActive = true;
		}
		#endregion
		// Toggles show the inverse of the close flags.
		ui.Toggle_AudioBg.value = !AudioManager.Instance.closeBack;
		ui.Toggle_AudioSound.value = !AudioManager.Instance.closeMusic;
		#region Toggle_Language
		ui.Toggle_ClassLanguage.value = Singleton<PlayerSetting>.Instance.LanguageMode == (int)LanguageType.ClassLanguage;
		ui.Toggle_FunLanguage.value = Singleton<PlayerSetting>.Instance.LanguageMode == (int)LanguageType.FunLanguageage;
		if (Singleton<PlayerSetting>.Instance.LanguageMode == (int)LanguageType.ClassLanguage) {
			ui.Toggle_ClassLanguage.startsActive = true;
		} else if (Singleton<PlayerSetting>.Instance.LanguageMode == (int)LanguageType.FunLanguageage) {
			ui.Toggle_FunLanguage.startsActive = true;
		}
		#endregion
		// Uses the same pattern as the camera pair: each toggle's value comes from its own mode,
		// and at most one is marked startsActive.
		ui.Toggle_DynamicJoystick.value = Singleton<PlayerSetting>.Instance.JoystickType == (int)JoystickType.Dynamic;
		ui.Toggle_FixedJoystick.value = Singleton<PlayerSetting>.Instance.JoystickType == (int)JoystickType.Fixed;
		if (Singleton<PlayerSetting>.Instance.JoystickType == (int)JoystickType.Dynamic) {
			ui.Toggle_DynamicJoystick.startsActive = true;
		} else if (Singleton<PlayerSetting>.Instance.JoystickType == (int)JoystickType.Fixed) {
			ui.Toggle_FixedJoystick.startsActive = true;
		}
	}
}
