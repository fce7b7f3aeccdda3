/*
 * Binds a cup upgrade screen to typed fields. InitListen takes the screen's root, reads its
 * UIRefrence component and pulls each widget out by its string key, then registers the single
 * continue button. The widgets come in two parallel sets suffixed _0 and _1. Each set has an icon,
 * a name label, seven cup star sprites and a super star block, and two tween star sprites sit
 * outside both sets. Code that fills the screen must call InitListen first, because every public
 * field stays null until then.
 */
using UnityEngine;

/// <summary>
/// Derives from BaseNodeMap, whose RegButton is given a button object and an event name and returns
/// the GiantUIButton kept in m_Button_Continue.
/// </summary>
public class CupUpgradeUINode : BaseNodeMap
{

	#region 注册事件名字列表
	//------------------- Change this part for output 
	
	public const string Button_Continue = "CupUpgrade_Button_Continue";
	
	//------------------- Output ends
	#endregion
	
	#region UIRefrence
	//This part is managed by UI created tool, do not change it.
	
	private UIRefrence m_UIRefrence;
	/// <summary>
	/// Set only inside InitListen, because the RootTrans setter is private and has an empty body.
	/// </summary>
	private Transform rootTrans;
	public Transform RootTrans{
			get{
				return rootTrans;
			}
			private set{
			}
	}
	/// <summary>
	/// The first call needs a non-null root that carries a UIRefrence, since RegButtonEvent runs
	/// after the null check and reads m_UIRefrence. A later call with another root looks every
	/// field up again and overwrites it.
	/// </summary>
	public void InitListen(Transform rootTrans){
			if(rootTrans != null){
				this.rootTrans = rootTrans;
				m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
				
				// Each string is the key the widget is registered under in the UIRefrence
				// component and must match it exactly; the generic argument picks the type the
				// lookup returns.
				Label_TitleName = m_UIRefrence.GetRefrence<UILabel>("Label_TitleName");
				Trans_Animation = m_UIRefrence.GetRefrence<Transform>("Trans_Animation");
				Trans_Item_0 = m_UIRefrence.GetRefrence<Transform>("Trans_Item_0");
				Texture_Icon_0 = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon_0");
				Label_CupName_0 = m_UIRefrence.GetRefrence<UILabel>("Label_CupName_0");
				GameObj_NormalStar_0 = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalStar_0");
				// Item 0 has seven star sprites with indexes 0 through 6; item 1 repeats them
				// under the _1_ prefix.
				Sprite_CupStar_0_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_0");
				Sprite_CupStar_0_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_1");
				Sprite_CupStar_0_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_2");
				Sprite_CupStar_0_3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_3");
				Sprite_CupStar_0_4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_4");
				Sprite_CupStar_0_5 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_5");
				Sprite_CupStar_0_6 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_6");
				GameObj_SuperStarInfo_0 = m_UIRefrence.GetRefrence<GameObject>("GameObj_SuperStarInfo_0");
				Sprite_SuperStar_0_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperStar_0_1");
				Sprite_SuperStar_0_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperStar_0_2");
				Label_SuperStarNum_0 = m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum_0");
				// Item 1 repeats item 0's lookups with suffix _1, except that its super star block
				// uses _1, _up and _down sprites where item 0 uses _1 and _2.
				Trans_Item_1 = m_UIRefrence.GetRefrence<Transform>("Trans_Item_1");
				Texture_Icon_1 = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon_1");
				Label_CupName_1 = m_UIRefrence.GetRefrence<UILabel>("Label_CupName_1");
				GameObj_NormalStar_1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalStar_1");
				Sprite_CupStar_1_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_0");
				Sprite_CupStar_1_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_1");
				Sprite_CupStar_1_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_2");
				Sprite_CupStar_1_3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_3");
				Sprite_CupStar_1_4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_4");
				Sprite_CupStar_1_5 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_5");
				Sprite_CupStar_1_6 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_6");
				GameObj_SuperStarInfo_1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_SuperStarInfo_1");
				Sprite_SuperStar_1_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperStar_1_1");
				Sprite_SuperStar_1_up = m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperStar_1_up");
				Sprite_SuperStar_1_down = m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperStar_1_down");
				Label_SuperStarNum_1 = m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum_1");
				// The two tween star sprites belong to neither item and are looked up once for the
				// whole screen.
				Sprite_InTweenStar = m_UIRefrence.GetRefrence<UISprite>("Sprite_InTweenStar");
				Sprite_OutTweenStar = m_UIRefrence.GetRefrence<UISprite>("Sprite_OutTweenStar");
			}
		RegButtonEvent();
	}
	//Button event
	private void RegButtonEvent(){
		// The key "Button_Continue" finds the object, while the constant of the same name supplies
		// the event name it is registered under.
		m_Button_Continue = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Continue"), Button_Continue);
		
	}
	
	#endregion
	
	#region Refrence
	//Public variable to storage reference in explorer
	
	//Text
	public UILabel Label_TitleName;

	public Transform Trans_Animation;

	public Transform Trans_Item_0;

	public UITexture Texture_Icon_0;

	public UILabel Label_CupName_0;

	//GameObj
	public GameObject GameObj_NormalStar_0;

	/// <summary>
	/// One of seven star sprites per item, all assigned in InitListen and null before it.
	/// </summary>
	public UISprite Sprite_CupStar_0_0;

	public UISprite Sprite_CupStar_0_1;

	public UISprite Sprite_CupStar_0_2;

	public UISprite Sprite_CupStar_0_3;

	public UISprite Sprite_CupStar_0_4;

	public UISprite Sprite_CupStar_0_5;

	public UISprite Sprite_CupStar_0_6;

	//GameObj
	public GameObject GameObj_SuperStarInfo_0;

	public UISprite Sprite_SuperStar_0_1;

	public UISprite Sprite_SuperStar_0_2;

	//Text
	public UILabel Label_SuperStarNum_0;

	public Transform Trans_Item_1;

	public UITexture Texture_Icon_1;

	public UILabel Label_CupName_1;

	//GameObj
	public GameObject GameObj_NormalStar_1;

	public UISprite Sprite_CupStar_1_0;

	public UISprite Sprite_CupStar_1_1;

	public UISprite Sprite_CupStar_1_2;

	public UISprite Sprite_CupStar_1_3;

	public UISprite Sprite_CupStar_1_4;

	public UISprite Sprite_CupStar_1_5;

	public UISprite Sprite_CupStar_1_6;

	//GameObj
	public GameObject GameObj_SuperStarInfo_1;

	public UISprite Sprite_SuperStar_1_1;

	/// <summary>
	/// Only item 1 has up and down super star sprites; item 0 has a second numbered sprite in that
	/// place.
	/// </summary>
	public UISprite Sprite_SuperStar_1_up;

	public UISprite Sprite_SuperStar_1_down;

	//Text
	public UILabel Label_SuperStarNum_1;

	public UISprite Sprite_InTweenStar;

	public UISprite Sprite_OutTweenStar;
	
	//UIbuttonEvencyInfo
	public GiantUIButton m_Button_Continue;
	
	#endregion
}
