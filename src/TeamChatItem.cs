/*
 * Builds one row of the team chat list in the same way as the private chat row. SetInfo creates
 * the self or the other helper, which fills the UI node and sizes the bubble. ResetWidHeight then
 * places the separator line and sets WidHeight. The self helper wires icon and name clicks to
 * handlers of the partial TeamChatItem.
 */
using UnityEngine;


public partial class TeamChatItem : BaseUIItem
{
	public const int boardHeigth = 20;
	public chatspace.ChatMsgItem Info;
	public int WidHeight{get;private set;}
	public bool IsSelfTalk;

	private TeamChatISelftem SelfItem;
	private TeamChatOtherItem OtherItem;
	
	//---------------------------
	private int noEmotionSpaceHeight = 5;
	private int hasEmotionSpaceHeight = 16;
	private int centerHeight = 66;

	/// <summary>
	/// ResetWidHeight depends on the helper that matches IsSelfTalk, so it runs last.
	/// </summary>
	public void SetInfo(chatspace.ChatMsgItem Info , bool isSelf)
	{
		this.IsSelfTalk = isSelf;
		this.Info = Info;
		if( isSelf ) {
			SelfItem = new TeamChatISelftem();
			SelfItem.SetInfo(Info, base.transform, this);
		} else {
			OtherItem = new TeamChatOtherItem();
			OtherItem.SetInfo(Info, base.transform, this);
		}
		ResetWidHeight();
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
			
			NGUITools.UpdateWidgetCollider(SelfItem.ui.Sprite_Wid.gameObject);
		} else {
			// 计算Label距离
			float widY = base.transform.InverseTransformPoint(OtherItem.ui.Sprite_Wid.transform.position).y;
			labelHeigth = widY - base.transform.InverseTransformPoint(OtherItem.ui.Sprite_MsgBg.transform.position).y + OtherItem.ui.Sprite_MsgBg.height;
			
			Vector3 pos = base.transform.InverseTransformPoint(OtherItem.ui.Sprite_Line.transform.position);
			pos.y = widY - labelHeigth - cutHeight;
			OtherItem.ui.Sprite_Line.transform.position = base.transform.TransformPoint(pos);
			
			labelHeigth += OtherItem.ui.Sprite_Line.height + cutHeight;
			
			NGUITools.UpdateWidgetCollider(OtherItem.ui.Sprite_Wid.gameObject);
		}
		
		WidHeight = (int)(labelHeigth + 8.5f);
	}
}

public class TeamChatISelftem
{
	public TeamChatISelftemUINode ui;
	private TeamChatItem baseItem;

	/// <summary>
	/// Plain text only: there is no emoji handling, and the name label is left empty, though it
	/// still gets a 60-tall collider and a click handler.
	/// </summary>
	public void SetInfo(chatspace.ChatMsgItem Info , Transform root , TeamChatItem parent) {
		if (ui == null)
		{
			ui = new TeamChatISelftemUINode();
			ui.InitListen(root);
		}
		baseItem = parent;
		//------------------
		ui.Label_MsgText.text = Info.Text;
		
		ui.Label_Name.text = string.Empty;
		ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
		
		var isVoice = Info.ChatMessageType == message.ChatType.ChatVoice;
		ui.m_Button_Voice.gameObject.SetActive(isVoice);
		ui.Label_VoiceTimeLength.text = "" + 3;
		
		ui.Sprite_MsgBg.height = ui.Label_MsgText.height + 20;
		
		ui.Sprite_MsgBg.width = (int)(ui.Label_MsgText.printedSize.x + 40);
		ui.Sprite_MsgBg.gameObject.SetActive(!isVoice);
		
		NGUITools.AddWidgetCollider(ui.Label_Name.gameObject);
		BoxCollider box = ui.Label_Name.gameObject.GetComponent<BoxCollider>();
		Vector3 size = box.size;
		size.y = 60;
		box.size = size;
		UIEventListener.Get(ui.Texture_Icon.gameObject).onClick = baseItem.OnHeadBtnClick;
		UIEventListener.Get(ui.Label_Name.gameObject).onClick = baseItem.OnUserNameClick;
		ui.m_Button_Voice.onClick = baseItem.OnVoiceListenClick;
		
		CheckSelfLabelPovit(ui.Label_MsgText, ui.Sprite_MsgBg, TeamChatItem.boardHeigth);
	}
	
	/// <summary>
	/// Picks the pivot by line count, where one line is at most fontSize + spacingY + 2 tall (e.g.
	/// 24 + 4 + 2 = 30). Taller text is pivoted top-left at bubble x minus width plus extend. A
	/// single line is pivoted top-right at bubble x − 10 − extend, which is x − 30 for width 100
	/// and board 20.
	/// </summary>
	private void CheckSelfLabelPovit(UILabel lab , UISprite bgLab , int board = 20) {
		if( lab == null) {
			return;
		}
		float labelWidth = lab.printedSize.x;
		float bgLabelWidth = labelWidth + board*2 + 10;
		bgLab.width = (int)(bgLabelWidth + 0.5f);
		Vector3 bgLabelPos = bgLab.transform.localPosition;
		float extend = (bgLabelWidth - 10 - labelWidth) / 2;
		int mHeight = lab.fontSize + lab.spacingY + 2;
		if( lab.printedSize.y > mHeight ) {
			lab.rawPivot = UIWidget.Pivot.TopLeft;
			bgLabelPos.x -= bgLabelWidth;
			bgLabelPos.x += extend;
		} else {
			lab.rawPivot = UIWidget.Pivot.TopRight;
			bgLabelPos.x -= 10;
			bgLabelPos.x -= extend;
		}
		bgLabelPos.y = lab.transform.localPosition.y;
		lab.transform.localPosition = bgLabelPos;
	}
}
