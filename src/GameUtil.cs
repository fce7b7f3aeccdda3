/*
 * Static helpers shared across the game's client code, grouped by task. They cover text and number
 * formatting, parsing of config strings into ints and pairs, and name validation that reports
 * problems through UI tips. There are coroutines that animate labels and sliders over time, plus
 * device and server calls built on Unity's networking and Android bridge. Binary serialization
 * helpers round-trip objects through byte arrays or files. The only shared state is the cached
 * Android class in `jc`.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;  
using System.Security.Cryptography;
using message;
using System;
using static GameData;
using SimpleJson;
using System.Text.RegularExpressions;


public class GameUtil
{

    /// <summary>
    /// Cached handle to the Unity player Java class; `RestartApp` creates it on the first Android
    /// call and reuses it afterwards.
    /// </summary>
    public static AndroidJavaClass jc;

    public GameUtil()
    {
    }

    public static SelectRole GetSelectRoleById(int id) 
    {
        // Enum.Parse accepts a numeric string, so any id maps to a SelectRole value even when no
        // named member has that number.
        SelectRole role =  (SelectRole)System.Enum.Parse(typeof(SelectRole), id.ToString());
        return role;
    }

    public static void ShowUserMatchState(int time1,int time2) 
    {
        // The epoch is fixed at 08:00 rather than midnight, so adding a Unix timestamp in seconds
        // (`time1`) gives a local time at UTC+8 for the unban date.
        DateTime jiedong = new DateTime(1970, 1, 1, 8, 0, 0, 0);
        //时间戳为10位时需要+ 8
        jiedong = jiedong.AddSeconds(time1);
        // `time2` is the remaining ban in seconds. 90061 gives "1天"; 4000 gives 1 hour and 400 %
        // 3600 / 60 = 6 minutes; 30 is clamped up to 1 minute.
        int diff = time2;
        string dif = string.Empty;
        if (diff / 3600 / 24 > 0)
        {
            dif = diff / 3600 / 24 + "天";
        }
        else
        {
            if (diff / 3600 > 0)
            {
                dif = diff / 3600 + "小时" + diff % 3600 / 60 + "分";
            }
            else
            {
                dif = Mathf.Max(diff / 60, 1) + "分";
            }
        }
        UIMessageBox.ShowBox("您的消极游戏行为(中途挂机逃跑、游戏中故意乌龙球、恶意辱骂、非法使用第三方软件等)已触发封号，被封停至" + jiedong.ToShortDateString() + "，剩余解封时间" + dif + "。", "系统提示", null, null, true);
    }

    public static string EnycptData(byte[] input)
    {
        // Returns the MD5 digest as 32 lowercase hex characters, two per byte via "x2".
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hash = md5.ComputeHash(input);
        StringBuilder sb = new StringBuilder();
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }

    public static void AddSystemInfo(WWWForm form)
    {
        form.AddField("device", SystemInfo.deviceUniqueIdentifier);
        form.AddField("platform_id", GlobalCfg.AgentID);
        form.AddField("version", GlobalCfg.Version);
        form.AddField("system_version", Uri.EscapeDataString(Application.platform.ToString()));
        form.AddField("system_version_number", Uri.EscapeDataString(SystemInfo.operatingSystem));
        form.AddField("device_name", Uri.EscapeDataString(SystemInfo.deviceModel));
        form.AddField("resolution", Uri.EscapeDataString(Screen.width.ToString() + "x" + Screen.height.ToString()));
        // The operator field is a fixed string, not read from the device.
        form.AddField("operators", Uri.EscapeDataString("中国联通"));
        // Any reachability other than carrier data, including no connection, is reported as
        // "wifi".
        string networkType = Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ? "3G" : "wifi";
        form.AddField("network", Uri.EscapeDataString(networkType));
    }

    public static string ProcessNewLine(string text)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0, y = text.Length; i < y; ++i)
        {
            char c = text[i];
            // Turns the two-character escape backslash + 'n' into a real newline, and skips the
            // 'n'. A lone trailing backslash is copied as is.
            if (text[i] == '\\' && i < y - 1 && text[i + 1] == 'n')
            {
                c = '\n';
                i++;
            }
            sb.Append(c);
        }
        return sb.ToString();
    }

    public static string NumberProcess(long number, string spliter = ",")
    {
        string numberTocurrency = number.ToString();
        if (numberTocurrency.Length > 3)
        {
            // One separator is inserted per full group of three digits left of the last group. For
            // 1234567 the length is 7, so forCount = 2. At i=1, index 4 gives "1234,567". At i=2,
            // the length is now 8, so index 8-6-1 = 1 gives "1,234,567". The (i - 1) term allows
            // for separators already inserted.
            int forCount = (numberTocurrency.Length - 1) / 3;
            for (int i = 1; i <= forCount; i++)
            {
                var index = numberTocurrency.Length - 3 * i - (i - 1);
                numberTocurrency = numberTocurrency.Insert(index, spliter);
            }
        }
        return numberTocurrency;

    }
    public static List<int> SpiltConfigNumber(string s, string spliter = ",")
    {
        // Pieces that are not all digits, such as empty entries or "-3", are dropped without
        // error.
        string[] tmp = s.Split(',');
        List<int> result = new List<int>();
        for (int i = 0; i < tmp.Length; ++i)
        {
            bool isNumber = CheckIsNumber(tmp[i]);
            if (isNumber)
                result.Add(int.Parse(tmp[i]));
        }
        return result;
    }

    public static List<int> ParseStr(string s, char spliter = ',')
    {
        List<int> result = new List<int>();
        if (string.IsNullOrEmpty(s))
            return result;
        // Empty pieces from doubled or trailing separators are skipped, so "1,,2," yields [1, 2].
        // A non-numeric piece makes int.Parse throw.
        string[] tmp = s.Split(spliter);
        for (int i = 0; i < tmp.Length; ++i)
        {
            if (!string.IsNullOrEmpty(tmp[i]))
                result.Add(int.Parse(tmp[i]));
        }
        return result;
    }
    /// <summary>
    /// Parses "key,value" pairs joined by '|', so "1,10|2,20" yields {1:10, 2:20}. Groups without
    /// the inner separator are skipped, and a repeated key keeps the later value.
    /// </summary>
    public static Dictionary<int, int> ParseStrGroup(string s, char spliter_group = '|', char spliter = ',')
    {
        Dictionary<int, int> result = new Dictionary<int, int>();
        if (string.IsNullOrEmpty(s))
            return result;
        string[] groups = s.Split(spliter_group);
        for (int i = 0; i < groups.Length; i++)
        {
            if (!string.IsNullOrEmpty(groups[i]))
            {
                string str = groups[i];
                if (!str.Contains(spliter.ToString()))
                    continue;
                string[] tmp = str.Split(spliter);
                result[int.Parse(tmp[0])] = int.Parse(tmp[1]);

            }

        }
        return result;
    }

    /// <summary>
    /// Measures display width: each char above 255 counts 2 and others count 1, so "ab中" has length
    /// 4. Normalize runs first so composed forms are counted as single characters.
    /// </summary>
    public static int StringLength(string s)
    {
        s = s.Normalize();
        int len = 0;
        char ch;
        foreach (char c in s)
        {
            ch = c;
            if (ch > 255)
                len += 2;
            else
                len++;
        }
        return len;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure: empty, then leading or trailing space or
    /// ideographic space, then the sensitive-word filter. Each failure shows its own tip and
    /// returns false.
    /// </summary>
    public static bool IsLegalName(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            Singleton<UIManager>.Instance.ShowTip("名字非法，不能输入空字符,请重新输入!");
            return false;
        }

        if (str.StartsWith(" ") || str.StartsWith("\u3000") || str.StartsWith("　"))
        {
            Singleton<UIManager>.Instance.ShowTip("名字非法，不能空字符起始,请重新输入!");
            return false;
        }
        if (str.EndsWith(" ") || str.EndsWith("\u3000") || str.EndsWith("　"))
        {
            Singleton<UIManager>.Instance.ShowTip("名字非法，不能空字符结尾,请重新输入!");
            return false;
        }

        bool b = UnSafeTextCheck.IsSafe(str);
        if (!b)
        {
            Singleton<UIManager>.Instance.ShowTip("包含敏感词，请重新设置！");
            return false;
        }

        return true;
    }


    public static IEnumerator RollNumLabel(UILabel label, int from, int to, string stateStr = "", string endStr = "", System.Action onOver = null,string spliter = ",",float waitSeconds = 1)
    {
        // The label steps one unit per iteration, |to - from| times, and waits `waitSeconds`
        // between steps. Rolling from 0 to 5 therefore takes five waits. Integer division makes
        // `offset` either +1 or -1.
        int jumpTimes = Math.Abs(to - from);
        float offset = jumpTimes == 0 ? 0 : (to - from) / jumpTimes;
        float result = from;
        for (int i = 0; i < jumpTimes; i++)
        {
            int curV = Math.Abs((int)result);
            // A zero value leaves the label text unchanged for that step.
            if (curV == 0)
            {
            }
            else
            {
                // A non-empty `spliter` only switches grouping on; the grouping itself always uses
                // a comma.
                if (!string.IsNullOrEmpty(spliter))
                {
                    label.text = stateStr + NumberProcess(curV, ",") + endStr;

                }
                else
                {
                    label.text = stateStr + curV + endStr;
                }
            }
            result += offset;
            yield return new WaitForSeconds(waitSeconds);
        }
        // After the loop the label is forced to the exact target, so rounding during stepping
        // never leaves a wrong final value.
        result = to;

        if (!string.IsNullOrEmpty(spliter))
        {
            label.text = stateStr + NumberProcess(Math.Abs(to), ",") + endStr;
        }
        else
        {
            label.text = stateStr + to + endStr;
        }
        if (onOver != null)
            onOver();
    }
    public static IEnumerator RollNumLableAnimation(UILabel label, int from, int to, string stateStr = "", string endStr = "", System.Action onOver = null, float allTime = 1.7f)
    {

        float time = allTime;
        // Unlike `RollNumLabel`, this version is time-based. `offset` is units per second, scaled
        // by each frame's deltaTime, and the loop runs for about `allTime` seconds whatever the
        // size of the range.
        float offset = (to - from) / time;
        float cur = from;
        while (time > 0)
        {
            cur += offset * Time.deltaTime;
            int curV = Math.Abs((int)cur);
            if (curV == 0)
            {
                label.text = string.Empty;
            }
            else
            {
                label.text = stateStr + NumberProcess(curV, ",") + endStr;
            }
            yield return new WaitForEndOfFrame();
            time -= Time.deltaTime;
        }
        // The final text is set from `to` directly, so frame timing cannot leave the value short
        // of or past the target.
        label.text = stateStr + NumberProcess(Math.Abs(to), ",") + endStr;
        if (onOver != null)
            onOver();

    }

    public static IEnumerator RollSliderAnimation(UISlider slider, float addValue, float sliderValue, float sliderMaxValue, System.Action onOver = null, float m_time = 1.7f)
    {

        float time = m_time;
        // The fill rate is `addValue` per `m_time` seconds, and the slider receives a fraction of
        // `sliderMaxValue`. The sound call runs once every frame of the animation.
        float offset = addValue / time;
        float m_current = sliderValue;
        while (time > 0)
        {
            m_current += offset * Time.deltaTime;
            slider.value = m_current / sliderMaxValue;
            yield return new WaitForEndOfFrame();
            AudioManager.Instance.PlaySoundOnce("ui_exp");
            time -= Time.deltaTime;
        }
        // Snaps to the exact end fraction, for example (30 + 20) / 100 = 0.5.
        slider.value = (sliderValue + addValue) / sliderMaxValue;
        if (onOver != null)
            onOver();

    }

    public static bool CheckIsNumber(string _s)
    {
        // The pattern requires at least one digit and nothing else, so an empty string, signs,
        // spaces and decimals all return false.
        System.Text.RegularExpressions.Regex reg1 = new Regex(@"^\d+$");
        if (reg1.IsMatch(_s))
        {
            return true;
        }
        return false;
    }


    public static void RestartApp()
    {
        // Does nothing on other platforms. On Android it calls a "RestartApp" Java method on the
        // current activity.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (jc == null)
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            if (jc != null)
            {
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (jo != null)
                    jo.Call("RestartApp");
            }
        }
    }

    public static void RendLocal(uint location, out string county_name, out string city_name, out string flag)
    {
        county_name = string.Empty;
        city_name = string.Empty;
        flag = string.Empty;
        // The location packs the country id in the high 16 bits and the city id in the low 16. For
        // example, 0x00010002 gives country 1 and city 2.
        uint countrycode = location >> 16;
        uint citycode = location & 0xffff;
        CityConfig city = ConfigManager.GetCityConfigById((int)citycode);
        CountryConfig country = ConfigManager.GetCountryConfigById((int)countrycode);
        // An unknown country returns at once with the unknown-region text; a city match is not
        // used in that case.
        if (country == null)
        {
            county_name = "未知区域";
            return;
        }
        else
        {
            flag = "flag_" + country.flagId;
            county_name = country.Name;
        }
        if (city != null)
        {
            city_name = city.Name;
        }

        // For this country name with a known city, only the city name is shown and the country
        // name is cleared.
        if (county_name == "中国" && !string.IsNullOrEmpty(city_name))
        {
            county_name = string.Empty;
            return;
        }

        if (string.IsNullOrEmpty(county_name) && string.IsNullOrEmpty(city_name))
        {
            county_name = "未知区域";
        }

    }
    public static IEnumerator CheckServerStatus(System.Action OKFunc)
    {
        // Requests the server list on port 9903 of the configured host. `OKFunc` runs only when
        // the response JSON's "succ" is not "-1"; otherwise the "reason" text is shown. Transport
        // errors show the error in a message box.
        string severurl = GlobalCfg.ServerIP + ":9903/get_server_list.php";
        WWW www = new WWW(severurl);
        Debuger.Log(www.url);
        yield return www;
        if (www.error == null && www.text != null)
        {
            JsonObject data = SimpleJson.SimpleJson.DeserializeObject(www.text) as JsonObject;
            if ((data["succ"]).ToString() == "-1")
            {
                UIMessageBox.ShowBox((data["reason"]).ToString(), "系统通知", null, null, true);
            }
            else
            {
                OKFunc();
            }
        }
        else
        {
            Debug.LogWarning("Error:" + www.error);
            UIMessageBox.ShowBox(www.error, "系统错误", null, null, true);
        }


    }


    public static string GetLanguageParse(string tx)
    {
        string result = string.Empty;

        // Text holding '|' is treated as alternatives and one is picked at random. Random.Range(0,
        // 100) yields 0–99, and the modulo maps it onto the pieces.
        if (tx.Contains("|"))
        {
            string[] strs = tx.Split('|');
            int rand = UnityEngine.Random.Range(0, 100);
            int index = rand % strs.Length;
            result = strs[index];
        }
        else
        {
            result = tx;
        }
        return result;
    }
    public static bool IsOrignalName(string str)
    {
        // The check is case-insensitive substring matching, so any name containing "sos" in any
        // case returns true.
        string temp = str.ToLower();
        if (temp.Contains("sos"))
            return true;
        return false;
    }

    public static bool CheckHaveDirectory(string path, bool needcreat = false)
    {
        DirectoryInfo di = new DirectoryInfo(path);
        // The return value reflects whether the directory existed before the call, so it is false
        // even when `needcreat` has just created it. Creation errors are only logged.
        bool bIsExists = di.Exists;
        if (!bIsExists && needcreat)    //如果不存在，则创建
        {
            try
            {
                di.Create();
            }
            catch (Exception e)
            {
                Debuger.Log(e.Message);
            }
        }
        return bIsExists;
    }

    /// <summary>
    /// The object must be serializable for BinaryFormatter. `BytesTo` reverses the conversion.
    /// </summary>
    public static byte[] ToBytes<T>(T type)
    {
        //new一个序列化器
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        //执行序列化
        bf.Serialize(ms, type);
        return ms.ToArray();
    }

    public static T BytesTo<T>(byte[] bytes)
    {
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        //写入字节
        ms.Write(bytes, 0, bytes.Length);
        // The stream is rewound after writing, because Deserialize reads from the current
        // position.
        ms.Position = 0;
        return (T)bf.Deserialize(ms);
    }
    public static void SaveToLocal<T>(T type, string path)
    {
        // OpenOrCreate writes from the start of any existing file.
        FileStream fs = new FileStream(path, FileMode.OpenOrCreate);       
        fs = ToFileStream(type, fs);  
        fs.Close();
        fs.Dispose();  
    }

    public static T ReadFromLocal<T>(string path)
    {
        // The stream opened here is closed and disposed inside `FileStreamTo`, which takes
        // ownership of it.
        FileStream fs = new FileStream(path, FileMode.Open);       
        T result = FileStreamTo<T>(fs);       
        return result;
    }

    public static FileStream ToFileStream<T>(T type, FileStream fs)
    {
        BinaryFormatter bf = new BinaryFormatter();       
        bf.Serialize(fs, type);        
        // The stream is returned still open; the caller must close it, as `SaveToLocal` does.
        return fs;
    }
    public static T FileStreamTo<T>(FileStream fs)
    {
        BinaryFormatter bf = new BinaryFormatter();        
        // Closes the stream it is given after reading.
        T result = (T)bf.Deserialize(fs);       
        fs.Close();
        fs.Dispose();       
        return result;
    }


}
