/*
 * Binds a shot-strength gauge. InitListen reads the UIRefrence on the root and fetches by key a
 * slider, colour, area and tip sprites, a shoot block object, a pass transform and a glow object.
 * The node has no buttons, so RegButtonEvent is empty and the call after the lookups does nothing.
 */
using UnityEngine;
public class ShootStrenghUINode : BaseNodeMap
{
    
    private UIRefrence m_UIRefrence;

    public UISlider Slider_Strength;
    public UISprite Sprite_StrengthColor;
    public GameObject GameObj_ShootBlock;
    public UISprite Sprite_StrengthArea;
    public Transform Trans_Block_Pass;
    public GameObject GameObj_glow_fx;
    public UISprite Sprite_StrengthActTip;
    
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
    
             Slider_Strength = m_UIRefrence.GetRefrence<UISlider>("Slider_Strength");
             Sprite_StrengthColor = m_UIRefrence.GetRefrence<UISprite>("Sprite_StrengthColor");
             GameObj_ShootBlock = m_UIRefrence.GetRefrence<GameObject>("GameObj_ShootBlock");
             Sprite_StrengthArea = m_UIRefrence.GetRefrence<UISprite>("Sprite_StrengthArea");
             Trans_Block_Pass = m_UIRefrence.GetRefrence<Transform>("Trans_Block_Pass");
             GameObj_glow_fx = m_UIRefrence.GetRefrence<GameObject>("GameObj_glow_fx");
             Sprite_StrengthActTip = m_UIRefrence.GetRefrence<UISprite>("Sprite_StrengthActTip");
        }
        RegButtonEvent();
            }
    
    /// <summary>
    /// Empty: this node registers no buttons and declares no Button_ constants.
    /// </summary>
    private void RegButtonEvent()
    {
         }
}
