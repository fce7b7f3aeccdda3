/*
 * Level-up screen that compares a role's attributes at two levels. The static ShowUpgrade reads
 * the pending upgrade from GameData. If the new level is not higher, it calls the callback at once
 * and shows nothing. Otherwise it stores position, levels and callback in static fields and opens
 * the UI. OnAwake then reads those fields through RefreshUI: it looks up both levels' configs and
 * fills one row per body and skill attribute. The rows animate once the opening tween finishes.
 * Continue clears the pending data, closes the screen and runs the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRoleAttrUpgrade : BaseUI
{
    private RoleAttrUpgradeUINode ui;
    /// <summary>
    /// Static because ShowUpgrade sets these before the screen exists; RefreshUI in OnAwake reads
    /// them.
    /// </summary>
    private static int position;
    private static int old_level;
    private static int new_level;

    /// <summary>
    /// Held until Continue is pressed, then cleared so it runs at most once per show.
    /// </summary>
    private static Action onFinish;

    private UIPlayTween playTween;

    List<float> oldBodyValueList = null;
    List<float> newBodyValueList = null;
    List<float> oldSkillValueList = null;
    List<float> newSkillValueList = null;

    /// <summary>
    /// Row labels; index i must match the i-th value InitData adds to the body lists, and the array
    /// length sets how many body rows exist.
    /// </summary>
    string[] bodyItem = { "速度", "力量", "灵活", "弹跳", "耐力", "盯人" };
    /// <summary>
    /// Same pairing for skills: eight names matched by index to the eight skill values in InitData.
    /// </summary>
    string[] skillItem = { "传球", "射门技术", "抢断", "射门力量", "铲球", "带球技术", "拦截", "带球速度" };

    List<AttrUpgradeItem> bodyItemList;
    List<AttrUpgradeItem> skillItemList;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new RoleAttrUpgradeUINode();
        ui.InitListen(this.transform);
        this.IsDestroy = true;
        playTween = ui.GameObj_Root.GetComponent<UIPlayTween>();

        ui.m_Button_Continue.onClick = OnContinueClick;

        // Rows are built here from the static fields that ShowUpgrade set before calling OpenUI.
        RefreshUI();

        // Row animations start only when the root play tween reports it has finished.
        EventDelegate.Add(playTween.onFinished, ShowItemDataTween);
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Resetting on play makes each open replay the tween from its start.
        playTween.resetOnPlay = true;
        playTween.Play(true);
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    void OnContinueClick(BaseUIButton btn)
    {
        // Clears the pending upgrade data before closing, then hands control back through the
        // callback.
        Singleton<GameData>.Instance.SetRoleUpgredeAttr(null);
        Singleton<UIManager>.Instance.CloseUI<UIRoleAttrUpgrade>();

        if (onFinish != null)
        {
            onFinish();
            onFinish = null;
        }
    }

    public static void ShowUpgrade(Action onfnish = null)
    {
        // Equal or lower new level means there is nothing to show; the screen is not opened.
        if (Singleton<GameData>.Instance.RoleUpgredeAttr.OldLevel >= Singleton<GameData>.Instance.RoleUpgredeAttr.NewLevel)
        {
            Debuger.Log(Singleton<GameData>.Instance.RoleUpgredeAttr.Position + "  ---->> upgrede error oldlevel " + Singleton<GameData>.Instance.RoleUpgredeAttr.OldLevel + " new level " + Singleton<GameData>.Instance.RoleUpgredeAttr.NewLevel, LogColor.red);
            if (onfnish != null)
            {
                onfnish();
                onfnish = null;
            }
            return;
        }

        // Must be stored before OpenUI, since the screen's OnAwake reads them to build the rows.
        position = Singleton<GameData>.Instance.RoleUpgredeAttr.Position;
        old_level = Singleton<GameData>.Instance.RoleUpgredeAttr.OldLevel;
        new_level = Singleton<GameData>.Instance.RoleUpgredeAttr.NewLevel;
        onFinish = onfnish;

        Singleton<UIManager>.Instance.OpenUI<UIRoleAttrUpgrade>();
    }

    void RefreshUI()
    {
        RoleSmallAttrConfig new_attr = ConfigManager.GetSmallAttr(position, new_level);
        // If either level's config is missing, RefreshUI returns before creating any rows.
        if (new_attr == null) return;
        RoleSmallAttrConfig old_attr = ConfigManager.GetSmallAttr(position, old_level);
        if (old_attr == null) return;

        InitData(old_attr, new_attr);

        InitAllItem();
        InitItemData();
    }

    /// <summary>
    /// Builds parallel old/new lists in a fixed order that must stay in step with bodyItem and
    /// skillItem.
    /// </summary>
    void InitData(RoleSmallAttrConfig smallConfigOld, RoleSmallAttrConfig smallConfigNew)
    {

        oldBodyValueList = new List<float>();
        newBodyValueList = new List<float>();

        oldSkillValueList = new List<float>();
        newSkillValueList = new List<float>();

        oldBodyValueList.Add(smallConfigOld.speed);
        oldBodyValueList.Add(smallConfigOld.power);
        oldBodyValueList.Add(smallConfigOld.agile);
        oldBodyValueList.Add(smallConfigOld.boundce);
        oldBodyValueList.Add(smallConfigOld.endurance);
        oldBodyValueList.Add(smallConfigOld.marker);

        newBodyValueList.Add(smallConfigNew.speed);
        newBodyValueList.Add(smallConfigNew.power);
        newBodyValueList.Add(smallConfigNew.agile);
        newBodyValueList.Add(smallConfigNew.boundce);
        newBodyValueList.Add(smallConfigNew.endurance);
        newBodyValueList.Add(smallConfigNew.marker);


        oldSkillValueList.Add(smallConfigOld.pass);
        oldSkillValueList.Add(smallConfigOld.shootTec);
        oldSkillValueList.Add(smallConfigOld.steals);
        oldSkillValueList.Add(smallConfigOld.ShootPower);
        oldSkillValueList.Add(smallConfigOld.slidingTackle);
        oldSkillValueList.Add(smallConfigOld.dribbleTec);
        oldSkillValueList.Add(smallConfigOld.intercept);
        oldSkillValueList.Add(smallConfigOld.dribbleSpeed);


        newSkillValueList.Add(smallConfigNew.pass);
        newSkillValueList.Add(smallConfigNew.shootTec);
        newSkillValueList.Add(smallConfigNew.steals);
        newSkillValueList.Add(smallConfigNew.ShootPower);
        newSkillValueList.Add(smallConfigNew.slidingTackle);
        newSkillValueList.Add(smallConfigNew.dribbleTec);
        newSkillValueList.Add(smallConfigNew.intercept);
        newSkillValueList.Add(smallConfigNew.dribbleSpeed);

    }

    void InitAllItem()
    {
        bodyItemList = new List<AttrUpgradeItem>();
        skillItemList = new List<AttrUpgradeItem>();

        // Creates one row per name by cloning the template under the body grid.
        for (int i = 0; i < bodyItem.Length; ++i)
        {
            GameObject item = GameObject.Instantiate(ui.Obj_Item_AttrUpgradeItem);
            UIUtil.AddChild(ui.Grid_Body.transform, item, true);
            AttrUpgradeItem script = item.AddComponent<AttrUpgradeItem>();
            bodyItemList.Add(script);
        }

        for (int i = 0; i < skillItem.Length; ++i)
        {
            GameObject item = GameObject.Instantiate(ui.Obj_Item_AttrUpgradeItem);
            UIUtil.AddChild(ui.Grid_Skill.transform, item, true);
            AttrUpgradeItem script = item.AddComponent<AttrUpgradeItem>();
            skillItemList.Add(script);
        }

        // Asks both grids to lay out their new children.
        ui.Grid_Body.repositionNow = true;
        ui.Grid_Skill.repositionNow = true;
    }

    void InitItemData()
    {
        for (int i = 0; i < bodyItem.Length; ++i)
        {
            // Row i gets name i together with old value i and new value i.
            bodyItemList[i].InitInfo(bodyItem[i], oldBodyValueList[i], newBodyValueList[i]);
        }

        for (int i = 0; i < skillItem.Length; ++i)
        {
            skillItemList[i].InitInfo(skillItem[i], oldSkillValueList[i], newSkillValueList[i]);
        }
    }

    /// <summary>
    /// Runs when the opening tween finishes; each row decides for itself whether to animate.
    /// </summary>
    void ShowItemDataTween()
    {
        for (int i = 0; i < bodyItem.Length; ++i)
        {
            bodyItemList[i].ShowUpgradeTween();
        }

        for (int i = 0; i < skillItem.Length; ++i)
        {
            skillItemList[i].ShowUpgradeTween();
        }
    }

}
