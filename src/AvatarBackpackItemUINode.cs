/*
 * Binds one backpack item's labels, icon, progress parts and three buttons through the UIRefrence
 * component on the root passed to InitListen. Plain widgets are fetched by name inside the null
 * check. RegButtonEvent then registers the buttons, each under its key constant.
 */
using UnityEngine;

public class AvatarBackpackItemUINode : BaseNodeMap
{
    /// <summary>
    /// Keys handed to RegButton with each button object; the button fields store what RegButton
    /// returns.
    /// </summary>
    public const string Button_Item = "AvatarBackpackPage_Button_Item";
    public const string Button_DeEquip = "AvatarBackpackPage_Button_DeEquip";
    public const string Button_ToEquip = "AvatarBackpackPage_Button_ToEquip";

    private UIRefrence m_UIRefrence;

    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return this.rootTrans; }
        private set { }
    }

    public UILabel Label_Name;
    public GiantUIButton m_Button_Item;
    public GameObject GameObj_Doom;//失效图片
    public UISprite Sprite_Icon;
    public GiantUIButton m_Button_DeEquip;
    public GiantUIButton m_Button_ToEquip;
    public GameObject GameObj_PreInfo;//进度条节点
    public UILabel Label_Progress;//进度文本
    public UISlider Slider_Progress;//进度条
    public UILabel Label_Descript;

	public void InitListen(Transform rootTrans)
	{
		if(rootTrans != null)
		{
			this.rootTrans = rootTrans;
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();

			Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
			GameObj_Doom = m_UIRefrence.GetRefrence<GameObject>("GameObj_Doom");
			Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
			GameObj_PreInfo = m_UIRefrence.GetRefrence<GameObject>("GameObj_PreInfo");
			Label_Progress = m_UIRefrence.GetRefrence<UILabel>("Label_Progress");
			Slider_Progress = m_UIRefrence.GetRefrence<UISlider>("Slider_Progress");
			Label_Descript = m_UIRefrence.GetRefrence<UILabel>("Label_Descript");

		}
		RegButtonEvent();
	}

	private void RegButtonEvent()
	{
        // Uses the m_UIRefrence set in InitListen. This runs outside the null check, so a null
        // root on the first call leaves m_UIRefrence null here.
        m_Button_Item = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Item"), AvatarBackpackItemUINode.Button_Item);
        m_Button_DeEquip = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_DeEquip"), AvatarBackpackItemUINode.Button_DeEquip);
        m_Button_ToEquip = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToEquip"), AvatarBackpackItemUINode.Button_ToEquip);
	}
}
