/*
 * Binds one chat entry. InitListen caches the root and its UIRefrence and looks up three parts: a
 * voice group (sign sprite, duration and user name labels), a text group (user name, message and
 * emoji sprite) and a no-message object. RegButtonEvent is empty, so the entry registers no
 * buttons and defines no event names.
 */
using UnityEngine;

public class LoginChatItemUINode : BaseNodeMap
{
	#region UIRefrence
	//This part is managed by UI created tool, do not change it.
	
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
			get{
				return rootTrans;
			}
			private set{
			}
	}
	/// <summary>
	/// With a null root nothing is looked up and every field stays null; the empty RegButtonEvent
	/// does not read m_UIRefrence.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				GameObj_ChatVoice = m_UIRefrence.GetRefrence<GameObject>("GameObj_ChatVoice");
				Sprite_ChatVoiceSign = m_UIRefrence.GetRefrence<UISprite>("Sprite_ChatVoiceSign");
				Label_ChatVoiceTimeLength = m_UIRefrence.GetRefrence<UILabel>("Label_ChatVoiceTimeLength");
				Label_VoiceUserName = m_UIRefrence.GetRefrence<UILabel>("Label_VoiceUserName");
				GameObj_ChatMsg = m_UIRefrence.GetRefrence<GameObject>("GameObj_ChatMsg");
				Label_TxtUserName = m_UIRefrence.GetRefrence<UILabel>("Label_TxtUserName");
				Label_TextChatMsg = m_UIRefrence.GetRefrence<UILabel>("Label_TextChatMsg");
				Sprite_Emoji = m_UIRefrence.GetRefrence<UISprite>("Sprite_Emoji");
				// The no-message object is looked up under the key spelled
				// "GameObj_NoCahtMsgPush", which must match the UIRefrence entry as written.
				GameObj_NoCahtMsgPush = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoCahtMsgPush");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//GameObj
	public GameObject GameObj_ChatVoice;

	//CommonSprite
	public UISprite Sprite_ChatVoiceSign;

	//Text
	public UILabel Label_ChatVoiceTimeLength;

	public UILabel Label_VoiceUserName;

	//GameObj
	public GameObject GameObj_ChatMsg;

	//Text
	public UILabel Label_TxtUserName;

	public UILabel Label_TextChatMsg;

	//CommonSprite
	public UISprite Sprite_Emoji;

	//GameObj
	public GameObject GameObj_NoCahtMsgPush;
	
	#endregion
}
