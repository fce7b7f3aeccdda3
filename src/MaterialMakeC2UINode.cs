/*
 * Holds three material item slots, Item_0 to Item_2, and each is a separate
 * MaterialComplicItemUINode. InitListen passes each slot the transform found under its key and
 * then stores that slot's GameObject. Each slot reads the UIRefrence on its own transform, so the
 * same keys, such as Label_Name, resolve separately for each slot.
 */
using UnityEngine;

public class MaterialMakeC2UINode : BaseNodeMap
{

	public MaterialComplicItemUINode Item_0_MaterialComplicItem = new MaterialComplicItemUINode();
	public MaterialComplicItemUINode Item_1_MaterialComplicItem = new MaterialComplicItemUINode();
	public MaterialComplicItemUINode Item_2_MaterialComplicItem = new MaterialComplicItemUINode();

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

	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Item_0_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_0_MaterialComplicItem").transform);
			Obj_Item_0_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_0_MaterialComplicItem");
			Item_1_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_1_MaterialComplicItem").transform);
			Obj_Item_1_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_1_MaterialComplicItem");
			Item_2_MaterialComplicItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_2_MaterialComplicItem").transform);
			Obj_Item_2_MaterialComplicItem = m_UIRefrence.GetRefrence<GameObject>("Item_2_MaterialComplicItem");
		}
		RegButtonEvent();
	}

	/// <summary>
	/// This node has no buttons of its own, so the body is empty; each slot's button is registered
	/// by that slot's own InitListen.
	/// </summary>
	void RegButtonEvent()
	{
	}
}
