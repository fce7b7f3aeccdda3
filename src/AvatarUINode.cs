/*
 * Binds the avatar screen's four page toggles and their labels, plus ten buttons, all looked up by
 * name in the UIRefrence component on the root transform. InitListen stores the root and fills the
 * toggle and label fields. RegButtonEvent then registers each button under its string constant and
 * keeps the returned GiantUIButton. Button lookup depends on the UIRefrence found during
 * InitListen, so the two steps must run in that order.
 */
using UnityEngine;
public class AvatarUINode : BaseNodeMap
{
    /// <summary>
    /// These are the event names passed to RegButton. Each one is the Avatar_ prefix plus the
    /// lookup key, so the object found under Button_Close is registered as Avatar_Button_Close.
    /// </summary>
    public const string Button_AvatarBuyBody="Avatar_Button_AvatarBuyBody";
    public const string Button_AvatarChangeBody="Avatar_Button_AvatarChangeBody";
    public const string Button_AvatarSuitLevelup="Avatar_Button_AvatarSuitLevelup";
    public const string Button_AvatarChangeSuit="Avatar_Button_AvatarChangeSuit";
    public const string Button_AvatarCombineMaterial="Avatar_Button_AvatarCombineMaterial";
    public const string Button_AvatarBuyHand="Avatar_Button_AvatarBuyHand";
    public const string Button_AvatarChangeHand="Avatar_Button_AvatarChangeHand";
    public const string Button_AvatarMakeBackpack="Avatar_Button_AvatarMakeBackpack";
    public const string Button_AvatarChangeBackpack="Avatar_Button_AvatarChangeBackpack";
    public const string Button_Close="Avatar_Button_Close";
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// The setter is private and empty, so writes are discarded and the getter returns only what
	/// InitListen stored.
	/// </summary>
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public GiantUIButton m_Button_AvatarBuyBody;
	public GiantUIButton m_Button_AvatarChangeBody;
	public GiantUIButton m_Button_AvatarSuitLevelup;
	public GiantUIButton m_Button_AvatarChangeSuit;
	public GiantUIButton m_Button_AvatarCombineMaterial;
	public GiantUIButton m_Button_AvatarBuyHand;
	public GiantUIButton m_Button_AvatarChangeHand;
	public GiantUIButton m_Button_AvatarMakeBackpack;
	public GiantUIButton m_Button_AvatarChangeBackpack;
	public GiantUIButton m_Button_Close;
	public UIToggle Toggle_FirstPage;
	public UILabel Label_FirstPage;
	public UIToggle Toggle_SecondPage;
	public UILabel Label_SecondPage;
	public UIToggle Toggle_ThirdPage;
	public UILabel Label_ThirdPage;
	public UIToggle Toggle_ForthPage;
	public UILabel Label_ForthPage;
    /// <summary>
    /// With a null root the widget fields are left as they were, but RegButtonEvent still runs and
    /// reads m_UIRefrence, so the first call needs a non-null root.
    /// </summary>
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// The lookup keys are the field names written as strings. A field rename must be
			// copied into its key by hand, because the compiler does not check it.
			Toggle_FirstPage =m_UIRefrence.GetRefrence<UIToggle>("Toggle_FirstPage");
			Label_FirstPage =m_UIRefrence.GetRefrence<UILabel>("Label_FirstPage");
			Toggle_SecondPage =m_UIRefrence.GetRefrence<UIToggle>("Toggle_SecondPage");
			Label_SecondPage =m_UIRefrence.GetRefrence<UILabel>("Label_SecondPage");
			Toggle_ThirdPage =m_UIRefrence.GetRefrence<UIToggle>("Toggle_ThirdPage");
			Label_ThirdPage =m_UIRefrence.GetRefrence<UILabel>("Label_ThirdPage");
			Toggle_ForthPage =m_UIRefrence.GetRefrence<UIToggle>("Toggle_ForthPage");
			Label_ForthPage =m_UIRefrence.GetRefrence<UILabel>("Label_ForthPage");
		}
        RegButtonEvent();
	}
    /// <summary>
    /// Each button pairs an unprefixed lookup key with its prefixed event constant, and the third
    /// argument is string.Empty for every button here.
    /// </summary>
    void RegButtonEvent()
    {
        m_Button_AvatarBuyBody=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarBuyBody"),Button_AvatarBuyBody,string.Empty);
        m_Button_AvatarChangeBody=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarChangeBody"),Button_AvatarChangeBody,string.Empty);
        m_Button_AvatarSuitLevelup=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarSuitLevelup"),Button_AvatarSuitLevelup,string.Empty);
        m_Button_AvatarChangeSuit=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarChangeSuit"),Button_AvatarChangeSuit,string.Empty);
        m_Button_AvatarCombineMaterial=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarCombineMaterial"),Button_AvatarCombineMaterial,string.Empty);
        m_Button_AvatarBuyHand=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarBuyHand"),Button_AvatarBuyHand,string.Empty);
        m_Button_AvatarChangeHand=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarChangeHand"),Button_AvatarChangeHand,string.Empty);
        m_Button_AvatarMakeBackpack=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarMakeBackpack"),Button_AvatarMakeBackpack,string.Empty);
        m_Button_AvatarChangeBackpack=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AvatarChangeBackpack"),Button_AvatarChangeBackpack,string.Empty);
        m_Button_Close=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
    }
}
