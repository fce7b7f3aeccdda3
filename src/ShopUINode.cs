/*
 * Binds a shop panel. InitListen reads the UIRefrence on the root and fetches three category
 * toggles (box, players, equipment) with their labels, plus labels named Euro, GoldenBall and
 * Diamond. It then registers the close button as Shop_Button_Close.
 */
using UnityEngine;
public class ShopUINode : BaseNodeMap
{
    public const string Button_Close = "Shop_Button_Close";
    
    private UIRefrence m_UIRefrence;

    public GiantUIButton m_Button_Close;
    /// <summary>
    /// Each toggle is paired with a label field of the same suffix, and both are fetched by keys
    /// equal to the field names.
    /// </summary>
    public UIToggle Toggle_Box;
    public UILabel Label_Box;
    public UIToggle Toggle_Players;
    public UILabel Label_Players;
    public UIToggle Toggle_Equipment;
    public UILabel Label_Equipment;
    public UILabel Label_Euro;
    public UILabel Label_GoldenBall;
    public UILabel Label_Diamond;
    
    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    
    public void InitListen(Transform rootTrans)
    {
        // A null root leaves every field unchanged, yet the close button is still looked up below.
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
    
             Toggle_Box = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Box");
             Label_Box = m_UIRefrence.GetRefrence<UILabel>("Label_Box");
             Toggle_Players = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Players");
             Label_Players = m_UIRefrence.GetRefrence<UILabel>("Label_Players");
             Toggle_Equipment = m_UIRefrence.GetRefrence<UIToggle>("Toggle_Equipment");
             Label_Equipment = m_UIRefrence.GetRefrence<UILabel>("Label_Equipment");
             Label_Euro = m_UIRefrence.GetRefrence<UILabel>("Label_Euro");
             Label_GoldenBall = m_UIRefrence.GetRefrence<UILabel>("Label_GoldenBall");
             Label_Diamond = m_UIRefrence.GetRefrence<UILabel>("Label_Diamond");
        }
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         m_Button_Close= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
         }
}
