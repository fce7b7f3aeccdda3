/*
 * Holds every parsed game config table as a static property and answers lookups against them.
 * ParseXml turns one named XML text into a fresh config object under its matching property. Most
 * lookup methods build keyed dictionaries from those objects on their first call and keep them in
 * static fields. The animation, avatar and material lookups scan the config lists instead. Nothing
 * here clears those caches, so a table must be parsed before its first lookup, and reparsing it
 * later leaves built dictionaries holding the old rows. Skill slot data chains three tables: slot
 * strings, unlock levels and skill rows.
 */
using System;
using System.Collections.Generic;
using System.Xml;


using UnityEngine;
using Game;
using zlib;
public partial class ConfigManager
{
    /// <summary>
    /// Parses one table's XML and stores it under the property for that name. The names "camera"
    /// and "randomName" return before any parsing. A name with no case falls through: its document
    /// is parsed and then discarded. LoadXml throws XmlException on malformed text, which leaves
    /// every property as it was.
    /// </summary>
    private static void ParseXml(string fileName, string xml)
    {
        if (fileName == "camera" || fileName == "randomName")
        {
            return;
        }
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xml);
        // SelectSingleNode returns null when the text has no top-level "Config" element, so Parse
        // may receive a null root.
        XmlNode root = xmlDoc.SelectSingleNode("Config");

        // Each case builds a new instance and replaces whatever the property held. The lazy
        // dictionaries below are not reset here, so they reflect only the tables parsed before
        // their first lookup.
        switch (fileName)
        {
            #region "继承主程序的解析表"
            case "RoleAttrConfig":
                roleAttrConfig = new RoleAttrConfig(); roleAttrConfig.Parse(root);
                break;
            case "RoleBigAttrConfig":
                roleBigAttrConfig = new RoleBigAttrConfig(); roleBigAttrConfig.Parse(root);
                break;
            case "RoleSmallAttrConfig":
                roleSmallAttrConfig = new RoleSmallAttrConfig(); roleSmallAttrConfig.Parse(root);
                break;
            case "PlayerLevelConfig":
                playerLevelConfig = new PlayerLevelConfig(); playerLevelConfig.Parse(root);
                break;
            case "AnimationConfig":
                animationConfig = new AnimationConfig(); animationConfig.Parse(root);
                break;
            case "NoticeConfig":
                noticeConfig = new NoticeConfig(); noticeConfig.Parse(root);
                break;
            case "RandomNameConfig":
                randomNameConfig = new RandomNameConfig(); randomNameConfig.Parse(root);
                break;
            case "NewGuideCoordConfig":
                newGuideCoordConfig = new NewGuideCoordConfig(); newGuideCoordConfig.Parse(root);
                break;
            case "NewGuideStepConfig":
                newGuideStepConfig = new NewGuideStepConfig(); newGuideStepConfig.Parse(root);
                break;
            case "SkillConfig":
                skillConfig = new SkillConfig(); skillConfig.Parse(root);
                break;
            case "SkillBtnConfig":
                skillBtnConfig = new SkillBtnConfig(); skillBtnConfig.Parse(root);
                break;
            case "SkillSlotConfig":
                skillSlotConfig = new SkillSlotConfig(); skillSlotConfig.Parse(root);
                break;
            case "CityConfig":
                cityConfig = new CityConfig(); cityConfig.Parse(root);
                break;
            case "CountryConfig":
                countryConfig = new CountryConfig(); countryConfig.Parse(root);
                break;
            case "ErrMsgConfig":
                errMsgConfig = new ErrMsgConfig(); errMsgConfig.Parse(root);
                break;
            case "HeadConfig":
                headConfig = new HeadConfig(); headConfig.Parse(root);
                break;
            case "LoadingTipsConfig":
                loadingtipConfig = new LoadingTipConfig(); loadingtipConfig.Parse(root);
                break;
            case "SkillUnlockConfig":
                skillUnlockConfig = new SkillUnlockConfig(); skillUnlockConfig.Parse(root);
                break;
            case "MatchSceneConfig":
                matchSceneConfig = new MatchSceneConfig(); matchSceneConfig.Parse(root);
                break;
            case "FeedbackConfig":
                feedbackConfig = new FeedbackConfig(); feedbackConfig.Parse(root);
                break;
            case "EmotionConfig":
                emotionConfig = new EmotionConfig(); emotionConfig.Parse(root);
                break;
            case "SeasonRankConfig":
                seasonRankConfig = new SeasonRankConfig(); seasonRankConfig.Parse(root);
                break;
            case "SeasonRankUIConfig":
                seasonRankUIConfig = new SeasonRankUIConfig(); seasonRankUIConfig.Parse(root);
                break;
            case "UserCustomConfig":
                userCustomConfig = new UserCustomConfig(); userCustomConfig.Parse(root);
                break;
            case "AvatarConfig":
                avatarConfig = new AvatarConfig(); avatarConfig.Parse(root);
                break;
            case "MaterialConfig":
                materialConfig = new MaterialConfig(); materialConfig.Parse(root);
                break;
                #endregion
        }

