/*
 * Binds one season honour entry. InitListen reads the UIRefrence on the given root and fetches an
 * icon texture, cup name label, a normal-star object with seven sprites, and a super-star object
 * with its sprite and count label, then registers one click button. The fields mirror one entry of
 * SeasonCountBoxUINode without the entry suffix, plus GameObj_Stars, Label_SeasonName and
 * Label_State.
 */
using UnityEngine;
public class SeasonHornourItemUINode : BaseNodeMap
{
    /// <summary>
    /// The identifier carries the CupShortInfo_ prefix rather than one matching the class name, and
    /// the key looked up for the button is Button_OnClickItem.
    /// </summary>
    public const string Button_OnClickItem = "CupShortInfo_Button_OnClickItem";
    
    private UIRefrence m_UIRefrence;

    public GameObject GameObj_Stars;
    public UITexture Texture_SeasonIcon;
    public GameObject GameObj_NormalStar;
    /// <summary>
    /// Seven star sprites numbered 0 to 6, looked up by the keys Sprite_CupStar_0 through
    /// Sprite_CupStar_6.
    /// </summary>
    public UISprite Sprite_CupStar_0;
    public UISprite Sprite_CupStar_1;
    public UISprite Sprite_CupStar_2;
    public UISprite Sprite_CupStar_3;
    public UISprite Sprite_CupStar_4;
    public UISprite Sprite_CupStar_5;
    public UISprite Sprite_CupStar_6;
    public UILabel Label_SeasonName;
    public UILabel Label_CupName;
    public UILabel Label_State;
    public GiantUIButton m_Button_OnClickItem;
    public GameObject GameObj_SuperStarInfo;
    public UISprite Sprite_Star;
    public UILabel Label_SuperStarNum;
    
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
    
             GameObj_Stars = m_UIRefrence.GetRefrence<GameObject>("GameObj_Stars");
             Texture_SeasonIcon = m_UIRefrence.GetRefrence<UITexture>("Texture_SeasonIcon");
             GameObj_NormalStar = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalStar");
             Sprite_CupStar_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0");
             Sprite_CupStar_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1");
             Sprite_CupStar_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_2");
             Sprite_CupStar_3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_3");
             Sprite_CupStar_4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_4");
             Sprite_CupStar_5 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_5");
             Sprite_CupStar_6 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_6");
             Label_SeasonName = m_UIRefrence.GetRefrence<UILabel>("Label_SeasonName");
             Label_CupName = m_UIRefrence.GetRefrence<UILabel>("Label_CupName");
             Label_State = m_UIRefrence.GetRefrence<UILabel>("Label_State");
             GameObj_SuperStarInfo = m_UIRefrence.GetRefrence<GameObject>("GameObj_SuperStarInfo");
             Sprite_Star = m_UIRefrence.GetRefrence<UISprite>("Sprite_Star");
             Label_SuperStarNum = m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum");
        }
        // Called outside the null check, like the other nodes, so it runs even for a null root.
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         m_Button_OnClickItem= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_OnClickItem"), Button_OnClickItem, string.Empty);
         }
}
