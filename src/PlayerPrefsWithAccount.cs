/*
 * Stores settings per logged-in account on top of Unity PlayerPrefs, and exposes the game's
 * individual settings through PlayerSetting. PlayerPrefsWithAccount prefixes every key with the
 * current account and a '#' and writes only the prefixed key. On reads it falls back to the plain
 * key when no prefixed one exists, so values saved without an account still show through.
 * AfterLogin must run before settings are touched, or keys are built with an empty prefix.
 * PlayerSetting gives each setting a property with its own default, and keeps skill-slot layouts
 * per job as strings that are checked against the config tables when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// 联网之后对应不同用户的设置数据
/// </summary>
public class PlayerPrefsWithAccount
{
    /// <summary>
    /// 当前登录的账号
    /// </summary>
    static string account;
    /// <summary>
    /// 成功登陆成功
    /// </summary>
    /// <param name="account"></param>
    public static void AfterLogin(string account)
    {
        // Later reads and writes switch to this account's keys; values already cached in
        // PlayerSetting fields are not reloaded.
        PlayerPrefsWithAccount.account = account;
    }

    public static void DeleteAll()
    {
        // Clears every key of every account, and the plain keys too, not just the current
        // account's.
        PlayerPrefs.DeleteAll();
    }

    public static void DeleteKey(string key)
    {
        // Removes both the account key and the plain key, so a later read cannot fall back to an
        // older plain value.
        PlayerPrefs.DeleteKey(getKey(key));
        if (PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.DeleteKey(key);
        }
    }

    public static float GetFloat(string key)
    {
        // The plain-key branch also covers a key that exists nowhere, where PlayerPrefs returns
        // its own default of 0.
        var k = getKey(key);
        if(PlayerPrefs.HasKey(k))
        {
            return PlayerPrefs.GetFloat(k);
        }
        else
        {
            return PlayerPrefs.GetFloat(key);
        }
    }

    public static float GetFloat(string key, float defaultValue)
    {
        var k = getKey(key);
        if (PlayerPrefs.HasKey(k))
        {
            // The default matters only in the plain-key branch, since the account key is known to
            // exist here.
            return PlayerPrefs.GetFloat(k, defaultValue);
        }
        else
        {
            return PlayerPrefs.GetFloat(key, defaultValue);
        }
    }

    public static int GetInt(string key)
    {
        var k = getKey(key);
        if (PlayerPrefs.HasKey(k))
        {
            return PlayerPrefs.GetInt(k);
        }
        else
        {
            return PlayerPrefs.GetInt(key);
        }
    }

    public static int GetInt(string key, int defaultValue)
    {
        var k = getKey(key);
        if (PlayerPrefs.HasKey(k))
        {
            return PlayerPrefs.GetInt(k, defaultValue);
        }
        else
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }
    }

    public static string GetString(string key)
    {
        var k = getKey(key);
        if (PlayerPrefs.HasKey(k))
        {
            return PlayerPrefs.GetString(k);
        }
        else
        {
            return PlayerPrefs.GetString(key);
        }
    }

    public static string GetString(string key, string defaultValue)
    {
        var k = getKey(key);
        if (PlayerPrefs.HasKey(k))
        {
            return PlayerPrefs.GetString(k, defaultValue);
        }
        else
        {
            return PlayerPrefs.GetString(key, defaultValue);
        }
    }

    public static bool HasKey(string key)
    {
        // True if either the account key or the plain key exists, matching the fallback the
        // getters use.
        var k = getKey(key);
        if (PlayerPrefs.HasKey(k))
            return true;
        else
            return PlayerPrefs.HasKey(key);
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }

    public static void SetFloat(string key, float value)
    {
        // Writes go to the account key only and are not flushed to disk until Save is called.
        PlayerPrefs.SetFloat(getKey(key), value);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(getKey(key), value);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(getKey(key), value);
    }

    static string getKey(string key)
    {
        // With account "abc" and key "AudioBg" this gives "abc#AudioBg"; while account is still
        // null the result is "#AudioBg".
        return account + "#" + key;
    }
}

/// <summary>
/// 玩家设置
/// </summary>
public class PlayerSetting:Singleton<PlayerSetting>
{
    private const string NICKNAME = "NickName";
    private const string ACCOUNT = "Account";
    private const string PWD = "pdw";
    private const string NEWGUIDEID = "NewGuideId";
    private const string CAMERAMODE = "CameraView";
    private const string AUDIOBG = "AudioBg";
    private const string AUDIOSOUND = "AudioSound";
    private const string LOADINGTIP = "LoadingTip";
    private const string LANGUAGEMODE = "LanguageMode";
    
    private const int FW = 1;
    private const int MF = 2;
    private const int DF = 3;
    private const string JOB_FW = "JOB_FW";
    private const string JOB_MF = "JOB_MF";
    private const string JOB_DF = "JOB_DF";

    private const string SELECTROLEJOB = "SelectRoleJob";

    private const string CHATVERSION = "ChatVersion";

    private const string JOYSTICKTYPE = "JoystickType";//摇杆类型

    private const string TEAMMATCHNICKNAME = "TeamMatchNickName";

    /// <summary>
    /// null means not yet loaded; the getter reads the stored name once and then serves the cache.
    /// </summary>
    private string _nickname;
    public string NickName
    {
        get 
        {
            if (_nickname == null && PlayerPrefsWithAccount.HasKey(NICKNAME))
            {
                _nickname = PlayerPrefsWithAccount.GetString(NICKNAME);
            }
            return _nickname;
        }
        set
        {
            // Each setter saves at once, and the cache is updated only after the write.
            PlayerPrefsWithAccount.SetString(NICKNAME, value);
            PlayerPrefsWithAccount.Save();
            _nickname = value;
        }
    }

    public string TeamMatchNickName
    {
        get 
        {
            // A missing value comes back as an empty string, not null, and nothing is cached.
            string name = string.Empty;
            if (PlayerPrefsWithAccount.HasKey(TEAMMATCHNICKNAME))
            {
                name = PlayerPrefsWithAccount.GetString(TEAMMATCHNICKNAME);
            }
            return name;
        }
        set
        {
            PlayerPrefsWithAccount.SetString(TEAMMATCHNICKNAME, value);
            PlayerPrefsWithAccount.Save();
        }
    }
    private string _account = string.Empty;
    public string Account 
    {
        get
        {
            // string.Empty marks the value as not loaded, so an empty stored account is read again
            // on each access.
            if (_account == string.Empty && PlayerPrefsWithAccount.HasKey(ACCOUNT))
            {
                _account = PlayerPrefsWithAccount.GetString(ACCOUNT);
            }
            return _account;
        }
        set
        {
            PlayerPrefsWithAccount.SetString(ACCOUNT, value);
            PlayerPrefsWithAccount.Save();
            _account = value;
        }
    }

    private string _pwd = string.Empty;
    public string Pwd 
    {
        get
        {
            if (_pwd == string.Empty && PlayerPrefsWithAccount.HasKey(PWD))
            {
                _pwd = PlayerPrefsWithAccount.GetString(PWD);
            }
            return _pwd;
        }
        set
        {
            PlayerPrefsWithAccount.SetString(PWD, value);
            PlayerPrefsWithAccount.Save();
            _pwd = value;
        }
    }

    public int CameraMode
    {
        get
        {
            // Tutorial mode always reports camera mode 0 without touching the stored value.
            if (MatchData.CurrentMode == message.GameMode.Tutorial)
            {
                return 0;
            }
            if (PlayerPrefsWithAccount.HasKey(CAMERAMODE))
            {
                return PlayerPrefsWithAccount.GetInt(CAMERAMODE);;
            }
            return 0;
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(CAMERAMODE, value);
            PlayerPrefsWithAccount.Save();
        }
    }

    public bool AudioBg
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(AUDIOBG))
            {
                // Stored as 1 or 0; with no stored value the background music counts as on.
                return PlayerPrefsWithAccount.GetInt(AUDIOBG) == 1;
            }
            return true;
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(AUDIOBG, value ? 1 : 0);
            PlayerPrefsWithAccount.Save();
        }
    }

    public bool AudioSound
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(AUDIOSOUND))
            {
                return PlayerPrefsWithAccount.GetInt(AUDIOSOUND) == 1;
            }
            return true;
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(AUDIOSOUND, value ? 1 : 0);
            PlayerPrefsWithAccount.Save();
        }
    }

    public int LoadingTipIndex
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(LOADINGTIP))
            {
                return PlayerPrefsWithAccount.GetInt(LOADINGTIP);
            }
            return 0;
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(LOADINGTIP, value);
            PlayerPrefsWithAccount.Save();
        }
    }

    public int NewGuideId {
		get{
			if(PlayerPrefsWithAccount.HasKey(NEWGUIDEID))
			{
				return PlayerPrefsWithAccount.GetInt(NEWGUIDEID);
			}
			return 0;
		}
		set{
			PlayerPrefsWithAccount.SetInt(NEWGUIDEID, value);
			PlayerPrefsWithAccount.Save();
		}	
	}

    /// <summary>
    /// FW: RW
    /// MF: CAM
    /// DF: CAM
    /// </summary>
    public int SelectRoleJob
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(SELECTROLEJOB))
            {
                return PlayerPrefsWithAccount.GetInt(SELECTROLEJOB);
            }
            // Without a stored choice the first job, FW (1), is selected.
            return FW;
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(SELECTROLEJOB, value);
            PlayerPrefsWithAccount.Save();
        }
    }

    /// <summary>
    /// 存储主场技能设置
    /// </summary>
    /// <param name="job">1 FW   2 MF    3 DF</param>
    public void SetJobSkill(int job, Dictionary<int,int> dic)
    {
        // A null or empty layout is logged and nothing is written.
        if (dic == null || dic.Count == 0)
        {
            Debuger.Log("---->>> SetJobSkill error !!!", LogColor.Red);
            return;
        }
        List<int> listTemp = new List<int>();
        listTemp.AddRange(dic.Keys);

        string strConfig = string.Empty;
        // Serialises each slot and its skill as "slot,skill", joined by '|', in the dictionary's
        // key order: {1:101, 2:205} becomes "1,101|2,205".
        for (int i = 0; i < listTemp.Count; i++)
        {
            if (i < listTemp.Count - 1)
                strConfig += listTemp[i] + "," + dic[listTemp[i]] + "|";
            else
                strConfig += listTemp[i] + "," + dic[listTemp[i]];
        }

        // A job other than 1, 2 or 3 matches no case, and nothing is stored.
        switch (job)
        {
            case FW:
                PlayerPrefsWithAccount.SetString(JOB_FW, strConfig);
                break;
            case MF:
                PlayerPrefsWithAccount.SetString(JOB_MF, strConfig);
                break;
            case DF:
                PlayerPrefsWithAccount.SetString(JOB_DF, strConfig);
                break;
        }      
    }

    /// <summary>
    /// 获取主产技能配置
    /// </summary>
    /// <param name="job">1 FW   2 MF    3 DF</param>
    /// <returns></returns>
    public Dictionary<int,int> GetJobSkill(int job)
    {
        string strConfig = string.Empty;
        Dictionary<int, int> dicResult = new Dictionary<int, int>();
        switch (job)
        {
            case FW:
                if (PlayerPrefsWithAccount.HasKey(JOB_FW))
                {
                    strConfig = PlayerPrefsWithAccount.GetString(JOB_FW);
                }
                break;
            case MF:
                if (PlayerPrefsWithAccount.HasKey(JOB_MF))
                {
                    strConfig = PlayerPrefsWithAccount.GetString(JOB_MF);
                }
                break;
            case DF:
                if (PlayerPrefsWithAccount.HasKey(JOB_DF))
                {
                    strConfig = PlayerPrefsWithAccount.GetString(JOB_DF);
                }
                break;
        }
        // Nothing stored for the job, including a job outside 1 to 3, falls back to the initial
        // layout from ConfigManager. SetJobSkill then stores that layout for the three known jobs.
        if (string.IsNullOrEmpty(strConfig))
        {
            dicResult = ConfigManager.GetInitSkillSlotByJob(job);
            this.SetJobSkill(job, dicResult);
        }
        else
        {
            // The stored string is parsed back into slot/skill pairs using the separators
            // SetJobSkill writes, then checked against the current tables.
            dicResult = GameUtil.ParseStrGroup(strConfig, '|', ',');
            dicResult = this.CheckLocalConfig(job, dicResult);
        }
        
        return dicResult;
    }

    /// <summary>
    /// 检查本地技能配置是配志符合本地配置文件(配置更新技能放在其他位置或者有增删)
    /// </summary>
    /// <param name="job"></param>
    /// <param name="cash_dic"></param>
    /// <returns></returns>
    private Dictionary<int,int> CheckLocalConfig(int job,Dictionary<int,int> cash_dic)
    {
        // A null layout is logged and passed back as is.
        if (cash_dic == null)
        {
            Debuger.Log("----->>> CheckLocalConfig  dic == null ", LogColor.Red);
            return cash_dic;
        }
        // For each slot, dic_local lists the skill ids the job may place there.
        Dictionary<int, List<int>> dic_local = ConfigManager.GetSkillSlotByJob(job);
        // A different slot count, or a saved slot missing from the table, means the config table
        // changed, so the whole saved layout is reset.
        if (dic_local == null || cash_dic.Count != dic_local.Count || cash_dic.Keys.Any(k => !dic_local.ContainsKey(k)))
        {
            Debuger.Log("----->>> 缓存和当前配置不匹配 ", LogColor.Red);
            cash_dic = ConfigManager.GetInitSkillSlotByJob(job);
            this.SetJobSkill(job, cash_dic);
            return cash_dic;
        }
        // The job level decides below which saved skills are still locked.
        int lv = Singleton<GameData>.Instance.GetUserJobLevel(job);
        List<int> temp_list = new List<int>();
        // The keys are copied first because the loop below overwrites values in cash_dic, which
        // would invalidate an enumeration over its own keys.
        temp_list.AddRange(cash_dic.Keys);
        bool isReset = false;
        for (int i = 0; i < temp_list.Count; i++)
        {
            int temp_slot = temp_list[i];
            int temp_skillid = cash_dic[temp_slot];
            // Every saved slot is in dic_local, as checked above.
            if (!dic_local[temp_slot].Contains(temp_skillid))   //本地配置不包含该技能
            {
                // A skill no longer allowed in its slot becomes the slot's first allowed skill, or
                // 0 if the slot allows none: saved 205 with allowed [201, 203] becomes 201.
                if (dic_local[temp_slot].Count > 0)
                    cash_dic[temp_slot] = dic_local[temp_slot][0];
                else
                {
                    cash_dic[temp_slot] = 0;
                    Debuger.Log("---->> can not find job " + job + " slot " + temp_slot + " value !!!!", LogColor.Red);
                }
                isReset = true;
            }
            else
            {
                //检查技能是否解锁
                SkillUnlockConfig unlock = ConfigManager.GetSkillUnlockConfigBySkillId(job, temp_skillid);
                if (unlock != null)
                {
                    if (unlock.Level > lv)
                    {
                        // A skill whose unlock level exceeds the job level also falls back to the
                        // first allowed skill; the list cannot be empty here, since it holds the
                        // saved skill. This swap does not set isReset, so it reaches storage only
                        // when another slot forces a save.
                        cash_dic[temp_slot] = dic_local[temp_slot][0];
                    }
                }
            }
        }

        if (isReset)
        {
            this.SetJobSkill(job, cash_dic);
        }
        return cash_dic;
    }

    /// <summary>
    /// 语言显示模式
    /// </summary>
    public int LanguageMode
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(LANGUAGEMODE))
            {
                return PlayerPrefsWithAccount.GetInt(LANGUAGEMODE);
            }
            else
            {
                PlayerPrefsWithAccount.SetInt(LANGUAGEMODE, 1);
                return 0;
            }            
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(LANGUAGEMODE, value);
            PlayerPrefsWithAccount.Save();
        }
    }

    /// <summary>
    /// 聊天版本 服务器返回值 0 为老版 非0为新版
    /// </summary>
    public int ChatVersion
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(CHATVERSION))
            {
                return PlayerPrefsWithAccount.GetInt(CHATVERSION);
            }
            else
            {
                // A missing value is stored as 0 but not flushed to disk here.
                PlayerPrefsWithAccount.SetInt(CHATVERSION, 0);
                return 0;
            }
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(CHATVERSION, value);
            PlayerPrefsWithAccount.Save();
        }
    }

    /// <summary>
    /// 摇杆类型
    /// 0:半圆  1:球形  2:梯形
    /// </summary>
    public int JoystickType
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(JOYSTICKTYPE))
            {
                return PlayerPrefsWithAccount.GetInt(JOYSTICKTYPE);
            }
            else
            {
                // With nothing stored, type 1 is written and saved, then read back, so the first
                // read returns 1.
                PlayerPrefsWithAccount.SetInt(JOYSTICKTYPE, 1);
                PlayerPrefsWithAccount.Save();
                return PlayerPrefsWithAccount.GetInt(JOYSTICKTYPE);
            }
        }
        set
        {
            Debuger.Log("----------->>>JoystickType   " + value);
            
            PlayerPrefsWithAccount.SetInt(JOYSTICKTYPE, value);
            PlayerPrefsWithAccount.Save();
        }
    }
    
}
