/*
 * Binds a skill selection panel. InitListen reads the UIRefrence on the root, initializes six
 * skill-rect child nodes from the transforms of their referenced objects, then fetches labels,
 * sprites, a texture and two transforms by key. Each child's GameObject is also kept in an Obj_
 * field fetched with the same key. Afterwards only a close button is registered, tagged
 * RoleSkillChoose_Button_Close. Until InitListen runs, the widget and Obj_ fields are null, while
 * the six child nodes already exist.
 */
using UnityEngine;
public class RoleSkillChooseUINode : BaseNodeMap
{
    public const string Button_Close = "RoleSkillChoose_Button_Close";
    
    private UIRefrence m_UIRefrence;

    /// <summary>
    /// Six fixed slots numbered 0 to 5, matching the keys Item_0_SkillRectItem through
    /// Item_5_SkillRectItem. Adding a slot needs a field pair here and a matching pair of lines in
    /// InitListen.
    /// </summary>
    public  SkillRectItemUINode Item_0_SkillRectItem = new SkillRectItemUINode();
    public GameObject Obj_Item_0_SkillRectItem;
    public  SkillRectItemUINode Item_1_SkillRectItem = new SkillRectItemUINode();
    public GameObject Obj_Item_1_SkillRectItem;
    public  SkillRectItemUINode Item_2_SkillRectItem = new SkillRectItemUINode();
    public GameObject Obj_Item_2_SkillRectItem;
    public  SkillRectItemUINode Item_3_SkillRectItem = new SkillRectItemUINode();
    public GameObject Obj_Item_3_SkillRectItem;
    public  SkillRectItemUINode Item_4_SkillRectItem = new SkillRectItemUINode();
    public GameObject Obj_Item_4_SkillRectItem;
    public  SkillRectItemUINode Item_5_SkillRectItem = new SkillRectItemUINode();
    public GameObject Obj_Item_5_SkillRectItem;
    public GiantUIButton m_Button_Close;
    public Transform Trans_SkillItem;
    public Transform Trans_SkillRectItemRoot;
    public UILabel Label_Descript;
    public UILabel Label_UnlockLev;
    public UILabel Label_Name;
    public UILabel Label_SkillType;
    public UISprite Sprite_CurSkillBg;
    public UISprite Sprite_CurSkillIcon;
    public UITexture Texture_SkillBrief;
    
    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
    
            // Each child is initialized before its Obj_ field is set, and the key is fetched
            // twice: once for the transform and once for the object itself.
            Item_0_SkillRectItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_0_SkillRectItem").transform);
            Obj_Item_0_SkillRectItem=m_UIRefrence.GetRefrence<GameObject>("Item_0_SkillRectItem");
            Item_1_SkillRectItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_1_SkillRectItem").transform);
            Obj_Item_1_SkillRectItem=m_UIRefrence.GetRefrence<GameObject>("Item_1_SkillRectItem");
            Item_2_SkillRectItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_2_SkillRectItem").transform);
            Obj_Item_2_SkillRectItem=m_UIRefrence.GetRefrence<GameObject>("Item_2_SkillRectItem");
            Item_3_SkillRectItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_3_SkillRectItem").transform);
            Obj_Item_3_SkillRectItem=m_UIRefrence.GetRefrence<GameObject>("Item_3_SkillRectItem");
            Item_4_SkillRectItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_4_SkillRectItem").transform);
            Obj_Item_4_SkillRectItem=m_UIRefrence.GetRefrence<GameObject>("Item_4_SkillRectItem");
            Item_5_SkillRectItem.InitListen( m_UIRefrence.GetRefrence<GameObject>("Item_5_SkillRectItem").transform);
            Obj_Item_5_SkillRectItem=m_UIRefrence.GetRefrence<GameObject>("Item_5_SkillRectItem");
    
             Trans_SkillItem = m_UIRefrence.GetRefrence<Transform>("Trans_SkillItem");
             Trans_SkillRectItemRoot = m_UIRefrence.GetRefrence<Transform>("Trans_SkillRectItemRoot");
             Label_Descript = m_UIRefrence.GetRefrence<UILabel>("Label_Descript");
             Label_UnlockLev = m_UIRefrence.GetRefrence<UILabel>("Label_UnlockLev");
             Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
             Label_SkillType = m_UIRefrence.GetRefrence<UILabel>("Label_SkillType");
             Sprite_CurSkillBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_CurSkillBg");
             Sprite_CurSkillIcon = m_UIRefrence.GetRefrence<UISprite>("Sprite_CurSkillIcon");
             Texture_SkillBrief = m_UIRefrence.GetRefrence<UITexture>("Texture_SkillBrief");
        }
        // Called even when the root was null, so the close button lookup then relies on
        // m_UIRefrence from an earlier call.
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         // Looks up the key Button_Close but registers it as RoleSkillChoose_Button_Close, which
         // differs from the close identifiers of the other panels here (RoleChoose_, Shop_,
         // UserGameSetting_).
         m_Button_Close= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
         }
}
