/*
 * Binds one material pack entry: the name and number labels, an icon sprite and the object under
 * key GameObj_OnDoom are fetched from the root's UIRefrence, and RegButtonEvent registers
 * Button_Item with the MaterialPack_Button_Item identifier, which every instance shares.
 */
using UnityEngine;

public class MaterialPackItemUINode : BaseNodeMap
{
	public const string Button_Item = "MaterialPack_Button_Item";

	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans
	{
		get { return rootTrans; }
		private set { }
	}
	public UILabel Label_Name;
	public UILabel Label_Number;
	public GiantUIButton m_Button_Item;
	public GameObject GameObj_OnDoom;
	public UISprite Sprite_Icon;

	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			Label_Number = m_UIRefrence.GetRefrence<UILabel>("Label_Number");
			GameObj_OnDoom = m_UIRefrence.GetRefrence<GameObject>("GameObj_OnDoom");
			Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
		}
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
		m_Button_Item = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Item"), Button_Item, string.Empty);
	}
}
