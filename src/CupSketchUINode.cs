/*
 * Binds the cup sketch page from the UIRefrence on the root. It holds title and cup name labels,
 * an icon texture, a super star group with a star sprite and count label, a normal star group of
 * seven sprites, and six buttons. InitListen stores the root and fills the widget fields.
 * RegButtonEvent then registers each button under its CupSketch_ event name and keeps the returned
 * GiantUIButton.
 */
using UnityEngine;
public class CupSketchUINode : BaseNodeMap
{
    /// <summary>
    /// These are the event names for RegButton. Each is CupSketch_ followed by the lookup key, so
    /// Button_ClosePage is registered as CupSketch_Button_ClosePage.
    /// </summary>
    public const string Button_Close="CupSketch_Button_Close";
    public const string Button_CupInfo="CupSketch_Button_CupInfo";
    public const string Button_RightArrow="CupSketch_Button_RightArrow";
    public const string Button_LeftArrow="CupSketch_Button_LeftArrow";
    public const string Button_Tip="CupSketch_Button_Tip";
    public const string Button_ClosePage="CupSketch_Button_ClosePage";
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public GiantUIButton m_Button_Close;
	public UILabel Label_TitleName;
	public UITexture Texture_Icon;
	public UILabel Label_CupName;
	public GameObject GameObj_SuperStarInfo;
	public UISprite Sprite_Star;
	public UILabel Label_SuperStarNum;
	public GameObject GameObj_NormalStar;
	/// <summary>
	/// Seven numbered star sprites, 0 to 6, each with its own field and lookup key, in the same
	/// form as the set in the short cup info node.
	/// </summary>
	public UISprite Sprite_CupStar_0;
	public UISprite Sprite_CupStar_1;
	public UISprite Sprite_CupStar_2;
	public UISprite Sprite_CupStar_3;
	public UISprite Sprite_CupStar_4;
	public UISprite Sprite_CupStar_5;
	public UISprite Sprite_CupStar_6;
	public GiantUIButton m_Button_CupInfo;
	public GiantUIButton m_Button_RightArrow;
	public GiantUIButton m_Button_LeftArrow;
	public GiantUIButton m_Button_Tip;
	public GiantUIButton m_Button_ClosePage;
    /// <summary>
    /// The first call needs a non-null root, because the button registration that follows reads the
    /// m_UIRefrence set inside the null check.
    /// </summary>
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_TitleName =m_UIRefrence.GetRefrence<UILabel>("Label_TitleName");
			Texture_Icon =m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
			Label_CupName =m_UIRefrence.GetRefrence<UILabel>("Label_CupName");
			GameObj_SuperStarInfo =m_UIRefrence.GetRefrence<GameObject>("GameObj_SuperStarInfo");
			Sprite_Star =m_UIRefrence.GetRefrence<UISprite>("Sprite_Star");
			Label_SuperStarNum =m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum");
			GameObj_NormalStar =m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalStar");
			Sprite_CupStar_0 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0");
			Sprite_CupStar_1 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1");
			Sprite_CupStar_2 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_2");
			Sprite_CupStar_3 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_3");
			Sprite_CupStar_4 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_4");
			Sprite_CupStar_5 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_5");
			Sprite_CupStar_6 =m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_6");
		}
        RegButtonEvent();
	}
    /// <summary>
    /// Close and ClosePage are registered as separate buttons with separate event names, so a
    /// handler has to match each one.
    /// </summary>
    void RegButtonEvent()
    {
        m_Button_Close=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
        m_Button_CupInfo=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CupInfo"),Button_CupInfo,string.Empty);
        m_Button_RightArrow=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RightArrow"),Button_RightArrow,string.Empty);
        m_Button_LeftArrow=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LeftArrow"),Button_LeftArrow,string.Empty);
        m_Button_Tip=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Tip"),Button_Tip,string.Empty);
        m_Button_ClosePage=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ClosePage"),Button_ClosePage,string.Empty);
    }
}
