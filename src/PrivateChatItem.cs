/*
 * Builds one row of the private chat list. SetInfo picks the self or the other layout helper. That
 * helper fills its UI node from the message, wires icon, name and voice clicks back to the row,
 * and sizes the text bubble. ResetWidHeight then measures the result to place the separator line
 * and publish WidHeight. The click handlers ask the server for the player's state, then open a
 * detail box for an online player or show an offline tip.
 */
using UnityEngine;
using System;

public class PrivateChatItem : BaseUIItem
{
	/// <summary>
	/// Horizontal padding passed as board to the bubble layout helpers, which add it on each side
	/// of the text.
	/// </summary>
	public const int boardHeigth = 20;
	public chatspace.ChatMsgItem Info;
	public int WidHeight{get;private set;}
	public bool IsSelfTalk;

	private PrivateChatISelftem SelfItem;
	private PrivateChatOtherItem OtherItem;
	
	//---------------------------
	private int noEmotionSpaceHeight = 5;
	private int hasEmotionSpaceHeight = 16;
	private int centerHeight = 66;

	/// <summary>
	/// ResetWidHeight reads SelfItem or OtherItem according to IsSelfTalk, so it has to run after
	/// the matching helper is built here.
	/// </summary>
	public void SetInfo(chatspace.ChatMsgItem Info , bool isSelf)
	{
		this.IsSelfTalk = isSelf;
		this.Info = Info;
		if( isSelf ) {
			SelfItem = new PrivateChatISelftem();
			SelfItem.SetInfo(Info, base.transform, this);
		} else {
			OtherItem = new PrivateChatOtherItem();
			OtherItem.SetInfo(Info, base.transform, this);
		}
		ResetWidHeight();
	}
	
	/// <summary>
	/// Clicking your own head does nothing. A non-zero State fetches detail info and then opens
	/// UISmallDetailBox. A zero State shows the offline tip. With no state and a positive RetCode,
	/// the error tip is shown.
	/// </summary>
	public void OnHeadBtnClick (GameObject go)
	{
		Debuger.Log("--------->> head " + Info.UserId);
		if (Info.UserId == Singleton<GameData>.Instance.RoleId) {
			return;
		}
		ulong id = Info.UserId;
		
		Action<message.RetPlayerState, message.RetErrorMsg> callback = (message.RetPlayerState state, message.RetErrorMsg err) => {
			if (state != null && state.State != 0)
			{
				Singleton<GameModule>.Instance.RequestDetailInfo(id, () => {
					Singleton<UIManager>.Instance.OpenUI<UISmallDetailBox>();
				});
			}
			else if(state != null && state.State == 0)
			{
				Singleton<UIManager>.Instance.ShowTip("离线玩家不能私聊!");
			}
			else if (err.RetCode > 0)
			{
				Singleton<UIManager>.Instance.ShowErrTip(err);
			}
		};
		
		Singleton<GameModule>.Instance.RequestChatPlayerState(callback, (ulong)id);
	}
	
	/// <summary>
	/// Same flow as OnHeadBtnClick but for ReceiverId and with no self check; only self rows wire
	/// their name label here, and that label shows the receiver.
	/// </summary>
	public void OnUserNameClick (GameObject go)
	{
		ulong id = Info.ReceiverId;
		
		Action<message.RetPlayerState, message.RetErrorMsg> callback = (message.RetPlayerState state, message.RetErrorMsg err) => {
			if (state != null && state.State != 0)
			{
				Singleton<GameModule>.Instance.RequestDetailInfo(id, () => {
					Singleton<UIManager>.Instance.OpenUI<UISmallDetailBox>();
				});
			}
			else if(state != null && state.State == 0)
			{
				Singleton<UIManager>.Instance.ShowTip("离线玩家不能私聊!");
			}
			else if (err.RetCode > 0)
			{
				Singleton<UIManager>.Instance.ShowErrTip(err);
			}
		};
		
		Singleton<GameModule>.Instance.RequestChatPlayerState(callback, (ulong)id);
	}
	
	public void OnVoiceListenClick (BaseUIButton btn)
	{
		Debuger.Log("--------->> voice  " + Info.UserId);
	}
	
	
	
