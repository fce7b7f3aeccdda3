/*
 * Lets the player pick an avatar icon from HeadConfigList. OpenBox stores a finish callback and
 * opens the window, and RefreshUI fills the grid and marks the current icon. OnClickItem records a
 * new choice. Closing sends a set-icon request only when the choice changed, and the reply updates
 * the cached icon and runs the stored callback.
 */
using UnityEngine;
using System.Collections.Generic;
using message;

public class UIHeadPortrait : BaseUI
{
    HeadPortraitUINode ui;

    private static UIHeadPortrait instance;
    private Dictionary<int, HeadPortraitItem> item_dic;

    /// <summary>
    /// curIndex is the chosen icon id and old_id the one held when the window opened; RefreshUI
    /// sets both to the same value.
    /// </summary>
    private int curIndex;
    private int old_id;

    public static UIHeadPortrait Instance
    {
        get
        {
            return instance;
        }
    }

    private static System.Action onFinish;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new HeadPortraitUINode();
        ui.InitListen(base.transform);
        instance = this;
        ui.m_Button_Close.onClick = this.OnClosePage;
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
        // An unchanged choice sends no request, so neither SetIconBoxCall nor the stored finish
        // callback runs.
        if (old_id != curIndex)
        {
            Singleton<GameModule>.Instance.RequestSetIcon(Singleton<GameData>.Instance.RoleId, curIndex, SetIconBoxCall);
        }
        Singleton<UIManager>.Instance.CloseUI<UIHeadPortrait>();
    }

    private void SetIconBoxCall(message.RetErrorMsg err)
    {
        if (err != null)
        {
            // Success needs a non-null err with RetCode 0, and only then is the cached icon
            // updated; a null err shows nothing but still closes the window and runs the callback.
            if (err.RetCode == 0)
            {
                Singleton<UIManager>.Instance.ShowTip("修改成功！");
                Singleton<GameData>.Instance.SelfDetailInfo.Icon = (uint)curIndex;
            }
            else
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        }
        Singleton<UIManager>.Instance.CloseUI<UIHeadPortrait>();

        if (onFinish != null)
        {
            onFinish();
            onFinish = null;
        }
    }

    public void OnClickItem(int id)
    {
        // Clears the mark on the previously chosen item, if it is in the grid, before recording
        // the new id.
        if (item_dic.ContainsKey(curIndex))
        {
            item_dic[curIndex].SetDoom(false);
        }
        curIndex = id;
    }

    public static void OpenBox(System.Action finish)
    {
        onFinish = finish;
        Singleton<UIManager>.Instance.OpenUI<UIHeadPortrait>();
    }

    private void RefreshUI()
    {
        List<HeadConfig> lst = ConfigManager.HeadConfigList;
        // Without self info the method returns before either id is set, leaving both as they were.
        if (Singleton<GameData>.Instance.SelfDetailInfo == null)
            return;
        curIndex = old_id = (int)Singleton<GameData>.Instance.SelfDetailInfo.Icon;

        if (lst == null)
            return;

        item_dic = new Dictionary<int, HeadPortraitItem>();
        for (int i = 0; i < lst.Count; i++)
        {
            GameObject go = GameObject.Instantiate(ui.Obj_Item_HeadPortraitItem) as GameObject;
            UIUtil.AddChild(ui.Grid_HeadPortrait.transform, go, true);
            HeadPortraitItem com = go.AddComponent<HeadPortraitItem>();
            com.SetInfo(lst[i]);
            // Items are keyed by config Id; a repeated Id keeps the last item.
            item_dic[lst[i].Id] = com;
            if (curIndex == lst[i].Id)
            {
                com.SetDoom(true);
            }
        }

        ui.Grid_HeadPortrait.repositionNow = true;
    }
}
