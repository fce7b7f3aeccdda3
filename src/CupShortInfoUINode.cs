/*
 * Binds a short cup info widget from the UIRefrence on its root, with two display groups. The
 * normal group has a name label and seven star sprites. The super group has start and end
 * description labels, a number sprite, a star count label and a star sprite. InitListen fills
 * every field, and since the node has no buttons, RegButtonEvent is empty.
 */
using UnityEngine;
public class CupShortInfoUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public UISprite Sprite_CupIcon;
	public GameObject GameObj_CupNormal;
	public UILabel Label_NormalCupName;
	/// <summary>
	/// There are seven star sprites, numbered 0 to 6 in their field names and lookup keys. They are
	/// separate fields rather than an array, so adding an eighth needs a new field, a new lookup
	/// line and a matching key.
	/// </summary>
	public UISprite Sprite_CupStar_0;
	public UISprite Sprite_CupStar_1;
	public UISprite Sprite_CupStar_2;
	public UISprite Sprite_CupStar_3;
	public UISprite Sprite_CupStar_4;
	public UISprite Sprite_CupStar_5;
	public UISprite Sprite_CupStar_6;
	/// <summary>
	/// This is the root object of the super group, looked up in the same way as GameObj_CupNormal.
	/// </summary>
	public GameObject GameObj_CupSuper;
	public UILabel Label_SuperDesStart;
	public UILabel Label_SuperDesEnd;
	public UISprite Sprite_SuperNum;
	public UILabel Label_SuperStarNum;
	public UISprite Sprite_SuperStar;
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Sprite_CupIcon =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupIcon");
			GameObj_CupNormal =m_UIRefrence.GetRefrence<GameObject>("GameObj_CupNormal");
			Label_NormalCupName =m_UIRefrence.GetRefrence<UILabel>("Label_NormalCupName");
			Sprite_CupStar_0 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0");
			Sprite_CupStar_1 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1");
			Sprite_CupStar_2 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_2");
			Sprite_CupStar_3 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_3");
			Sprite_CupStar_4 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_4");
			Sprite_CupStar_5 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_5");
			Sprite_CupStar_6 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_6");
			GameObj_CupSuper =m_UIRefrence.GetRefrence<GameObject>("GameObj_CupSuper");
			Label_SuperDesStart =m_UIRefrence.GetRefrence<UILabel>("Label_SuperDesStart");
			Label_SuperDesEnd =m_UIRefrence.GetRefrence<UILabel>("Label_SuperDesEnd");
			Sprite_SuperNum =m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperNum");
			Label_SuperStarNum =m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum");
			Sprite_SuperStar =m_UIRefrence.GetRefrence<UISprite>("Sprite_SuperStar");
		}
        RegButtonEvent();
	}
    void RegButtonEvent()
    {
    }
}
