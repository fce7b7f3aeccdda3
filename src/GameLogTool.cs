/*
 * An in-game debug overlay that, once EnabelTool is on, hooks Unity's log callback and gathers
 * messages into a dictionary keyed by formatted text, so repeats only raise a count. The latest
 * message is saved per account under "LastDebug" and shown again as a warning at the next start.
 * OnGUI draws three buttons at the right edge: disconnect both network managers, toggle the
 * scrolling list, and clear it.
 */
using UnityEngine;
using System.Collections.Generic;
using EvveMex;
using System.Text;
using Game;
 
public class GameLogTool : MonoBehaviour {
    public bool EnabelTool;

    /// <summary>
    /// Keys are the full "Type:message stack" text, so only messages with identical text and stack
    /// trace merge into one entry.
    /// </summary>
    private Dictionary<string, LogInfo> LogDic;
    private Vector2 scrollPosition;
    private bool inited = false;
   
  
   
    private GUIStyle labelGUIStyle = new GUIStyle();
     
    static GameLogTool _instance = null;

    static public GameLogTool Instance
    {
        get { return _instance; }
    }

    public class LogInfo
    {
        public LogType type = LogType.Log;
        public string Text = string.Empty;
        public int Count = 1;

        public LogInfo()
        {

        }
        public LogInfo(string text, LogType typ)
        {
            Text = text;
            type = typ;
        }
    }
    void Awake()
    {
        // The static instance is whichever component woke last.
        _instance = this;
    }
    private bool  show = false;
    void Start()
    {
        if (EnabelTool && !inited)
        {
            Debuger.EnableLog = true;
            LogDic = new Dictionary<string, LogInfo>();
            Application.logMessageReceived += HandleLog;
            inited = true;
            // The message stored by HandleLog in an earlier session already carries the "Last"
            // prefix, which keeps it apart from new keys.
            string lastLog = PlayerPrefsWithAccount.GetString("LastDebug",string.Empty);
            LogDic.Add(lastLog, new LogInfo(lastLog, LogType.Warning));
            // Font size is 1.3% of screen height, e.g. 1080 px gives 14.
            labelGUIStyle.fontSize = (int) (Screen.height * 0.013f);
        }
    }
    void OnGUI()
    {
        if (!EnabelTool)
        {
            return;
        }
        // Start runs on every OnGUI so the tool still sets up if EnabelTool is turned on later;
        // the inited flag makes the setup happen once.
        Start();
        if (show)
        {
            ProcessLog(); 
        }
      
        // Buttons are 10% of screen width and pushed 20 px past the right edge, stacked at y 160,
        // 220 and 280.
        if (GUI.Button(new Rect(Screen.width - Screen.width * 0.1f + 20	, 160, Screen.width * 0.1f, Screen.height * 0.1f), "Disconnect"))
        {
            TSingleton<GWNetManager>.Instance.Disconnect(false);
            TSingleton<NetManager>.Instance.Disconnect();
        } 
        if (GUI.Button(new Rect(Screen.width - Screen.width * 0.1f + 20, 220, Screen.width * 0.1f, Screen.height * 0.1f), "DEBUG"))
        {
            show = !show;
        }
        if (GUI.Button(new Rect(Screen.width - Screen.width * 0.1f + 20, 280, Screen.width * 0.1f, Screen.height * 0.1f), "清除"))
        {
            CleanLog();
        }
    }
    public void HandleLog(string logString, string stackTrace, LogType type)
    {
        var log = "{0}:{1}";
        if (type == LogType.Error)
        {
            log = string.Format(log, type, logString + ' ' + stackTrace);
        }
        else
        {

            log = string.Format(log, type, logString + ' ' + stackTrace);
        }
        // Each message overwrites the stored one, so only the most recent survives to the next
        // launch.
        PlayerPrefsWithAccount.SetString("LastDebug" ,"Last"+ log);

        // A repeat raises Count instead of adding a row.
        if (LogDic.ContainsKey(log))
        {
            LogDic[log].Count += 1;
        }
        else
        {
            LogDic.Add(log, new LogInfo(log, type));
        }
        CheckLog();


    } 

    private void ProcessLog()
    {
         // The list takes the left 70% of the screen and scrolls vertically.
         GUILayout.BeginArea(new Rect(0	, 0, Screen.width * 0.7f, Screen.height));
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width * 0.7f), GUILayout.Height(Screen.height));
         

        var em = LogDic.GetEnumerator();
        while (em.MoveNext())
        {
            // Colours by type: cyan logs, yellow warnings, red errors and exceptions, white for
            // anything else.
            switch (em.Current.Value.type)
            {
                case LogType.Log:
                    labelGUIStyle.normal.textColor = Color.cyan;
                    break;
                case LogType.Warning:
                    labelGUIStyle.normal.textColor = Color.yellow;
                    break;
                case LogType.Error:
                case LogType.Exception:
                    labelGUIStyle.normal.textColor = Color.red;
                    break;
                default:
                    labelGUIStyle.normal.textColor = Color.white;
                    break;
            }
            GUILayout.Label(em.Current.Key + "--- Count=" + em.Current.Value.Count, labelGUIStyle);
        }
         
        GUILayout.EndScrollView();
          GUILayout.EndArea();
    }
    private void CheckLog()
    {
       
    }
    private void CleanLog()
    {
        // Clearing drops all entries, so counts start again from one.
        LogDic.Clear(); 
    }
}
