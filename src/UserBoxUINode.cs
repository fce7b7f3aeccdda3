/*
 * Binds a user name dialog. InitListen fetches a root object, the description and title labels, a
 * confirm label and a user name input from the root's UIRefrence. RegButtonEvent then registers
 * the close and confirm buttons through RegButton with their UserBox_ identifiers.
 */
using UnityEngine;

public class UserBoxUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public const string Button_Close = "UserBox_Button_Close";
	public const string Button_SureButton = "UserBox_Button_SureButton";
	public GiantUIButton m_Button_Close = null;
	public GameObject GameObj_Root = null;
	public UILabel Label_Des = null;
	public GiantUIButton m_Button_SureButton = null;
	public UILabel Label_Color_Sure = null;
	public UILabel Label_Title = null;
	public UIInput Input_UserName = null;

	/// <summary>
	/// Exposes the root passed to InitListen; the private setter's empty body ignores any
	/// assignment.
	/// </summary>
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
	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			GameObj_Root = m_UIRefrence.GetRefrence<GameObject>("GameObj_Root");
			Label_Des = m_UIRefrence.GetRefrence<UILabel>("Label_Des");
			Label_Color_Sure = m_UIRefrence.GetRefrence<UILabel>("Label_Color_Sure");
			Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
			Input_UserName = m_UIRefrence.GetRefrence<UIInput>("Input_UserName");
		}
		RegButtonEvent();
	}
	/// <summary>
	/// Relies on the m_UIRefrence set in InitListen, so a root must have been given before this
	/// runs.
	/// </summary>
	private void RegButtonEvent()
	{
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
		m_Button_SureButton = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SureButton"), Button_SureButton, string.Empty);
	}
}
