/*
 * Binds a three-way choice window in which each of the FW, MF and DF entries has a button, a label
 * and a texture. InitListen fetches the labels and textures from the root's UIRefrence under keys
 * equal to the field names. RegButtonEvent fetches the close button and the three choice buttons,
 * registers each through RegButton with its identifier constant, and keeps the returned
 * GiantUIButton.
 */
using UnityEngine;

public class TeamMatchChooseAiUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// Each identifier is the window name, an underscore and the button key; for example,
	/// TeamMatchChooseAi_Button_FW belongs to the button found under Button_FW.
	/// </summary>
	public const string Button_Close = "TeamMatchChooseAi_Button_Close";
	public const string Button_FW = "TeamMatchChooseAi_Button_FW";
	public const string Button_MF = "TeamMatchChooseAi_Button_MF";
	public const string Button_DF = "TeamMatchChooseAi_Button_DF";
	public GiantUIButton m_Button_Close = null;
	public GiantUIButton m_Button_FW = null;
	public UILabel Label_FW = null;
	public UITexture Texture_FW = null;
	public GiantUIButton m_Button_MF = null;
	public UILabel Label_MF = null;
	public UITexture Texture_MF = null;
	public GiantUIButton m_Button_DF = null;
	public UILabel Label_DF = null;
	public UITexture Texture_DF = null;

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
	/// Labels and textures are fetched only for a non-null root; the buttons are handled afterwards
	/// in RegButtonEvent.
	/// </summary>
	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_FW = m_UIRefrence.GetRefrence<UILabel>("Label_FW");
			Texture_FW = m_UIRefrence.GetRefrence<UITexture>("Texture_FW");
			Label_MF = m_UIRefrence.GetRefrence<UILabel>("Label_MF");
			Texture_MF = m_UIRefrence.GetRefrence<UITexture>("Texture_MF");
			Label_DF = m_UIRefrence.GetRefrence<UILabel>("Label_DF");
			Texture_DF = m_UIRefrence.GetRefrence<UITexture>("Texture_DF");
		}
		RegButtonEvent();
	}
	private void RegButtonEvent()
	{
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
		m_Button_FW = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_FW"), Button_FW, string.Empty);
		m_Button_MF = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_MF"), Button_MF, string.Empty);
		m_Button_DF = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DF"), Button_DF, string.Empty);
	}
}
