/*
 * Shows a brief sprite tip above a player on each ActTip match event. The event's val0 picks the
 * player and val1 the level, which sets the sprite name and size. A coroutine on the main UI then
 * plays the tween and hides the sprite 0.6 seconds later.
 */
using Game;
using message;
using UnityEngine;

public class UIActTip
{
    private MatchUINode node;
    private BaseUI mainui;

    public UIActTip(MatchUINode node, BaseUI mainui)
    {
        this.node = node;
        this.mainui = mainui;

        node.Sprite_ActTip.gameObject.SetActive(false);

        MatchEventDispatcher.Instance.AttachEvent(MatchEventKey.ActTip,OnActTip);
        // These reset flags make each Play restart the tween from its start state, even if the
        // object was disabled mid-tween.
        node.Sprite_ActTip.GetComponent<UIPlayTween>().resetIfDisabled = true;
        node.Sprite_ActTip.GetComponent<UIPlayTween>().resetOnPlay = true;
    }


    public void Reset()
	{
		node.Sprite_ActTip.gameObject.SetActive(false);
	}

    private void OnActTip(MatchEventData data)
    {
        MatchPlayer playerTmp = MatchPlayerManager.Instance.GetPlayer(data.val0);
        // The tip sits 2 units above the player's world position, converted to UI space.
        node.GameObj_ActTip.transform.position = MatchUtil.Scene2UI(playerTmp.transform.position + new Vector3(0,2,0));
        ShowTip(data.val1);

	}
    private void ShowTip(int level)
    {
		if(level == 2)
		{
			node.Sprite_ActTip.spriteName = "text_2";
			node.Sprite_ActTip.width = 108;
			node.Sprite_ActTip.height = 56;
		}
        else if(level == 3)
		{
			node.Sprite_ActTip.spriteName = "text_3";
			node.Sprite_ActTip.width = 108;
			node.Sprite_ActTip.height = 56;
		}
        else if(level == 1)
        {
			node.Sprite_ActTip.spriteName = "text_1";
			node.Sprite_ActTip.width = 108;
			node.Sprite_ActTip.height = 56;
        }
		else if(level == 5)
		{
			node.Sprite_ActTip.spriteName = "text_5";
			node.Sprite_ActTip.width = 183;
			node.Sprite_ActTip.height = 50;
		}
		else if(level == 4)
		{
			node.Sprite_ActTip.spriteName = "text_6";
			node.Sprite_ActTip.width = 238;
			node.Sprite_ActTip.height = 50;
		}

		// Levels outside 1 to 5 keep the previous sprite and size. With no main UI the sprite is
		// set up but never shown.
		if (mainui == null)
			return;
		
		node.Sprite_ActTip.gameObject.SetActive(true);
		mainui.RunCoroutine(_showtip());
	}
    private System.Collections.IEnumerator _showtip()
	{
		node.Sprite_ActTip.GetComponent<UIPlayTween>().Play(true);
		
		yield return new WaitForSeconds(0.6f);
		node.Sprite_ActTip.gameObject.SetActive(false);
	}
}
