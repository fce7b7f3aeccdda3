/*
 * Binds a two-entry season result box. InitListen reads the UIRefrence on the root and first
 * fetches the root transform and the title label. Then, for entries 0 and 1, it fetches a
 * container transform, an icon texture, a cup name label, a super-star object with its sprite and
 * count label, and a normal-star object with seven star sprites. The single continue button is
 * registered last. There are no child nodes, so every widget is filled directly here.
 */
using UnityEngine;
public class SeasonCountBoxUINode : BaseNodeMap
{
    public const string Button_ContinueButton = "SeasonCountBox_Button_ContinueButton";
    
    private UIRefrence m_UIRefrence;

    public Transform Trans_Root;
    public UILabel Label_TitleName;
    /// <summary>
    /// Suffix _0 marks the first entry and _1 the second, and the same field layout repeats for
    /// both.
    /// </summary>
    public Transform Trans_Item_0;
    public UITexture Texture_Icon_0;
    public UILabel Label_CupName_0;
    public GameObject GameObj_SuperStarInfo_0;
    public UISprite Sprite_Star_0;
    public UILabel Label_SuperStarNum_0;
    /// <summary>
    /// The super-star and normal-star objects are separate fields per entry, while their star
    /// sprites and count label are fetched as fields of their own.
    /// </summary>
    public GameObject GameObj_NormalStar_0;
    /// <summary>
    /// Star sprites are named Sprite_CupStar_&lt;entry&gt;_&lt;star&gt;, with stars numbered 0 to
    /// 6, seven per entry; for example, Sprite_CupStar_1_3 is the fourth star of the second entry.
    /// </summary>
    public UISprite Sprite_CupStar_0_0;
    public UISprite Sprite_CupStar_0_1;
    public UISprite Sprite_CupStar_0_2;
    public UISprite Sprite_CupStar_0_3;
    public UISprite Sprite_CupStar_0_4;
    public UISprite Sprite_CupStar_0_5;
    public UISprite Sprite_CupStar_0_6;
    public Transform Trans_Item_1;
    public UITexture Texture_Icon_1;
    public UILabel Label_CupName_1;
    public GameObject GameObj_SuperStarInfo_1;
    public UISprite Sprite_Star_1;
    public UILabel Label_SuperStarNum_1;
    public GameObject GameObj_NormalStar_1;
    public UISprite Sprite_CupStar_1_0;
    public UISprite Sprite_CupStar_1_1;
    public UISprite Sprite_CupStar_1_2;
    public UISprite Sprite_CupStar_1_3;
    public UISprite Sprite_CupStar_1_4;
    public UISprite Sprite_CupStar_1_5;
    public UISprite Sprite_CupStar_1_6;
    public GiantUIButton m_Button_ContinueButton;
    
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
    
             Trans_Root = m_UIRefrence.GetRefrence<Transform>("Trans_Root");
             Label_TitleName = m_UIRefrence.GetRefrence<UILabel>("Label_TitleName");
             // Lookups for entry 0 run in the same order as the field list: container, icon, name,
             // super-star widgets, then the seven normal stars.
             Trans_Item_0 = m_UIRefrence.GetRefrence<Transform>("Trans_Item_0");
             Texture_Icon_0 = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon_0");
             Label_CupName_0 = m_UIRefrence.GetRefrence<UILabel>("Label_CupName_0");
             GameObj_SuperStarInfo_0 = m_UIRefrence.GetRefrence<GameObject>("GameObj_SuperStarInfo_0");
             Sprite_Star_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Star_0");
             Label_SuperStarNum_0 = m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum_0");
             GameObj_NormalStar_0 = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalStar_0");
             Sprite_CupStar_0_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_0");
             Sprite_CupStar_0_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_1");
             Sprite_CupStar_0_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_2");
             Sprite_CupStar_0_3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_3");
             Sprite_CupStar_0_4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_4");
             Sprite_CupStar_0_5 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_5");
             Sprite_CupStar_0_6 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_0_6");
             // Entry 1 repeats the entry 0 sequence key for key, with the suffix _1.
             Trans_Item_1 = m_UIRefrence.GetRefrence<Transform>("Trans_Item_1");
             Texture_Icon_1 = m_UIRefrence.GetRefrence<UITexture>("Texture_Icon_1");
             Label_CupName_1 = m_UIRefrence.GetRefrence<UILabel>("Label_CupName_1");
             GameObj_SuperStarInfo_1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_SuperStarInfo_1");
             Sprite_Star_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_Star_1");
             Label_SuperStarNum_1 = m_UIRefrence.GetRefrence<UILabel>("Label_SuperStarNum_1");
             GameObj_NormalStar_1 = m_UIRefrence.GetRefrence<GameObject>("GameObj_NormalStar_1");
             Sprite_CupStar_1_0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_0");
             Sprite_CupStar_1_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_1");
             Sprite_CupStar_1_2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_2");
             Sprite_CupStar_1_3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_3");
             Sprite_CupStar_1_4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_4");
             Sprite_CupStar_1_5 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_5");
             Sprite_CupStar_1_6 = m_UIRefrence.GetRefrence<UISprite>("Sprite_CupStar_1_6");
        }
        // Registration runs whether or not the root was null.
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         // The key Button_ContinueButton maps to the identifier
         // SeasonCountBox_Button_ContinueButton.
         m_Button_ContinueButton= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ContinueButton"), Button_ContinueButton, string.Empty);
         }
}
