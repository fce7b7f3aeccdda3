// Stand-in for the engine's immediate-mode GUI (OnGUI) and TextEditor: nothing is drawn and no
// button is ever pressed; styles keep what is set. GUIUtility.systemCopyBuffer is the clipboard.
namespace UnityEngine
{
    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
    }

    public sealed class GUILayoutOption
    {
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer = "";
    }

    // the copy-and-paste helper: OnFocus selects all the text, Copy puts it on the clipboard
    public class TextEditor
    {
        public string text = "";

        public void OnFocus() { }
        public void Copy() { GUIUtility.systemCopyBuffer = text; }
    }
}
