/*
 * Drives the charge meter for shots and passes. StrengthStart shows the bar, and Update fills it
 * with the rise in MatchData.InputStrength since the start. When input turns negative or the rise
 * reaches 1, the value and its zone are reported to GameModule, the bar hides after 1.5 seconds,
 * and shots show a result tip. The singleton is created lazily, but Init replaces it with the
 * object being initialised and supplies the UI node; most methods log and return while that node
 * is missing. Zone limits come from NGUIButtonHandler.STRENGTH_VALUE_1 and STRENGTH_VALUE_2.
 */
using Game;
using UnityEngine;

public class UIShootStrength
{
    #region 力度条

    /// <summary>
    /// Zone codes sent with the charging result: 2 below the first limit, 3 between the limits and
    /// 1 above the second.
    /// </summary>
    private const int ColorArea_Less = 2;
    private const int ColorArea_Greater = 1;
    private const int ColorArea_Perfect = 3;
    private static UIShootStrength instance;
    /// <summary>
    /// Result tip sprites for zone index 0, 1 and 2, picked in showStrenthTip.
    /// </summary>
    private readonly string[] actsprites = new string[3] {"text_7", "text_8", "text_9"};
    private ShootStrenghUINode ui;
    private int originWidth = 0;

    /// <summary>
    /// Pending LeanTween hide call. It is cancelled whenever the bar is shown or completed again,
    /// so an old timer cannot hide a newer bar.
    /// </summary>
    LTDescr ld;
    private bool isOnShow;
    /// <summary>
    /// Input strength captured when the bar opens; the fill is measured relative to it.
    /// </summary>
    private float startStrength = 0f;

    #endregion 力度条