        xmlDoc = null;
    }


    #region "继承主程序的方法，修改了格式"
    /// <summary>
    /// Each property is null until ParseXml reaches its case; roleAttrConfig can also be set from
    /// protobuf data by ParseBinXml. The setters are private, so other code can only read these.
    /// </summary>
    public static RoleAttrConfig roleAttrConfig { get; private set; }
    public static RoleBigAttrConfig roleBigAttrConfig { get; private set; }
    public static RoleSmallAttrConfig roleSmallAttrConfig { get; private set; }
    public static PlayerLevelConfig playerLevelConfig { get; private set; }
    public static AnimationConfig animationConfig { get; private set; }
    public static NoticeConfig noticeConfig { get; private set; }
    public static RandomNameConfig randomNameConfig { get; private set; }
    public static NewGuideCoordConfig newGuideCoordConfig { get; private set; }
    public static NewGuideStepConfig newGuideStepConfig { get; private set; }
    public static SkillConfig skillConfig { get; private set; }
    public static SkillBtnConfig skillBtnConfig { get; private set; }
    public static SkillSlotConfig skillSlotConfig { get; private set; }
    public static CityConfig cityConfig { get; private set; }
    public static CountryConfig countryConfig { get; private set; }
    public static ErrMsgConfig errMsgConfig { get; private set; }
    public static HeadConfig headConfig { get; private set; }
    public static LoadingTipConfig loadingtipConfig { get; private set; }
    public static SkillUnlockConfig skillUnlockConfig { get; private set; }
    public static MatchSceneConfig matchSceneConfig { get; private set; }
    public static FeedbackConfig feedbackConfig { get; private set; }
    public static EmotionConfig emotionConfig { get; private set; }
    public static SeasonRankConfig seasonRankConfig { get; private set; }
    public static SeasonRankUIConfig seasonRankUIConfig { get; private set; }
    public static UserCustomConfig userCustomConfig { get; private set; }
    public static AvatarConfig avatarConfig { get; private set; }
    public static MaterialConfig materialConfig { get; private set; }
    #endregion


    /// <summary>
    /// Cache from Pos to RoleAttrConfig, built once on the first RoleAttrConfigDic call.
    /// </summary>
    private static Dictionary<int, RoleAttrConfig> roleAttrConfigDic;
    /// <summary>
    /// Builds the Pos map from roleAttrConfig's list, so roleAttrConfig must be loaded before the
    /// first call. Add throws ArgumentException on a repeated Pos, and because the field is
    /// assigned before the loop, the rows added up to that point stay cached. A null list leaves an
    /// empty map, and later calls return it without rechecking.
    /// </summary>
    public static Dictionary<int, RoleAttrConfig> RoleAttrConfigDic()
    {
        if (roleAttrConfigDic == null)
        {
            roleAttrConfigDic = new Dictionary<int, RoleAttrConfig>();
            if (roleAttrConfig.GetList() != null)
            {
                List<RoleAttrConfig> lst = new List<RoleAttrConfig>();
                lst.AddRange(roleAttrConfig.GetList());

                for (int i = 0; i < lst.Count; i++)
                {
                    roleAttrConfigDic.Add(lst[i].Pos, lst[i]);
                }
            }
        }
        return roleAttrConfigDic;
    }

    /// <summary>
    /// Returns the row for a position, or null when the position is absent; a missing key never
    /// throws.
    /// </summary>
    public static RoleAttrConfig GetRoleAttrConfigById(int pos)
    {
        RoleAttrConfig conf = null;
        Dictionary<int, RoleAttrConfig> dic = RoleAttrConfigDic();
        if (dic != null && dic.ContainsKey(pos))
        {
            conf = dic[pos];
        }
        return conf;
    }


    /// <summary>
    /// Two-level cache: position, then level, then the RoleBigAttrConfig row.
    /// </summary>
    private static Dictionary<int, Dictionary<int, RoleBigAttrConfig>> roleBigAttrConfigDic;
    public static Dictionary<int, Dictionary<int, RoleBigAttrConfig>> RoleBigAttrConfigDic()
    {
        if (roleBigAttrConfigDic == null)
        {
            roleBigAttrConfigDic = new Dictionary<int, Dictionary<int, RoleBigAttrConfig>>();
            if (roleBigAttrConfig.GetList() != null)
            {
                List<RoleBigAttrConfig> lst = new List<RoleBigAttrConfig>();
                lst.AddRange(roleBigAttrConfig.GetList());

                for (int i = 0; i < lst.Count; i++)
                {
                    // The first row seen for a position creates its inner map, and Add throws on a
                    // repeated level within one position. Example: rows (pos 1, lv 1), (pos 1, lv
                    // 2), (pos 2, lv 1) give {1: {1, 2}, 2: {1}}.
                    if (!roleBigAttrConfigDic.ContainsKey(lst[i].pos))
                    {
                        roleBigAttrConfigDic[lst[i].pos] = new Dictionary<int, RoleBigAttrConfig>();
                        roleBigAttrConfigDic[lst[i].pos].Add(lst[i].level, lst[i]);
                    }
                    else
                    {
                        roleBigAttrConfigDic[lst[i].pos].Add(lst[i].level, lst[i]);
                    }
                }
            }
        }
        return roleBigAttrConfigDic;
    }

    /// <summary>
    /// Returns null unless both the position and the level exist; with the rows above,
    /// GetBigAttr(2, 2) returns null.
    /// </summary>
    public static RoleBigAttrConfig GetBigAttr(int pos, int lv)
    {
        Dictionary<int, Dictionary<int, RoleBigAttrConfig>> dic = RoleBigAttrConfigDic();
        RoleBigAttrConfig conf = null;
        if (dic != null && dic.ContainsKey(pos) && dic[pos].ContainsKey(lv))
        {
            conf = dic[pos][lv];
        }
        return conf;
    }

    /// <summary>
    /// Same position-then-level layout and duplicate rule as the big attribute cache, built from
    /// roleSmallAttrConfig.
    /// </summary>
    private static Dictionary<int, Dictionary<int, RoleSmallAttrConfig>> roleSmallAttrConfigDic;
    public static Dictionary<int, Dictionary<int, RoleSmallAttrConfig>> RoleSmallAttrConfigDic()
    {
        if (roleSmallAttrConfigDic == null)
        {
            roleSmallAttrConfigDic = new Dictionary<int, Dictionary<int, RoleSmallAttrConfig>>();
            if (roleSmallAttrConfig.GetList() != null)
            {
                List<RoleSmallAttrConfig> lst = new List<RoleSmallAttrConfig>();
                lst.AddRange(roleSmallAttrConfig.GetList());

                for (int i = 0; i < lst.Count; i++)
                {
                    if (!roleSmallAttrConfigDic.ContainsKey(lst[i].pos))
                    {
                        roleSmallAttrConfigDic[lst[i].pos] = new Dictionary<int, RoleSmallAttrConfig>();
                        roleSmallAttrConfigDic[lst[i].pos].Add(lst[i].level, lst[i]);
                    }
                    else
                    {
                        roleSmallAttrConfigDic[lst[i].pos].Add(lst[i].level, lst[i]);
                    }
                }
            }
        }
        return roleSmallAttrConfigDic;
    }

    /// <summary>
    /// Returns null when either key is missing.
    /// </summary>
    public static RoleSmallAttrConfig GetSmallAttr(int pos, int lv)
    {
        Dictionary<int, Dictionary<int, RoleSmallAttrConfig>> dic = RoleSmallAttrConfigDic();
        RoleSmallAttrConfig conf = null;
        if (dic != null && dic.ContainsKey(pos) && dic[pos].ContainsKey(lv))
        {
            conf = dic[pos][lv];
        }
        return conf;
    }

    /// <summary>
    /// Cache from LV to the level/experience row; a repeated LV makes Add throw while building.
    /// </summary>
    private static Dictionary<int, PlayerLevelConfig.LvExp> playerLevelConfigDic;
    public static Dictionary<int, PlayerLevelConfig.LvExp> PlayerLevelConfigDic()
    {
        if (playerLevelConfigDic == null)
        {
            playerLevelConfigDic = new Dictionary<int, PlayerLevelConfig.LvExp>();
            if (playerLevelConfig.GetLvExpList() != null)
            {
                List<PlayerLevelConfig.LvExp> lst = new List<PlayerLevelConfig.LvExp>();
                lst.AddRange(playerLevelConfig.GetLvExpList());

                for (int i = 0; i < lst.Count; i++)
                {
                    playerLevelConfigDic.Add(lst[i].LV, lst[i]);
                }
            }
        }
        return playerLevelConfigDic;
    }

    /// <summary>
    /// Returns null for a level that is not in the table.
    /// </summary>
    public static PlayerLevelConfig.LvExp GetPlayerLevelConfigByLev(int lv)
    {
        PlayerLevelConfig.LvExp conf = null;
        Dictionary<int, PlayerLevelConfig.LvExp> dic = PlayerLevelConfigDic();
        if (dic != null && dic.ContainsKey(lv))
        {
            conf = dic[lv];
        }
        return conf;
    }

    /// <summary>
    /// Cache of the split HandleType per animation id. Unlike the other caches it starts empty
    /// rather than null and fills one id at a time.
    /// </summary>
    private static Dictionary<int, string[]> AnimationConfigDic = new Dictionary<int, string[]>();
    /// <summary>
    /// On a miss it scans animationConfig's list, splits the first row with a matching ID on ';'
    /// and stores the array, so "a;b" becomes ["a", "b"]. Ids with no row return null and are not
    /// cached, so each such call scans again. Callers receive the cached array itself, so writing
    /// into it changes later results.
    /// </summary>
    public static string[] GetAnimationType(int animationId)
    {
        if (AnimationConfigDic.ContainsKey(animationId))
        {
            return AnimationConfigDic[animationId];
        }
        else
        {
            List<AnimationConfig> lst = animationConfig.GetList();
            foreach (AnimationConfig tmp in lst)
            {
                if (tmp.ID == animationId)
                {
                    AnimationConfigDic[animationId] = tmp.HandleType.Split(';');
                    return AnimationConfigDic[animationId];
                }
            }
            return null;
        }

    }

    /// <summary>
    /// Id-to-nickname cache. It stays null while the nickname list is null, and RandomNickNameDic
    /// then returns null. Indexer assignment means a repeated Id keeps the last row.
    /// </summary>
    private static Dictionary<int, RandomNameConfig.NickName> randomNickNameDic;
    public static Dictionary<int, RandomNameConfig.NickName> RandomNickNameDic()
    {
        if (randomNickNameDic == null && randomNameConfig.GetNickNameList() != null)
        {
            randomNickNameDic = new Dictionary<int, RandomNameConfig.NickName>();
            List<RandomNameConfig.NickName> lst = new List<RandomNameConfig.NickName>();
            lst.AddRange(randomNameConfig.GetNickNameList());

            for (int i = 0; i < lst.Count; i++)
            {
                randomNickNameDic[lst[i].Id] = lst[i];
            }
        }
        return randomNickNameDic;
    }

    /// <summary>
    /// Prefix rows keyed by Id and built the same way; GetAIFullName looks them up by level.
    /// </summary>
    private static Dictionary<int, RandomNameConfig.AINamePrefix> aiNamePrefixDic;
    public static Dictionary<int, RandomNameConfig.AINamePrefix> AINamePrefixDic()
    {
        if (aiNamePrefixDic == null && randomNameConfig.GetAINamePrefixList() != null)
        {
            aiNamePrefixDic = new Dictionary<int, RandomNameConfig.AINamePrefix>();
            List<RandomNameConfig.AINamePrefix> lst = new List<RandomNameConfig.AINamePrefix>();
            lst.AddRange(randomNameConfig.GetAINamePrefixList());

            for (int i = 0; i < lst.Count; i++)
            {
                aiNamePrefixDic[lst[i].Id] = lst[i];
            }
        }
        return aiNamePrefixDic;
    }

    /// <summary>
    /// Suffix rows keyed by Id; GetAIFullName looks them up by job.
    /// </summary>
    private static Dictionary<int, RandomNameConfig.AINameSuffix> aiNameSuffixDic;
    public static Dictionary<int, RandomNameConfig.AINameSuffix> AINameSuffixDic()
    {
        if (aiNameSuffixDic == null && randomNameConfig.GetAINameSuffixList() != null)
        {
            aiNameSuffixDic = new Dictionary<int, RandomNameConfig.AINameSuffix>();
            List<RandomNameConfig.AINameSuffix> lst = new List<RandomNameConfig.AINameSuffix>();
            lst.AddRange(randomNameConfig.GetAINameSuffixList());

            for (int i = 0; i < lst.Count; i++)
            {
                aiNameSuffixDic[lst[i].Id] = lst[i];
            }
        }
        return aiNameSuffixDic;
    }

    /// <summary>
    /// Joins the prefix for the level and the suffix for the job. A missing part is simply left
    /// out, so with neither found the result is an empty string.
    /// </summary>
    public static string GetAIFullName(int level, int job)
    {
        string fName = string.Empty;
        Dictionary<int, RandomNameConfig.AINamePrefix> prefixDic = AINamePrefixDic();
        Dictionary<int, RandomNameConfig.AINameSuffix> suffixDic = AINameSuffixDic();
        if (prefixDic != null && prefixDic.ContainsKey(level))
        {
            fName += prefixDic[level].Prefix;
        }
        if (suffixDic != null && suffixDic.ContainsKey(job))
        {
            fName += suffixDic[job].Suffix;
        }
        return fName;
    }


    /// <summary>
    /// Picks a uniform random row: UnityEngine.Random.Range with int arguments excludes the
    /// maximum, so the index runs from 0 to Count - 1. The list must hold at least one name; a null
    /// list yields an empty string.
    /// </summary>
    public static string GetRandomNickName()
    {
        string random = string.Empty;

        if (randomNameConfig.GetNickNameList() != null)
        {
            random = randomNameConfig.GetNickNameList()[UnityEngine.Random.Range(0, randomNameConfig.GetNickNameList().Count)].Name;
        }

        return random;
    }


    //是通过playerid和BotData里的id来确定机器人名字的，目前可以保证结果是正确的。
    public static string GetNPCName(int playerId, int id)
    {
        string name = string.Empty;
        List<RandomNameConfig.NickName> nickNameList = new List<RandomNameConfig.NickName>();
        if (randomNameConfig.GetNickNameList() == null)
        {
            Debuger.Log("---->>> GetNPCName  error !!!  randomNameConfig.GetList() == null ");
            return name;
        }
        nickNameList.AddRange(randomNameConfig.GetNickNameList());

        // Splits the nickname list into eight bands of devCount names each. With fewer than eight
        // names devCount is 0, so the band check below fails and id % devCount is never reached.
        int playerCount = 8;
        int devCount = nickNameList.Count / playerCount;


        // Picks band playerId + 1, falling back to band playerId when the band's end reaches the
        // list's last index. Example with 80 names (devCount 10): playerId 0 gives indices 10 to
        // 19. For playerId 6 the end would be 80, which is at least 79, so it falls back to 60 to
        // 69.
        int beginCount = devCount * (playerId + 1);
        int endCountCount = devCount * (playerId + 2);
        if (beginCount >= endCountCount || endCountCount >= (nickNameList.Count - 1))
        {
            beginCount = devCount * playerId;
            endCountCount = devCount * (playerId + 1);
        }
        // The band start must be positive and its end within the list. Otherwise nothing is
        // chosen, a message is logged and the name stays empty.
        if (beginCount > 0 && endCountCount <= nickNameList.Count)
        {
            // id % devCount picks the slot inside the band, so id 23 with devCount 10 takes index
            // beginCount + 3.
            int randomStart = id % devCount;
            int randomId = beginCount + randomStart;
            if (nickNameList.Count > randomId && randomId > 0)
            {
                name = nickNameList[beginCount + randomStart].Name;
            }
            else
            {
                Debuger.Log("---->>> GetNPCName random error 0000 !!!  ");
            }
        }
        else
        {
            Debuger.Log("---->>> GetNPCName random error !!!  ");
        }

        return name;
    }

    /// <summary>
    /// Skill id to SkillConfig; a repeated Id keeps the last row.
    /// </summary>
    private static Dictionary<int, SkillConfig> skillConfigDic = null;
    public static Dictionary<int, SkillConfig> SkillConfigDic()
    {
        if (skillConfigDic == null && skillConfig.GetList() != null)
        {
            skillConfigDic = new Dictionary<int, SkillConfig>();
            List<SkillConfig> lst = new List<SkillConfig>();
            lst.AddRange(skillConfig.GetList());

            for (int i = 0; i < lst.Count; i++)
            {
                skillConfigDic[lst[i].Id] = lst[i];
            }
        }
        return skillConfigDic;
    }

    /// <summary>
    /// Returns null when the id is missing or the skill table has no list.
    /// </summary>
    public static SkillConfig GetSkillConfigById(int id)
    {
        SkillConfig conf = null;
        Dictionary<int, SkillConfig> dic = SkillConfigDic();
        if (dic != null && dic.ContainsKey(id))
        {
            conf = skillConfigDic[id];
        }
        return conf;
    }

    /// <summary>
    /// Finds the first SkillBtnConfig whose Pos and Status both match, and returns null if none
    /// does. Otherwise it fills three entries, one per button list, each chosen by GetSuitSkillID.
    /// An entry is null when the chosen id has no SkillConfig row.
    /// </summary>
    public static SkillConfig[] GetPlayerSkill(int pos, int status, int[] usedSkills) //技能idSlot位置, 状态	
    {
        List<SkillBtnConfig> lst = skillBtnConfig.GetList();
        SkillConfig[] sc = new SkillConfig[3];
        SkillBtnConfig skillBtn = null;
        foreach (SkillBtnConfig conf in lst)
        {
            if (conf.Pos == pos && conf.Status == status)
            {
                skillBtn = conf;
                break;
            }
        }
        if (skillBtn == null)
        {
            return null;
        }
        sc[0] = GetSkillConfigById(GetSuitSkillID(skillBtn.Btn1List, usedSkills));
        sc[1] = GetSkillConfigById(GetSuitSkillID(skillBtn.Btn2List, usedSkills));
        sc[2] = GetSkillConfigById(GetSuitSkillID(skillBtn.Btn3List, usedSkills));
        return sc;
    }

    /// <summary>
    /// Walks usedSkills in its own order and returns the first id that also appears in idlist. When
    /// none does it returns idlist[0], so idlist must not be empty. Example: idlist [101, 102] with
    /// usedSkills [0, 102, 0] gives 102; with [0, 0, 0] it gives 101.
    /// </summary>
    private static int GetSuitSkillID(List<int> idlist, int[] usedSkills)//从idlist里找一个已解锁的技能返回
    {
        foreach (int usedskill in usedSkills)
        {
            if (idlist.IndexOf(usedskill) >= 0)
            {
                return usedskill;
            }
        }
        return idlist[0];
    }


    /// <summary>
    /// Built once from every SkillSlotConfig row; a row whose Id repeats replaces the earlier job
    /// entry.
    /// </summary>
    private static Dictionary<int, Dictionary<int, List<int>>> skillSlotConfigDic = null;//第一层是职业ID，第二次是slot位置,第三层List是按照slot里配置的技能ID顺序记录的技能ID;	
    /// <summary>
    /// skillSlotConfig must be loaded before the first call. skillUnlockConfig must be loaded too,
    /// because SkillSlotDic reads the unlock table while building the slot lists.
    /// </summary>
    public static Dictionary<int, Dictionary<int, List<int>>> SkillSlotConfigDic()
    {
        if (skillSlotConfigDic == null && skillSlotConfig.GetList() != null)
        {
            skillSlotConfigDic = new Dictionary<int, Dictionary<int, List<int>>>();
            List<SkillSlotConfig> lst = new List<SkillSlotConfig>();
            lst.AddRange(skillSlotConfig.GetList());

            for (int i = 0; i < lst.Count; i++)
            {
                SkillSlotConfig conf = lst[i];

                Dictionary<int, List<int>> dic = SkillSlotDic(conf, lst[i].Id);
                if (dic != null)
                {
                    skillSlotConfigDic[lst[i].Id] = dic;
                }
            }
        }
        return skillSlotConfigDic;
    }


    /// <summary>
    /// Builds the three slot lists for one job. Each slot string is split on ',' into skill ids,
    /// and each id is matched to that job's unlock row; ids with no row are dropped with a log. The
    /// rows are then ordered by unlock Level and turned back into ids. Example: Slot_1
    /// "201,202,203" with unlock levels 5, 1 and 3 gives slot 1 = [202, 203, 201]. List.Sort is not
    /// stable, so ids that share a level have no fixed order.
    /// </summary>
    private static Dictionary<int, List<int>> SkillSlotDic(SkillSlotConfig conf, int job)
    {
        Dictionary<int, List<int>> dic = null;
        if (conf == null)
            return dic;
        dic = new Dictionary<int, List<int>>();
        List<int> lst = new List<int>();
        string slot1 = conf.Slot_1;
        lst = GameUtil.ParseStr(slot1, ',');
        List<int> lst2 = new List<int>();
        string slot2 = conf.Slot_2;
        lst2 = GameUtil.ParseStr(slot2, ',');
        List<int> lst3 = new List<int>();
        string slot3 = conf.Slot_3;
        lst3 = GameUtil.ParseStr(slot3, ',');
        List<SkillUnlockConfig> unlock_1 = new List<SkillUnlockConfig>();
        GetUnlockConfigByList(job, lst, out unlock_1);
        unlock_1.Sort(SortUnlockConig);

        List<SkillUnlockConfig> unlock_2 = new List<SkillUnlockConfig>();
        GetUnlockConfigByList(job, lst2, out unlock_2);

        List<SkillUnlockConfig> unlock_3 = new List<SkillUnlockConfig>();
        GetUnlockConfigByList(job, lst3, out unlock_3);
        TransformSlotInfomation(unlock_1, out lst);
        TransformSlotInfomation(unlock_2, out lst2);
        TransformSlotInfomation(unlock_3, out lst3);
        dic[1] = lst;
        dic[2] = lst2;
        dic[3] = lst3;
        return dic;
    }

    /// <summary>
    /// Collects the job's unlock row for each id in slot_list, in the order of the ids, and then
    /// sorts the rows by Level ascending.
    /// </summary>
    private static void GetUnlockConfigByList(int job, List<int> slot_list, out List<SkillUnlockConfig> unlock_list)
    {
        unlock_list = new List<SkillUnlockConfig>();
        SkillUnlockConfig conf = null;
        for (int i = 0; i < slot_list.Count; i++)
        {
            conf = GetSkillUnlockConfigBySkillId(job, slot_list[i]);
            if (conf != null)
            {
                unlock_list.Add(conf);
            }
            else
            {
                Debuger.Log("----->> 获取解锁技能数据 job  " + job + " skill_id  " + slot_list[i], LogColor.red);
            }
        }
        unlock_list.Sort(SortUnlockConig);
    }

    /// <summary>
    /// Turns the sorted unlock rows back into their SkillId values, keeping the order.
    /// </summary>
    private static void TransformSlotInfomation(List<SkillUnlockConfig> unlock_list, out List<int> slot_list)
    {
        slot_list = new List<int>();
        for (int i = 0; i < unlock_list.Count; i++)
        {
            slot_list.Add(unlock_list[i].SkillId);
        }
    }


    /// <summary>
    /// Orders by Level ascending and reduces the difference to -1, 0 or 1; levels 3 and 7 give -1.
    /// </summary>
    private static int SortUnlockConig(SkillUnlockConfig p_1, SkillUnlockConfig p_2)
    {
        int result = 0;
        result = p_1.Level - p_2.Level;
        if (result > 0)
        {
            result = 1;
        }
        if (result < 0)
        {
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// For a known job this returns the cached slot map itself, not a copy, so changes to it alter
    /// every later lookup. An unknown job gets a new empty map.
    /// </summary>
    public static Dictionary<int, List<int>> GetSkillSlotByJob(int id)
    {
        Dictionary<int, List<int>> dic = new Dictionary<int, List<int>>();
        Dictionary<int, Dictionary<int, List<int>>> d = SkillSlotConfigDic();
        if (d == null || !d.ContainsKey(id))
        {
            return dic;
        }
        dic = d[id];
        return dic;
    }

    //获取职业内某个栏位的全部技能;
    public static List<int> GetSkillSlotByJobSlot(int jobid, int slotid)
    {
        // Unlike GetSkillSlotByJob, the result is a fresh copy that callers may change; an unknown
        // job or slot gives an empty list.
        Dictionary<int, List<int>> d = new Dictionary<int, List<int>>();
        List<int> idList = new List<int>();
        Dictionary<int, Dictionary<int, List<int>>> dic = SkillSlotConfigDic();
        if (dic == null || !dic.ContainsKey(jobid))
        {
            return idList;
        }
        d = dic[jobid];
        if (d.ContainsKey(slotid))
        {
            idList.AddRange(d[slotid]);
        }
        return idList;
    }

    /// <summary>
    /// Maps each slot of the job to its first skill, which after the Level sort is the one unlocked
    /// earliest. Slots with empty lists are left out, so a job whose skills all lack unlock rows
    /// gives an empty map.
    /// </summary>
    public static Dictionary<int, int> GetInitSkillSlotByJob(int id)
    {
        Dictionary<int, int> ret = new Dictionary<int, int>();
        Dictionary<int, List<int>> dic = null;
        Dictionary<int, Dictionary<int, List<int>>> d = SkillSlotConfigDic();
        if (d == null || !d.ContainsKey(id))
        {
            return ret;
        }
        dic = d[id];

        if (dic == null || dic.Count == 0)
        {
            return ret;
        }

        List<int> keys = new List<int>();
        keys.AddRange(dic.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            List<int> lst = dic[keys[i]];
            if (lst == null || lst.Count == 0)
            {
                continue;
            }
            ret[keys[i]] = lst[0];
        }
        return ret;
    }

    //用户技能数据映射关系
    public static int[] UserSkillMap()
    {
        // Copies the current selection into a new array whose length follows the list; a null
        // selection gives three zeros.
        List<int> currSkill = Singleton<GameModule>.Instance.CurrentSelectSkillList;
        if (currSkill == null)
        {
            return new int[3] { 0, 0, 0 };
        }
        int[] ret = new int[currSkill.Count];
        for (int i = 0; i < currSkill.Count; i++)
        {
            ret[i] = currSkill[i];
        }
        return ret;
    }

    /// <summary>
    /// Id-keyed caches for cities and countries; each stays null while its config is null.
    /// </summary>
    private static Dictionary<int, CityConfig> cityConfigDic { get; set; }
    private static Dictionary<int, CountryConfig> countryConfigDic { get; set; }
    /// <summary>
    /// Only cityConfig itself is checked, so its list must be non-null once the config is set.
    /// </summary>
    public static Dictionary<int, CityConfig> CityConfigDic()
    {
        if (cityConfigDic == null && cityConfig != null)
        {
            cityConfigDic = new Dictionary<int, CityConfig>();
            List<CityConfig> lst = cityConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                cityConfigDic[lst[i].Id] = lst[i];
            }
        }
        return cityConfigDic;
    }

    /// <summary>
    /// Built like the city cache; countryConfig's list must be non-null once the config is set.
    /// </summary>
    public static Dictionary<int, CountryConfig> CountryConfigDic()
    {
        if (countryConfigDic == null && countryConfig != null)
        {
            countryConfigDic = new Dictionary<int, CountryConfig>();
            List<CountryConfig> lst = countryConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                countryConfigDic[lst[i].Id] = lst[i];
            }
        }
        return countryConfigDic;
    }

    /// <summary>
    /// CityConfigDic() is called up to three times here, but after the first build each call
    /// returns the same cached map.
    /// </summary>
    public static CityConfig GetCityConfigById(int id)
    {
        CityConfig conf = null;
        if (CityConfigDic() != null && CityConfigDic().ContainsKey(id))
        {
            conf = CityConfigDic()[id];
        }
        return conf;
    }

    public static CountryConfig GetCountryConfigById(int id)
    {
        CountryConfig conf = null;
        if (CountryConfigDic() != null && CountryConfigDic().ContainsKey(id))
        {
            conf = CountryConfigDic()[id];
        }
        return conf;
    }
    //错误码结果
    private static Dictionary<int, ErrMsgConfig> errMsgConfigDic { get; set; }
    /// <summary>
    /// Stays null while errMsgConfig or its list is missing. GetErrMsgConfigById then returns null,
    /// and GetErrMsgById returns an empty string.
    /// </summary>
    public static Dictionary<int, ErrMsgConfig> ErrMsgConfigDic()
    {
        if (errMsgConfigDic == null && errMsgConfig != null && errMsgConfig.GetList() != null)
        {
            errMsgConfigDic = new Dictionary<int, ErrMsgConfig>();
            List<ErrMsgConfig> lst = errMsgConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                errMsgConfigDic[lst[i].Id] = lst[i];
            }
        }
        return errMsgConfigDic;
    }

    public static ErrMsgConfig GetErrMsgConfigById(int id)
    {
        ErrMsgConfig conf = null;
        if (ErrMsgConfigDic() != null && ErrMsgConfigDic().ContainsKey(id))
        {
            conf = ErrMsgConfigDic()[id];
        }
        return conf;
    }

    /// <summary>
    /// Returns the Descript of the error row, or an empty string for an unknown id, so callers can
    /// show the result without a null check.
    /// </summary>
    public static string GetErrMsgById(int id)
    {
        ErrMsgConfig conf = null;
        if (ErrMsgConfigDic() != null && ErrMsgConfigDic().ContainsKey(id))
        {
            conf = ErrMsgConfigDic()[id];
        }
        if (conf == null)
        {
            return string.Empty;
        }
        return conf.Descript;
    }

    private static Dictionary<int, HeadConfig> headConfigDic { get; set; }
    /// <summary>
    /// Head rows keyed by Id; the map stays null while headConfig or its list is missing, and a
    /// repeated Id keeps the last row.
    /// </summary>
    public static Dictionary<int, HeadConfig> HeadConfigDic()
    {
        if (headConfigDic == null && headConfig != null && headConfig.GetList() != null)
        {
            headConfigDic = new Dictionary<int, HeadConfig>();
            List<HeadConfig> lst = headConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                headConfigDic[lst[i].Id] = lst[i];
            }
        }
        return headConfigDic;
    }

    /// <summary>
    /// Reads through to headConfig's list on each access, giving null before it is loaded; the
    /// setter discards the value.
    /// </summary>
    public static List<HeadConfig> HeadConfigList
    {
        get
        {
            if (headConfig == null)
            {
                return null;
            }
            return headConfig.GetList();
        }
        private set
        {
        }
    }

    public static HeadConfig GetHeadConfigById(int id)
    {
        HeadConfig conf = null;
        if (HeadConfigDic() != null && HeadConfigDic().ContainsKey(id))
        {
            conf = HeadConfigDic()[id];
        }
        return conf;
    }

    //技能解锁表，最高级解锁技能
    public static Dictionary<int, Dictionary<int, SkillUnlockConfig>> skillUnlockConfigLevelDic = null;
    //jobid ,等级-->解锁技能
    public static Dictionary<int, Dictionary<int, SkillUnlockConfig>> SkillUnlockConfigLevelDic()
    {
        // The cache field is public, so code elsewhere can set it to null, and the next call then
        // rebuilds it. Rows are grouped by JobId and then Level. A later row with the same job and
        // level replaces the earlier one, so each level holds at most one skill per job.
        if (skillUnlockConfigLevelDic == null && skillUnlockConfig.GetList() != null)
        {
            skillUnlockConfigLevelDic = new Dictionary<int, Dictionary<int, SkillUnlockConfig>>();
            List<SkillUnlockConfig> lst = skillUnlockConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                if (!skillUnlockConfigLevelDic.ContainsKey(lst[i].JobId))
                {
                    skillUnlockConfigLevelDic[lst[i].JobId] = new Dictionary<int, SkillUnlockConfig>();
                }
                skillUnlockConfigLevelDic[lst[i].JobId][lst[i].Level] = lst[i];
            }
        }
        return skillUnlockConfigLevelDic;
    }

    /// <summary>
    /// Returns empty lists unless the job has an unlock row at exactly this level. When it does,
    /// skill_list gets every unlock row of the job, and skill_id_list gets only the ids with Level
    /// at or below level. Example: rows at levels 1, 5 and 10; level 5 gives the ids for 1 and 5,
    /// while level 6 gives nothing.
    /// </summary>
    public static void isUnLockSkillByLevel(int job, int level, out List<int> skill_id_list, out List<SkillUnlockConfig> skill_list)
    {
        skill_id_list = new List<int>();
        skill_list = new List<SkillUnlockConfig>();
        Dictionary<int, Dictionary<int, SkillUnlockConfig>> dic = SkillUnlockConfigLevelDic();
        if (dic == null || !dic.ContainsKey(job) || !dic[job].ContainsKey(level))
        {
            return;
        }
        Dictionary<int, SkillUnlockConfig> d = dic[job];
        skill_list.AddRange(d.Values);
        for (int i = 0; i < skill_list.Count; i++)
        {
            if (skill_list[i].Level <= level)
            {
                skill_id_list.Add(skill_list[i].SkillId);
            }
        }
    }

    /// <summary>
    /// Matches the exact level only; a level between two rows returns null.
    /// </summary>
    public static SkillUnlockConfig GetSkillUnlockConfigByLevel(int jobid, int level)
    {
        SkillUnlockConfig conf = null;
        Dictionary<int, Dictionary<int, SkillUnlockConfig>> dic = SkillUnlockConfigLevelDic();

        if (dic == null || !dic.ContainsKey(jobid) || !dic[jobid].ContainsKey(level))
        {
            return null;
        }
        conf = dic[jobid][level];
        return conf;
    }

    /// <summary>
    /// Scans the job's rows for the skill id and returns the first match, or null when the job or
    /// the skill is unknown.
    /// </summary>
    public static SkillUnlockConfig GetSkillUnlockConfigBySkillId(int jobid, int skill_id)
    {
        SkillUnlockConfig conf = null;
        Dictionary<int, Dictionary<int, SkillUnlockConfig>> dic = SkillUnlockConfigLevelDic();
        if (dic == null || !dic.ContainsKey(jobid))
        {
            return null;
        }
        List<SkillUnlockConfig> lst = new List<SkillUnlockConfig>();
        lst.AddRange(dic[jobid].Values);
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].SkillId == skill_id)
            {
                conf = lst[i]; ;
                break;
            }
        }
        return conf;
    }

    private static Dictionary<int, MatchSceneConfig> matchSceneConfigDic { get; set; }
    /// <summary>
    /// Match scene rows keyed by Id; the map stays null while the config or its list is missing.
    /// </summary>
    public static Dictionary<int, MatchSceneConfig> MatchSceneConfigDic()
    {
        if (matchSceneConfigDic == null && matchSceneConfig != null && matchSceneConfig.GetList() != null)
        {
            matchSceneConfigDic = new Dictionary<int, MatchSceneConfig>();
            List<MatchSceneConfig> lst = matchSceneConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                matchSceneConfigDic[lst[i].Id] = lst[i];
            }
        }
        return matchSceneConfigDic;
    }

    /// <summary>
    /// Returns null for an unknown id or an unloaded table.
    /// </summary>
    public static MatchSceneConfig GetMatchSceneConfigById(int id)
    {
        MatchSceneConfig conf = null;
        if (MatchSceneConfigDic() != null && MatchSceneConfigDic().ContainsKey(id))
        {
            conf = MatchSceneConfigDic()[id];
        }
        return conf;
    }

    private static Dictionary<int, FeedbackConfig> feedbackConfigDic { get; set; }
    /// <summary>
    /// Feedback rows keyed by Id, built the same way; a repeated Id keeps the last row.
    /// </summary>
    public static Dictionary<int, FeedbackConfig> FeedbackConfigDic()
    {
        if (feedbackConfigDic == null && feedbackConfig != null && feedbackConfig.GetList() != null)
        {
            feedbackConfigDic = new Dictionary<int, FeedbackConfig>();
            List<FeedbackConfig> lst = feedbackConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                feedbackConfigDic[lst[i].Id] = lst[i];
            }
        }
        return feedbackConfigDic;
    }

    /// <summary>
    /// Returns null for an unknown id or an unloaded table.
    /// </summary>
    public static FeedbackConfig GetFeedbackConfigById(int id)
    {
        FeedbackConfig conf = null;
        if (FeedbackConfigDic() != null && FeedbackConfigDic().ContainsKey(id))
        {
            conf = FeedbackConfigDic()[id];
        }
        return conf;
    }

    private static Dictionary<int, EmotionConfig> emotionConfigDic { get; set; }
    /// <summary>
    /// Emotion rows keyed by Id; the map stays null while emotionConfig or its list is missing.
    /// </summary>
    public static Dictionary<int, EmotionConfig> EmotionConfigDic()
    {
        if (emotionConfigDic == null && emotionConfig != null && emotionConfig.GetList() != null)
        {
            emotionConfigDic = new Dictionary<int, EmotionConfig>();
            List<EmotionConfig> lst = emotionConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                emotionConfigDic[lst[i].Id] = lst[i];
            }
        }
        return emotionConfigDic;
    }

    // key: ShortDescript
    private static Dictionary<string, EmotionConfig> emotionShortDescriptDic { get; set; }
    /// <summary>
    /// Keyed by ShortDescript using Add, so a repeated or null ShortDescript throws while building,
    /// and the partly filled map stays cached.
    /// </summary>
    public static Dictionary<string, EmotionConfig> EmotionShortDescriptDict()
    {
        if (emotionShortDescriptDic == null && emotionConfig != null && emotionConfig.GetList() != null)
        {
            emotionShortDescriptDic = new Dictionary<string, EmotionConfig>();
            List<EmotionConfig> lst = emotionConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                emotionShortDescriptDic.Add(lst[i].ShortDescript, lst[i]);
            }
        }
        return emotionShortDescriptDic;
    }

    /// <summary>
    /// Returns a new list of the keys. EmotionShortDescriptDict must not return null here, so
    /// emotionConfig and its list must be loaded.
    /// </summary>
    public static List<string> GetEmotionShortDescriptList()
    {
        List<string> shortDescriptList = new List<string>();
        shortDescriptList.AddRange(EmotionShortDescriptDict().Keys);
        return shortDescriptList;
    }

    public static EmotionConfig GetEmotionConfigById(int id)
    {
        EmotionConfig conf = null;
        if (EmotionConfigDic() != null && EmotionConfigDic().ContainsKey(id))
        {
            conf = EmotionConfigDic()[id];
        }
        return conf;
    }

    private static Dictionary<int, SeasonRankConfig> seasonRankConfigDic { get; set; }
    /// <summary>
    /// Rank rows keyed by Level rather than Id; a repeated Level keeps the last row.
    /// </summary>
    public static Dictionary<int, SeasonRankConfig> SeasonRankConfigDic()
    {
        if (seasonRankConfigDic == null && seasonRankConfig != null && seasonRankConfig.GetList() != null)
        {
            seasonRankConfigDic = new Dictionary<int, SeasonRankConfig>();
            List<SeasonRankConfig> lst = seasonRankConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                seasonRankConfigDic[lst[i].Level] = lst[i];
            }
        }
        return seasonRankConfigDic;
    }

    public static SeasonRankConfig GetSeasonRankConfigByLevel(int lev)
    {
        SeasonRankConfig conf = null;
        if (SeasonRankConfigDic() != null && SeasonRankConfigDic().ContainsKey(lev))
        {
            conf = SeasonRankConfigDic()[lev];
        }
        return conf;
    }

    /// <summary>
    /// Adds to star the Star of every row whose Star is at least 100. It walks the list in order
    /// and stops after the row for lev, counting that row. Example: rows for levels 1 to 4 with
    /// stars 3, 100, 100 and 5; lev 3 and star 2 give 2 + 100 + 100 = 202. When no row has lev, the
    /// whole list is summed.
    /// </summary>
    public static int GetSeasonRankSuperTotalStarByLevel(int lev, int star)
    {
        int star_level = star;
        List<SeasonRankConfig> lst = seasonRankConfig.GetList();
        for (int i = 0; i < lst.Count; i++)
        {
            if (lst[i].Star >= 100)
            {
                star_level += lst[i].Star;
            }
            if (lst[i].Level == lev)
            {
                break;
            }
        }
        return star_level;
    }


    private static Dictionary<int, SeasonRankUIConfig> seasonRankUIConfigDic { get; set; }
    /// <summary>
    /// UI rank rows keyed by Level, built the same way as the rank cache.
    /// </summary>
    public static Dictionary<int, SeasonRankUIConfig> SeasonRankUIConfigDic()
    {
        if (seasonRankUIConfigDic == null && seasonRankUIConfig != null && seasonRankUIConfig.GetList() != null)
        {
            seasonRankUIConfigDic = new Dictionary<int, SeasonRankUIConfig>();
            List<SeasonRankUIConfig> lst = seasonRankUIConfig.GetList();
            for (int i = 0; i < lst.Count; i++)
            {
                seasonRankUIConfigDic[lst[i].Level] = lst[i];
            }
        }
        return seasonRankUIConfigDic;
    }

    public static SeasonRankUIConfig GetSeasonRankUIConfigByLevel(int lev)
    {
        SeasonRankUIConfig conf = null;
        if (SeasonRankUIConfigDic() != null && SeasonRankUIConfigDic().ContainsKey(lev))
        {
            conf = SeasonRankUIConfigDic()[lev];
        }
        return conf;
    }

    /// <summary>
    /// IsSuperCup 0 maps to NormalModel and 1 to SuperModel; any other value leaves None. A missing
    /// level logs and returns None.
    /// </summary>
    public static CupStarType GetCupStarModel(int level)
    {
        CupStarType model = CupStarType.None;
        SeasonRankUIConfig conf = GetSeasonRankUIConfigByLevel(level);
        if (conf != null)
        {
            switch (conf.IsSuperCup)
            {
                case 0:
                    model = CupStarType.NormalModel;
                    break;
                case 1:
                    model = CupStarType.SuperModel;
                    break;
            }
        }
        else
        {
            Debuger.Log("------------------->>> ERROR  GetCupStarModel  level " + level, LogColor.red);
        }
        return model;
    }

    /// <summary>
    /// True only when the level's UI row has IsSuperCup equal to 1.
    /// </summary>
    public static bool IsSuperCup(int lev)
    {
        bool retvalue = false;
        CupStarType model = GetCupStarModel(lev);
        retvalue = (model == CupStarType.SuperModel);
        return retvalue;
    }

    /// <summary>
    /// Scans the body list on every call and returns the first row with the id, or null. GetHand,
    /// GetBackpack, GetSuit(suitid), GetPartgroup and GetMaterial use the same scan on their own
    /// lists.
    /// </summary>
    public static AvatarConfig.Body GetBody(int bodyid)
    {
        List<AvatarConfig.Body> bodyList = avatarConfig.GetBodyList();
        foreach (AvatarConfig.Body body in bodyList)
        {
            if (body.Id == bodyid)
            {
                return body;
            }
        }
        return null;
    }

    public static AvatarConfig.Hand GetHand(int handid)
    {
        List<AvatarConfig.Hand> handList = avatarConfig.GetHandList();
        foreach (AvatarConfig.Hand hand in handList)
        {
            if (hand.Id == handid)
            {
                return hand;
            }
        }
        return null;
    }

    public static AvatarConfig.Backpack GetBackpack(int backid)
    {
        List<AvatarConfig.Backpack> backList = avatarConfig.GetBackpackList();
        foreach (AvatarConfig.Backpack ba in backList)
        {
            if (ba.Id == backid)
            {
                return ba;
            }
        }
        return null;
    }


    /// <summary>
    /// PartGroupId holds group ids separated by ';', and level picks one by zero-based index.
    /// Example: "11;12;13" with level 1 returns 12. Level 3 logs and returns 0, as does an unknown
    /// suit. A negative level or a non-numeric part throws.
    /// </summary>
    public static int GetSuit(int suitid, int level)
    {
        List<AvatarConfig.Suit> suitList = avatarConfig.GetSuitList();
        foreach (AvatarConfig.Suit suit in suitList)
        {
            if (suit.Id == suitid)
            {
                string[] groups = suit.PartGroupId.Split(';');
                if (level >= groups.Length)
                {
                    Debuger.Log("---->>> out of range level:" + level + " suitid " + suitid + "  PartGroupId " + suit.PartGroupId + "  name " + suit.Name, LogColor.red);
                    return 0;
                }
                return int.Parse(groups[level]);
            }
        }
        return 0;
    }

    public static AvatarConfig.Suit GetSuit(int suitid)
    {
        List<AvatarConfig.Suit> suitList = avatarConfig.GetSuitList();
        foreach (AvatarConfig.Suit suit in suitList)
        {
            if (suit.Id == suitid)
            {
                return suit;
            }
        }
        return null;
    }

    public static AvatarConfig.Partgroup GetPartgroup(int groupid)
    {
        List<AvatarConfig.Partgroup> partgroupList = avatarConfig.GetPartgroupList();
        foreach (AvatarConfig.Partgroup partgroup in partgroupList)
        {
            if (partgroup.Id == groupid)
            {
                return partgroup;
            }
        }
        return null;
    }

    public static MaterialConfig GetMaterial(int id)
    {
        List<MaterialConfig> materialList = materialConfig.GetList();
        foreach (MaterialConfig mc in materialList)
        {
            if (mc.Id == id)
            {
                return mc;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns a new AvatarPart built from the first matching row's Model and Texture, with 0 as
    /// the third argument, or null when no row has the id.
    /// </summary>
    public static AvatarPart GetPartRes(int partid, int race)
    {
        List<AvatarConfig.Partres> partresList = avatarConfig.GetPartresList();
        foreach (AvatarConfig.Partres partres in partresList)
        {
            if (partres.Id == partid)
            {
                return new AvatarPart(partres.Model, partres.Texture, 0);
            }
        }
        return null;
    }
}
