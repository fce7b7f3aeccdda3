/*
 * Maps a material item of a suit-making prefab to name, count and icon fields and registers its
 * item button. InitListen fills the fields from the root's UIRefrence, then RegButtonEvent looks
 * up Button_Item and passes it to RegButton with the AvatarSuitMakeC2_ identifier.
 */
using UnityEngine;

public class SuitMakeMaterialItemUINode
     : BaseNodeMap
{
    public const string Button_Item = "AvatarSuitMakeC2_Button_Item";
    private UIRefrence m_UIRefrence;
    Transform rootTrans;
    public Transform RootTrans
    {
        get
        {
            return rootTrans;
        }
        // This empty private setter means assignments through RootTrans have no effect.
        private set
        {
        }
    }

    public GiantUIButton m_Button_Item;

    public UILabel Label_Name;
    public UILabel Label_Number;
    public UISprite Sprite_Icon;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Label_Name = this.m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_Number = this.m_UIRefrence.GetRefrence<UILabel>("Label_Number");
            Sprite_Icon = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
        }
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
        this.m_Button_Item=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_Item"),Button_Item,string.Empty);
    }

}
