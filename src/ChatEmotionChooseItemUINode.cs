/*
 * Binds the single emoji sprite of an emotion choice item from the UIRefrence on its root. It
 * registers no buttons, so RegButtonEvent is empty.
 */
using UnityEngine;
public class ChatEmotionChooseItemUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public UISprite Sprite_Emoji;
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Sprite_Emoji =m_UIRefrence.GetRefrence<UISprite>("Sprite_Emoji");
		}
        RegButtonEvent();
	}
    void RegButtonEvent()
    {
    }
}
