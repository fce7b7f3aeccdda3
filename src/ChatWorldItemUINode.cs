/*
 * Binds one world chat entry from the UIRefrence on the entry's root. The bound widgets are name,
 * message, time and duration labels, an icon texture, several sprites, an unread marker object and
 * a voice button. InitListen fills the widget fields, then RegButtonEvent registers the voice
 * button.
 */
using UnityEngine;
public class ChatWorldItemUINode : BaseNodeMap
{
    /// <summary>
    /// This name uses the ChatWorldPanel_ prefix, the same one as the panel's own button names, so
    /// it must stay distinct from them.
    /// </summary>
    public const string Button_Voice="ChatWorldPanel_Button_Voice";
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public UISprite Sprite_Wid;
	public UILabel Label_Name;
	public UILabel Label_MsgText;
	public UISprite Sprite_Line;
	public UITexture Texture_Icon;
	public UILabel Label_Time;
	public GiantUIButton m_Button_Voice;
	public UISprite Sprite_Sign;
	public UISprite Sprite_VoiceHeight;
	public UILabel Label_TimeLength;
	public GameObject GameObj_NotRead;
	public UISprite Sprite_Emotion;
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Sprite_Wid =m_UIRefrence.GetRefrence<UISprite>("Sprite_Wid");
			Label_Name =m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			Label_MsgText =m_UIRefrence.GetRefrence<UILabel>("Label_MsgText");
			Sprite_Line =m_UIRefrence.GetRefrence<UISprite>("Sprite_Line");
			Texture_Icon =m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
			Label_Time =m_UIRefrence.GetRefrence<UILabel>("Label_Time");
			Sprite_Sign =m_UIRefrence.GetRefrence<UISprite>("Sprite_Sign");
			Sprite_VoiceHeight =m_UIRefrence.GetRefrence<UISprite>("Sprite_VoiceHeight");
			Label_TimeLength =m_UIRefrence.GetRefrence<UILabel>("Label_TimeLength");
			// This one is fetched as a plain GameObject rather than a widget component, unlike the
			// fields around it.
			GameObj_NotRead =m_UIRefrence.GetRefrence<GameObject>("GameObj_NotRead");
			Sprite_Emotion =m_UIRefrence.GetRefrence<UISprite>("Sprite_Emotion");
		}
        RegButtonEvent();
	}
    void RegButtonEvent()
    {
        m_Button_Voice=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Voice"),Button_Voice,string.Empty);
    }
}
