/*
 * Binds the team match window. InitListen fetches the item grid and the team name label from the
 * root's UIRefrence and initialises a TeamMatchItemUINode on the item template. RegButtonEvent
 * then registers the close, add-member and start buttons.
 */
using UnityEngine;

public class TeamMatchUINode : BaseNodeMap
{
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public const string Button_Close = "TeamMatch_Button_Close";
	public const string Button_AddTeamUser = "TeamMatch_Button_AddTeamUser";
	public const string Button_StartMatch = "TeamMatch_Button_StartMatch";
	/// <summary>
	/// A single item node, built together with the window and bound to the template's transform in
	/// InitListen. The template's GameObject is stored separately in Obj_Item_TeamMatchItem.
	/// </summary>
	public TeamMatchItemUINode Item_TeamMatchItem = new TeamMatchItemUINode();
	public GameObject Obj_Item_TeamMatchItem = null;
	public UIGrid Grid_Item = null;
	public UILabel Label_TeamName = null;
	public GiantUIButton m_Button_Close = null;
	public GiantUIButton m_Button_AddTeamUser = null;
	public GiantUIButton m_Button_StartMatch = null;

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
			Item_TeamMatchItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_TeamMatchItem").transform);
			Obj_Item_TeamMatchItem = m_UIRefrence.GetRefrence<GameObject>("Item_TeamMatchItem");
			Label_TeamName = m_UIRefrence.GetRefrence<UILabel>("Label_TeamName");
		}
		RegButtonEvent();
	}
	/// <summary>
	/// Each button is fetched by its key and given to RegButton with a TeamMatch_ identifier, and
	/// the returned GiantUIButton is kept in the matching field.
	/// </summary>
	private void RegButtonEvent()
	{
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
		m_Button_AddTeamUser = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AddTeamUser"), Button_AddTeamUser, string.Empty);
		m_Button_StartMatch = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_StartMatch"), Button_StartMatch, string.Empty);
	}
}
