//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

/// <summary>
/// Holds one relation list row: info, icon, number, nickname and name labels, gender objects and
/// sprites, GameObj_New, a nested CupShortInfoUINode, and a more-actions area with nine buttons.
/// </summary>
public class RelationItemUINode : BaseNodeMap {

    /// <summary>
    /// All nine event IDs use the prefix "CupShortInfo_" rather than one built from this class's
    /// name. Handlers keyed on these strings must look for that prefix.
    /// </summary>
    public const string Button_More = "CupShortInfo_Button_More";
    public const string Button_PrivateChat = "CupShortInfo_Button_PrivateChat";
    public const string Button_OnClickItem = "CupShortInfo_Button_OnClickItem";
    public const string Button_SetRemark = "CupShortInfo_Button_SetRemark";
    public const string Button_RemoveBlack = "CupShortInfo_Button_RemoveBlack";
    public const string Button_AddBlack = "CupShortInfo_Button_AddBlack";
    public const string Button_UnFollow = "CupShortInfo_Button_UnFollow";
    public const string Button_AddFollow = "CupShortInfo_Button_AddFollow";
    public const string Button_CloseMore = "CupShortInfo_Button_CloseMore";
    private UIRefrence m_UIRefrence = null;
    private Transform rootTrans = null;
    /// <summary>
    /// Created with this node and initialised in InitListen from the transform of the
    /// "UI_CupShortInfo" reference, before any of this row's own widgets are fetched.
    /// </summary>
    public CupShortInfoUINode UI_CupShortInfo = new CupShortInfoUINode();
    /// <summary>
    /// The GameObject of the nested node, fetched a second time under the same key after the nested
    /// InitListen has run.
    /// </summary>
    public GameObject Obj_UI_CupShortInfo = null;
    public GameObject GameObj_Info = null;
    public UILabel Label_State = null;
    public UITexture Texture_Icon = null;
    public GameObject GameObj_Both = null;
    public UILabel Label_Number = null;
    public GiantUIButton m_Button_More = null;
    public GameObject GameObj_New = null;
    /// <summary>
    /// Fetched directly as a Transform by key, unlike the GameObject fields.
    /// </summary>
    public Transform Trans_NameGroup = null;
    public UILabel Label_NickName = null;
    public UILabel Label_Name = null;
    /// <summary>
    /// Woman and Man each have a GameObject and a UISprite fetched under separate keys, so the two
    /// fields may refer to different objects.
    /// </summary>
    public GameObject GameObj_Woman = null;
    public UISprite Sprite_Woman = null;
    public GameObject GameObj_Man = null;
    public UISprite Sprite_Man = null;
    public GiantUIButton m_Button_PrivateChat = null;
    public GiantUIButton m_Button_OnClickItem = null;
    public GameObject GameObj_high = null;
    public GameObject GameObj_MoreBtnRoot = null;
    public GameObject GameObj_MoreBtnTween = null;
    public GiantUIButton m_Button_SetRemark = null;
    public GiantUIButton m_Button_RemoveBlack = null;
    public GiantUIButton m_Button_AddBlack = null;
    public GiantUIButton m_Button_UnFollow = null;
    public GiantUIButton m_Button_AddFollow = null;
    public GiantUIButton m_Button_CloseMore = null;
    /// <summary>
    /// Returns the transform stored by InitListen and stays null until a non-null root is passed.
    /// The empty private setter blocks outside writes.
    /// </summary>
    public Transform RootTrans {
        get { return rootTrans; }
        private set { }
    }

    /// <summary>
    /// Stores the root and initialises the nested UI_CupShortInfo first. It then fetches this row's
    /// sixteen own widgets by keys equal to their field names, and registers the nine buttons last
    /// because RegButtonEvent reads the m_UIRefrence set here.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            UI_CupShortInfo.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo").transform);
            Obj_UI_CupShortInfo = m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo");
            GameObj_Info = m_UIRefrence.GetRefrence<GameObject>("GameObj_Info");
            Label_State = m_UIRefrence.GetRefrence<UILabel>("Label_State");
            Texture_Icon = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon");
            GameObj_Both = m_UIRefrence.GetRefrence<GameObject>("GameObj_Both");
            Label_Number = m_UIRefrence.GetRefrence<UILabel>("Label_Number");
            GameObj_New = m_UIRefrence.GetRefrence<GameObject>("GameObj_New");
            Trans_NameGroup = m_UIRefrence.GetRefrence<Transform>("Trans_NameGroup");
            Label_NickName = m_UIRefrence.GetRefrence<UILabel>("Label_NickName");
            Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            GameObj_Woman = m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
            Sprite_Woman = m_UIRefrence.GetRefrence<UISprite>("Sprite_Woman");
            GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
            Sprite_Man = m_UIRefrence.GetRefrence<UISprite>("Sprite_Man");
            GameObj_high = m_UIRefrence.GetRefrence<GameObject>("GameObj_high");
            GameObj_MoreBtnRoot = m_UIRefrence.GetRefrence<GameObject>("GameObj_MoreBtnRoot");
            GameObj_MoreBtnTween = m_UIRefrence.GetRefrence<GameObject>("GameObj_MoreBtnTween");
        }
        RegButtonEvent();
    }

    /// <summary>
    /// Registers the nine buttons in declaration order. Each key is the constant's name; for
    /// example, "Button_AddBlack" pairs with ID "CupShortInfo_Button_AddBlack".
    /// </summary>
    private void RegButtonEvent() {
        m_Button_More = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_More"), Button_More);
        m_Button_PrivateChat = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_PrivateChat"), Button_PrivateChat);
        m_Button_OnClickItem = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OnClickItem"), Button_OnClickItem);
        m_Button_SetRemark = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SetRemark"), Button_SetRemark);
        m_Button_RemoveBlack = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RemoveBlack"), Button_RemoveBlack);
        m_Button_AddBlack = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AddBlack"), Button_AddBlack);
        m_Button_UnFollow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_UnFollow"), Button_UnFollow);
        m_Button_AddFollow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AddFollow"), Button_AddFollow);
        m_Button_CloseMore = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseMore"), Button_CloseMore);
    }
}
