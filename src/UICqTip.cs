/*
 * Shows timed text bubbles above players on CQTip events. CQMsgItem fills its labels from feedback
 * config 105 in the current language mode. UICqTip keeps one reusable slot per player ID and
 * clones the hidden template on first use. Update keeps each bubble over its player until its
 * one-second timer runs out.
 */
using Game;
using message;
using UnityEngine;

public class CQMsgItem : BaseUIItem
{
	private CQMsgItemUINode ui = null;
	int CQID = 105;
	public CQMsgItem()
	{

	}
	public void SetInfo()
	{	
		// The UI node is bound to this transform once and reused on later calls.
		if (ui == null)
		{
			ui = new CQMsgItemUINode() ;
			ui.InitListen(this.transform);
		}

		string content = GetCqText();

		ui.Label_CQmsg.text = content;
		ui.Label_CQmsg2.text = content;
	}

	private string GetCqText()
	{
		string content = string.Empty;

		FeedbackConfig feedback = ConfigManager.GetFeedbackConfigById(CQID);
		
		if(feedback != null)
		{
			// Language modes other than 1 and 2 leave the text empty. A missing config falls back
			// to built-in text.
			if(Singleton<PlayerSetting>.Instance.LanguageMode == 1)
			{
				content = feedback.Language_1;
				Debuger.Log (("---->>Language_Class  *****************  "+ content), LogColor.Green ); 

			}
			else if(Singleton<PlayerSetting>.Instance.LanguageMode == 2)
			{
				content = GameUtil.GetLanguageParse(feedback.Language_2);
				Debuger.Log (("---->>Language_Fun  *****************  "+ content), LogColor.Green ); 

			}
		}
		else{
			content = "传球!传球!";
			Debuger.Log (("---->config ==null  *****************  "+ content), LogColor.Green ); 
		}

		return content;
	}
	
}
public class UICqTip
{
    MatchUINode node;
    BaseUI mainui;

	class TipData
	{
		public GameObject tipObj;
		public CQMsgItem item;
		public MatchPlayer player;
		public float elapseTime;
	}
	/// <summary>
	/// The array is indexed directly by the player ID from the event, so IDs must be 0 to 19.
	/// </summary>
	TipData[] tips = new TipData[20];

	public UICqTip(MatchUINode node, BaseUI matchui)
	{
		this.node = node;
		mainui = matchui;

		node.GameObj_CQ.SetActive(true);

		node.Obj_Item_CQMsgItem.SetActive(false);
		if(node.Obj_Item_CQMsgItem.GetComponent<CQMsgItem>() == null)
		{
			node.Obj_Item_CQMsgItem.AddComponent<CQMsgItem>();
		}

		MatchEventDispatcher.Instance.AttachEvent(MatchEventKey.CQTip,OnCqTip);
	}

	public void Reset()
	{
		foreach(var tip in tips)
		{
			if(tip == null)
				continue;
			tip.elapseTime = 0;
			tip.player = null;
			tip.tipObj.SetActive(false);
		}
	}

	private void OnCqTip(MatchEventData data)
	{


		int id = data.val0;
		if(tips[id] == null)
		{
			tips[id] = new TipData();



			// The template is inactive, so the clone starts hidden until Update activates it.
			tips[id].tipObj = Object.Instantiate(node.Obj_Item_CQMsgItem) as GameObject;
			tips[id].tipObj.transform.parent = node.GameObj_CQ.transform;
			tips[id].item = tips[id].tipObj.GetComponent<CQMsgItem>();
		}
		tips[id].player = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetPlayer(data.val0);
		tips[id].item.SetInfo();
		// A repeat event for the same player restarts its one-second timer rather than adding a
		// second bubble.
		tips[id].elapseTime = 1.0f;
	}

	public void Update()
	{
		foreach(var tip in tips)
		{
			if(tip == null)
				continue;

			if(tip.elapseTime > 0)
			{
				tip.tipObj.SetActive(true);

				tip.tipObj.transform.position =
					MatchUtil.Scene2UI(tip.player.transform.position + new Vector3(0,1.6f,0));

				tip.elapseTime -= Time.deltaTime;
			}
			else
			{
				tip.tipObj.SetActive(false);
			}
		}
	}
}
