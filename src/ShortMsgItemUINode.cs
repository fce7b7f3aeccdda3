/*
 * Binds the named children of a short-message prefab to public fields so other code can set their
 * text and visibility. InitListen reads a UIRefrence component from the given root, wires three
 * nested colour-item nodes to their own sub-roots, then fills the own-team and other-team player
 * objects and labels. It ends by calling RegButtonEvent, which registers nothing in this node.
 * Every field except the three nested node instances stays unset until InitListen runs with a
 * non-null root.
 */
using UnityEngine;

public class ShortMsgItemUINode
     : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    Transform rootTrans;
    public Transform RootTrans
    {
        get
        {
            return rootTrans;
        }
        // The private setter discards its value, so rootTrans changes only through the field write
        // in InitListen.
        private set
        {
        }
    }


    /// <summary>
    /// Nested nodes are created with the object so InitListen can call their own InitListen
    /// directly; each is paired with an Obj_ field holding the same GameObject, fetched a second
    /// time by the same key.
    /// </summary>
    public ShortMsgColorItemUINode Item_1_ShortMsgColorItem = new ShortMsgColorItemUINode();
    public GameObject Obj_Item_1_ShortMsgColorItem;
    public ShortMsgColorItemUINode Item_2_ShortMsgColorItem = new ShortMsgColorItemUINode();
    public GameObject Obj_Item_2_ShortMsgColorItem;
    public ShortMsgColorItemUINode Item_3_ShortMsgColorItem = new ShortMsgColorItemUINode();
    public GameObject Obj_Item_3_ShortMsgColorItem;
    public GameObject GameObj_OtherTeamPlayer;
    public UILabel Label_OtherTeamMsg;
    public UILabel Label_OtherTeamMsg2;
    public GameObject GameObj_SelfTeamPlayer;
    public UILabel Label_SelfTeamMsg;
    public UILabel Label_SelfTeamMsg2;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            this.Item_1_ShortMsgColorItem.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("Item_1_ShortMsgColorItem").transform);
            Obj_Item_1_ShortMsgColorItem = this.m_UIRefrence.GetRefrence<GameObject>("Item_1_ShortMsgColorItem");
            this.Item_2_ShortMsgColorItem.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("Item_2_ShortMsgColorItem").transform);
            Obj_Item_2_ShortMsgColorItem = this.m_UIRefrence.GetRefrence<GameObject>("Item_2_ShortMsgColorItem");
            this.Item_3_ShortMsgColorItem.InitListen(this.m_UIRefrence.GetRefrence<GameObject>("Item_3_ShortMsgColorItem").transform);
            Obj_Item_3_ShortMsgColorItem = this.m_UIRefrence.GetRefrence<GameObject>("Item_3_ShortMsgColorItem");
            GameObj_OtherTeamPlayer = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_OtherTeamPlayer");
            Label_OtherTeamMsg = this.m_UIRefrence.GetRefrence<UILabel>("Label_OtherTeamMsg");
            Label_OtherTeamMsg2 = this.m_UIRefrence.GetRefrence<UILabel>("Label_OtherTeamMsg2");
            GameObj_SelfTeamPlayer = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_SelfTeamPlayer");
            Label_SelfTeamMsg = this.m_UIRefrence.GetRefrence<UILabel>("Label_SelfTeamMsg");
            Label_SelfTeamMsg2 = this.m_UIRefrence.GetRefrence<UILabel>("Label_SelfTeamMsg2");
        }
        // Runs outside the null check, so it is called whether or not a root was given.
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
    }

}
