/*
 * Holds four material item slots, Item_0 to Item_3, and each is a separate
 * MaterialComplicItemUINode. It is wired the same way as the three-slot C2 node: InitListen hands
 * each slot the transform found under its key and then stores the slot's GameObject. Each slot
 * resolves its own keys through the UIRefrence on its own transform.
 */
using UnityEngine;

public class MaterialMakeC3UINode : BaseNodeMap
{

	public MaterialComplicItemUINode Item_0_MaterialComplicItem = new MaterialComplicItemUINode();
	public MaterialComplicItemUINode Item_1_MaterialComplicItem = new MaterialComplicItemUINode();
	public MaterialComplicItemUINode Item_2_MaterialComplicItem = new MaterialComplicItemUINode();
	public MaterialComplicItemUINode Item_3_MaterialComplicItem = new MaterialComplicItemUINode();

	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans
	{
		get { return rootTrans; }
		private set { }
	}
	public GameObject Obj_Item_0_MaterialComplicItem;
	public GameObject Obj_Item_1_MaterialComplicItem;
	public GameObject Obj_Item_2_MaterialComplicItem;
	public GameObject Obj_Item_3_MaterialComplicItem;

	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// Slots are initialized in index order, 0 to 3. Each slot's RegButtonEvent registers
			// its button with the same const MaterialMakeC2_Button_Item identifier, so all four
			// slots pass one identical identifier to RegButton.
			Item_0_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_0_MaterialComplicItem").transform);
			Obj_Item_0_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_0_MaterialComplicItem");
			Item_1_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_1_MaterialComplicItem").transform);
			Obj_Item_1_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_1_MaterialComplicItem");
			Item_2_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_2_MaterialComplicItem").transform);
			Obj_Item_2_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_2_MaterialComplicItem");
			Item_3_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_3_MaterialComplicItem").transform);
			Obj_Item_3_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_3_MaterialComplicItem");
		}
		RegButtonEvent();
	}

	/// <summary>
	/// This node has no buttons of its own, so the body is empty and the call from InitListen does
	/// nothing.
	/// </summary>
	void RegButtonEvent()
	{
	}
}
