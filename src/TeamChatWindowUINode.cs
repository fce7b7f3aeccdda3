/*
 * Binds the chat window's widgets to fields. InitListen takes the window's root transform, reads
 * its UIRefrence component, and fetches each widget by a string key equal to the field's name. The
 * two chat-entry templates each get their own node, which is initialised on its template's
 * transform before the matching GameObject field is stored. RegButtonEvent then fetches the six
 * buttons through the same UIRefrence, passes each with its constant identifier to the base
 * class's RegButton, and keeps what RegButton returns. Callers read the public fields after
 * InitListen has run.
 */
using UnityEngine;

public class TeamChatWindowUINode : BaseNodeMap
{
	/// <summary>
	/// Component on the root transform that every lookup in this class goes through; it is set in
	/// InitListen and reused by RegButtonEvent.
	/// </summary>
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// Identifiers handed to RegButton, one per button. Each value is the window name followed by
	/// the button key, so it differs from the plain key RegButtonEvent uses to fetch that button.
	/// </summary>
	public const string Button_CloseChat = "TeamChatWindow_Button_CloseChat";
	public const string Button_OpenNormalInput = "TeamChatWindow_Button_OpenNormalInput";
	public const string Button_VoiceChannel = "TeamChatWindow_Button_VoiceChannel";
	public const string Button_SendNormalMsg = "TeamChatWindow_Button_SendNormalMsg";
	public const string Button_OpenEmotion = "TeamChatWindow_Button_OpenEmotion";
	public const string Button_OpenVoiceInput = "TeamChatWindow_Button_OpenVoiceInput";
	/// <summary>
	/// Created together with the window node, so it already exists when InitListen runs its own
	/// InitListen on the self-entry template. Obj_Item_TeamChatISelftem holds that same template
	/// GameObject.
	/// </summary>
	public TeamChatISelftemUINode Item_TeamChatISelftem = new TeamChatISelftemUINode();
	public GameObject Obj_Item_TeamChatISelftem = null;
	public TeamChatOtherItemUINode Item_TeamChatOtherItem = new TeamChatOtherItemUINode();
	public GameObject Obj_Item_TeamChatOtherItem = null;
	public UIScrollView ScrollView_ChatItem = null;
	/// <summary>
	/// Button fields stay null until RegButtonEvent stores what RegButton returns for each one.
	/// </summary>
	public GiantUIButton m_Button_CloseChat = null;
	public UILabel Label_Time = null;
	public UISprite Sprite_TimeLine = null;
	public GameObject GameObj_Content = null;
	public GameObject GameObj_VoiceInput = null;
	public GiantUIButton m_Button_OpenNormalInput = null;
	public GiantUIButton m_Button_VoiceChannel = null;
	public GameObject GameObj_NormalInput = null;
	public GameObject GameObj_TimeDown = null;
	public UILabel Label_SendTimeDown = null;
	public UISprite Sprite_SendTime = null;
	public GiantUIButton m_Button_SendNormalMsg = null;
	public UILabel Label_SendBtn = null;
	public UIInput Input_ChatTxtMsg = null;
	public UILabel Label_InputMsg = null;
	public GameObject GameObj_InputTips = null;
	public GiantUIButton m_Button_OpenEmotion = null;
	public GiantUIButton m_Button_OpenVoiceInput = null;
	public UIToggle Toggle_ChatArrow = null;
	public UISprite Sprite_Left_Arrow = null;
	public UISprite Sprite_Left_Sign = null;
	public GameObject GameObj_NoChatNotes = null;
	public Transform Trans_ChatItem = null;
	public UILabel Label_Title = null;

	/// <summary>
	/// Read-only view of the root given to InitListen. The setter is private and has an empty body,
	/// so assigning through it changes nothing.
	/// </summary>
	public Transform RootTrans
	{
		get
		{
			return rootTrans;
		}
		private set
		{
		}
	}
	/// <summary>
	/// The lookups run only when rootTrans is not null. RegButtonEvent is called in either case and
	/// reads m_UIRefrence, so it needs that field to have been set by this call or an earlier one
	/// with a non-null root.
	/// </summary>
	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// The child node is initialised first on the template's transform. The same key is
			// then looked up a second time to keep the GameObject itself.
			Item_TeamChatISelftem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_TeamChatISelftem").transform);
			Obj_Item_TeamChatISelftem = m_UIRefrence.GetRefrence<GameObject>("Item_TeamChatISelftem");
			Item_TeamChatOtherItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_TeamChatOtherItem").transform);
			Obj_Item_TeamChatOtherItem = m_UIRefrence.GetRefrence<GameObject>("Item_TeamChatOtherItem");
			ScrollView_ChatItem = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_ChatItem");
			Label_Time = m_UIRefrence.GetRefrence<UILabel>("Label_Time");
			Sprite_TimeLine = m_UIRefrence.GetRefrence<UISprite>("Sprite_TimeLine");
			GameObj_Content = m_UIRefrence.GetRefrence<GameObject>("GameObj_Content");
			GameObj_VoiceInput = m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceInput");
			GameObj_NormalInput = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalInput");
			GameObj_TimeDown = m_UIRefrence.GetRefrence<GameObject>("GameObj_TimeDown");
			Label_SendTimeDown = m_UIRefrence.GetRefrence<UILabel>("Label_SendTimeDown");
			Sprite_SendTime = m_UIRefrence.GetRefrence<UISprite>("Sprite_SendTime");
			Label_SendBtn = m_UIRefrence.GetRefrence<UILabel>("Label_SendBtn");
			Input_ChatTxtMsg = m_UIRefrence.GetRefrence<UIInput>("Input_ChatTxtMsg");
			Label_InputMsg = m_UIRefrence.GetRefrence<UILabel>("Label_InputMsg");
			GameObj_InputTips = m_UIRefrence.GetRefrence<GameObject>("GameObj_InputTips");
			Toggle_ChatArrow = m_UIRefrence.GetRefrence<UIToggle>("Toggle_ChatArrow");
			Sprite_Left_Arrow = m_UIRefrence.GetRefrence<UISprite>("Sprite_Left_Arrow");
			Sprite_Left_Sign = m_UIRefrence.GetRefrence<UISprite>("Sprite_Left_Sign");
			GameObj_NoChatNotes = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoChatNotes");
			Trans_ChatItem = m_UIRefrence.GetRefrence<Transform>("Trans_ChatItem");
			Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
		}
		RegButtonEvent();
	}
	/// <summary>
	/// The buttons are fetched here, each by its plain key, rather than inside InitListen's null
	/// check. Each is passed with its identifier constant and an empty third argument to RegButton
	/// from BaseNodeMap.
	/// </summary>
	private void RegButtonEvent()
	{
		m_Button_CloseChat = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseChat"), Button_CloseChat, string.Empty);
		m_Button_OpenNormalInput = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenNormalInput"), Button_OpenNormalInput, string.Empty);
		m_Button_VoiceChannel = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_VoiceChannel"), Button_VoiceChannel, string.Empty);
		m_Button_SendNormalMsg = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SendNormalMsg"), Button_SendNormalMsg, string.Empty);
		m_Button_OpenEmotion = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenEmotion"), Button_OpenEmotion, string.Empty);
		m_Button_OpenVoiceInput = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenVoiceInput"), Button_OpenVoiceInput, string.Empty);
	}
}
