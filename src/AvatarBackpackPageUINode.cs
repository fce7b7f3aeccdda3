/*
 * Binds a backpack page's scroll view, its grid and one item node, all found by name through the
 * root's UIRefrence.
 */
using UnityEngine;

public class AvatarBackpackPageUINode : BaseNodeMap
{

    private UIRefrence m_UIRefrence;

    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return this.rootTrans; }
        private set { }
    }

	/// <summary>
	/// Created with the page so InitListen can bind it to the object found under the key
	/// Item_AvatarBackpackItem. The same object is also kept as a plain GameObject in
	/// Obj_Item_AvatarBackpackItem.
	/// </summary>
	public AvatarBackpackItemUINode	Item_AvatarBackpackItem = new AvatarBackpackItemUINode();
	public GameObject Obj_Item_AvatarBackpackItem;

    public UIScrollView ScrollView_Item;
    public UIGrid Grid_Items;

	public void InitListen(Transform rootTrans)
	{
		if(rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();

			Item_AvatarBackpackItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_AvatarBackpackItem").transform);
			Obj_Item_AvatarBackpackItem = m_UIRefrence.GetRefrence<GameObject>("Item_AvatarBackpackItem");
			ScrollView_Item = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Item");
			Grid_Items = m_UIRefrence.GetRefrence<UIGrid>("Grid_Items");

		}
		RegButtonEvent();
	}

	private void RegButtonEvent()
	{
      
	}
}
