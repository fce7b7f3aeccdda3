/*
 * Binds a role-choosing panel's widgets to fields. InitListen takes the panel's root transform,
 * reads its UIRefrence component, and fetches each widget by a string key. Three icon items and
 * three skill items are child nodes: each gets its own InitListen call with the referenced
 * object's transform, and the same object is also kept in a matching Obj_ field. After the
 * lookups, RegButtonEvent registers six buttons through the inherited RegButton, each tagged with
 * one of the RoleChoose_ identifier constants. The widget fields hold null until InitListen fills
 * them.
 */
using UnityEngine;
public class RoleChooseUINode : BaseNodeMap
{
    /// <summary>
    /// Identifiers passed to RegButton as its second argument. Each carries the RoleChoose_ prefix,
    /// while the key used to find the button in UIRefrence is the name without it: the key
    /// Button_Close pairs with RoleChoose_Button_Close.
    /// </summary>
    public const string Button_LeftArrow = "RoleChoose_Button_LeftArrow";
    public const string Button_RightArrow = "RoleChoose_Button_RightArrow";
    public const string Button_Close = "RoleChoose_Button_Close";
    public const string Button_EnterGame = "RoleChoose_Button_EnterGame";
    public const string Button_ContioneGame = "RoleChoose_Button_ContioneGame";
    public const string Button_CloseContinueGame = "RoleChoose_Button_CloseContinueGame";
    
    /// <summary>
    /// Component on the root transform through which every lookup by key goes; it is set only when
    /// InitListen receives a non-null root.
    /// </summary>
    private UIRefrence m_UIRefrence;

    /// <summary>
    /// Child nodes are created along with the panel, so InitListen can call into them at once
    /// without a null check.
    /// </summary>
    public  RoleChooseIconItemUINode Item_0_RoleChooseIconItem = new RoleChooseIconItemUINode();
    public GameObject Obj_Item_0_RoleChooseIconItem;
    public  RoleChooseIconItemUINode Item_1_RoleChooseIconItem = new RoleChooseIconItemUINode();
    public GameObject Obj_Item_1_RoleChooseIconItem;
    public  RoleChooseIconItemUINode Item_2_RoleChooseIconItem = new RoleChooseIconItemUINode();
    public GameObject Obj_Item_2_RoleChooseIconItem;
    public  RoleChooseSkillItemUINode Item_0_RoleChooseSkillItem = new RoleChooseSkillItemUINode();
    public GameObject Obj_Item_0_RoleChooseSkillItem;
    public  RoleChooseSkillItemUINode Item_1_RoleChooseSkillItem = new RoleChooseSkillItemUINode();
    public GameObject Obj_Item_1_RoleChooseSkillItem;
    public  RoleChooseSkillItemUINode Item_2_RoleChooseSkillItem = new RoleChooseSkillItemUINode();
    public GameObject Obj_Item_2_RoleChooseSkillItem;
    public GiantUIButton m_Button_LeftArrow;
    public GiantUIButton m_Button_RightArrow;
    public GiantUIButton m_Button_Close;
    public GameObject GameObj_Dark_0;
    public GameObject GameObj_Dark_1;
    public GameObject GameObj_Dark_2;
    public GameObject GameObj_HighLight;
    public Transform Trans_IconItemRoot;
    public GiantUIButton m_Button_EnterGame;
    public UILabel Label_EnterGame;
    public Transform Trans_Contione;
    public GiantUIButton m_Button_ContioneGame;
    public GiantUIButton m_Button_CloseContinueGame;
    public UILabel Label_Loading;
    public UISprite Sprite_LoadingAnim;
    
    private Transform rootTrans;
    /// <summary>
    /// The private setter is empty, so assigning RootTrans has no effect; only InitListen changes
    /// the stored root.
    /// </summary>
    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    
    public void InitListen(Transform rootTrans)
    {
        // With a null root every lookup is skipped and the fields keep their earlier values.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
    
            // The child gets the transform of the referenced object, and the same key is fetched
            // again for the Obj_ field. The key strings must match the names stored in the
            // UIRefrence.
            Item_0_RoleChooseIconItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_0_RoleChooseIconItem").transform);
            Obj_Item_0_RoleChooseIconItem=m_UIRefrence.GetRefrence<GameObject>("Item_0_RoleChooseIconItem");
            Item_1_RoleChooseIconItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_1_RoleChooseIconItem").transform);
            Obj_Item_1_RoleChooseIconItem=m_UIRefrence.GetRefrence<GameObject>("Item_1_RoleChooseIconItem");
            Item_2_RoleChooseIconItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_2_RoleChooseIconItem").transform);
            Obj_Item_2_RoleChooseIconItem=m_UIRefrence.GetRefrence<GameObject>("Item_2_RoleChooseIconItem");
            Item_0_RoleChooseSkillItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_0_RoleChooseSkillItem").transform);
            Obj_Item_0_RoleChooseSkillItem=m_UIRefrence.GetRefrence<GameObject>("Item_0_RoleChooseSkillItem");
            Item_1_RoleChooseSkillItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_1_RoleChooseSkillItem").transform);
            Obj_Item_1_RoleChooseSkillItem=m_UIRefrence.GetRefrence<GameObject>("Item_1_RoleChooseSkillItem");
            Item_2_RoleChooseSkillItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_2_RoleChooseSkillItem").transform);
            Obj_Item_2_RoleChooseSkillItem=m_UIRefrence.GetRefrence<GameObject>("Item_2_RoleChooseSkillItem");
    
             GameObj_Dark_0 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Dark_0");
             GameObj_Dark_1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Dark_1");
             GameObj_Dark_2 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Dark_2");
             GameObj_HighLight = m_UIRefrence.GetRefrence<GameObject>("GameObj_HighLight");
             Trans_IconItemRoot = m_UIRefrence.GetRefrence<Transform>("Trans_IconItemRoot");
             Label_EnterGame = m_UIRefrence.GetRefrence<UILabel>("Label_EnterGame");
             Trans_Contione = m_UIRefrence.GetRefrence<Transform>("Trans_Contione");
             Label_Loading = m_UIRefrence.GetRefrence<UILabel>("Label_Loading");
             Sprite_LoadingAnim = m_UIRefrence.GetRefrence<UISprite>("Sprite_LoadingAnim");
        }
        // Runs outside the null check, so the button lookups go through whatever m_UIRefrence
        // holds at this point, which after a null root is the one from an earlier call, if any.
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         // Each RegButton result is stored in the matching m_Button_ field, and every button here
         // passes an empty string as the third argument.
         m_Button_LeftArrow= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_LeftArrow"), Button_LeftArrow, string.Empty);
         m_Button_RightArrow= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RightArrow"), Button_RightArrow, string.Empty);
         m_Button_Close= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
         m_Button_EnterGame= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_EnterGame"), Button_EnterGame, string.Empty);
         m_Button_ContioneGame= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ContioneGame"), Button_ContioneGame, string.Empty);
         m_Button_CloseContinueGame= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_CloseContinueGame"), Button_CloseContinueGame, string.Empty);
         }
}
