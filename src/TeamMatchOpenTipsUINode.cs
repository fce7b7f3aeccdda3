/*
 * Binds a tips prompt. InitListen fetches the content label and the Label_Color_Sure label, and
 * RegButtonEvent registers the OK and Continue buttons through RegButton with their identifier
 * constants, keeping the returned GiantUIButton objects.
 */
using UnityEngine;

public class TeamMatchOpenTipsUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public const string Button_OKButton = "TeamMatchOpenTips_Button_OKButton";
	public const string Button_Continue = "TeamMatchOpenTips_Button_Continue";
	public UILabel Label_Content = null;
	public GiantUIButton m_Button_OKButton = null;
	public UILabel Label_Color_Sure = null;
	public GiantUIButton m_Button_Continue = null;

	public Transform RootTrans
	{
		get
		{
			return rootTrans;
		}
		private set
		{
		}
	}
	/// <summary>
	/// Both labels come from the UIRefrence component found on rootTrans.
	/// </summary>
	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_Content = m_UIRefrence.GetRefrence<UILabel>("Label_Content");
			Label_Color_Sure = m_UIRefrence.GetRefrence<UILabel>("Label_Color_Sure");
		}
		RegButtonEvent();
	}
	private void RegButtonEvent()
	{
		m_Button_OKButton = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OKButton"), Button_OKButton, string.Empty);
		m_Button_Continue = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Continue"), Button_Continue, string.Empty);
	}
}
