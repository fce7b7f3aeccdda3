/*
 * Shared avatar helpers held as a singleton. Two currency checks compare the player's balance of a
 * money type with a price and show a tip when it is short. A parser turns material strings into
 * AvatarKeyValue lists, and a bag lookup supplies each entry's owned count.
 */
using UnityEngine;
using System.Collections.Generic;
using message;

public class AvatarUtils : Singleton<AvatarUtils>
{
	public AvatarUtils()
	{
		
	}

    public bool CheckMonoyPay(MoneyType money_type, int needPrice)
    {
        ///检测货币是否足够
        uint haveMoney = 0;
        switch (money_type)
        {
            case MoneyType.Diamond:
                haveMoney = Singleton<GameData>.Instance.SelfDetailInfo.Diamond;
                break;
            case MoneyType.Euro:
                haveMoney = Singleton<GameData>.Instance.SelfDetailInfo.Euro;
                break;
            case MoneyType.GoldenBall:
                haveMoney = Singleton<GameData>.Instance.SelfDetailInfo.GoldenBall;
                break;
        }

        // An unknown money type leaves haveMoney at 0, so any positive price fails; uint and int
        // are compared as long, so a negative price always passes.
        if (haveMoney < needPrice)
        {
            Singleton<UIManager>.Instance.ShowTip("货币不足!");
            return false;
        }
        return true;
    }
    /// <summary>
    /// The same check keyed by the integer value of MoneyType.
    /// </summary>
    public bool CheckMonoyPay(int money_type, int needPrice)
    {
        ///检测货币是否足够
        uint haveMoney = 0;
        switch (money_type)
        {
            case (int)MoneyType.Diamond:
                haveMoney = Singleton<GameData>.Instance.SelfDetailInfo.Diamond;
                break;
            case (int)MoneyType.Euro:
                haveMoney = Singleton<GameData>.Instance.SelfDetailInfo.Euro;
                break;
            case (int)MoneyType.GoldenBall:
                haveMoney = Singleton<GameData>.Instance.SelfDetailInfo.GoldenBall;
                break;
        }

        if (haveMoney < needPrice)
        {
            Singleton<UIManager>.Instance.ShowTip("货币不足!");
            return false;
        }
        return true;
    }

	/// <summary>
	/// The input is entries separated by ';', each "materialId,needCount"; for example,
	/// "101,3;102,1" gives two entries. Entries without a comma are skipped, and a non-numeric part
	/// makes int.Parse throw. The ref list is replaced, not appended to.
	/// </summary>
	public void ParseGroupData(string str, ref List<AvatarKeyValue> value_list)
	{
		string[] groupArray =str.Split(';');
		value_list = new List<AvatarKeyValue>();
		for(int i = 0; i < groupArray.Length; i++)
		{
			string groupStr = groupArray[i];
			AvatarKeyValue value = new AvatarKeyValue();
			if(groupStr.Contains(","))//包含数量
			{
				string[] valueArray = groupStr.Split(',');
                value.Id = int.Parse(valueArray[0]);//MaterialId
                value.NeedNumber = int.Parse(valueArray[1]);
                // The owned count is read from the bag at parse time and is not refreshed
                // afterwards.
                value.HaveNumber = Singleton<AvatarUtils>.Instance.HaveMaterialNumber(value.Id);
                value_list.Add(value);
			}
		}
	}

    /// <param name="mat_id">material表的id</param>
    public int HaveMaterialNumber(int mat_id)
    {
        int number = 0;
        p_avatar_material_in_bag mat = Singleton<GameData>.Instance.GetUserMaterial(mat_id);
        // A material missing from the bag counts as 0.
        if (mat != null)
        {
            number = mat.remaining;
        }
        return number;
    }
}
