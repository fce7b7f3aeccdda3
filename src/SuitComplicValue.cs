/*
 * Derives a suit's progression state from its sale info and config. The constructor looks up the
 * suit config, and ParseSuitState takes the owned level. PareseSuitGroupIdList splits the
 * ';'-separated part-group ids, picks the group for the next step and flags full level when no
 * group is left. ParseCollectProgress parses that group's materials into an AvatarComplicVaue,
 * whose collection ratio becomes Progress.
 */
using System.Collections.Generic;
using UnityEngine;
using message;

public class SuitComplicValue
{
    private AvatarComplicVaue suitMaterialComplicValue;
    public AvatarComplicVaue SuitMaterialComplicValue
    {
        get { return suitMaterialComplicValue; }
        set { suitMaterialComplicValue = value; }
    }
    private p_avatar_suit_on_sell_info info;
    public p_avatar_suit_on_sell_info Info
    {
        get { return info; }
        set { info = value; }
    }
    private AvatarConfig.Suit suitConfig;
    public AvatarConfig.Suit SuitConfig
    {
        get { return suitConfig; }
        set { suitConfig = value; }
    }
    private AvatarConfig.Partgroup partGroupConfig;
    public AvatarConfig.Partgroup PartGroupConfig
    {
        get { return partGroupConfig; }
        set { partGroupConfig = value; }
    }
    private int levelSteps;
    public int LevelSteps
    {
        get { return levelSteps; }
        set { levelSteps = value; }
    }
    private int curLevel;
    public int CurLevel
    {
        get { return curLevel; }
        set { curLevel = value; }
    }
    private int curStar;
    public int CurStar
    {
        get { return curStar; }
        set { curStar = value; }
    }
    private float progress;
    public float Progress
    {
        get { return progress; }
        set { progress = value; }
    }
    private int curGroupId;
    public int CurGroupId
    {
        get { return curGroupId; }
        set { curGroupId = value; }
    }
    private bool isFullLevel;
    public bool IsFullLevel
    {
        get { return isFullLevel; }
        set { isFullLevel = value; }
    }
    public SuitComplicValue(p_avatar_suit_on_sell_info _info)
    {
        info = _info;
        suitConfig = ConfigManager.GetSuit(info.on_sell.id);
        ParseSuitState(info, suitConfig);
    }

    private void ParseSuitState(p_avatar_suit_on_sell_info info, AvatarConfig.Suit suit)
    {
        // Reset first, so a missing suit config leaves the level, stars, steps and progress at
        // zero.
        levelSteps = 0;
        curLevel = 0;
        curStar = 0;
        progress = 0;
        if (suit == null)
            return;
        if (info.on_bag != null)
        {
            curLevel = info.on_bag.level;
            curStar = info.on_bag.level;
        }
        PareseSuitGroupIdList(suit.PartGroupId);
    }

    private void PareseSuitGroupIdList(string idStr)
    {
        curGroupId = 0;
        int level = 0;
        // An unowned suit targets the first group, which makes the suit; an owned suit targets the
        // group after its current level.
        if (info.on_bag == null)
        {
            //目前出售的套装合成
            level = 0;
        }
        else
        {
            level = curLevel + 1;
        }
        List<int> intList = new List<int>();
        string[] strArray = idStr.Split(';');
        // Non-numeric pieces are dropped, so "11;12;" yields two ids and LevelSteps 2.
        for (int i = 0; i < strArray.Length; i++)
        {
            if (GameUtil.CheckIsNumber(strArray[i]))
            {
                intList.Add(int.Parse(strArray[i]));
            }
        }
        levelSteps = intList.Count;
        // Example: ids "11;12;13" with owned level 2 give target index 3, past the end, so the
        // suit is full and progress is 0.
        if (level >= intList.Count)
        {
            ///此时状态为满级
            
            IsFullLevel = true;
            progress = 0;
            return;
        }

        // The early return above keeps level below Count, so indexing by level stays in range
        // here.
        if (curLevel < intList.Count && curLevel >= 0)
        {
            curGroupId = intList[level];
        }
        partGroupConfig = ConfigManager.GetPartgroup(curGroupId);
       
        // If no partgroup config is found, SuitMaterialComplicValue is not built here and Progress
        // keeps the 0 set in ParseSuitState.
        if (PartGroupConfig == null)
            return;

        ///获得当前部件的收集情况
        ParseCollectProgress(PartGroupConfig);
    }

    void ParseCollectProgress(AvatarConfig.Partgroup config)
    {
        suitMaterialComplicValue = new AvatarComplicVaue();
        suitMaterialComplicValue.PartId = config.Id;
        List<AvatarKeyValue> valueList = new List<AvatarKeyValue>();
        Singleton<AvatarUtils>.Instance.ParseGroupData(config.Materials, ref valueList);
        suitMaterialComplicValue.InitValueDic(valueList);
        // Example: materials needing 2 and 4 with 2 and 1 owned give 3/6 = 0.5.
        progress = suitMaterialComplicValue.CollectProgress;
    }
}