	//--------------------------------------------
	private void ResetWidHeight() {
		float labelHeigth = 0;
		int cutHeight = 15;
		if( this.IsSelfTalk) {
			// 计算Label距离
			float widY = base.transform.InverseTransformPoint(SelfItem.ui.Sprite_Wid.transform.position).y;
			labelHeigth = widY - base.transform.InverseTransformPoint(SelfItem.ui.Sprite_MsgBg.transform.position).y + SelfItem.ui.Sprite_MsgBg.height;
			
			Vector3 pos = base.transform.InverseTransformPoint(SelfItem.ui.Sprite_Line.transform.position);
			pos.y = widY - labelHeigth - cutHeight;
			SelfItem.ui.Sprite_Line.transform.position = base.transform.TransformPoint(pos);
			
			labelHeigth += SelfItem.ui.Sprite_Line.height + cutHeight;
			
			SelfItem.ui.Sprite_Wid.height = (int)(labelHeigth + cutHeight + 0.5f);
			// Refits the row's collider to the new Sprite_Wid height.
			NGUITools.UpdateWidgetCollider(SelfItem.ui.Sprite_Wid.gameObject);
		} else {
			// 计算Label距离
			float widY = base.transform.InverseTransformPoint(OtherItem.ui.Sprite_Wid.transform.position).y;
			labelHeigth = widY - base.transform.InverseTransformPoint(OtherItem.ui.Sprite_MsgBg.transform.position).y + OtherItem.ui.Sprite_MsgBg.height;
			
			Vector3 pos = base.transform.InverseTransformPoint(OtherItem.ui.Sprite_Line.transform.position);
			pos.y = widY - labelHeigth - cutHeight;
			OtherItem.ui.Sprite_Line.transform.position = base.transform.TransformPoint(pos);
			
			labelHeigth += OtherItem.ui.Sprite_Line.height + cutHeight;
			
			OtherItem.ui.Sprite_Wid.height = (int)(labelHeigth + cutHeight + 0.5f);
			NGUITools.UpdateWidgetCollider(OtherItem.ui.Sprite_Wid.gameObject);
		}
		
		WidHeight = (int)(labelHeigth + 8.5f);
	}
}

public class PrivateChatISelftem
{
	public PrivateChatISelftemUINode ui;
	private PrivateChatItem baseItem;
	private EmojiExtension mEmojiExt;

	/// <summary>
	/// The UI node and its EmojiExtension are created when ui is null. Text containing '#' is drawn
	/// by the emoji extension with the label cleared; other text goes straight into the label.
	/// </summary>
	public void SetInfo(chatspace.ChatMsgItem Info , Transform root , PrivateChatItem parent) {
		if (ui == null)
		{
			ui = new PrivateChatISelftemUINode();
			ui.InitListen(root);
			mEmojiExt = ui.Label_MsgText.gameObject.AddComponent<EmojiExtension>();
			mEmojiExt.atlas = ui.Sprite_Emotion.atlas;
		}
		baseItem = parent;
		//------------------
		if (Info.Text.Contains("#")) {
			mEmojiExt.Init();
			ui.Label_MsgText.text = string.Empty;
			mEmojiExt.Add(string.Empty, Info.Text, true);
		} else {
			ui.Label_MsgText.text = Info.Text;
		}
		
		// NGUI colour markup around the receiver's account name.
		string str = "[8188a2]发送给[-] [B5CFFFFF][{0}][-]";
		ui.Label_Name.text = string.Format(str, Info.ReceiverNewAccount);
		ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
		
		// Voice messages show the voice button and hide the text bubble.
		var isVoice = Info.ChatMessageType == message.ChatType.ChatVoice;
		ui.m_Button_Voice.gameObject.SetActive(isVoice);
		ui.Label_VoiceTimeLength.text = "" + 3;
		
		// Provisional bubble size; CheckSelfLabelPovit below sets the final width.
		ui.Sprite_MsgBg.height = ui.Label_MsgText.height + 20;
		
		ui.Sprite_MsgBg.width = (int)(ui.Label_MsgText.printedSize.x + 40);
		ui.Sprite_MsgBg.gameObject.SetActive(!isVoice);
		
		// Adds a collider to the name label and makes its tap area 60 units tall.
		NGUITools.AddWidgetCollider(ui.Label_Name.gameObject);
		BoxCollider box = ui.Label_Name.gameObject.GetComponent<BoxCollider>();
		Vector3 size = box.size;
		size.y = 60;
		box.size = size;
		
		UIEventListener.Get(ui.Texture_Icon.gameObject).onClick = baseItem.OnHeadBtnClick;
		UIEventListener.Get(ui.Label_Name.gameObject).onClick = baseItem.OnUserNameClick;
		ui.m_Button_Voice.onClick = baseItem.OnVoiceListenClick;
		
		CheckSelfLabelPovit(ui.Label_MsgText, ui.Sprite_MsgBg, PrivateChatItem.boardHeigth);
	}
	
