/*
 * Binds the team invite window. InitListen fetches the item grid, the tips label and the
 * select-all toggle from the root's UIRefrence, and initialises one TeamInviteItemUINode on the
 * item template while also keeping the template's GameObject. RegButtonEvent then registers the
 * close and invite buttons.
 */
using UnityEngine;

public class TeamInviteUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// These identifier values use the CupShortInfo_ prefix, not this window's name.
	/// </summary>
	public const string Button_Close = "CupShortInfo_Button_Close";
	public const string Button_Invite = "CupShortInfo_Button_Invite";
	public TeamInviteItemUINode Item_TeamInviteItem = new TeamInviteItemUINode();
	public GameObject Obj_Item_TeamInviteItem = null;
	public UIGrid Grid_Item = null;
	public UILabel Label_Tips = null;
	public GiantUIButton m_Button_Close = null;
	public UIToggle Toggle_AllCheck = null;
	public GiantUIButton m_Button_Invite = null;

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
			Grid_Item = m_UIRefrence.GetRefrence<UIGrid>("Grid_Item");
			// Initialises the single template entry. Obj_Item_TeamInviteItem is then fetched with
			// the same key.
			Item_TeamInviteItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_TeamInviteItem").transform);
			Obj_Item_TeamInviteItem = m_UIRefrence.GetRefrence<GameObject>("Item_TeamInviteItem");
			Label_Tips = m_UIRefrence.GetRefrence<UILabel>("Label_Tips");
			Toggle_AllCheck = m_UIRefrence.GetRefrence<UIToggle>("Toggle_AllCheck");
		}
		RegButtonEvent();
	}
	private void RegButtonEvent()
	{
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
		m_Button_Invite = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Invite"), Button_Invite, string.Empty);
	}
}
