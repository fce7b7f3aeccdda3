/*
 * Shows one attribute sheet taken from config. The static position and level set through SetPosLv
 * select a RoleSmallAttrConfig, and InitUI, run once from OnAwake, copies each of its thirteen
 * stats into a label and a slider. Because the lookup happens during OnAwake, SetPosLv has to be
 * called before the screen is created. Values set after that reach the labels only when the screen
 * is built again. Closing the screen turns the role-center model back on.
 */
using UnityEngine;

public class UIRoleCenterAttr : BaseUI
{
    private RoleCenterAttrUINode ui;
    private UIPlayTween playTween;
    /// <summary>
    /// Static so they can be set before any instance exists; InitUI reads them during OnAwake.
    /// </summary>
    static private int pos;
    static private int lv;

    public UIRoleCenterAttr()
    {

    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new RoleCenterAttrUINode();
        ui.InitListen(transform);
        IsDestroy = true;

        ui.m_Button_Close.onClick = OnCloseBtnClick;

        playTween = GetComponent<UIPlayTween>();
        InitUI();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        AudioManager.Instance.PlaySoundOnce("ui_dialogbox", 1f);
        // Fixed local position applied on every open, before the open tween plays.
        this.transform.localPosition = new Vector3(0, 0, -314);
        if (playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
    }

    private void OnCloseBtnClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        IsDestroy = true;
        Singleton<UIManager>.Instance.CloseUI<UIRoleCenterAttr>();
        // Hands visibility of the role model back to the role center once this sheet is gone.
        UIRoleCenter.SetModelActive(true);
    }

    static public void SetPosLv(int postion, int level)
    {
        pos = postion;
        lv = level;
    }

    private void InitUI()
    {
        // With no matching config, every label and slider is left untouched.
        RoleSmallAttrConfig config = ConfigManager.GetSmallAttr(pos, lv);
        if (config == null)
            return;

        ui.Label_Speed.text = config.speed.ToString();
        // Slider fill is the stat divided by 150: speed 75 gives 0.5. Every stat below uses the
        // same scale.
        ui.Slider_Speed.value = config.speed / 150.0f;

        ui.Label_Power.text = config.power.ToString();
        ui.Slider_Power.value = config.power / 150.0f;

        ui.Label_Adjust.text = config.agile.ToString();
        ui.Slider_Adjust.value = config.agile / 150.0f;

        ui.Label_Jump.text = config.boundce.ToString();
        ui.Slider_Jump.value = config.boundce / 150.0f;

        ui.Label_Endurance.text = config.endurance.ToString();
        ui.Slider_Endurance.value = config.endurance / 150.0f;

        ui.Label_PassBall.text = config.pass.ToString();
        ui.Slider_PassBall.value = config.pass / 150.0f;

        ui.Label_ShootBall.text = config.shootTec.ToString();
        ui.Slider_ShootBall.value = config.shootTec / 150.0f;

        ui.Label_DragBall.text = config.steals.ToString();
        ui.Slider_DragBall.value = config.steals / 150.0f;

        ui.Label_ShootPower.text = config.ShootPower.ToString();
        ui.Slider_ShootPower.value = config.ShootPower / 150.0f;

        ui.Label_SpadeBall.text = config.slidingTackle.ToString();
        ui.Slider_SpadeBall.value = config.slidingTackle / 150.0f;

        ui.Label_DriverBall.text = config.dribbleTec.ToString();
        ui.Slider_DriverBall.value = config.dribbleTec / 150.0f;

        ui.Label_BlockBall.text = config.intercept.ToString();
        ui.Slider_BlockBall.value = config.intercept / 150.0f;

        ui.Label_DriverBallSpeed.text = config.dribbleSpeed.ToString();
        ui.Slider_DriverBallSpeed.value = config.dribbleSpeed / 150.0f;

        ui.Label_Stare.text = config.marker.ToString();
        ui.Slider_Stare.value = config.marker / 150.0f;
    }
}