	/// <summary>
	/// The bubble is the text width plus board on both sides plus 10; when the label was emptied
	/// for emoji, the emoji extension's width is used. Example: width 100 and board 20 give 150 and
	/// extend 20. The top-left-pivoted label then moves to the bubble's x minus 130, at its own y.
	/// </summary>
	private void CheckSelfLabelPovit(UILabel lab , UISprite bgLab , int board = 20) {
		if( lab == null) {
			return;
		}
		float labelWidth = lab.printedSize.x;
		if( string.IsNullOrEmpty(ui.Label_MsgText.text)) {
			labelWidth = mEmojiExt.LabelWidth;
		}
		float bgLabelWidth = labelWidth + board*2 + 10;
		bgLab.width = (int)(bgLabelWidth + 0.5f);
		Vector3 bgLabelPos = bgLab.transform.localPosition;
		float extend = (bgLabelWidth - 10 - labelWidth) / 2;
		lab.rawPivot = UIWidget.Pivot.TopLeft;
		bgLabelPos.x -= bgLabelWidth;
		bgLabelPos.x += extend;
		bgLabelPos.y = lab.transform.localPosition.y;
		lab.transform.localPosition = bgLabelPos;
	}
}

public class PrivateChatOtherItem
{
	public PrivateChatOtherItemUINode ui;
	private PrivateChatItem baseItem;
	private EmojiExtension mEmojiExt;

	/// <summary>
	/// Mirrors the self helper but shows the sender's account and icon, and wires no click on the
	/// name label.
	/// </summary>
	public void SetInfo(chatspace.ChatMsgItem Info , Transform root , PrivateChatItem parent) {
		if (ui == null)
		{
			ui = new PrivateChatOtherItemUINode();
			ui.InitListen(root);
			mEmojiExt = ui.Label_MsgText.gameObject.AddComponent<EmojiExtension>();
			mEmojiExt.atlas = ui.Sprite_Emotion.atlas;
		}
		baseItem = parent;
		//------------------------------------
		if (Info.Text.Contains("#")) {
			mEmojiExt.Init();
			ui.Label_MsgText.text = string.Empty;
			mEmojiExt.Add(string.Empty, Info.Text, true);
		} else {
			ui.Label_MsgText.text = Info.Text;
		}
		
		string str = "[B5CFFFFF][{0}][-] [fe2a75]悄悄地说[-]";
		ui.Label_Name.text = string.Format(str, Info.UserNewAccount);
		ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)Info.Icon, false);
		
		var isVoice = Info.ChatMessageType == message.ChatType.ChatVoice;
		ui.m_Button_Voice.gameObject.SetActive(isVoice);
		ui.Label_VoiceTimeLength.text = "" + 3;
		
		ui.Sprite_MsgBg.height = ui.Label_MsgText.height + 20;
		
		ui.Sprite_MsgBg.width = (int)(ui.Label_MsgText.printedSize.x + 40);
		ui.Sprite_MsgBg.gameObject.SetActive(!isVoice);
		
		UIEventListener.Get(ui.Texture_Icon.gameObject).onClick = baseItem.OnHeadBtnClick;
		ui.m_Button_Voice.onClick = baseItem.OnVoiceListenClick;

		CheckOtherLabelPovit(ui.Label_MsgText, ui.Sprite_MsgBg , PrivateChatItem.boardHeigth);
	}
	
	/// <summary>
	/// Same width rule as the self helper, but the top-left label starts 10 plus board to the right
	/// of the bubble's x, e.g. 30 with board 20.
	/// </summary>
	private void CheckOtherLabelPovit(UILabel lab , UISprite bgLab , int board = 20) {
		if( lab == null) {
			return;
		}
		float labelWidth = lab.printedSize.x;
		if( string.IsNullOrEmpty(ui.Label_MsgText.text)) {
			labelWidth = mEmojiExt.LabelWidth;
		}
		float bgLabelWidth = labelWidth + board*2 + 10;
		bgLab.width = (int)(bgLabelWidth + 0.5f);
		Vector3 bgLabelPos = bgLab.transform.localPosition;
		bgLabelPos.x += 10;
		bgLabelPos.x += board;
		bgLabelPos.y = lab.transform.localPosition.y;
		lab.transform.localPosition = bgLabelPos;
	}
}
