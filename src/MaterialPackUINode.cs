/*
 * Binds the material pack window. One MaterialPackItemUINode is wired from the child root under
 * Item_MaterialPackItem, and the scroll view, the grid and the GameObj_NoChatNotes object are
 * fetched by key. RegButtonEvent registers the close button with its string identifier.
 */
using UnityEngine;

public class MaterialPackUINode : BaseNodeMap
{
	public const string Button_Close = "MaterialPack_Button_Close";

	public MaterialPackItemUINode Item_MaterialPackItem = new MaterialPackItemUINode();

	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans
	{
		get { return rootTrans; }
		private set { }
	}
	public GameObject Obj_Item_MaterialPackItem;
	public UIScrollView ScrollView_Items;
	public UIGrid Grid_Items;
	public GiantUIButton m_Button_Close;
	public GameObject GameObj_NoChatNotes;

	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// Only the single entry under this key is wired here; its fields are filled by its own
			// InitListen before Obj_Item_MaterialPackItem is stored.
			Item_MaterialPackItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_MaterialPackItem").transform);
			Obj_Item_MaterialPackItem = m_UIRefrence.GetRefrence<GameObject>("Item_MaterialPackItem");
			ScrollView_Items = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Items");
			Grid_Items = m_UIRefrence.GetRefrence<UIGrid>("Grid_Items");
			GameObj_NoChatNotes = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoChatNotes");
		}
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
	}
}
