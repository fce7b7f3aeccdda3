/*
 * Fills two fixed material slots of a suit-making view from a SuitComplicValue. Awake creates the
 * slot components and registers the static instance; OnInit then stores the value and writes entry
 * i of its material list into slot i.
 */
using UnityEngine;
using System.Collections.Generic;
using Game;
using message;

public class UIAvatarSuitMakeC2 : MonoBehaviour
{
    private AvatarSuitMakeC2UINode ui;

    private static UIAvatarSuitMakeC2 instance;

    private SuitComplicValue complicValue;

    private List<SuitMakeMaterialItem> itemsList;

    public static UIAvatarSuitMakeC2 Instance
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
        ui = new AvatarSuitMakeC2UINode();
        ui.InitListen(transform);
        instance = this;
        itemsList = new List<SuitMakeMaterialItem>();
        itemsList.Add(ui.Obj_Item_0_SuitMakeMaterialItem.AddComponent<SuitMakeMaterialItem>());
        itemsList.Add(ui.Obj_Item_1_SuitMakeMaterialItem.AddComponent<SuitMakeMaterialItem>());
    }

    public void OnInit(SuitComplicValue complicValue)
    {
        this.complicValue = complicValue;
        OnRefreshUI();
    }

    private void OnRefreshUI()
    {
        for (int i = 0; i < complicValue.SuitMaterialComplicValue.ValueList.Count; i++)
        {
            AvatarKeyValue info = complicValue.SuitMaterialComplicValue.ValueList[i];
            // Entries beyond the second are ignored, and with fewer entries the remaining slots
            // keep whatever they showed before.
            if (itemsList.Count > i)
            {
                itemsList[i].SetItemInfo(info);
            }
        }
    }
}