    public static UIShootStrength Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UIShootStrength();
            }
            return instance;
        }
        // The setter does nothing; the instance is replaced only inside Init.
        private set { }
    }

    #region 力量条(只有在持球者身上才有)

    public void Init(ShootStrenghUINode uinode)
    {
        ui = uinode;
        // Bar width in UI units, used to place the zone markers.
        originWidth = 388;
        ui.Sprite_StrengthActTip.GetComponent<UIPlayTween>().resetOnPlay = true;

        instance = this;
        isOnShow = false;

        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.StrengthStart, OnStrengthStart);
    }

    private void OnStrengthStart(MatchEventData mevent)
    {
        ShowStrengthSlider();
        if (ui == null)
            return;
        ui.Slider_Strength.transform.parent.gameObject.SetActive(true);
    }

    private void ShowStrengthSlider()
    {
        if (ui == null || ui.RootTrans == null)
        {
            Debuger.Log("---->>ShowStrengthSlider  ui==null ");
            return;
        }
        // Cancels a hide still pending from the previous charge so it cannot close this one.
        if (ld != null)
        {
            ld.cancel();
        }

        if (ui.GameObj_glow_fx.gameObject.activeSelf)
            ui.GameObj_glow_fx.gameObject.SetActive(false);
        ui.Slider_Strength.value = 0;
        if (NGUIButtonHandler.STRENGTH_CHARGINGTYPE == message.ChargingType.PassBall)
            ui.Sprite_StrengthColor.spriteName = "coc02";
        else
            ui.Sprite_StrengthColor.spriteName = "coc01";

        startStrength = MatchData.InputStrength;

        SetStenghPerfactBolck();
        ui.RootTrans.gameObject.SetActive(true);
        isOnShow = true;
    }

    public void Update()
    {
        if (ui == null || ui.RootTrans == null)
            return;
        if (!ui.RootTrans.gameObject.activeSelf)
            return;
        UpdateStrength();
    }

    private void UpdateStrength()
    {
        if (ui == null)
        {
            Debuger.Log("---->>ShowStrengthSlider  ui==null ");
            return;
        }

        if (!isOnShow)
            return;

        // For a start of 0.2 and current input 0.9, the fill is 0.7; once input reaches 1.2 the
        // rise is 1 and charging ends at full. A negative input value ends charging as well.
        var strenth = MatchData.InputStrength - startStrength;
        var completed = MatchData.InputStrength < 0;

        var maxFarceOfComplet = strenth >= 1;

        if (completed || maxFarceOfComplet)
        {
            isOnShow = false;
            // Only the full-charge case forces the value to 1. When input ends, the last frame's
            // value is reported.
            if (maxFarceOfComplet)
            {
                ui.Slider_Strength.value = 1;
                SetStenghSilderColor(ui.Slider_Strength.value);
            }

            CompleteShowSlider(true);
            showStrenthTip();
        }
        else if (isOnShow)
        {
            ui.Slider_Strength.value = strenth;
            //设置不同等级的力量条颜色
            SetStenghSilderColor(ui.Slider_Strength.value);
        }
    }

    /// <summary>
    /// 设置不同等级的力量条颜色
    /// </summary>
    /// <param name="v"></param>
    private void SetStenghSilderColor(float v)
    {
        if (NGUIButtonHandler.STRENGTH_CHARGINGTYPE == message.ChargingType.PassBall)
        {
            ui.Sprite_StrengthColor.spriteName = "coc02";
            return;
        }

        // A value exactly equal to STRENGTH_VALUE_1 matches no branch, so the sprite and glow keep
        // their previous state.
        if (v >= 0f && v < NGUIButtonHandler.STRENGTH_VALUE_1)
        {
            ui.Sprite_StrengthColor.spriteName = "coc01";
            if (ui.GameObj_glow_fx.gameObject.activeSelf)
                ui.GameObj_glow_fx.gameObject.SetActive(false);
        }
        else if (v > NGUIButtonHandler.STRENGTH_VALUE_1 && v <= NGUIButtonHandler.STRENGTH_VALUE_2)
        {
            if (!ui.GameObj_glow_fx.gameObject.activeSelf)
                ui.GameObj_glow_fx.gameObject.SetActive(true);
            ui.Sprite_StrengthColor.spriteName = "coc02";
        }
        else if (v > NGUIButtonHandler.STRENGTH_VALUE_2)
        {
            ui.Sprite_StrengthColor.spriteName = "coc03";
            if (ui.GameObj_glow_fx.gameObject.activeSelf)
                ui.GameObj_glow_fx.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// 1 ,2 ,3  大力 小力 完美
    /// </summary>
    /// <param name="v"></param>
    /// <returns></returns>
    private int GetColorAread(float v)
    {
        // The default covers negative values and a value exactly at STRENGTH_VALUE_1.
        var type = ColorArea_Less;
        if (v >= 0f && v < NGUIButtonHandler.STRENGTH_VALUE_1)
        {
            type = ColorArea_Less; //小力
        }
        else if (v > NGUIButtonHandler.STRENGTH_VALUE_1 && v <= NGUIButtonHandler.STRENGTH_VALUE_2)
        {
            type = ColorArea_Perfect; //完美
        }
        else if (v > NGUIButtonHandler.STRENGTH_VALUE_2)
        {
            type = ColorArea_Greater; //大力
        }
        return type;
    }

    /// <summary>
    /// 设置力量条完美区块宽度和位置
    /// </summary>
    private void SetStenghPerfactBolck()
    {
        if (ui == null)
        {
            Debuger.Log("---->>SetStenghPerfactBolck  ui==null ");
            return;
        }

        // For a shot the block spans the two limits: with 0.4 and 0.7 it starts at x = 155.2 and
        // is (int)(271.6 - 155.2) = 116 wide. For a pass only a marker at the first limit is
        // shown.
        if (NGUIButtonHandler.STRENGTH_CHARGINGTYPE == message.ChargingType.ShootBall)
        {
            var vpos = Vector3.zero;
            vpos.x = Mathf.Clamp01(NGUIButtonHandler.STRENGTH_VALUE_1)*originWidth;

            var vpos2 = Vector3.zero;
            vpos2.x = Mathf.Clamp01(NGUIButtonHandler.STRENGTH_VALUE_2)*originWidth;
            //射门显示区域
            ui.Trans_Block_Pass.gameObject.SetActive(false);
            ui.GameObj_ShootBlock.SetActive(true);
            ui.Sprite_StrengthArea.transform.localPosition = vpos;
            ui.Sprite_StrengthArea.width = (int) (vpos2.x - vpos.x);
        }
        else
        {
            var vpos = Vector3.zero;
            vpos.x = Mathf.Clamp01(NGUIButtonHandler.STRENGTH_VALUE_1)*originWidth;
            //传球显示区域
            ui.Trans_Block_Pass.localPosition = vpos;
            ui.GameObj_ShootBlock.SetActive(false);
            ui.Trans_Block_Pass.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 持球者射门
    /// </summary>
    /// <param name="isMsg">是否上报蓄力结果</param>
    public void CompleteShowSlider(bool isMsg = false)
    {
        // The result is reported before the null check, using the slider's current value.
        if (isMsg)
        {
            var colorType = GetColorAread(ui.Slider_Strength.value);
            Singleton<GameModule>.Instance.RequestUserInputChargingFinish(ui.Slider_Strength.value, colorType);
        }
            

        if (ui == null || ui.RootTrans == null)
        {
            Debuger.Log("---->>CompleteShowSlider  ui==null ", LogColor.red);
            return;
        }

        if (ld != null)
        {
            ld.cancel();
        }
        // The bar stays visible for 1.5 seconds before hiding.
        ld = LeanTween.delayedCall(1.5f, () => { ui.RootTrans.gameObject.SetActive(false); });
    }

    /// <summary>
    ///     显示中场带球力度表悬浮按钮震动状态机
    /// </summary>
    private void showStrenthTip()
    {
        // Only shots show the result tip; for passes it is hidden.
        if (NGUIButtonHandler.STRENGTH_CHARGINGTYPE != message.ChargingType.ShootBall)
        {
            ui.Sprite_StrengthActTip.gameObject.SetActive(false);
            return;
        }
        Debuger.Log("showStrenthTip");
        var actType = 0;

        var v = ui.Slider_Strength.value;
        // actType stays 0 for a value exactly at STRENGTH_VALUE_1.
        if (v >= 0f && v < NGUIButtonHandler.STRENGTH_VALUE_1)
        {
            actType = 0;
        }
        else if (v > NGUIButtonHandler.STRENGTH_VALUE_1 && v <= NGUIButtonHandler.STRENGTH_VALUE_2)
        {
            actType = 1;
        }
        else if (v > NGUIButtonHandler.STRENGTH_VALUE_2)
        {
            actType = 2;
        }

        ui.Sprite_StrengthActTip.gameObject.SetActive(true);
        ui.Sprite_StrengthActTip.spriteName = actsprites[actType];
        ui.Sprite_StrengthActTip.GetComponent<UIPlayTween>().Play(true);
    }

    #endregion 力量条(只有在持球者身上才有)
}
