/*
 * Binds an avatar suit view's widgets, which are looked up by name in the UIRefrence component on
 * a root transform, and registers its close button and two arrow buttons under event names.
 * InitListen fills the widget fields and then calls RegButtonEvent. That method reads the same
 * UIRefrence, so a non-null root must be given first.
 */
using UnityEngine;
public class AvatarSuitViewUINode : BaseNodeMap
{
    public const string Button_Close="AvatarSuitView_Button_Close";
    public const string Button_LeftArrow="AvatarSuitView_Button_LeftArrow";
    public const string Button_RightArrow="AvatarSuitView_Button_RightArrow";
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// The setter is private and empty, so anything written through it is dropped and only
	/// InitListen sets the backing field.
	/// </summary>
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public UIGrid Grid_DotRoot;
	public UILabel Label_Name;
	public GiantUIButton m_Button_Close;
	public GiantUIButton m_Button_LeftArrow;
	public GiantUIButton m_Button_RightArrow;
	public UISprite Sprite_Dot;
	public Transform Trans_Role;
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Grid_DotRoot =m_UIRefrence.GetRefrence<UIGrid>("Grid_DotRoot");
			Label_Name =m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			Sprite_Dot =m_UIRefrence.GetRefrence<UISprite>("Sprite_Dot");
			Trans_Role =m_UIRefrence.GetRefrence<Transform>("Trans_Role");
		}
        RegButtonEvent();
	}
    void RegButtonEvent()
    {
        m_Button_Close=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
        m_Button_LeftArrow=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LeftArrow"),Button_LeftArrow,string.Empty);
        m_Button_RightArrow=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RightArrow"),Button_RightArrow,string.Empty);
    }
}
