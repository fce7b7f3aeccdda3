/*
 * Binds an invite prompt: InitListen fetches the image texture and name label from the root's
 * UIRefrence, then RegButtonEvent fetches the OK and NO buttons and registers each through
 * RegButton with its identifier constant.
 */
using UnityEngine;

public class TeamInvitePushUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public const string Button_OK = "TeamInvitePush_Button_OK";
	public const string Button_NO = "TeamInvitePush_Button_NO";
	public UITexture Texture_Img = null;
	public UILabel Label_Name = null;
	public GiantUIButton m_Button_OK = null;
	public GiantUIButton m_Button_NO = null;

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
			Texture_Img = m_UIRefrence.GetRefrence<UITexture>("Texture_Img");
			Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
		}
		RegButtonEvent();
	}
	/// <summary>
	/// Uses the m_UIRefrence set in InitListen, so a root must have been given before this runs.
	/// </summary>
	private void RegButtonEvent()
	{
		m_Button_OK = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OK"), Button_OK, string.Empty);
		m_Button_NO = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_NO"), Button_NO, string.Empty);
	}
}
