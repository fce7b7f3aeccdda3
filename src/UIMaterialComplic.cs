/*
 * Shows the recipe for combining one material and sends the combine request. The caller sets the
 * static Info to the target material. OnRefreshUI reads the bag count, marks the target as full
 * when the count equals its max, and builds a MaterailComplicValue. It then shows the two-slot or
 * three-slot panel, chosen by how many ingredients there are. The make button checks the data, the
 * materials and the full state, then asks the server. A successful reply updates GameData and
 * refreshes the whole view.
 */
using System;
using UnityEngine;
using message;
using Game;

public class UIMaterialComplic : BaseUI
{
    private MaterialComplicUINode ui;

    private static UIMaterialComplic instance;

    public static AvatarKeyValue Info;

    private MaterailComplicValue matCompValue;

    private UIMaterialMakeC3 mUIMaterialMakeC3;

    private UIMaterialMakeC2 mUIMaterialMakeC2;

    /// <summary>
    /// Set by OnRefreshUI; when it is true, OnAvatarCombineMaterialClick refuses to send the
    /// request.
    /// </summary>
    private bool IsHaveMax = false;

    private int priceType = 0;

    private int transPriceNum = 0;

    private int curTargetId = 0;

    public static UIMaterialComplic Instance
    {
        get { return instance; }
        private set { }
    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new MaterialComplicUINode();
        ui.InitListen(this.transform);
        instance = this;

        // Both panel components are added once here and hidden until OnRefreshUI picks one.
        mUIMaterialMakeC2 = ui.Obj_UI_MaterialMakeC2.AddComponent<UIMaterialMakeC2>();
        mUIMaterialMakeC3 = ui.Obj_UI_MaterialMakeC3.AddComponent<UIMaterialMakeC3>();

        ui.Obj_UI_MaterialMakeC2.SetActive(false);
        ui.Obj_UI_MaterialMakeC3.SetActive(false);

        ui.m_Button_Close.onClick = OnCloseUI;
        ui.m_Button_Make.onClick = OnMakeBtn;

    }

    protected override void OnOpen()
    {
        base.OnOpen();

        OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    private void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIMaterialComplic>();
    }

    /// <summary>
    /// The checks run in order: missing recipe data, then unmet material conditions. Each shows a
    /// tip and stops before the full-stack check and the request.
    /// </summary>
    private void OnMakeBtn(BaseUIButton btn)
    {
        if (matCompValue == null)
        {
            Singleton<UIManager>.Instance.ShowTip("信息错误!");
            return;
        }
        if (!matCompValue.complicValue.MatchAllCondition)
        {
            Singleton<UIManager>.Instance.ShowTip("材料不足!");
            return;
        }

        OnAvatarCombineMaterialClick(matCompValue.targetValue.Id);
    }

    private void OnAvatarCombineMaterialClick(int target_id)
    {
        curTargetId = target_id;

        if (IsHaveMax)
        {
            Singleton<UIManager>.Instance.ShowTip("该物品已达合成上线!");
            return;
        }
        SendCombineMatarial();
    }

    private void SendCombineMatarial()
    {
        // An error with RetCode above 0 shows the server error and changes nothing. Otherwise the
        // changed materials are stored and OnRefreshUI reloads the counts and the panels.
        System.Action<m_avatar_combine_material_toc, RetErrorMsg> OnFinished = (m_avatar_combine_material_toc toc, RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }

            Singleton<UIManager>.Instance.ShowTip("操作成功!");

            Singleton<GameData>.Instance.RefreshUpdateMaterialMake(toc.changed_mat);

            OnRefreshUI();
        };

        Singleton<GameModule>.Instance.RequestAvatarCombineMaterial(OnFinished, curTargetId);
    }

    private void OnRefreshUI()
    {
        int max_count = 0;
        p_avatar_material_in_bag bag_item = Singleton<GameData>.Instance.GetUserMaterial(Info.Id);
        if (bag_item == null)
        {
            // A material missing from the bag counts as 0 of max 1, so it is not full and
            // can be combined.
            Info.HaveNumber = 0;
            max_count = 1;
        }
        else
        {
            max_count = bag_item.max_count;
            Info.HaveNumber = bag_item.remaining;
        }

        // For example, 5 remaining with max_count 5 marks the stack full and loads the price
        // fields from config. 4 of 5 clears the flag.
        if (Info.HaveNumber == max_count)
        {
            IsHaveMax = true;
            MaterialConfig config = ConfigManager.GetMaterial(Info.Id);
            if (config != null)
            {
                priceType = config.Pricetype;
                transPriceNum = config.PriceFac;
            }
        }
        else
        {
            IsHaveMax = false;
        }

        matCompValue = new MaterailComplicValue(Info);

        // Any ingredient count other than 2 or 3 leaves both panels as they were.
        if (matCompValue.complicValue.ValueList.Count == 2)
        {
            ui.Obj_UI_MaterialMakeC2.SetActive(true);
            ui.Obj_UI_MaterialMakeC3.SetActive(false);
            mUIMaterialMakeC2.OnInit(Info, matCompValue);
        }
        else if (matCompValue.complicValue.ValueList.Count == 3)
        {
            ui.Obj_UI_MaterialMakeC2.SetActive(false);
            ui.Obj_UI_MaterialMakeC3.SetActive(true);
            mUIMaterialMakeC3.OnInit(Info, matCompValue);
        }
    }
}
