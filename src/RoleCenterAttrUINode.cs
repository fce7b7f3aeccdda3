/*
 * Binds the role attribute panel, which shows fourteen attributes, each as a UILabel paired with a
 * UISlider. InitListen gets the UIRefrence from the root and resolves all twenty-eight widgets by
 * keys equal to their field names. RegButtonEvent then registers the close button. Unlike its
 * sibling nodes, this class keeps no root transform and exposes no RootTrans property.
 */
using UnityEngine;

/// <summary>
/// class: RoleCenterAttrUINode
/// </summary>
public class RoleCenterAttrUINode : BaseNodeMap
{
    /// <summary>
    /// Assigned only when InitListen gets a non-null root; it is the single source for every widget
    /// lookup and for the close-button registration.
    /// </summary>
    private UIRefrence m_UIRefrence;
    public const string Button_Close = "RoleCenterAttr_Button_Close";
    public UILabel Label_Speed;
    public UISlider Slider_Speed;
    public UILabel Label_Power;
    public UISlider Slider_Power;
    /// <summary>
    /// Pairs are not declared in a fixed label-then-slider order (Adjust and ShootPower list the
    /// slider first). The order does not matter, as each field is filled by its own independent
    /// lookup.
    /// </summary>
    public UISlider Slider_Adjust;
    public UILabel Label_Adjust;
    public UILabel Label_Jump;
    public UISlider Slider_Jump;
    public UILabel Label_Endurance;
    public UISlider Slider_Endurance;
    public UILabel Label_Stare;
    public UISlider Slider_Stare;
    public UILabel Label_PassBall;
    public UISlider Slider_PassBall;
    public UILabel Label_ShootBall;
    public UISlider Slider_ShootBall;
    public UILabel Label_DragBall;
    public UISlider Slider_DragBall;
    public UISlider Slider_ShootPower;
    public UILabel Label_ShootPower;
    public UILabel Label_SpadeBall;
    public UISlider Slider_SpadeBall;
    public UILabel Label_DriverBall;
    public UISlider Slider_DriverBall;
    public UILabel Label_BlockBall;
    public UISlider Slider_BlockBall;
    public UILabel Label_DriverBallSpeed;
    public UISlider Slider_DriverBallSpeed;
    public GiantUIButton m_Button_Close;

    /// <summary>
    /// 初始化监听器节点
    /// </summary>

    /// <param name="rootTrans">根节点变换组件</param>
    public void InitListen(Transform rootTrans)
    {
        // A null root skips every lookup, leaving all labels and sliders null, while
        // RegButtonEvent is still called afterwards.
        if (rootTrans != null)
        {
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            // The string keys are separate literals, so renaming a field leaves its key unchanged;
            // each key must match an entry held by the root's UIRefrence.
            Label_Speed = m_UIRefrence.GetRefrence<UILabel>("Label_Speed");
            Slider_Speed = m_UIRefrence.GetRefrence<UISlider>("Slider_Speed");
            Label_Power = m_UIRefrence.GetRefrence<UILabel>("Label_Power");
            Slider_Power = m_UIRefrence.GetRefrence<UISlider>("Slider_Power");
            Slider_Adjust = m_UIRefrence.GetRefrence<UISlider>("Slider_Adjust");
            Label_Adjust = m_UIRefrence.GetRefrence<UILabel>("Label_Adjust");
            Label_Jump = m_UIRefrence.GetRefrence<UILabel>("Label_Jump");
            Slider_Jump = m_UIRefrence.GetRefrence<UISlider>("Slider_Jump");
            Label_Endurance = m_UIRefrence.GetRefrence<UILabel>("Label_Endurance");
            Slider_Endurance = m_UIRefrence.GetRefrence<UISlider>("Slider_Endurance");
            Label_Stare = m_UIRefrence.GetRefrence<UILabel>("Label_Stare");
            Slider_Stare = m_UIRefrence.GetRefrence<UISlider>("Slider_Stare");
            Label_PassBall = m_UIRefrence.GetRefrence<UILabel>("Label_PassBall");
            Slider_PassBall = m_UIRefrence.GetRefrence<UISlider>("Slider_PassBall");
            Label_ShootBall = m_UIRefrence.GetRefrence<UILabel>("Label_ShootBall");
            Slider_ShootBall = m_UIRefrence.GetRefrence<UISlider>("Slider_ShootBall");
            Label_DragBall = m_UIRefrence.GetRefrence<UILabel>("Label_DragBall");
            Slider_DragBall = m_UIRefrence.GetRefrence<UISlider>("Slider_DragBall");
            Slider_ShootPower = m_UIRefrence.GetRefrence<UISlider>("Slider_ShootPower");
            Label_ShootPower = m_UIRefrence.GetRefrence<UILabel>("Label_ShootPower");
            Label_SpadeBall = m_UIRefrence.GetRefrence<UILabel>("Label_SpadeBall");
            Slider_SpadeBall = m_UIRefrence.GetRefrence<UISlider>("Slider_SpadeBall");
            Label_DriverBall = m_UIRefrence.GetRefrence<UILabel>("Label_DriverBall");
            Slider_DriverBall = m_UIRefrence.GetRefrence<UISlider>("Slider_DriverBall");
            Label_BlockBall = m_UIRefrence.GetRefrence<UILabel>("Label_BlockBall");
            Slider_BlockBall = m_UIRefrence.GetRefrence<UISlider>("Slider_BlockBall");
            Label_DriverBallSpeed = m_UIRefrence.GetRefrence<UILabel>("Label_DriverBallSpeed");
            Slider_DriverBallSpeed = m_UIRefrence.GetRefrence<UISlider>("Slider_DriverBallSpeed");
        }
        RegButtonEvent();
    }
    
    /// <summary>
    /// 初始化通用按键
    /// </summary>
    private void RegButtonEvent()
    {
        // Passes "RoleCenterAttr_Button_Close", not the lookup key, as the second argument of
        // RegButton; the returned GiantUIButton is the only button this panel exposes.
        m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
    }
}
