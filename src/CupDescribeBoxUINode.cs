/*
 * Binds a cup description box from the UIRefrence on the root: title, description and note labels
 * plus a close button. InitListen fills the labels, then RegButtonEvent registers the close button
 * under CupDescribeBox_Button_Close.
 */
using UnityEngine;
public class CupDescribeBoxUINode : BaseNodeMap
{
    public const string Button_Close="CupDescribeBox_Button_Close";
    private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	public Transform RootTrans{
		get{ return rootTrans; }
		private set{}
	}
	public GiantUIButton m_Button_Close;
	public UILabel Label_TitleName;
	public UILabel Label_Descript;
	public UILabel Label_Note;
    public void InitListen(Transform rootTrans)
	{
		if(rootTrans!=null)
		{
			this.rootTrans=rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			Label_TitleName =m_UIRefrence.GetRefrence<UILabel>("Label_TitleName");
			Label_Descript =m_UIRefrence.GetRefrence<UILabel>("Label_Descript");
			Label_Note =m_UIRefrence.GetRefrence<UILabel>("Label_Note");
		}
        RegButtonEvent();
	}
    /// <summary>
    /// This reads m_UIRefrence, so it works only after InitListen has been given a non-null root.
    /// </summary>
    void RegButtonEvent()
    {
        m_Button_Close=RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
    }
}
