/*
 * Popup that shows how many matches are finished out of three and closes on its OK button.
 */
using UnityEngine;
using Game;
using GNetwork;

public class UITeamMatchOpenTips : BaseUI
{
    private TeamMatchOpenTipsUINode ui;
    private UIPlayTween playTween;

    protected override void OnAwake()
    {
        ui = new TeamMatchOpenTipsUINode();
        ui.InitListen(this.transform);
        IsDestroy = true;

        playTween = this.GetComponent<UIPlayTween>();

        ui.m_Button_OKButton.onClick = OnOKlick;
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        this.transform.localPosition = new Vector3(0f, 0f, 0f);
        if (null != playTween)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
        // Refreshed on each open from GameData.finishMatchCount. A count of 2 reads as 2/3.
        ui.Label_Content.text = string.Format("当前完成:{0}/3", Singleton<GameData>.Instance.finishMatchCount);
    }

    private void OnOKlick(BaseUIButton obj)
    {
        Singleton<UIManager>.Instance.CloseUI<UITeamMatchOpenTips>();
    }
}
