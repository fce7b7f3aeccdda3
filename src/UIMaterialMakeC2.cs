/*
 * Shows a two-ingredient recipe: slot 0 holds the target material and slots 1 and 2 hold the
 * ingredients. UIMaterialComplic calls OnInit with the target and the recipe. OnInit stores them,
 * runs OnAwake to bind the UI node and add the slot components, and then fills the slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMaterialMakeC2 : MonoBehaviour
{
    private MaterialMakeC2UINode ui;

    private static UIMaterialMakeC2 instance;

    private AvatarKeyValue targetInfo;

    private List<MaterialComplicItem> itemsList;
    /// <summary>
    /// Maps each ingredient id to its slot; a repeated id keeps the later slot.
    /// </summary>
    private Dictionary<int, MaterialComplicItem> itemsDic;

    private MaterialComplicItem targetItem;

    private MaterailComplicValue matCompValue;

    public static UIMaterialMakeC2 Instance
    {
        get { return instance; }
        private set { }
    }

    /// <summary>
    /// Unity calls Awake, not OnAwake, so this runs only when OnInit calls it.
    /// </summary>
    private void OnAwake()
    {
        ui = new MaterialMakeC2UINode();
        ui.InitListen(this.transform);
        instance = this;

        targetItem = ui.Obj_Item_0_MaterialComplicItem.AddComponent<MaterialComplicItem>();
        itemsList = new List<MaterialComplicItem>();
        itemsList.Add(ui.Obj_Item_1_MaterialComplicItem.AddComponent<MaterialComplicItem>());
        itemsList.Add(ui.Obj_Item_2_MaterialComplicItem.AddComponent<MaterialComplicItem>());
    }

    public void OnInit(AvatarKeyValue info, MaterailComplicValue comValue)
    {
        targetInfo = info;

        matCompValue = comValue;
        OnAwake();

        OnRefreshUI();
    }

    private void OnRefreshUI()
    {
        itemsDic = new Dictionary<int, MaterialComplicItem>();
        targetItem.SetItemInfo(targetInfo, true);

        // Only the first itemsList.Count ingredients get a slot; any extra entries are skipped.
        for (int i = 0; i < matCompValue.complicValue.ValueList.Count; i++)
        {
            AvatarKeyValue item = matCompValue.complicValue.ValueList[i];            
            if (itemsList.Count > i)
            {
                itemsList[i].SetItemInfo(item, false);
                itemsDic[item.Id] = itemsList[i];
            }
        }
    }
}
