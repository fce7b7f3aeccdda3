using Game;
using System.Collections;
using UnityEngine;

/// <summary>
/// Kick-off and half-time countdown: the seconds left show in GameObj_CountDown's label under
/// GameObj_MatchStart, with the kick-off camera. At the end the panel hides, play's camera returns
/// and, at kick-off, StartMatch lets MatchManager start play.
/// </summary>
public class UIStartCountdown
{
    private MatchUINode node;
    private BaseUI mainui;
    private IEnumerator countdown;

    public UIStartCountdown(MatchUINode node, BaseUI mainui)
    {
        this.node = node;
        this.mainui = mainui;
        node.GameObj_MatchStart.SetActive(false);
    }

    public void StartCountdown(int num, bool middle)
    {
        if (countdown != null)
            mainui.StopCoroutine(countdown);
        countdown = _countdown(num, middle);
        mainui.RunCoroutine(countdown);
    }

    private IEnumerator _countdown(int num, bool middle)
    {
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.Camera_KickOff, null);
        node.GameObj_MatchStart.SetActive(true);
        UILabel label = node.GameObj_CountDown.GetComponent<UILabel>();
        for (int i = num; i > 0; i--)
        {
            label.text = i.ToString();
            yield return new WaitForSeconds(1f);
        }
        node.GameObj_MatchStart.SetActive(false);
        countdown = null;
        if (!middle)
            MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.StartMatch, null);
        MatchEventDispatcher.Instance.TrigerEvent(MatchEventKey.Camera_Dribble, null);
    }
}
