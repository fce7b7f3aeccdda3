/*
 * Levels up a suit. Callers set the static Info (the suit on sale and in the bag) and AvatarInfo
 * (the model request) before opening. OnRefreshUI rebuilds a SuitComplicValue from Info, shows the
 * full-level state or the two- or three-ingredient panel and the price, and restarts the model
 * preview. The make button checks the data, the money and the materials, then asks the server. On
 * success it updates GameData, the equipment model and the suit page, writes the new level back
 * into Info and AvatarInfo, and refreshes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using message;
using UnityEngine;
using Game;

public class UISuitLevelUp : BaseUI
{
    private AvatarSuitComplicUINode ui;

    private static UISuitLevelUp instance;

    public static p_avatar_suit_on_sell_info Info;

    public static p_user_avatar AvatarInfo;

    /// <summary>
    /// Built from Info in InitUI and read by OnMakeBtn and InitModel. It must exist before the
    /// model coroutine resumes.
    /// </summary>
    private SuitComplicValue complicValue;

    private ComplicePathType pathType;

    private bool isNeedMony = false;

    private MatchAvatarPlayer curAvatarModel = null;

    int price = 0;
    MoneyType moneyType = MoneyType.GoldenBall;

    public static UISuitLevelUp Instance
    {
        get { return instance; }
        private set { }
    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new AvatarSuitComplicUINode();
        ui.InitListen(this.transform);
        instance = this;

        // The make panels are added once; InitUI reaches them through their static Instance.
        ui.Obj_UI_AvatarSuitMakeC2.AddComponent<UIAvatarSuitMakeC2>();
        ui.Obj_UI_AvatarSuitMakeC3.AddComponent<UIAvatarSuitMakeC3>();

        ui.m_Button_Close.onClick = OnCloseUI;
        ui.m_Button_Make.onClick = OnMakeBtn;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        this.transform.localPosition = new Vector3(0,0,308f);

         OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    private void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UISuitLevelUp>();
    }

    /// <summary>
    /// Checks run in order: no data, then money via CheckMonoyPay when a part-group config exists,
    /// then materials. A failing check stops before the request, and only the first and last show a
    /// tip here.
    /// </summary>
    private void OnMakeBtn(BaseUIButton btn)
    {
        if (complicValue == null)
        {
            Singleton<UIManager>.Instance.ShowTip("信息错误!");
            return;
        }

        if (complicValue.PartGroupConfig != null && !Singleton<AvatarUtils>.Instance.CheckMonoyPay(complicValue.PartGroupConfig.Pricetype, complicValue.PartGroupConfig.Price))
        {
            return;
        }

        if (!complicValue.SuitMaterialComplicValue.MatchAllCondition)
        {
            Singleton<UIManager>.Instance.ShowTip("材料不足!");
            return;
        }

        System.Action<m_avatar_suit_levelup_toc, RetErrorMsg> OnFinished = (m_avatar_suit_levelup_toc toc, RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }

            // The suit data is stored, the consumed materials are deducted, and the other views
            // are refreshed before this view reloads.
            Singleton<GameData>.Instance.RefreshUserSuit(toc.suit_info);
            Singleton<GameData>.Instance.RefreshSuitUpdateMaterialConsume(complicValue.SuitMaterialComplicValue.ValueList);
            UIAvatarEquip.Instance.RefreshAvatarModel();
            UIAvatarSuitPage.Instance.ReSetItemInfo();
            RefreshUIData(toc.suit_info);
        };

        Singleton<GameModule>.Instance.RequestAvatarSuitLevelup(OnFinished, Info.on_sell.id);
    }

    /// <summary>
    /// Info.on_bag is updated before OnRefreshUI because InitUI rebuilds complicValue from Info.
    /// </summary>
    private void RefreshUIData(p_avatar_suit_in_bag suitInfo)
    {
        Info.on_bag = suitInfo;
        AvatarInfo.suit_level = suitInfo.level;
        OnRefreshUI();
    }

    private void OnRefreshUI()
    {
        InitUI();

        StartCoroutine(InitModel());
    }

    /// <summary>
    /// The old model is destroyed at once, then one frame passes before the new one is requested
    /// with the current suit id. The finish callback attaches the new model on layer 9 and makes it
    /// current.
    /// </summary>
    private IEnumerator InitModel()
    {
        ui.Trans_Role.localEulerAngles = UserConst.AvatarUIModelEuler();
        
        if (curAvatarModel != null )
        {
            DestroyImmediate(curAvatarModel.gameObject);
        }
        yield return null;
        MatchAvatarPlayer av = null;
        p_user_avatar avatardata = AvatarInfo;
        avatardata.suit_id = complicValue.SuitConfig.Id;
        System.Action finish = () =>
        {
            // av is assigned only when CreateAvatarPlayer returns, so this guard covers a callback
            // that runs before that or a creation that yields no player.
            if (av == null)
            {
                Debuger.Log("---->> ***** error av ==null ");
                return;
            }
            NGUITools.SetChildLayer(av.transform, 9);
            UIUtil.AddChild(ui.Trans_Role, av.gameObject);
            av.gameObject.SetActive(true);
            curAvatarModel = av;
        };

        av = Singleton<AvatarResMgr>.Instance.CreateAvatarPlayer(avatardata, finish);        
    }

    /// <summary>
    /// After 0.3 seconds, attaches curAvatarModel under Trans_Role on layer 9 and renames it after
    /// the body, suit and level in AvatarInfo.
    /// </summary>
    private IEnumerator SetModel()
    {
        yield return new WaitForSeconds(0.3f);
        NGUITools.SetChildLayer(curAvatarModel.transform, 9);
        UIUtil.AddChild(ui.Trans_Role, curAvatarModel.gameObject);
        curAvatarModel.gameObject.SetActive(true);
        curAvatarModel.name = "body_id " + AvatarInfo.body_id + " suit_id " + AvatarInfo.suit_id + " suit_level " + AvatarInfo.suit_level;
    }

    private void InitUI()
    {
        isNeedMony = false;
        complicValue = new SuitComplicValue(Info);
        ui.Label_Title.text = complicValue.SuitConfig.Name;
        // At full level the tip is shown and the money, the make button and both panels are
        // hidden, so no level-up can be started.
        if (complicValue.IsFullLevel)
        {
            ui.GameObj_FullLevelTip.SetActive(true);
            ui.GameObj_Money.SetActive(false);
            ui.m_Button_Make.gameObject.SetActive(false);
            ui.Obj_UI_AvatarSuitMakeC2.SetActive(false);
            ui.Obj_UI_AvatarSuitMakeC3.SetActive(false);
            return;
        }
        else
        {
            // Missing material data returns before any panel, button or price is updated, so they
            // keep their earlier state.
            if (complicValue.SuitMaterialComplicValue == null || complicValue.SuitMaterialComplicValue.ValueList == null)
            {
                return;
            }

            ui.GameObj_FullLevelTip.SetActive(false);
            ui.m_Button_Make.gameObject.SetActive(true);
            if (complicValue.SuitMaterialComplicValue.ValueList.Count == 2)
            {
                pathType = ComplicePathType.C2;
                ui.Obj_UI_AvatarSuitMakeC2.SetActive(true);
                ui.Obj_UI_AvatarSuitMakeC3.SetActive(false);
                UIAvatarSuitMakeC2.Instance.OnInit(complicValue);
            }
            else if (complicValue.SuitMaterialComplicValue.ValueList.Count == 3)
            {
                pathType = ComplicePathType.C3;
                ui.Obj_UI_AvatarSuitMakeC2.SetActive(false);
                ui.Obj_UI_AvatarSuitMakeC3.SetActive(true);
                UIAvatarSuitMakeC3.Instance.OnInit(complicValue);
            }

            // Money is shown only for a price above 0, but the label is filled with the price, or
            // 0, either way.
            isNeedMony = (complicValue.PartGroupConfig != null && complicValue.PartGroupConfig.Price > 0);
            ui.GameObj_Money.SetActive(isNeedMony);
            price = 0;
            if (complicValue.PartGroupConfig != null)
            {
                price = complicValue.PartGroupConfig.Price;
            }

            ui.Label_Money.text = GameUtil.NumberProcess(price,",");
        }
    }
}
