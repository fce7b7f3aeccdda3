/*
 * Binds a material making panel that holds two nested item groups, a title label, and close and
 * make buttons. InitListen sets up the MaterialMakeC3 and MaterialMakeC2 nodes from child roots
 * found by key, storing each root GameObject, and then looks up the title. RegButtonEvent
 * registers both buttons with their string identifiers.
 */
using UnityEngine;

public class MaterialComplicUINode : BaseNodeMap
{
	public const string Button_Close = "MaterialMakeC2_Button_Close";
	public const string Button_Make = "MaterialMakeC2_Button_Make";

	public MaterialMakeC3UINode UI_MaterialMakeC3 = new MaterialMakeC3UINode();
	public MaterialMakeC2UINode UI_MaterialMakeC2 = new MaterialMakeC2UINode();

	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans
	{
		get { return rootTrans; }
		private set { }
	}
	public GameObject Obj_UI_MaterialMakeC3;
	public GameObject Obj_UI_MaterialMakeC2;
	public UILabel Label_Title;
	public GiantUIButton m_Button_Close;
	public GiantUIButton m_Button_Make;

	public void InitListen(Transform rootTrans)
	{
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// The C3 node is initialized before the C2 node, and each one wires its own item slots
			// in turn, so one call here fills seven item nodes: four under C3 and three under C2.
			UI_MaterialMakeC3.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_MaterialMakeC3").transform);
			Obj_UI_MaterialMakeC3 = m_UIRefrence.GetRefrence<GameObject>("UI_MaterialMakeC3");
			UI_MaterialMakeC2.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_MaterialMakeC2").transform);
			Obj_UI_MaterialMakeC2 = m_UIRefrence.GetRefrence<GameObject>("UI_MaterialMakeC2");
			Label_Title = m_UIRefrence.GetRefrence<UILabel>("Label_Title");
		}
		RegButtonEvent();
	}

	void RegButtonEvent()
	{
		m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
		m_Button_Make = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Make"), Button_Make, string.Empty);
	}
}
