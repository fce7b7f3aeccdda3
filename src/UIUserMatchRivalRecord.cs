/*
 * Lists the player's match records against rivals from GameData.MatchMemberRecord, one
 * UserMatchRivalRecordItem per entry in a grid. A no-record marker appears when the list is null
 * or empty. RefreshUI runs on every open, and IsDestroy is set when the window closes.
 */
using UnityEngine;
using System.Collections.Generic;
using GNetwork;
using message;

public class UIUserMatchRivalRecord : BaseUI
{
    private UserMatchRivalRecordUINode ui;

    private List<UserMatchRivalRecordItem> item_list;
    private List<MsgMatchMemberRecord> msgList;
    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new UserMatchRivalRecordUINode();
        ui.InitListen(this.transform);
        ui.m_Button_Close.onClick = OnClosePage;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    private void OnClosePage(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIUserMatchRivalRecord>();
    }

    private void RefreshUI()
    {
        msgList = Singleton<GameData>.Instance.MatchMemberRecord;

        // A null list shows the marker and builds no rows.
        if (msgList == null)
        {
            ui.GameObj_NoRecord.SetActive(true);
            return;
        }

        // The marker is visible exactly when the list has no entries.
        ui.GameObj_NoRecord.SetActive(msgList.Count == 0);

        for (int i = 0; i < msgList.Count; i++)
        {
            GameObject itemObj = (GameObject)GameObject.Instantiate(ui.Obj_Item_UserMatchRivalRecordItem);
            UIUtil.AddChild(ui.Grid_UserMatchRivalRecord.transform, itemObj, true);

            UserMatchRivalRecordItem item = itemObj.AddComponent<UserMatchRivalRecordItem>();
            item.SetItemInfo(msgList[i]);
        }

        // Tells the grid to lay out the newly added rows on its next update.
        ui.Grid_UserMatchRivalRecord.repositionNow = true;
    }
}
