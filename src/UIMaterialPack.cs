/*
 * Lists the materials the player holds. Each open rebuilds the grid from GameData's material_list
 * and keeps only entries with a remaining count above 0. It clones the row template for each one
 * and hands the data to a MaterialPackItem. With no such entries, an empty-state object is shown
 * instead of the grid.
 */
using System.Collections.Generic;
using message;
using UnityEngine;

public class UIMaterialPack : BaseUI
{
    private MaterialPackUINode ui;

    private List<p_avatar_material_in_bag> bag_material_list;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new MaterialPackUINode();
        ui.InitListen(this.transform);

        ui.m_Button_Close.onClick = OnCloseUI;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        this.transform.localPosition = new Vector3(0, 0, -201f);

        OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    private void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIMaterialPack>();
    }

    private void OnRefreshUI()
    {
        // Old rows are removed first, so reopening the view does not stack duplicates.
        UIUtil.CleanChild(ui.Grid_Items.transform);
        bag_material_list = new List<p_avatar_material_in_bag>();
        for (int i = 0; i < Singleton<GameData>.Instance.AvatarSystemData.user_info.material_list.Count; i++)
        {
            p_avatar_material_in_bag material = Singleton<GameData>.Instance.AvatarSystemData.user_info.material_list[i];
            if (material.remaining > 0)
            {
                bag_material_list.Add(material);
            }
        }

        // With nothing to list, the empty note is shown and no rows are built.
        if (bag_material_list.Count == 0)
        {
            ui.GameObj_NoChatNotes.SetActive(true);
            return;
        }
        ui.GameObj_NoChatNotes.SetActive(false);

        for (int i = 0; i < bag_material_list.Count; i++)
        {
            // Each row clones the template and gets its own MaterialPackItem component before its
            // data is set.
            GameObject go = GameObject.Instantiate(ui.Obj_Item_MaterialPackItem) as GameObject;
            UIUtil.AddChild(ui.Grid_Items.transform, go);
            MaterialPackItem item = go.AddComponent<MaterialPackItem>();
            item.SetItemInfo(bag_material_list[i]);
        }
        // Asks the NGUI grid to lay out the new rows.
        ui.Grid_Items.repositionNow = true;
    }
    
}
