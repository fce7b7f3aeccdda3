/*
 * Shows a popup describing the cup of the level held in the static CurLevel. On awake it builds
 * the node, wires the close button and fills the labels once, so CurLevel must be set before the
 * box is created; UICupSketch sets it right before calling OpenUI. Opening replays the tween from
 * its start, and closing sets IsDestroy.
 */
using UnityEngine;

public class UICupDescribeBox : BaseUI
{
    CupDescribeBoxUINode ui;
    public static int CurLevel;

    UIPlayTween playTween;

    public UICupDescribeBox()
    {

    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new CupDescribeBoxUINode();
        ui.InitListen(transform);

        playTween = gameObject.GetComponent<UIPlayTween>();

        ui.m_Button_Close.onClick = OnCloseUI;

        OnRefreshUI();
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if (playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UICupDescribeBox>();
    }

    void OnRefreshUI()
    {

        // The description has five lines joined by CRLF: cup name, a fixed line, then the win,
        // draw and failure results.
        string newline = "\r\n";
        SeasonRankUIConfig itemData = ConfigManager.GetSeasonRankUIConfigByLevel(CurLevel);
        if (itemData != null)
        {
            ui.Label_Descript.text = itemData.CupName + newline
                + "任意比赛模式" + newline
                + itemData.Result_Win + newline
                + itemData.Result_Flat + newline
                + itemData.Result_Failure;
            ui.Label_Note.text = "注意：" + itemData.Notes;
        }
        else
        {
            ui.Label_Descript.text = string.Empty;
            ui.Label_Note.text = string.Empty;
        }
    }

}
