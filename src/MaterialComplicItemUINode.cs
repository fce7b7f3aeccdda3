/*
 * Binds one material item slot: InitListen stores the root, reads its UIRefrence and fetches the
 * name label, the number label and the icon sprite by key, then RegButtonEvent registers the
 * Button_Item object through the inherited RegButton with the MaterialMakeC2_Button_Item
 * identifier.
 */
using UnityEngine;

public class MaterialComplicItemUINode : BaseNodeMap
{
	public const string Button_Item = "MaterialMakeC2_Button_Item";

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
	public UISprite Sprite_Icon;

	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			Label_Number = m_UIRefrence.GetRefrence<UILabel>("Label_Number");
			Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
		}
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
		m_Button_Item = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Item"), Button_Item, string.Empty);
	}
}
