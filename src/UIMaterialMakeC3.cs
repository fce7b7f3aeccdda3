/*
 * Shows a three-ingredient recipe: slot 0 holds the target material and slots 1 to 3 hold the
 * ingredients. UIMaterialComplic calls OnInit with the target and the recipe. OnInit stores them,
 * runs OnAwake to bind the UI node and add the slot components, and then fills the slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMaterialMakeC3 : MonoBehaviour
{
    private MaterialMakeC3UINode ui;

    private static UIMaterialMakeC3 instance;

    private AvatarKeyValue targetInfo;

    private List<MaterialComplicItem> itemsList;
    /// <summary>
    /// Maps each ingredient id to its slot; a repeated id keeps the later slot.
    /// </summary>
    private Dictionary<int, MaterialComplicItem> itemsDic;

    private MaterialComplicItem targetItem;

    private MaterailComplicValue matCompValue;

    public static UIMaterialMakeC3 Instance
    {
        get { return instance; }
        private set { }
    }

    /// <summary>
    /// Unity calls Awake, not OnAwake, so this runs only when OnInit calls it.
    /// </summary>
    private void OnAwake()
    {
        ui = new MaterialMakeC3UINode();
        ui.InitListen(this.transform);
        instance = this;

        targetItem = ui.Obj_Item_0_MaterialComplicItem.AddComponent<MaterialComplicItem>();
        itemsList = new List<MaterialComplicItem>();
        itemsList.Add(ui.Obj_Item_1_MaterialComplicItem.AddComponent<MaterialComplicItem>());
        itemsList.Add(ui.Obj_Item_2_MaterialComplicItem.AddComponent<MaterialComplicItem>());
        itemsList.Add(ui.Obj_Item_3_MaterialComplicItem.AddComponent<MaterialComplicItem>());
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
        targetItem.SetItemInfo(targetInfo, true);
        itemsDic = new Dictionary<int, MaterialComplicItem>();

        // Only the first three ingredients get a slot, because itemsList holds three; fewer
        // ingredients leave the later slots unset.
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
