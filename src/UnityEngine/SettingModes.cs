namespace UnityEngine
{
    /// <summary>
    /// The in-match settings' names for PlayerSetting.CameraMode (see PlayerCameraMode).
    /// </summary>
    public static class CameraMode
    {
        public const int PersonView = (int)PlayerCameraMode.Isometric;
        public const int GoalView = (int)PlayerCameraMode.Chase;
    }

    /// <summary>
    /// The in-match settings' names for PlayerSetting.LanguageMode (see LanguageType).
    /// </summary>
    public static class LanguageMode
    {
        public const int CHINESE = (int)LanguageType.ClassLanguage;
        public const int FUNNY = (int)LanguageType.FunLanguageage;
    }
}
