/*
 * Role center screen with three position tabs, 1, 2 and 3. Each tab has the role info taken from
 * GameModule's role list. Each tab also has the shop bodies whose job limit matches that position,
 * joined with the player's bag entries. Turning a tab on sets curPositionId and rebuilds a pooled
 * item list. That rebuild highlights the equipped body, fills the right-hand details and loads the
 * 3D model. Clicking an item previews another body. OnToUse asks the server to equip it and, on
 * success, writes the new body into the role info and rebuilds the page. The model sits in a
 * static field so other screens can hide it through SetModelActive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using message;
using Game;

/// <summary>
/// Joins a shop body entry with its bag entry (null when not in the bag) and its body config.
/// </summary>
public class p_avatar_body_info
{
    public p_avatar_body_on_sell on_sell;
    public p_avatar_body_in_bag on_bag;
    public AvatarConfig.Body bodyConfig;
}


public class UIRoleCenter : BaseUI
{
    RoleCenterUINode ui;

    static UIRoleCenter instance = null;
    /// <summary>
    /// Returns the instance stored by OnAwake; if none has been stored yet, builds one with new.
    /// </summary>
    public new static UIRoleCenter Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UIRoleCenter();
            }
            return instance;
        }
    }

    UIPanel mPanel;

    /// <summary>
    /// One role per position (1, 2, 3), filled by InitRoleInfo; stays null when the list has no
    /// role for that position.
    /// </summary>
    m_view_role_list_toc.m_role_info_item roleInfo_f;
    m_view_role_list_toc.m_role_info_item roleInfo_m;
    m_view_role_list_toc.m_role_info_item roleInfo_d;

    Dictionary<int, m_view_role_list_toc.m_role_info_item> roleInfoDic;
    //按位置job来分  key:body_id
    Dictionary<int, Dictionary<int, p_avatar_body_info>> shop_body_info_dic;


    Dictionary<int, MatchAvatarPlayer> avatarModelDic;

    /// <summary>
    /// Pool of list items reused across tabs; it only grows, and items beyond the current page's
    /// count are hidden.
    /// </summary>
    List<RolePlayerItem> itemsList;
    /// <summary>
    /// Rebuilt on each page build, mapping body id to the item that shows it.
    /// </summary>
    Dictionary<int, RolePlayerItem> itemsDic;

    int curPositionId; //1 2 3
    /// <summary>
    /// Static so the static SetModelActive can reach it; InitRoleModel destroys the previous model
    /// when a new one is attached.
    /// </summary>
    static MatchAvatarPlayer curAvatarModel;
    /// <summary>
    /// Selected body id; 0 until a page build or a click sets it.
    /// </summary>
    int curBodyId = 0;

    /// <summary>
    /// Tab label colours: highlighted for the tab that is on, grey for the others.
    /// </summary>
    Color num_high_color = new Color(255 / 255f, 217 / 255f, 83 / 255f, 255 / 255f);
    Color num_grey_color = new Color(119 / 255f, 119 / 255f, 119 / 255f, 255 / 255f);

    protected override void OnAwake()
    {
        base.OnAwake();
		instance = this;
        ui = new RoleCenterUINode();
        ui.InitListen(this.transform);

        mPanel = ui.ScrollView_Items.GetComponent<UIPanel>();

        // Role info and the per-position body lists are built once here; later changes come only
        // through RefreshEquipData.
        InitRoleInfo();
        InitBagInfo();

        itemsList = new List<RolePlayerItem>();

        ui.m_Button_Close.onClick = OnBackClick;
        ui.m_Button_RoleAttr.onClick = OnRoleAttrClick;
        ui.m_Button_Record.onClick = OnRecordClick;
        ui.m_Button_GetMore.onClick = GetMorePlayers;
        // A page is built only when its toggle turns on; turning off just greys the label.
        EventDelegate.Add(ui.Toggle_FW.onChange, OnFWPageChange);
        EventDelegate.Add(ui.Toggle_MF.onChange, OnMFChange);
        EventDelegate.Add(ui.Toggle_DF.onChange, OnDFChange);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        this.transform.localPosition = new Vector3(0, 0, 235);
    }


    protected override void OnInfoUpdate(MsgType method)
    {
        base.OnInfoUpdate(method);
        switch (method)
        {
            case MsgType.ViewRoleList:

                break;
            // OnRecordClick only sends the request; the record screen opens here on the reply,
            // after the 3D model is hidden.
            case MsgType.ViewRoleStatistic:
                SetModelActive(false);
                Singleton<UIManager>.Instance.OpenUI<UIRoleCenterRecord>();
                break;
        }

    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    void OnBackClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice");
        Singleton<UIManager>.Instance.OpenMain<UILogin>();
    }

    void GetMorePlayers(BaseUIButton btn)
    {
        Action<m_avatar_get_toc, RetErrorMsg> fun = (toc, err) =>
           {
               // A reply with RetCode above 0 shows the error and stays on this screen; otherwise
               // the avatar data is stored and the shop opens.
               if (err != null && err.RetCode > 0)
               {
                   Singleton<UIManager>.Instance.ShowErrTip(err);
                   return;
               }

               Singleton<GameData>.Instance.RefreshAvatar(toc);
               // Records this screen as the shop's entry point before opening it.
               UIShop.FormPath = EnterShopForm.RoleCenterUI;
               Singleton<UIManager>.Instance.OpenMain<UIShop>();
           };
        Singleton<GameModule>.Instance.RequestAvatarGet(fun);
    }


    void OnFWPageChange()
    {
        if (ui.Toggle_FW.value)
        {
            ui.Label_FW.color = num_high_color;
            OnOpenFWPage();
        }
        else
        {
            ui.Label_FW.color = num_grey_color;
        }
    }
    void OnMFChange()
    {
        if (ui.Toggle_MF.value)
        {
            ui.Label_MF.color = num_high_color;
            OnOpenMFPage();
        }
        else
        {
            ui.Label_MF.color = num_grey_color;
        }
    }

    void OnDFChange()
    {
        if (ui.Toggle_DF.value)
        {
            ui.Label_DF.color = num_high_color;
            OnOpenDFPage();
        }
        else
        {
            ui.Label_DF.color = num_grey_color;
        }
    }

    void OnRoleAttrClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice");
        // Null when no tab has been turned on or the position has no role; the click is then
        // ignored.
        m_view_role_list_toc.m_role_info_item info = CurRoleInfo();
        if (info == null)
        {
            return;
        }
        // Hands position and level to the attribute screen statically, before opening it.
        UIRoleCenterAttr.SetPosLv(info.pos, info.level);
        SetModelActive(false);
        Singleton<UIManager>.Instance.OpenUI<UIRoleCenterAttr>();
    }

    void OnRecordClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice");
        m_view_role_list_toc.m_role_info_item info = CurRoleInfo();
        if (info == null)
        {
            return;
        }
        Singleton<GameModule>.Instance.RequestViewRoleStatistic(info.role_id);

    }

    public static void SetModelActive(bool isShow)
    {
        if (curAvatarModel != null)
            curAvatarModel.gameObject.SetActive(isShow);
    }

    public void OnClickItem(p_avatar_body_info Info)
    {
        // Clicking the body that is already selected does nothing.
        if (curBodyId == Info.bodyConfig.Id)
        {
            return;
        }

        // Removes the highlight from the previous item; logs when its id is not on this page, e.g.
        // 0 before anything was selected.
        if (itemsDic.ContainsKey(curBodyId))
        {
            itemsDic[curBodyId].OnDoomItem(false);
        }
        else
        {
            Debuger.Log("---->>OnClickItem  error  itemsDic not contins  key " + Info.bodyConfig.Id, LogColor.red);
        }

        curBodyId = Info.bodyConfig.Id;

        // Only the preview changes here; nothing is sent to the server.
        SetRightUI(CurRoleInfo(), curBodyId);  //右侧位置，年龄等信息
        InitRoleModel(curBodyId);
    }


    public void OnToUse(p_avatar_body_info Info)
    {
        // On success the body id from the reply, not the requested one, is written back.
        Action<m_avatar_change_body_toc, RetErrorMsg> fun = (toc, err) =>
           {
               if (err != null && err.RetCode > 0)
               {
                   Singleton<UIManager>.Instance.ShowErrTip(err);
                   return;
               }
               RefreshEquipData(toc.body_id);
           };

        int bodyId = Info.bodyConfig.Id;
        Singleton<GameModule>.Instance.RequestAvatarChangeBody(fun, bodyId);
    }

    /// <summary>
    /// Updates the current position's equipped body, then rebuilds the page, which re-selects and
    /// re-highlights the equipped item.
    /// </summary>
    void RefreshEquipData(int body_id)
    {
        switch (curPositionId)
        {
            case 1:
                roleInfo_f.avatar.body = body_id;
                break;
            case 2:
                roleInfo_m.avatar.body = body_id;
                break;
            case 3:
                roleInfo_d.avatar.body = body_id;
                break;
        }

        InitPageUIInfo();
    }


    void InitPageUIInfo()
    {
        InitPageItemListUI();
    }


    void InitPageItemListUI()
    {
        // A position with no shop bodies leaves the item list as it was.
        if (!shop_body_info_dic.ContainsKey(curPositionId))
        {
            Debuger.Log("---->> InitPageItemListUI  error !!!  curPositionId :  " + curPositionId, LogColor.red);
            return;
        }

        List<p_avatar_body_info> bodyInfoList = new List<p_avatar_body_info>();
        bodyInfoList.AddRange(shop_body_info_dic[curPositionId].Values);

        int existCount = 0;
        int needCreate = 0;
        // When counts differ, existCount+3 items are created, which can be negative. Example: 5
        // bodies and 0 items create 8. Then 7 bodies create 2, since existCount is -1, making 10.
        // With 4 bodies nothing is created, since existCount is -4.
        if (itemsList.Count != bodyInfoList.Count)
        {
            existCount = bodyInfoList.Count - itemsList.Count;
            needCreate = Mathf.Abs(existCount);
            for (int i = 0; i < existCount + 3; ++i)  //默认6个item 左右各显示3个item
            {
                GameObject item = GameObject.Instantiate(ui.Obj_Item_RolePlayerItem);
                UIUtil.AddChild(ui.Grid_Items.transform, item, true);
                RolePlayerItem script = item.AddComponent<RolePlayerItem>();
                itemsList.Add(script);
            }
        }

        m_view_role_list_toc.m_role_info_item curInfo = CurRoleInfo();
        // 1-based index of the equipped body in the list, or 0 when none matches.
        int turn = 0;
 
        itemsDic = new Dictionary<int, RolePlayerItem>();
        for (int i = 0; i < bodyInfoList.Count; ++i)
        {
            itemsList[i].SetItemInfo(bodyInfoList[i]);
            itemsList[i].gameObject.SetActive(true);
            itemsDic[bodyInfoList[i].bodyConfig.Id] = itemsList[i];
            // The equipped body is highlighted and becomes the selection, and its details and
            // model are loaded.
            if (curInfo != null && bodyInfoList[i].bodyConfig.Id == curInfo.avatar.body)
            {
                itemsList[i].OnDoomItem(true);
                curBodyId = curInfo.avatar.body;
                SetRightUI(curInfo, curBodyId);
                InitRoleModel(curBodyId);
                turn = i + 1;
            }
        }

        // Hides pooled items beyond the current page's count.
        if (itemsList.Count > bodyInfoList.Count)
        {
            for (int i = bodyInfoList.Count; i < itemsList.Count; ++i)
            {
                itemsList[i].gameObject.SetActive(false);
            }
        }

        ui.Grid_Items.repositionNow = true;
        // Scrolls so the equipped item's position drives the list offset.
        ReSetScrollViewPosition(turn, bodyInfoList.Count);
    }

    /// <summary>
    /// Maps curPositionId to the stored role; any value outside 1–3 gives null.
    /// </summary>
    public m_view_role_list_toc.m_role_info_item CurRoleInfo()
    {
        m_view_role_list_toc.m_role_info_item info = null;
        switch (curPositionId)
        {
            case 1:
                info = roleInfo_f;
                break;
            case 2:
                info = roleInfo_m;
                break;
            case 3:
                info = roleInfo_d;
                break;
        }
        return info;
    }

    /// <summary>
    /// Loads the model for the current position's role wearing the given body, attaching it under
    /// Trans_Role when loading completes.
    /// </summary>
    void InitRoleModel(int body_id)
    {
        ui.Trans_Role.localEulerAngles = UserConst.AvatarUIModelEuler();

        MatchAvatarPlayer av = null;
        p_user_avatar avatardata = GetUserAvater(curPositionId, body_id);
        // The callback reads av, which is set only when CreateAvatarPlayer returns; if it is still
        // null the callback logs and does nothing.
        Action fun = () =>
           {
               if (av == null)
               {
                   Game.Debuger.Log("---->> ***** error av ==null ");
                   return;
               }
               av.gameObject.name = avatardata.body_id + "_";
               // Re-layers the model and its children before parenting it under the role
               // transform.
               NGUITools.SetChildLayer(av.transform, 9);
               UIUtil.AddChild(ui.Trans_Role, av.gameObject, true);
               // The previous model is destroyed only after the new one is attached, so each
               // completed load leaves one model.
               if (curAvatarModel != null)
               {
                   UnityEngine.Object.Destroy(curAvatarModel.gameObject);
               }
               curAvatarModel = av;
           };
        av = Singleton<Game.AvatarResMgr>.Instance.CreateAvatarPlayer(avatardata, fun);
    }

    /// <summary>
    /// Fills the right panel from the role and the body's config. A missing config leaves the texts
    /// empty and the height 0.
    /// </summary>
    void SetRightUI(m_view_role_list_toc.m_role_info_item item, int body_id)
    {
        ui.Label_Lv.text = "Lv." + item.level;
        string playername = string.Empty;
        string special = string.Empty;
        string sex = string.Empty;
        int height = 0;
        string strengthdegree = string.Empty;
        string goodat = string.Empty;

        AvatarConfig.Body bodyconfig = ConfigManager.GetBody(body_id);
        if (bodyconfig != null)
        {
            playername = bodyconfig.Name;
            special = bodyconfig.Advantage;
            sex = UserConst.GetModelSex(bodyconfig.Sex);
            // Config height is multiplied by 100 and truncated, e.g. 1.5 gives 150, shown as
            // "150CM".
            height = (int)(bodyconfig.Height * 100);
            goodat = UserConst.GetPlayerGoodAt(bodyconfig.GoodAt);
            strengthdegree = bodyconfig.BodyShape;
        }

        // Only the name label for the role's position is shown; the other two are hidden.
        switch (item.pos)
        {
            case 1:
                ui.Label_NameFW.text = playername;
                ui.Label_NameFW.gameObject.SetActive(true);
                ui.Label_NameMF.gameObject.SetActive(false);
                ui.Label_NameDF.gameObject.SetActive(false);
                break;
            case 2:
                ui.Label_NameMF.text = playername;
                ui.Label_NameFW.gameObject.SetActive(false);
                ui.Label_NameMF.gameObject.SetActive(true);
                ui.Label_NameDF.gameObject.SetActive(false);
                break;
            case 3:
                ui.Label_NameDF.text = playername;
                ui.Label_NameFW.gameObject.SetActive(false);
                ui.Label_NameMF.gameObject.SetActive(false);
                ui.Label_NameDF.gameObject.SetActive(true);
                break;
        }

        ui.Label_Sex.text = sex;
        ui.Label_Height.text = height + "CM";
        ui.Label_StengthDegree.text = strengthdegree;
        ui.Label_GoodAt.text = goodat;
        ui.Label_SpecialAbility.text = "特殊能力：" + special;

        PlayerLevelConfig.LvExp curLvConfig = ConfigManager.GetPlayerLevelConfigByLev(item.level);
        if (curLvConfig != null)
        {
            ui.Label_EXP.text = item.exp + "/" + curLvConfig.EXP;
            // Progress is exp over the level's EXP, e.g. 30 of 120 gives 0.25; with no level
            // config the label and slider are cleared.
            float v = (float)item.exp / curLvConfig.EXP;
            ui.Slider_Exp.value = v;
        }
        else
        {
            ui.Label_EXP.text = string.Empty;
            ui.Slider_Exp.value = 0;
        }

    }

    /// <summary>
    /// Keeps the last role listed for each position and ignores other positions; a null or empty
    /// list leaves all three null.
    /// </summary>
    void InitRoleInfo()
    {
        m_view_role_list_toc info = Singleton<GameModule>.Instance.m_viewRoleList;
        if (info == null || info.list.Count == 0)
        {
            return;
        }

        List<m_view_role_list_toc.m_role_info_item> list = info.list;
        for (int i = 0; i < list.Count; ++i)
        {
            switch (list[i].pos)
            {
                case 1: roleInfo_f = list[i];
                    break;
                case 2: roleInfo_m = list[i];
                    break;
                case 3: roleInfo_d = list[i];
                    break;
            }
        }
    }

    /// <summary>
    /// Groups shop bodies by job limit and attaches the bag entry that has the same id; a repeated
    /// bag id keeps the last entry.
    /// </summary>
    void InitBagInfo()
    {
        //body_list
        List<p_avatar_body_on_sell> p_body_shop_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.body_list;
        List<p_avatar_body_in_bag> p_body_bag_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.body_list;

        Dictionary<int, p_avatar_body_in_bag> p_bag_info_dic = new Dictionary<int, p_avatar_body_in_bag>();
        shop_body_info_dic = new Dictionary<int, Dictionary<int, p_avatar_body_info>>();

        Dictionary<int, List<p_avatar_body_info>> _f_list = new Dictionary<int, List<p_avatar_body_info>>();


        for (int i = 0; i < p_body_bag_list.Count; ++i)
        {
            p_bag_info_dic[p_body_bag_list[i].id] = p_body_bag_list[i];
        }
        for (int i = 0; i < p_body_shop_list.Count; ++i)
        {
            AvatarConfig.Body config = ConfigManager.GetBody(p_body_shop_list[i].id);
            // Bodies without a config, or with job limit 0, appear on no page.
            if (config == null || config.JobLimit == 0)
            {
                continue;
            }
            //item
            p_avatar_body_info info = new p_avatar_body_info();
            info.bodyConfig = config;
            info.on_sell = p_body_shop_list[i];
            if (p_bag_info_dic.ContainsKey(p_body_shop_list[i].id))
            {
                info.on_bag = p_bag_info_dic[p_body_shop_list[i].id];
            }

            int job = config.JobLimit;
            if (!_f_list.ContainsKey(job))
            {
                _f_list[job] = new List<p_avatar_body_info>();
            }
            _f_list[job].Add(info);
        }

        List<int> keyList = new List<int>();
        keyList.AddRange(_f_list.Keys);
        for (int i = 0; i < keyList.Count; ++i)
        {
            int key = keyList[i];
            List<p_avatar_body_info> list = _f_list[key];
            //sort
            list.Sort(SortAvatarInfo);
            shop_body_info_dic[key] = new Dictionary<int, p_avatar_body_info>();
            for (int j = 0; j < list.Count; ++j)
            {
                shop_body_info_dic[key][list[j].bodyConfig.Id] = list[j];
            }

        }


    }

    /// <summary>
    /// Orders by body id ascending: a negative result puts p_1 first.
    /// </summary>
    int SortAvatarInfo(p_avatar_body_info p_1, p_avatar_body_info p_2)
    {
        int v = p_1.bodyConfig.Id - p_2.bodyConfig.Id;
        return v;
    }


    /// <summary>
    /// Builds the avatar data for a preview. It combines the given body with the role's back and
    /// hand equipment and suit for job 1–3. Any other job leaves those fields at their defaults.
    /// </summary>
    p_user_avatar GetUserAvater(int job, int body_id)
    {
        p_user_avatar avatar = new p_user_avatar();

        m_role_avatar avatarInfo = new m_role_avatar();
        switch (job)
        {
            case 1:
                avatar.body_id = body_id;
                avatarInfo = roleInfo_f.avatar;
                avatar.backpack_id = avatarInfo.equipment_on_back;
                avatar.hand_id = avatarInfo.equipment_on_hand;
                avatar.suit_id = avatarInfo.suit;
                avatar.suit_level = avatarInfo.suit_level;
                break;
            case 2:
                avatar.body_id = body_id;
                avatarInfo = roleInfo_m.avatar;
                avatar.backpack_id = avatarInfo.equipment_on_back;
                avatar.hand_id = avatarInfo.equipment_on_hand;
                avatar.suit_id = avatarInfo.suit;
                avatar.suit_level = avatarInfo.suit_level;
                break;
            case 3:
                avatar.body_id = body_id;
                avatarInfo = roleInfo_d.avatar;
                avatar.backpack_id = avatarInfo.equipment_on_back;
                avatar.hand_id = avatarInfo.equipment_on_hand;
                avatar.suit_id = avatarInfo.suit;
                avatar.suit_level = avatarInfo.suit_level;
                break;
        }

        //客户端更改的值
        AvatarConfig.Hand handconfig = ConfigManager.GetHand(avatar.hand_id);
        // Hand and backpack ids become the config's part id, or -1 when no config exists.
        if (handconfig == null)
        {
            avatar.hand_id = -1;
        }
        else
        {
            avatar.hand_id = handconfig.Partid;
        }

        AvatarConfig.Backpack backpackconfig = ConfigManager.GetBackpack(avatar.backpack_id);
        if (backpackconfig == null)
        {
            avatar.backpack_id = -1;
        }
        else
        {
            avatar.backpack_id = backpackconfig.Partid;
        }

        AvatarConfig.Body playerconfig = ConfigManager.GetBody(avatar.body_id);
        // Height and race come from the body config; without one they default to 180 and 1.
        if (playerconfig != null)
        {
            float height = playerconfig.Height * 100;
            avatar.height = (int)height;
            avatar.race = playerconfig.Sex;
        }
        else
        {
            avatar.height = 180;
            avatar.race = 1;
        }

        // A negative suit level is logged and clamped to 0.
        if (avatar.suit_level < 0)
        {
            Debuger.Log("---->. error rolecenterui  suil level " + avatar.suit_level, LogColor.red);
            avatar.suit_level = 0;
        }

        return avatar;
    }


    /// <summary>
    /// Each tab handler sets its position id before rebuilding the page.
    /// </summary>
    void OnOpenFWPage()
    {
        curPositionId = 1;
        InitPageUIInfo();
    }
    void OnOpenMFPage()
    {
        curPositionId = 2;
        InitPageUIInfo();
    }
    void OnOpenDFPage()
    {
        curPositionId = 3;
        InitPageUIInfo();
    }

    /// <summary>
    /// With two or fewer bodies the clip offset is reset. Otherwise
    /// y=(equip_turn-3)*cellHeight+100. The panel's clip offset is set to -y and the scroll view
    /// moved up by y. Example: turn 5 and cellHeight 120 give y=340.
    /// </summary>
    void ReSetScrollViewPosition(int equip_turn, int max_count)
    {
        float itemHeight = ui.Grid_Items.cellHeight;
        if (max_count <= 2)  //不超过2个不需要滚动
        {
            mPanel.clipOffset = new Vector2(0, 0);
        }
        else
        {
            float y = (equip_turn - 3) * itemHeight + 100;
            mPanel.clipOffset = new Vector2(0, 0 - y);
            ui.ScrollView_Items.transform.localPosition = new Vector3(0, y, 0);
        }
    }

}
