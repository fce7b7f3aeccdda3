/*
 * Keeps a ball-owner marker over the player last named by an OwnerChange event. Each frame both
 * child sprites are hidden unless an owner is set and the match is playing. Otherwise the spinning
 * child shows when the ball is within BLINK_DIST of the owner and the blinking child beyond it,
 * and the marker sits 2.35 units above the owner.
 */
using UnityEngine;

using Game;

public class UIBallHolderSign
{
    private MatchUINode node;
    private MatchPlayer boalOwner;

    private GameObject SpinObj;
    private GameObject BlinkObj;

    public UIBallHolderSign(MatchUINode node)
    {
        this.node = node;
        boalOwner = null;

        SpinObj = node.GameObj_BallSign.transform.Find("SpriteSpin").gameObject;
        BlinkObj = node.GameObj_BallSign.transform.Find("SpriteBlink").gameObject;
        MatchEventDispatcher.Instance.AttachEvent(MatchEventKey.OwnerChange, OnOwnerChange);
    }

    private static float BLINK_DIST = 2f;

    public void Update()
    {
        if (boalOwner == null || MatchManager.Instance.currentStatus != MatchStatus.Playing)
        {
            SpinObj.SetActive(false);
            BlinkObj.SetActive(false);
            return;
        }

        float distance = Vector3.Distance(Ball.instance.transform.position, boalOwner.transform.position);
        // Example: with the ball 1.5 units away the spin shows; at 3 units the blink shows.
        if (distance <= BLINK_DIST)
        {
            SpinObj.SetActive(true);
            BlinkObj.SetActive(false);
        }
        else
        {
            SpinObj.SetActive(false);
            BlinkObj.SetActive(true);
        }

        Vector3 pos = boalOwner.transform.position + new Vector3(0, 2.35f, 0);
        Vector3 posui = MatchUtil.Scene2UI(pos);
        node.GameObj_BallSign.transform.position = posui;
    }

    /// 所有权转移
    private void OnOwnerChange(MatchEventData data)
    {
        boalOwner = MatchPlayerManager.Instance.GetPlayer(data.val0);
    }
}
