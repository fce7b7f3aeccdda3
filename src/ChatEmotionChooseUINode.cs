/*
 * Looks up one emoji sprite from the root's UIRefrence for the emotion choice view. Its fields and
 * lookup match the item node's, and it has no buttons to register.
 */
using UnityEngine;
public class ChatEmotionChooseUINode : BaseNodeMap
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
