/*
 * Maps a small profile box prefab to public fields: a nested cup-info node, avatar texture, name
 * and nickname labels, gender icons, a city label and four buttons. InitListen first stores the
 * root and its UIRefrence, initialises the nested CupShortInfoUINode on its own sub-root, then
 * fetches the remaining references. RegButtonEvent runs last and registers the close, unfollow,
 * add-follow and private-chat buttons through the inherited RegButton.
 */
using UnityEngine;

public class SmallDetailBoxUINode
     : BaseNodeMap
{
    /// <summary>
    /// All four identifiers start with CupShortInfo_, not with this class's name, so code matching
    /// on these strings must use that prefix.
    /// </summary>
    public const string Button_Close = "CupShortInfo_Button_Close";
    public const string Button_UnFollow = "CupShortInfo_Button_UnFollow";
    public const string Button_AddFollow = "CupShortInfo_Button_AddFollow";
    public const string Button_PrivateChat = "CupShortInfo_Button_PrivateChat";
    private UIRefrence m_UIRefrence;
    Transform rootTrans;
    public Transform RootTrans
    {
        get
        {
            return rootTrans;
        }
        private set
        {
        }
    }

    /// <summary>
    /// Created with the object so InitListen can call its InitListen directly; Obj_UI_CupShortInfo
    /// holds the same GameObject, fetched a second time by the same key.
    /// </summary>
    public CupShortInfoUINode UI_CupShortInfo = new CupShortInfoUINode();
    public GameObject Obj_UI_CupShortInfo;
    public GiantUIButton m_Button_Close;
    public Transform Trans_Root;
    public GiantUIButton m_Button_UnFollow;
    public UITexture Texture_Icon;
    public UILabel Label_Name;
    public UILabel Label_NickName;
    public GiantUIButton m_Button_AddFollow;
    public GiantUIButton m_Button_PrivateChat;
    public Transform Trans_Sex;
    public GameObject GameObj_Woman;
    public UISprite Sprite_Woman;
    public GameObject GameObj_Man;
    public UISprite Sprite_Man;
    public UILabel Label_City;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            this.UI_CupShortInfo.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo").transform);
            Obj_UI_CupShortInfo = this.m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo");
            Trans_Root = this.m_UIRefrence.GetRefrence<Transform>("Trans_Root");
            Texture_Icon = this.m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
            Label_Name = this.m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_NickName = this.m_UIRefrence.GetRefrence<UILabel>("Label_NickName");
            Trans_Sex = this.m_UIRefrence.GetRefrence<Transform>("Trans_Sex");
            GameObj_Woman = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
            Sprite_Woman = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Woman");
            GameObj_Man = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
            Sprite_Man = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Man");
            Label_City = this.m_UIRefrence.GetRefrence<UILabel>("Label_City");
        }
        // Runs even when rootTrans is null, in which case it reads whatever m_UIRefrence an
        // earlier call stored.
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
        this.m_Button_Close=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_Close"),Button_Close,string.Empty);
        this.m_Button_UnFollow=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_UnFollow"),Button_UnFollow,string.Empty);
        this.m_Button_AddFollow=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_AddFollow"),Button_AddFollow,string.Empty);
        this.m_Button_PrivateChat=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_PrivateChat"),Button_PrivateChat,string.Empty);
    }

}
