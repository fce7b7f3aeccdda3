/*
 * Expands one target material into the materials it is combined from. The constructor stores the
 * target, reads its Combinationinfo string from the material config, and turns it into entries
 * through ParseGroupData. Those entries fill complicValue, which holds the collection totals for
 * those ingredients.
 */
using UnityEngine;
using System.Collections.Generic;

public class MaterailComplicValue
{
    public AvatarKeyValue targetValue;
    private MaterialConfig matConfig;
    public MaterialConfig MatConfig
    {
        get { return matConfig; }
        set { matConfig = value; }
    }
    public AvatarComplicVaue complicValue = new AvatarComplicVaue();
    public MaterailComplicValue(AvatarKeyValue targetValue)
	{
        this.targetValue = targetValue;
        ParsePartGroup();
    }

    public int AllPartCurNumber { get; private set; }
    public int AllPartNeedNumber { get; private set; }
    public float CollectProgress
    {
        get
        {
            if (AllPartNeedNumber == 0)
            {
                return 0;
            }
            float progress = (float)AllPartCurNumber / (float)AllPartNeedNumber;
            return progress;
        }
    }

    void ParsePartGroup()
    {
        // A null target or missing config leaves complicValue empty, so its progress reads 0.
        if (targetValue == null)
            return;
        matConfig = ConfigManager.GetMaterial(targetValue.Id);
        if (matConfig == null)
            return;
        List<AvatarKeyValue> valueList = new List<AvatarKeyValue>();
        Singleton<AvatarUtils>.Instance.ParseGroupData(matConfig.Combinationinfo, ref valueList);
        complicValue.InitValueDic(valueList);
    }
}
