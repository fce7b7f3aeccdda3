/*
 * Binds the description label, the two value labels and the old and new sliders of one
 * attribute-upgrade row. Each is looked up by name through the UIRefrence component on the root
 * passed to InitListen.
 */
using UnityEngine;

public class AttrUpgradeItemUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;

    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return this.rootTrans; }
        private set { }
    }

    public UILabel Label_Des;
	public UILabel Label_ValueAdd;
    public UILabel Label_Value;
    public UISlider Slider_Old;
    public UISlider Slider_New;

	public void InitListen(Transform rootTrans)
	{
		if(rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();

			Label_Des = m_UIRefrence.GetRefrence<UILabel>("Label_Des");
			Label_ValueAdd = m_UIRefrence.GetRefrence<UILabel>("Label_ValueAdd");
            Label_Value = m_UIRefrence.GetRefrence<UILabel>("Label_Value");
            Slider_Old = m_UIRefrence.GetRefrence<UISlider>("Slider_Old");
            Slider_New = m_UIRefrence.GetRefrence<UISlider>("Slider_New");

		}
		// Runs even when rootTrans is null, though it registers nothing here.
		RegButtonEvent();
	}

	private void RegButtonEvent()
	{
      
	}
}
