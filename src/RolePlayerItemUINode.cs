/*
 * Binds a role list item to fields: InitListen reads the UIRefrence on the given root, fetches two
 * GameObjects and an icon sprite by key, then registers three buttons tagged with RoleCenter_
 * identifiers.
 */
using UnityEngine;
public class RolePlayerItemUINode : BaseNodeMap
{
    public const string Button_OnUse = "RoleCenter_Button_OnUse";
    public const string Button_ToUse = "RoleCenter_Button_ToUse";
    public const string Button_Item = "RoleCenter_Button_Item";
    
    private UIRefrence m_UIRefrence;

    public GiantUIButton m_Button_OnUse;
    public GiantUIButton m_Button_ToUse;
    public GiantUIButton m_Button_Item;
    public GameObject GameObj_Doom;
    public GameObject GameObj_NotHave;
    public UISprite Sprite_Icon;
    
    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    
    public void InitListen(Transform rootTrans)
    {
        // A null root skips these lookups but not the button registration below, which then uses
        // the UIRefrence from an earlier call, if any.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
    
             GameObj_Doom = m_UIRefrence.GetRefrence<GameObject>("GameObj_Doom");
             GameObj_NotHave = m_UIRefrence.GetRefrence<GameObject>("GameObj_NotHave");
             Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
        }
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         // The key looked up (Button_OnUse) and the identifier registered
         // (RoleCenter_Button_OnUse) differ only by the prefix, and all three buttons follow that
         // pattern.
         m_Button_OnUse= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OnUse"), Button_OnUse, string.Empty);
         m_Button_ToUse= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToUse"), Button_ToUse, string.Empty);
         m_Button_Item= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Item"), Button_Item, string.Empty);
         }
}
