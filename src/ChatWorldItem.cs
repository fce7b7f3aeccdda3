/*
 * Fills one world-chat row from a message and sizes the row to fit it. The first call to SetInfo
 * builds the UI node and attaches an EmojiExtension to the message label, and later calls reuse
 * both. Each call renders the text through the extension, fills the name, icon and time, shows the
 * voice button only for voice messages, rebinds the click handlers and picks the text colour by
 * sender. ResetWidHeight then measures the rendered text, stretches the background, moves the
 * divider below it and stores the total in WidHeight.
 */
using UnityEngine;

public class ChatWorldItem : BaseUIItem
{
    private ChatWorldItemUINode ui;
    public chatspace.ChatMsgItem Info;
    public bool IsSelfTalk;
    private EmojiExtension mEmojiExt;

    private Color SefColor = new Color(1,0.9254902f,0.4117647f,1);
    private Color OtherColor = new Color(0.84705883f, 0.9490196f, 0.9411765f, 1);

    public void SetInfo(chatspace.ChatMsgItem Info, bool isSelf)
    {
        IsSelfTalk = isSelf;
        this.Info = Info;
        // The UI node and emoji extension are created only once, so a recycled row can call
        // SetInfo again without adding a second EmojiExtension component.
        if (ui == null)
        {
            ui = new ChatWorldItemUINode();
            ui.InitListen(transform);
            mEmojiExt = ui.Label_MsgText.gameObject.AddComponent<EmojiExtension>();
            mEmojiExt.atlas = ui.Sprite_Emotion.atlas;
        }
        if (Info.Text.Contains("#"))
        {
            ui.Label_MsgText.spacingY = 16;
        }
        // The extension is reset and the label cleared before Add, so the label shows only this
        // message's text.
        mEmojiExt.Init();
        ui.Label_MsgText.text = string.Empty;
        mEmojiExt.Add(string.Empty, Info.Text,true);
        ui.Label_Name.text = Singleton<GameData>.Instance.NewAccount;
        ui.Texture_Icon.mainTexture = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
        ui.Label_Time.text = Info.SendTime.ToString();
        ui.Label_Time.text = TimeMath.FormatChatUnix(Info.SendTime);
        bool isVoice = (Info.ChatMessageType == message.ChatType.ChatVoice);
        ui.m_Button_Voice.gameObject.SetActive(isVoice);
        ui.Label_TimeLength.text = "3";

		// Plain assignment replaces any earlier handler, so repeated SetInfo calls do not stack
		// click callbacks.
		UIEventListener.Get(ui.Texture_Icon.gameObject).onClick = OnHeadBtnClick;
        ui.m_Button_Voice.onClick = OnVoiceListenClick;

        if (isSelf)
        {
            ui.Label_MsgText.color = SefColor;
        }
        else
        {
            ui.Label_MsgText.color = OtherColor;
        }
        // Must run after the text is added, because the height comes from mEmojiExt.LabelHeight.
        ResetWidHeight();
    }

	public void OnHeadBtnClick(GameObject go)
	{
		Debuger.Log ("--------->> head "+Info.UserId);
		Singleton<GameModule>.Instance.RequestDetailInfo(Info.UserId, () =>
        {
            UIUserCenter.IsFormMainUI = true;            
            Singleton<UIManager>.Instance.OpenMain<UIUserCenter>();
        });
	}

	public void OnVoiceListenClick(BaseUIButton btn)
	{
		Debuger.Log ("--------->> voice  "+Info.UserId);
	}


    /// <summary>
    /// Works in this row's local space. For example, with widY 0, the label at y -20 and
    /// LabelHeight 40, dh = 14 + 20 + 40 + 0 = 74, so the line moves to y -80, the background
    /// becomes 74 tall and WidHeight becomes 90.
    /// </summary>
    void ResetWidHeight()
    {
        float dh = 0;
        float widY = base.transform.InverseTransformPoint(ui.Sprite_Wid.transform.position).y;
        dh = 14 - base.transform.InverseTransformPoint(ui.Label_MsgText.transform.position).y + mEmojiExt.LabelHeight + widY;

        var tPos = base.transform.InverseTransformPoint(ui.Sprite_Line.transform.position);
        tPos.y = widY - dh - 6;
        ui.Sprite_Line.transform.position = base.transform.TransformPoint(tPos);
        ui.Sprite_Wid.height = (int)(dh+0.5f);
        // Refits the background's collider to the new height.
        NGUITools.UpdateWidgetCollider(ui.Sprite_Wid.gameObject);
        WidHeight = (int)(dh + 0.5f) + 16;
    }
    public int WidHeight { get; private set; }
}
