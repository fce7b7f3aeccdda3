// Stand-in for NGUI's UICamera: the event statics the scripts read, and the console device that
// stands in for touches: Execute runs one typed command (click / type / key / toggle / show) and
// returns the text to print. A click is what UICamera does on a tap: OnPress(true), OnPress(false)
// and OnClick sent to the object. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ClickNotification
    {
        None,
        Always,
        BasedOnDelta,
    }

    public class MouseOrTouch
    {
        public Vector2 pos;
        public ClickNotification clickNotification = ClickNotification.Always;
    }

    public static Camera currentCamera;
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static Vector3 lastWorldPosition;

    private const string Usage = "commands: click <path> | type <path> <text> | key <KeyCode> | toggle <path> | show | wait <seconds> | quit"
        + "  (path: full path from the root, a unique object name or the end of a path; name#n picks the n-th match)";

    // The UI camera (the object this sits on) is the camera of the events.
    protected void Awake()
    {
        // NGUI sets currentCamera on each event to the camera whose raycast hit the object; here
        // it is fixed to the camera of the first UICamera to wake, since only null is replaced.
        if (currentCamera == null) currentCamera = GetComponent<Camera>();
    }

    public static string Execute(string command)
    {
        string line = command == null ? "" : command.Trim();
        int sp = line.IndexOf(' ');
        string verb = sp < 0 ? line : line.Substring(0, sp);
        string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
        string error;
        switch (verb)
        {
            case "click":
            {
                GameObject go = FindTarget(arg, out error);
                return go == null ? error : Click(go);
            }
            case "type":
            {
                // The path may hold spaces ("UI Root/..."): the shortest leading part naming an input is the path.
                string[] words = arg.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int n = 1; n <= words.Length; ++n)
                {
                    GameObject go = FindTarget(string.Join(" ", words, 0, n), out error);
                    UIInput input = go == null ? null : go.GetComponent<UIInput>();
                    if (input == null) continue;
                    if (!Clickable(go)) return "not clickable (collider off): " + PathOf(go.transform);
                    input.Insert(string.Join(" ", words, n, words.Length - n));
                    input.Submit();
                    return PathOf(go.transform) + " = \"" + input.value + "\"";
                }
                return "no active UIInput at the start of: " + arg;
            }
            case "key":
            {
                KeyCode key;
                if (!Enum.TryParse(arg, true, out key)) return "unknown key: " + arg;
                Input.SimulateKeyDown(key);
                return "key " + key;
            }
            case "toggle":
            {
                GameObject go = FindTarget(arg, out error);
                if (go == null) return error;
                UIToggle toggle = go.GetComponent<UIToggle>();
                if (toggle == null) return "no UIToggle on " + PathOf(go.transform);
                toggle.value = !toggle.value;
                return PathOf(go.transform) + " = " + (toggle.value ? "on" : "off");
            }
            case "show":
            {
                StringBuilder sb = new StringBuilder();
                foreach (Transform root in Roots()) Show(root, 0, sb);
                return sb.ToString().TrimEnd('\n');
            }
        }
        return Usage;
    }

    private static string Click(GameObject go)
    {
        string path = PathOf(go.transform);
        if (!Clickable(go)) return "not clickable (collider off): " + path;
        hoveredObject = go;
        // NGUI takes lastWorldPosition from the raycast's hit point; here it is the object's own
        // position, and the touch's screen position is projected from it through currentCamera.
        lastWorldPosition = go.transform.position;
        currentTouch = new MouseOrTouch();
        if (currentCamera != null) currentTouch.pos = currentCamera.WorldToScreenPoint(lastWorldPosition);
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        // An OnPress handler may set clickNotification to None to drop the click; BasedOnDelta
        // still clicks here because no drag happens, while NGUI drops it once the touch has moved
        // past the drag threshold.
        if (currentTouch.clickNotification != ClickNotification.None)
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        currentTouch = null;
        return "clicked " + path;
    }

    // A tap misses an object whose collider is switched off.
    private static bool Clickable(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        // An object with no BoxCollider counts as clickable here, while an NGUI touch only reaches
        // objects its raycast hits, which needs a collider.
        return box == null || box.enabled;
    }

    private static List<Transform> Roots()
    {
        List<Transform> roots = new List<Transform>();
        GameObject ui = GameObject.Find("UI Root");
        if (ui != null) roots.Add(ui.transform);
        return roots;
    }

    private static void Collect(Transform t, List<Transform> all)
    {
        if (!t.gameObject.activeSelf) return;
        all.Add(t);
        for (int i = 0; i < t.childCount; ++i) Collect(t.GetChild(i), all);
    }

    private static string PathOf(Transform t)
    {
        return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }

    // Under "UI Root": a full path, else the active objects whose path ends with it ("#n" picks the
    // n-th of several); outside it, what GameObject.Find finds.
    private static GameObject FindTarget(string path, out string error)
    {
        int pick = 0;
        int hash = path.LastIndexOf('#');
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out pick)) path = path.Substring(0, hash);
        path = path.Trim('/');
        List<Transform> all = new List<Transform>();
        foreach (Transform root in Roots()) Collect(root, all);
        List<Transform> found = all.FindAll(t => PathOf(t) == path);
        if (found.Count == 0) found = all.FindAll(t => PathOf(t).EndsWith("/" + path));
        error = null;
        if (found.Count == 0 && path.Length > 0 && GameObject.Find(path) != null) return GameObject.Find(path);
        if (path.Length == 0 || found.Count == 0) error = "no active object: " + path;
        else if (pick > found.Count) error = found.Count + " objects match " + path;
        else if (pick == 0 && found.Count > 1) error = found.Count + " objects match " + path + " (add #1 .. #" + found.Count + ")";
        else return found[Math.Max(pick, 1) - 1].gameObject;
        return null;
    }

    private static void Show(Transform t, int depth, StringBuilder sb)
    {
        if (!t.gameObject.activeSelf) return;
        sb.Append(' ', depth * 2).Append(t.name);
        UILabel label = t.GetComponent<UILabel>();
        if (label != null) sb.Append(" \"").Append(label.text.Replace("\n", "\\n")).Append('"');
        UIInput input = t.GetComponent<UIInput>();
        if (input != null) sb.Append(" [input \"").Append(input.value).Append("\"]");
        UIToggle toggle = t.GetComponent<UIToggle>();
        if (toggle != null) sb.Append(toggle.value ? " [on]" : " [off]");
        UIProgressBar bar = t.GetComponent<UIProgressBar>();
        if (bar != null) sb.Append(" [").Append(bar.value.ToString("0.00", CultureInfo.InvariantCulture)).Append(']');
        UISprite sprite = t.GetComponent<UISprite>();
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName) && sprite.spriteName.Length <= 24)
            sb.Append(" (").Append(sprite.spriteName).Append(')');
        UITexture tex = t.GetComponent<UITexture>();
        string texName = tex == null || tex.mainTexture == null ? null : tex.mainTexture.name;
        if (!string.IsNullOrEmpty(texName) && texName.Length <= 24) sb.Append(" (").Append(texName).Append(')');
        sb.Append('\n');
        for (int i = 0; i < t.childCount; ++i) Show(t.GetChild(i), depth + 1, sb);
    }
}
