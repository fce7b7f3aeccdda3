/// <summary>
/// Joystick kinds stored in PlayerSetting.JoystickType.
/// </summary>
public static class JoystickType
{
    public const int Dynamic = UserConst.JoystickType_Dynamic;
    public const int Fixed = UserConst.JoystickType_Fixed;
}

/// <summary>
/// PlayerSetting.LanguageMode values: 1 uses FeedbackConfig's Language_1 texts, 2 the fun ones.
/// </summary>
public enum LanguageType
{
    ClassLanguage = 1,
    FunLanguageage = 2
}

/// <summary>
/// PlayerSetting.CameraMode values: 0 is MCamera0 (the default), 1 is MCamera1.
/// </summary>
public enum PlayerCameraMode
{
    Isometric = 0,
    Chase = 1
}
