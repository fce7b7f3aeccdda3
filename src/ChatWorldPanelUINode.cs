/*
 * Binds the world chat panel from the UIRefrence on the root: a scroll view, normal and voice
 * input areas, a text input, a toggle, marker objects and six buttons. It owns a
 * ChatWorldItemUINode, which is bound to the template entry inside the panel before the panel's
 * own fields are filled. RegButtonEvent then registers the panel's buttons under their
 * ChatWorldPanel_ event names.
 */
using UnityEngine;
public class ChatWorldPanelUINode : BaseNodeMap
{
    /// <summary>
    /// The node is created along with the panel, so it exists before InitListen runs, but it holds
    /// widgets only once InitListen binds it to the Item_ChatWorldItem object.
    /// </summary>
    public ChatWorldItemUINode Item_ChatWorldItem=new ChatWorldItemUINode();
    public const string Button_CloseChat="ChatWorldPanel_Button_CloseChat";
    public const string Button_OpenNormalInput="ChatWorldPanel_Button_OpenNormalInput";
    public const string Button_VoiceChannel="ChatWorldPanel_Button_VoiceChannel";
    public const string Button_SendNormalMsg="ChatWorldPanel_Button_SendNormalMsg";
    public const string Button_OpenEmotion="ChatWorldPanel_Button_OpenEmotion";
    public const string Button_OpenVoiceInput="ChatWorldPanel_Button_OpenVoiceInput";
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	/// <summary>
	/// This is the same Item_ChatWorldItem object whose transform the nested item node was bound
	/// to, kept here as a GameObject.
	/// </summary>
	public GameObject Obj_Item_ChatWorldItem;
	public UIScrollView ScrollView_ChatWorld;
	public GiantUIButton m_Button_CloseChat;
	public GameObject GameObj_Content;
	public GameObject GameObj_VoiceInput;
	public GiantUIButton m_Button_OpenNormalInput;
	public GiantUIButton m_Button_VoiceChannel;
	public GameObject GameObj_NormalInput;
	public GiantUIButton m_Button_SendNormalMsg;
	public UIInput Input_ChatTxtMsg;
	public UILabel Label_InputMsg;
	public GameObject GameObj_InputTips;
	public GiantUIButton m_Button_OpenEmotion;
	public GiantUIButton m_Button_OpenVoiceInput;
	public UIToggle Toggle_ChatArrow;
	public UISprite Sprite_Left;
	public GameObject GameObj_NoChatNotes;
	public Transform Trans_ChatWorld;
    /// <summary>
    /// The first call needs a non-null root, because RegButtonEvent reads the m_UIRefrence that is
    /// set inside the null check.
    /// </summary>
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// This looks up Item_ChatWorldItem and takes its transform in one expression, so the
			// reference table must contain that key. The nested node also registers its own voice
			// button during this call.
			Item_ChatWorldItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_ChatWorldItem").transform);
			Obj_Item_ChatWorldItem =m_UIRefrence.GetRefrence<GameObject>("Item_ChatWorldItem");
			ScrollView_ChatWorld =m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_ChatWorld");
			GameObj_Content =m_UIRefrence.GetRefrence<GameObject>("GameObj_Content");
			GameObj_VoiceInput =m_UIRefrence.GetRefrence<GameObject>("GameObj_VoiceInput");
			GameObj_NormalInput =m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalInput");
			Input_ChatTxtMsg =m_UIRefrence.GetRefrence<UIInput>("Input_ChatTxtMsg");
			Label_InputMsg =m_UIRefrence.GetRefrence<UILabel>("Label_InputMsg");
			GameObj_InputTips =m_UIRefrence.GetRefrence<GameObject>("GameObj_InputTips");
			Toggle_ChatArrow =m_UIRefrence.GetRefrence<UIToggle>("Toggle_ChatArrow");
			Sprite_Left =m_UIRefrence.GetRefrence<UISprite>("Sprite_Left");
			GameObj_NoChatNotes =m_UIRefrence.GetRefrence<GameObject>("GameObj_NoChatNotes");
			Trans_ChatWorld =m_UIRefrence.GetRefrence<Transform>("Trans_ChatWorld");
		}
        RegButtonEvent();
	}
    /// <summary>
    /// Registers six buttons and stores each in its m_Button_ field. The lookup key leaves out the
    /// ChatWorldPanel_ prefix that the event constant carries.
    /// </summary>
    void RegButtonEvent()
    {
        m_Button_CloseChat=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseChat"),Button_CloseChat,string.Empty);
        m_Button_OpenNormalInput=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenNormalInput"),Button_OpenNormalInput,string.Empty);
        m_Button_VoiceChannel=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_VoiceChannel"),Button_VoiceChannel,string.Empty);
        m_Button_SendNormalMsg=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SendNormalMsg"),Button_SendNormalMsg,string.Empty);
        m_Button_OpenEmotion=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenEmotion"),Button_OpenEmotion,string.Empty);
        m_Button_OpenVoiceInput=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OpenVoiceInput"),Button_OpenVoiceInput,string.Empty);
    }
}
