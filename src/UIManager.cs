/*
 * Keeps one main screen at a time and a cache of pop-ups keyed by type name; both are built from a
 * prefab at ui/ plus the lowercased type name and shown under UIRoot. Opening a new main screen
 * closes the current one, destroying or deactivating it according to IsDestroy, and hides every
 * pop-up that is not a tip. Init must run before MsgUI is used for tips.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIManager :  Singleton<UIManager>
{
    public BaseUI curMainUI { get; private set; }

    public GameObject UIRoot;

    public UIMsg MsgUI;

    /// <summary>
    /// Main screens kept by type name so a deactivated screen is reused on the next OpenMain.
    /// </summary>
    private Dictionary<string, BaseUI> mainDict = new Dictionary<string, BaseUI>();

    private Dictionary<string, BaseUI> popdict = new Dictionary<string, BaseUI>();


    public void Init()
    {
        this.MsgUI = this.CreateUI<UIMsg>();
        this.ShowUI(this.MsgUI);
    }

    public void OpenMain<T>() where T : BaseUI
    {
        // Reopening the current main screen does nothing, so it is not closed and reopened.
        if (this.curMainUI is T)
            return;
        if (curMainUI != null)
        {
            curMainUI.Close();
            if (curMainUI.IsDestroy)
            {
                UnityEngine.Object.Destroy(curMainUI.gameObject);
                // A destroyed screen is removed from the cache so the next OpenMain creates a new
                // one from the prefab.
                mainDict.Remove(curMainUI.GetType().ToString());
            }
            else
            {
                curMainUI.gameObject.SetActive(false);
            }
        }
        this.HideAllPop();
        this.curMainUI = this.CreateMainUI<T>();
        this.ShowUI(this.curMainUI);
    }
    public T GetMain<T>() where T : BaseUI
    {
        return curMainUI as T;
    }

    private T CreateMainUI<T>() where T : BaseUI
    {
        string typename = typeof(T).ToString();
        if (!this.mainDict.ContainsKey(typename))
        {
            this.mainDict[typename] = this.CreateUI<T>();
        }
        return this.mainDict[typename] as T;
    }

    public T OpenUI<T>() where T : BaseUI
    {
        // Repeated calls return the same cached instance and call Open on it again.
        T tui = this.CreatePopUI<T>();
        this.ShowUI(tui);
        return tui;
    }
    public void CloseUI<T>()
    {
        string typename = typeof(T).ToString();
        CloseUI(typename);
    }

    private void CloseUI(string typename)
    {
        if (!this.popdict.ContainsKey(typename))
            return;
        BaseUI ui = this.popdict[typename];
        if (ui != null)
        {
            ui.Close();
            if (ui.IsDestroy)
            {
                UnityEngine.Object.Destroy(ui.gameObject);
                // Only destroyed pop-ups leave the cache; hidden ones stay and GetUI still returns
                // them.
                popdict.Remove(typename);
            }
            else
            {
                ui.gameObject.SetActive(false);
            }
        }
    }

    public T GetUI<T>() where T : BaseUI
    {
        string typename = typeof(T).ToString();
        if (this.popdict.ContainsKey(typename))
        {
            return this.popdict[typename] as T;
        }
        return null;
    }

    private T CreatePopUI<T>() where T : BaseUI
    {
        string typename = typeof(T).ToString();
        if (!this.popdict.ContainsKey(typename))
        {
            this.popdict[typename] = this.CreateUI<T>();
        }
        return this.popdict[typename] as T;
    }

    private void HideAllPop()
    {
        // Values are copied first because CloseUI may remove entries from the dictionary while
        // looping.
        BaseUI[] uiarr = new BaseUI[this.popdict.Values.Count];
        this.popdict.Values.CopyTo(uiarr, 0);

        foreach (var ui in uiarr)
        {
            if (ui.uiType == BaseUI.EUIType.TipUI)
                continue;
            // The loop closes by Type.ToString(), the same key the cache uses.
            this.CloseUI(ui.GetType().ToString());
        }
    }

    public void HideAllTip()
    {
        BaseUI[] uiarr = new BaseUI[this.popdict.Values.Count];
        this.popdict.Values.CopyTo(uiarr, 0);
        foreach (var ui in uiarr)
        {
            if (ui.uiType == BaseUI.EUIType.TipUI)
            {
                this.CloseUI(ui.GetType().ToString());
            }
        }
    }

    public  void ShowTip(string msg)
    {
        this.MsgUI.ShowTip(msg);
    }

    public void ShowTip(int RetCode)
    {
        string tip = ConfigManager.GetErrMsgById(RetCode);
        if (string.IsNullOrEmpty(tip))
        {
            // An unknown code shows its raw number, for example RetCode : 42.
            this.MsgUI.ShowTip("RetCode : " + RetCode);
            Debuger.Log("未知错误(" + RetCode + ")",LogColor.red);
        }
        else
        {
            this.MsgUI.ShowTip(tip);
        }
    }

    public void ShowErrTip(message.RetErrorMsg err)
    {
        // Errors with RetCode zero or below show nothing.
        if (err != null && err.RetCode > 0)
        {
            Singleton<UIManager>.Instance.ShowTip((int)err.RetCode);
        }
    }

    private void ShowUI(BaseUI ui)
    {
        ui.gameObject.SetActive(true);
        // Reparented under UIRoot with zero position and unit scale before Open runs; UIRoot must
        // be set.
        ui.transform.parent = this.UIRoot.transform;
        ui.transform.localPosition = Vector3.zero;
        ui.transform.localScale = Vector3.one;
        ui.Open();
    }

    private T CreateUI<T>() where T : BaseUI
    {
        Type t = typeof(T);
        // The lowercased name picks the prefab path, for example UILogin loads ui/uilogin.
        string typename = t.ToString().ToLower();
        GameObject uiObj = UnityEngine.Object.Instantiate(Singleton<ResMgr>.Instance.GetObj("ui/" + typename)) as GameObject;
        return uiObj.AddComponent<T>();
    }
}
