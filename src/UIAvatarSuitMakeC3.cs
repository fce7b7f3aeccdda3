/*
 * Same flow as the two-slot suit-making view but with three material slots, and it also records
 * which slot shows which material. Awake builds the slots and sets the static instance; OnInit
 * stores the value and refreshes the slots.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;
using message;

public class UIAvatarSuitMakeC3 : MonoBehaviour
{
    private AvatarSuitMakeC3UINode ui;

    private static UIAvatarSuitMakeC3 instance;

    private SuitComplicValue complicValue;

    private List<SuitMakeMaterialItem> itemsList;
    private Dictionary<int, SuitMakeMaterialItem> itemsDic;
    public static UIAvatarSuitMakeC3 Instance
    {
        get
        {
            return instance;
        }
        private set
        {
        }
    }

    void Awake()
    {
        ui = new AvatarSuitMakeC3UINode();
        ui.InitListen(transform);
        instance = this;
        itemsList = new List<SuitMakeMaterialItem>();
        itemsList.Add(ui.Obj_Item_0_SuitMakeMaterialItem.AddComponent<SuitMakeMaterialItem>());
        itemsList.Add(ui.Obj_Item_1_SuitMakeMaterialItem.AddComponent<SuitMakeMaterialItem>());
        itemsList.Add(ui.Obj_Item_2_SuitMakeMaterialItem.AddComponent<SuitMakeMaterialItem>());
    }

    public void OnInit(SuitComplicValue complicValue)
    {
        this.complicValue = complicValue;
        OnRefreshUI();
    }

    public void RefreshUI()
    {
    }

    private void OnRefreshUI()
    {
        // Rebuilt on each refresh and keyed by the material entry's Id; a repeated Id keeps the
        // later slot.
        itemsDic = new Dictionary<int, SuitMakeMaterialItem>();
        for (int i = 0; i < complicValue.SuitMaterialComplicValue.ValueList.Count; i++)
        {
            AvatarKeyValue info = complicValue.SuitMaterialComplicValue.ValueList[i];
            // Only the first three entries get a slot and an itemsDic entry; with fewer entries
            // the remaining slots keep their old content.
            if (itemsList.Count > i)
            {
                itemsList[i].SetItemInfo(info);
                itemsDic[info.Id] = itemsList[i];
            }
        }
    }
}
