/*
 * Drives a settings panel for camera view, language, music, sound and joystick type. Each button
 * handler writes one value to PlayerSetting or AudioManager, then calls updateCheck. updateCheck
 * repaints every button's selected state from the stored values, not from which button was
 * clicked. The camera and joystick handlers also notify running game code of the change.
 */
using Game;

public class UIGameSetting : BaseUI
{
    private GameSettingUINode ui;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new GameSettingUINode();
        ui.InitListen(base.transform);
        // Each pair of choice buttons writes one enum value; each of the two audio buttons flips
        // one flag.
        ui.m_Button_GoalView.onClick   = this.OnGoalViewButton;
        ui.m_Button_PersonView.onClick = this.OnPersonViewButton;
        ui.m_Button_AudioBg.onClick = this.OnAudioBgButton;
        ui.m_Button_AudioSound.onClick = this.OnAudioSoundButton;
        ui.m_Button_LanguageClass.onClick = this.OnLanguageClassButtton;
        ui.m_Button_LanguageFun.onClick = this.OnLanguageFunButton;
        ui.m_Button_DynamicJoystick.onClick = this.OnDynamicJoystickButtton;
        ui.m_Button_FixedJoystick.onClick = this.OnFixedJoystickButton;

        ui.m_Button_Close.onClick = this.OnCloseButton;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Brings the buttons in line with the stored settings each time the panel opens.
        updateCheck();
    }

    private void OnAudioBgButton(BaseUIButton btn)
    {
        // Background audio is toggled through the CloseBack method, while the sound button below
        // flips closeMusic directly; updateCheck shows either button selected while its flag is
        // false.
        AudioManager.Instance.CloseBack(!AudioManager.Instance.closeBack);
        updateCheck();
    }

    private void OnAudioSoundButton(BaseUIButton btn)
    {
        AudioManager.Instance.closeMusic = !AudioManager.Instance.closeMusic;
        updateCheck();
    }

    private void OnCloseButton(BaseUIButton btn)
    {

        // updateCheck still runs after the close request.
        Singleton<UIManager>.Instance.CloseUI<UIGameSetting>();
        updateCheck();
    }

    private void OnGoalViewButton(BaseUIButton btn)
    {
        Singleton<PlayerSetting>.Instance.CameraMode = UnityEngine.CameraMode.GoalView;
        // The active camera is switched only during a match; outside a match the choice is only
        // stored.
        if (Singleton<GameData>.Instance.CurrentState == GameState.Match)
        {
            Singleton<Game.MatchCameraManager>.Instance.SwitchCamera();
        }
        updateCheck();
    }

    private void OnPersonViewButton(BaseUIButton btn)
    {
        Singleton<PlayerSetting>.Instance.CameraMode = UnityEngine.CameraMode.PersonView;
        if (Singleton<GameData>.Instance.CurrentState == GameState.Match)
        {
            Singleton<Game.MatchCameraManager>.Instance.SwitchCamera();
        }
        updateCheck();
    }

    private void OnLanguageClassButtton(BaseUIButton btn)
    {
        // Language only stores the mode; nothing else is notified here.
        Singleton<PlayerSetting>.Instance.LanguageMode = UnityEngine.LanguageMode.CHINESE;
        updateCheck();
    }

    private void OnLanguageFunButton(BaseUIButton btn)
    {
        Singleton<PlayerSetting>.Instance.LanguageMode = UnityEngine.LanguageMode.FUNNY;
        updateCheck();
    }

    private void OnDynamicJoystickButtton(BaseUIButton btn)
    {
        Singleton<PlayerSetting>.Instance.JoystickType = JoystickType.Dynamic;
        updateCheck();

        // After the type is stored, an InputModeChange event is raised with val0 0 for Dynamic;
        // the fixed handler sends 1.
        MatchEventData data = new MatchEventData();
        data.val0 = 0;
        Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.InputModeChange, data);
    }

    private void OnFixedJoystickButton(BaseUIButton btn)
    {
        Singleton<PlayerSetting>.Instance.JoystickType = JoystickType.Fixed;
        updateCheck();

        MatchEventData data = new MatchEventData();
        data.val0 = 1;
        Singleton<MatchEventDispatcher>.Instance.TrigerEvent(MatchEventKey.InputModeChange, data);
    }
    
    /// <summary>
    /// Each pair is cleared before its matching button is selected, so exactly one button stays
    /// selected when the stored value matches a choice and none stays selected when it matches
    /// neither.
    /// </summary>
    private void updateCheck()
    {
        UIUtil.SelectBtn(ui.m_Button_GoalView.transform, false);
        UIUtil.SelectBtn(ui.m_Button_PersonView.transform, false);
        if (Singleton<PlayerSetting>.Instance.CameraMode == UnityEngine.CameraMode.GoalView)
        {
            UIUtil.SelectBtn(ui.m_Button_GoalView.transform, true);
        }
        else if (Singleton<PlayerSetting>.Instance.CameraMode == UnityEngine.CameraMode.PersonView)
        {
            UIUtil.SelectBtn(ui.m_Button_PersonView.transform, true);
        }

        UIUtil.SelectBtn(ui.m_Button_LanguageClass.transform, false);
        UIUtil.SelectBtn(ui.m_Button_LanguageFun.transform, false);
        if (Singleton<PlayerSetting>.Instance.LanguageMode == UnityEngine.LanguageMode.CHINESE)
        {
            UIUtil.SelectBtn(ui.m_Button_LanguageClass.transform, true);
        }
        else if (Singleton<PlayerSetting>.Instance.LanguageMode == UnityEngine.LanguageMode.FUNNY)
        {
            UIUtil.SelectBtn(ui.m_Button_LanguageFun.transform, true);
        }

        // Audio buttons are single toggles, selected while their flag is false.
        UIUtil.SelectBtn(ui.m_Button_AudioSound.transform, !AudioManager.Instance.closeMusic);
        UIUtil.SelectBtn(ui.m_Button_AudioBg.transform, !AudioManager.Instance.closeBack);

        UIUtil.SelectBtn(ui.m_Button_DynamicJoystick.transform, false);
        UIUtil.SelectBtn(ui.m_Button_FixedJoystick.transform, false);
        if (Singleton<PlayerSetting>.Instance.JoystickType == JoystickType.Dynamic)
        {
            UIUtil.SelectBtn(ui.m_Button_DynamicJoystick.transform, true);
        }
        else if (Singleton<PlayerSetting>.Instance.JoystickType == JoystickType.Fixed)
        {
            UIUtil.SelectBtn(ui.m_Button_FixedJoystick.transform, true);
        }
    }
}
