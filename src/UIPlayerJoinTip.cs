/*
 * Flashes a tip when a player joins or leaves the team. It shows a message with the player's name
 * and that player's position badge, then hides the tip again after 1.5 seconds. It listens for the
 * NewPlayer dispatcher event, subscribed in the constructor.
 */
using System.Collections;
using System.Collections.Generic;
using Game;
using UnityEngine;

public class UIPlayerJoinTip
{
    private MatchUINode node;

    public UIPlayerJoinTip(MatchUINode node)
    {
        this.node = node;
        node.GameObj_Tips.SetActive(false);

        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.NewPlayer, OnNewPlayer);
    }

    private void OnNewPlayer(MatchEventData data)
    {
        // val0 of -1 means the player left; any other value means joined. val1 is the player id
        // used for the position lookup.
        if (data.val0 == -1)
        {
            node.Label_MatchMsg.text = data.msg0 + "离开了队伍";
        }
        else
        {
            node.Label_MatchMsg.text = data.msg0 + "加入了队伍";
        }
        var playerId = data.val1;
        var playerData = Singleton<MatchData>.Instance.GetInfo(playerId);
        node.Label_Pos.text = UIUtil.GetPosName(playerData.baseinfo.job);
        node.Sprite_PosBg.spriteName = UIUtil.GetPosSprite(playerData.baseinfo.job);
        // The text is still updated in the tutorial; only the tip's visibility is suppressed.
        node.GameObj_Tips.SetActive(MatchData.CurrentMode != message.GameMode.Tutorial);
        // The coroutine runs on GameCenter.instance because this class is not a MonoBehaviour.
        // Each event starts its own timer, so an earlier timer can hide a later tip early.
        GameCenter.instance.StartCoroutine(HideTip());
    }

    private IEnumerator HideTip()
    {
        yield return new WaitForSeconds(1.5f);
        node.GameObj_Tips.SetActive(false);
    }
}
