using System;
using UnityEngine;

/// <summary>
/// Message dialog. Like UIUserBox its settings are static and set by ShowBox before it opens, so
/// a second ShowBox replaces the first box's text and callbacks. It offers OK and Cancel, or with
/// onlyContinue a single Continue button that acts as OK.
/// </summary>
public class UIMessageBox : BaseUI
{
    private MessageBoxUINode ui;
    private static string content;
    private static string title;
    private static string sureText;
    private static string cancelText;
    private static Action onSure;
    private static Action onCancel;
    private static bool onlyContinue;

    protected override void OnAwake()
    {
        ui = new MessageBoxUINode();
        ui.InitListen(transform);
        ui.m_Button_SureButton.onClick = OnSureClick;
        ui.m_Button_Continue.onClick = OnSureClick;
        ui.m_Button_Cancel.onClick = OnCancelClick;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        AudioManager.Instance.PlaySoundOnce("ui_dialogbox", 1f);
        ui.Label_Content.text = content;
        ui.Label_Title.text = title;
        // Without texts of its own the buttons keep the view's labels.
        if (sureText != null)
            ui.Label_Color_Sure.text = sureText;
        if (cancelText != null)
            ui.Label_Color_Cancel.text = cancelText;
        ui.m_Button_Continue.gameObject.SetActive(onlyContinue);
        ui.m_Button_SureButton.gameObject.SetActive(!onlyContinue);
        ui.m_Button_Cancel.gameObject.SetActive(!onlyContinue);
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    /// <summary>
    /// The box closes before the callback runs, so the callback may open another box.
    /// </summary>
    private void OnSureClick(BaseUIButton btn)
    {
        Action action = onSure;
        Singleton<UIManager>.Instance.CloseUI<UIMessageBox>();
        if (action != null)
            action();
    }

    private void OnCancelClick(BaseUIButton btn)
    {
        Action action = onCancel;
        Singleton<UIManager>.Instance.CloseUI<UIMessageBox>();
        if (action != null)
            action();
    }

    public static void ShowBox(string mcontent, string mtitle, Action monSure = null, Action monCancel = null, bool monlyContinue = false)
    {
        Show(mcontent, mtitle, null, null, monSure, monCancel, monlyContinue);
    }

    public static void ShowBox(string mcontent, string mtitle, string msureText, string mcancelText, Action monSure, Action monCancel)
    {
        Show(mcontent, mtitle, msureText, mcancelText, monSure, monCancel, false);
    }

    private static void Show(string mcontent, string mtitle, string msureText, string mcancelText, Action monSure, Action monCancel, bool monlyContinue)
    {
        content = mcontent;
        title = mtitle;
        sureText = msureText;
        cancelText = mcancelText;
        onSure = monSure;
        onCancel = monCancel;
        onlyContinue = monlyContinue;
        Singleton<UIManager>.Instance.OpenUI<UIMessageBox>();
    }
}
