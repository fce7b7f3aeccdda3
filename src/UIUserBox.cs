/*
 * Reusable text-input dialog configured through static fields. Callers run ShowBox to store the
 * title, description, callback, whether empty input is allowed, and an input limit mode, and then
 * open the window. OnOpen copies these into the labels and input. Confirm rejects disallowed empty
 * text, closes, and hands the text to the callback. Because the settings are static, a later
 * ShowBox replaces the earlier one.
 */
using System;
using System.Collections.Generic;
using GNetwork;
using message;
using UnityEngine;

/// <summary>
/// Picks the input rule applied in SetUIData. Ineger_Limit_8 means integer-only, up to 8
/// characters. The two string modes trim by GameUtil.StringLength to 14 and 8 respectively.
/// </summary>
public enum UserBoxInputType : int
{
    None = 0,
    String_Limit_8 = 1,
    String_Limit_4 = 2,
    Ineger_Limit_8 = 3,
}

public class UIUserBox : BaseUI
{
    private UserBoxUINode ui;
    private static string descript;
    private static string title;
    private static string btnOkStr;
    private static System.Action<string> okfunc;
    private static bool canEmpty = false;
    /// <summary>
    /// Read in SetUIData each time the window opens.
    /// </summary>
    private static UserBoxInputType inputType;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new UserBoxUINode();
        ui.InitListen(this.transform);
        ui.m_Button_SureButton.onClick = OnSureButtonClick;
        ui.m_Button_Close.onClick = OnCloseClick;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        AudioManager.Instance.PlaySoundOnce("ui_dialogbox", 1f);
        SetUIData();
    }
    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }
    public void OnCloseClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIUserBox>();
    }

    public void OnSureButtonClick(BaseUIButton btn)
    {
        //合法性验证已经有控件做了 , 不为空 或者不制定字符串 则肯定字符串就是符合合法性

        if (string.IsNullOrEmpty(ui.Input_UserName.value) && !UIUserBox.canEmpty)
        {
            Singleton<UIManager>.Instance.ShowTip("输入不合法!"); return;
        }
        // The window is closed before the callback runs, so the callback can open another dialog.
        Singleton<UIManager>.Instance.CloseUI<UIUserBox>();
        if (null != okfunc)
            okfunc(ui.Input_UserName.value);
    }

    public static void ShowBox(string mtitle = "", string mdescript = "", System.Action<string> okFunc = null, bool mcanEmpty = false,
        UserBoxInputType limit_type = UserBoxInputType.None)
    {
        UIUserBox.okfunc = null ;
        UIUserBox.title = mtitle;
        UIUserBox.descript = mdescript;
        UIUserBox.okfunc = okFunc;
        UIUserBox.canEmpty = mcanEmpty;
        UIUserBox.inputType = limit_type;
        Singleton<UIManager>.Instance.OpenUI<UIUserBox>();
    }

    private void SetUIData()
    {
        ui.Label_Title.text = title;
        ui.Label_Des.text = descript;
        // The input is cleared on every open, so earlier text is never submitted again.
        ui.Input_UserName.value = string.Empty;
        #region 输入控制
        switch (inputType)
        {
            // Integer mode sets validation and a character limit. The string modes attach trimming
            // handlers. None leaves the input's settings unchanged.
            case UserBoxInputType.Ineger_Limit_8: ui.Input_UserName.validation = UIInput.Validation.Integer; ui.Input_UserName.characterLimit = 8; break;
            case UserBoxInputType.String_Limit_8:   
                ui.Input_UserName.onChange = new List<EventDelegate>() { new EventDelegate(CheckUserNameLength) };
                break;
            case UserBoxInputType.String_Limit_4:
                ui.Input_UserName.onChange = new List<EventDelegate>() { new EventDelegate(CheckNoteNameLength) };
                break;
        }
        #endregion
    }

    /// <summary>
    /// Drops the last character and checks again until GameUtil.StringLength is at most 8. For
    /// example, text measuring 10 loses trailing characters until its measure is 8 or less.
    /// </summary>
    private void CheckNoteNameLength()
    {
        int count = GameUtil.StringLength(ui.Input_UserName.value);
        if (count > 8)
        {
            ui.Input_UserName.value = ui.Input_UserName.value.Remove(ui.Input_UserName.value.Length - 1);
            CheckNoteNameLength();
        }
    }
    
    /// <summary>
    /// Same trimming as CheckNoteNameLength, with a limit of 14.
    /// </summary>
    private void CheckUserNameLength()
    {
        int count = GameUtil.StringLength(ui.Input_UserName.value);
        if (count > 14) 
        {
            ui.Input_UserName.value = ui.Input_UserName.value.Remove(ui.Input_UserName.value.Length - 1);
            CheckUserNameLength();
        }
    }

}
