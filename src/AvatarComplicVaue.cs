/*
 * Holds a set of material requirements keyed by id and summarises how far they are collected.
 * InitValueDic fills the dictionary, keeps the list, and adds up capped owned counts and needed
 * counts into the totals that CollectProgress divides.
 */
using UnityEngine;
using System.Collections.Generic;
using message;

public class AvatarComplicVaue
{
    public int PartId;
    public Dictionary<int, AvatarKeyValue> ValueDic = new Dictionary<int, AvatarKeyValue>();
    public List<AvatarKeyValue> ValueList = new List<AvatarKeyValue>();

    public int AllPartCurNumber { get; private set; }
    public int AllPartNeedNumber { get; private set; }
    public float CollectProgress
    {
        get
        {
            // A zero total need, as with an empty list, reports 0 instead of dividing by zero.
            if (AllPartNeedNumber == 0)
            {
                return 0;
            }
            float progress = (float)AllPartCurNumber / (float)AllPartNeedNumber;
            return progress;
        }
    }

    /// <summary>
    /// Uses Dictionary.Add, so a duplicate Id throws ArgumentException; ValueDic is not cleared
    /// first, so ids already present also throw.
    /// </summary>
    public void InitValueDic(List<AvatarKeyValue> list)
    {
        AllPartCurNumber = 0;
        AllPartNeedNumber = 0;
        for (int i = 0; i < list.Count; i++)
        {
            ValueDic.Add(list[i].Id, list[i]);
            //收集进度计算
            if (list[i].NeedNumber <= list[i].HaveNumber)
            {
                // Surplus is capped at the need, so extra stock of one material cannot cover
                // another's shortfall: have 5/need 2 plus have 0/need 2 gives 2/4 = 0.5.
                AllPartCurNumber += list[i].NeedNumber;
                AllPartNeedNumber += list[i].NeedNumber;
            }
            else
            {
                AllPartCurNumber += list[i].HaveNumber;
                AllPartNeedNumber += list[i].NeedNumber;
            }
        }
        ValueList = list;
    }

    public bool MatchAllCondition
    {
        get
        {
            bool isMatch = true;
            // True for an empty dictionary; false as soon as any entry has less than it needs.
            foreach (var item in ValueDic.Values)
            {
                if (item.IsMatchNeed == false)
                {
                    isMatch = false;
                    break;
                }
            }
            return isMatch;
        }
    }

    public AvatarKeyValue GetData(int key)
    {
        if (ValueDic.ContainsKey(key))
        {
            return ValueDic[key];
        }
        return null;
    }
}

public class AvatarKeyValue
{
    public int Id;
    public int NeedNumber;
    public int HaveNumber;

    /// <summary>
    /// Computed from the fields on each read, so it follows later changes to HaveNumber; the setter
    /// does nothing.
    /// </summary>
    public bool IsMatchNeed
    {
        get
        {
            return HaveNumber >= NeedNumber;
        }
        private set
        {

        }

    }

}
