/*
 * Binds the match-loading screen. InitListen reads the root's UIRefrence and stores four
 * references, one loading animation sprite and three labels, in public fields. RegButtonEvent has
 * an empty body, so the call after the null check does nothing and a null root leaves every field
 * unchanged.
 */
using UnityEngine;
public class MatchLoadingUINode : BaseNodeMap
{ 

	UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
	  get{ return  rootTrans;}
	  private set{}
	}

	public UISprite Sprite_LoadingAnim;
	public UILabel Label_RndDesc;
	public UILabel Label_RndDesc1;
	public UILabel Label_LoadingTxt;

	public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Sprite_LoadingAnim = m_UIRefrence.GetRefrence<UISprite>("Sprite_LoadingAnim");
			Label_RndDesc = m_UIRefrence.GetRefrence<UILabel>("Label_RndDesc");
			Label_RndDesc1 = m_UIRefrence.GetRefrence<UILabel>("Label_RndDesc1");
			Label_LoadingTxt = m_UIRefrence.GetRefrence<UILabel>("Label_LoadingTxt");
		}
		
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
	}

}
