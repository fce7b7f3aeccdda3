/*
 * Maps one skill slot of a skill-choosing prefab to public fields and registers its single button.
 * InitListen caches the root and its UIRefrence, then looks up the background, name, icon, lock
 * label and state objects. It then calls RegButtonEvent, which fetches the Button_Skill object
 * through the same UIRefrence and hands it to the inherited RegButton.
 */
using UnityEngine;

public class SkillRectItemUINode
     : BaseNodeMap
{
    /// <summary>
    /// Passed to RegButton as the button's identifier; it differs from the short lookup key
    /// "Button_Skill" used to find the object.
    /// </summary>
    public const string Button_Skill = "RoleSkillChoose_Button_Skill";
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

    public GiantUIButton m_Button_Skill;

    public UISprite Sprite_Bg;
    public UILabel Label_SkillName;
    public UISprite Sprite_SkillIcon;
    public GameObject GameObj_OnEquip;
    public GameObject GameObj_OnDoom;
    public GameObject GameObj_OnLock;
    public UILabel Label_OnLock;
    public GameObject GameObj_New;

    public void InitListen(Transform rootTrans)
    {
        if(rootTrans != null)
        {
            this.rootTrans = rootTrans;
            this.m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Sprite_Bg = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_Bg");
            Label_SkillName = this.m_UIRefrence.GetRefrence<UILabel>("Label_SkillName");
            Sprite_SkillIcon = this.m_UIRefrence.GetRefrence<UISprite>("Sprite_SkillIcon");
            GameObj_OnEquip = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_OnEquip");
            GameObj_OnDoom = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_OnDoom");
            GameObj_OnLock = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_OnLock");
            Label_OnLock = this.m_UIRefrence.GetRefrence<UILabel>("Label_OnLock");
            GameObj_New = this.m_UIRefrence.GetRefrence<GameObject>("GameObj_New");
        }
        this.RegButtonEvent();
    }

    void RegButtonEvent()
    {
        // m_UIRefrence must already be set here, either by this call or by an earlier one with a
        // non-null root.
        this.m_Button_Skill=this.RegButton(this.m_UIRefrence.GetRefrence<GameObject>("Button_Skill"),Button_Skill,string.Empty);
    }

}
