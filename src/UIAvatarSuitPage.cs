/*
 * Shows the suits sold in the shop as a grid, with equip and unequip buttons for the job selected
 * in UIAvatarEquip. OnInit must run first; OnOpenUI then rebuilds the grid from GameData,
 * splitting default suits, kept per JobLimit, from the others, which become grid items, and
 * selects the first one. Equip and unequip both send a change-suit request; on success
 * RefreshEquipData writes the new suit into the job's avatar data, ReSetItemInfo updates the
 * existing items in place, the equip view's model is refreshed and a short countdown is shown. The
 * countdown timer is static, so it is shared by every page instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using message;
using Game;


/// <summary>
/// Grid entry pairing a shop suit with the bag entry of the same id.
/// </summary>
public class p_avatar_suit_on_sell_info
{
    public p_avatar_suit_on_sell on_sell;
    /// <summary>
    /// Set only when the player owns the suit; CheckEquipState treats null as not owned.
    /// </summary>
    public p_avatar_suit_in_bag on_bag;
    public int number;//0 没有  1 已有
    public int onEquip = -1;
}

public class UIAvatarSuitPage : MonoBehaviour
{
    private AvatarSuitPageUINode ui;
    private static UIAvatarSuitPage instance;

    private List<p_avatar_suit_on_sell> shop_suit_default_list;
    /// <summary>
    /// Keyed by the suit config's JobLimit; OnDeEquip sends the suit found here for the current
    /// job.
    /// </summary>
    private Dictionary<int, p_avatar_suit_on_sell> shop_suit_default_dic;//默认套装

    private List<p_avatar_suit_on_sell> shop_suit_list;
    private List<p_avatar_suit_in_bag> bag_suit_list;

    private Dictionary<int, p_avatar_suit_on_sell_info> shop_suit_info_dic;
    private Dictionary<int, p_avatar_suit_in_bag> bag_suit_dic;
    /// <summary>
    /// Grid items by on_sell id; only OnRefreshUI creates them, ReSetItemInfo reuses them.
    /// </summary>
    private Dictionary<int, AvatarSuitItem> itemsDic;

    /// <summary>
    /// -1 before any selection, so OnDoomItem then finds no item to unhighlight.
    /// </summary>
    private int curSelectId = -1;
    private p_avatar_suit_on_sell_info curSelectSuit;
    private EquipState curEquipState;
    private UIPanel mPanel;

    /// <summary>
    /// Static: while it is non-null no new countdown starts; OnFinishCountTime clears it.
    /// </summary>
    private static GameTimer gameTimer;

    public static UIAvatarSuitPage Instance
    {
        get
        {
            return instance;
        }
        private set
        {
        }
    }
    public void OnInit()
    {
        ui = new AvatarSuitPageUINode();
        ui.InitListen(transform);
        instance = this;
        mPanel = ui.ScrollView_Item.GetComponent<UIPanel>();
        ui.m_Button_ToEquip.onClick = OnToEquip;
        ui.m_Button_ToEquip.CoolTime = 0.5f;
        ui.m_Button_DeEquip.onClick = OnDeEquip;
        ui.m_Button_DeEquip.CoolTime = 0.5f;
    }

    private void OnToEquip(BaseUIButton btn)
    {
        Action<message.m_avatar_change_suit_toc, message.RetErrorMsg> success = delegate(message.m_avatar_change_suit_toc toc, message.RetErrorMsg err)
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }
            // Uses the suit id and job returned by the server, not the local selection.
            RefreshEquipData(toc.suit_id, toc.job);
            ui.m_Button_DeEquip.gameObject.SetActive(true);
            ui.m_Button_ToEquip.gameObject.SetActive(false);

            UIAvatarEquip.Instance.RefreshAvatarModel();
            OpenSendTimeLimit();
        };

        // Sends the selected suit for UIAvatarEquip's current job; the last argument is 0 here and
        // 1 in OnDeEquip.
        Singleton<GameModule>.Instance.RequestAvatarChangeSuit
            (success, curSelectSuit.on_sell.id, UIAvatarEquip.Instance.CurJob, 0);
    }


    private void OnDeEquip(BaseUIButton btn)
    {
        Action<message.m_avatar_change_suit_toc, message.RetErrorMsg> success = delegate(message.m_avatar_change_suit_toc toc, message.RetErrorMsg err)
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }
            RefreshEquipData(toc.suit_id, toc.job);
            ui.m_Button_DeEquip.gameObject.SetActive(false);
            ui.m_Button_ToEquip.gameObject.SetActive(true);

            UIAvatarEquip.Instance.RefreshAvatarModel();
            OpenSendTimeLimit();
        };

        int suitId = 0;
        int curJob = UIAvatarEquip.Instance.CurJob;
        // Unequipping switches the job to its default suit; with no default suit for that job,
        // suit id 0 is sent.
        if (shop_suit_default_dic.ContainsKey(curJob))
        {
            suitId = shop_suit_default_dic[curJob].id;
        }

        Singleton<GameModule>.Instance.RequestAvatarChangeSuit(success, suitId, curJob, 1);
    }

    public void OnDoomItem(p_avatar_suit_on_sell_info info)
    {
        // Reselecting the same suit does nothing.
        if (curSelectId == info.on_sell.id) { return; }
        if (itemsDic.ContainsKey(curSelectId))
        {
            // Only the previous item is unhighlighted here.
            itemsDic[curSelectId].SetOnDoom(false);
        }
        curSelectSuit = info;
        curSelectId = info.on_sell.id;
        CheckEquipState();
    }

    private void OpenSendTimeLimit()
    {
        ui.GameObj_CdTime.SetActive(true);
        // One countdown at a time: calls while it runs only show the label and do not restart it.
        if (gameTimer == null)
        {
            gameTimer = new GameTimer();
            // Given 2, a tick callback that shows the second it receives as e.g. "2s" in
            // Label_CdTime, and a finish callback that hides the countdown.
            gameTimer.AddTimer(2, UpdateCountTime, OnFinishCountTime);
        }
    }

    private void UpdateCountTime(int second)
    {
        if (ui != null)
        {
            ui.Label_CdTime.text = second + "s";
        }
    }

    private void OnFinishCountTime()
    {
        // Cleared first so the next equip or unequip can start a new countdown.
        gameTimer = null;
        ui.GameObj_CdTime.SetActive(false);
    }
    public void OnOpenUI()
    {
        // Rebuilds the grid before resetting the scroll view, so the reset applies to the new
        // items.
        OnRefreshUI();
        ResetScrollViewPosition();

        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }

    }

    public void OnHideUI()
    {
        // Hiding pauses and clears a running countdown, so it does not carry over to the next
        // opening.
        if (gameTimer != null)
        {
            gameTimer.PauseTimer();
            OnFinishCountTime();
        }
        gameObject.SetActive(false);
    }

    private void RefreshEquipData(int suit_id, int job)
    {
        // Writes into the avatar data of the job currently chosen in UIAvatarEquip.
        int curJob = UIAvatarEquip.Instance.CurJob;
        // Level falls back to 1 when the suit is not found in the bag.
        int level = 1;
        p_avatar_suit_in_bag data = Singleton<GameData>.Instance.GetUserSuit(suit_id);
        if (data != null)
        {
            level = data.level;
        }
        else
        {
            Debuger.Log("----->> error suit not find  suit_id: " + suit_id, LogColor.red);
        }
        // Jobs 1, 2 and 3 map to avatar_f, avatar_m and avatar_d; other values change no avatar
        // data.
        switch (curJob)
        {
            case 1:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit = suit_id;
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit_level = level;
                break;
            case 2:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit = suit_id;
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit_level = level;
                break;
            case 3:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit = suit_id;
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit_level = level;
                break;
        }

        // Rebuilds the item data so owned marks and item states reflect the change.
        ReSetItemInfo();
    }

    /// <summary>
    /// Repeats OnRefreshUI's grouping and merge but updates the existing items instead of creating
    /// new ones. It needs every non-default shop suit to have an item from the last OnRefreshUI,
    /// since the itemsDic lookup below has no fallback. Selection and buttons are left as they are.
    /// </summary>
    public void ReSetItemInfo()
    {
        List<p_avatar_suit_on_sell> shop_suit_data_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.suit_list;
        shop_suit_list = new List<p_avatar_suit_on_sell>();
        shop_suit_default_list = new List<p_avatar_suit_on_sell>();
        shop_suit_default_dic = new Dictionary<int, p_avatar_suit_on_sell>();
        bag_suit_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.suit_list;
        bag_suit_dic = new Dictionary<int, p_avatar_suit_in_bag>();
        shop_suit_info_dic = new Dictionary<int, p_avatar_suit_on_sell_info>();

        for (int i = 0; i < shop_suit_data_list.Count; i++)
        {
            AvatarConfig.Suit suitConfig = ConfigManager.GetSuit(shop_suit_data_list[i].id);
            if (suitConfig == null)
                continue;
            if (suitConfig.IsDefault == 1)
            {
                shop_suit_default_list.Add(shop_suit_data_list[i]);
                // A later default suit with the same JobLimit replaces an earlier one.
                shop_suit_default_dic[suitConfig.JobLimit] = shop_suit_data_list[i];
            }
            else
            {
                shop_suit_list.Add(shop_suit_data_list[i]);
            }
        }

        if (bag_suit_list != null)
        {
            for (int i = 0; i < bag_suit_list.Count; i++)
            {
                bag_suit_dic[bag_suit_list[i].id] = bag_suit_list[i];
            }
        }

        List<p_avatar_suit_on_sell_info> resultShop = new List<p_avatar_suit_on_sell_info>();
        for (int i = 0; i < shop_suit_list.Count; i++)
        {
            p_avatar_suit_on_sell_info info = new p_avatar_suit_on_sell_info();
            info.on_sell = shop_suit_list[i];
            if (bag_suit_dic.ContainsKey(info.on_sell.id))
            {
                info.number = 1;
                info.on_bag = bag_suit_dic[info.on_sell.id];
            }
            resultShop.Add(info);
        }

        resultShop.Sort(SortOnSell);

        for (int i = 0; i < resultShop.Count; i++)
        {
            AvatarSuitItem com = itemsDic[resultShop[i].on_sell.id];
            com.SetItemInfo(resultShop[i]);
            shop_suit_info_dic[resultShop[i].on_sell.id] = resultShop[i];
        }
    }
    /// <summary>
    /// Derives the button state from the selected suit: NotHave when it is not in the bag, OnEquip
    /// when its bag id equals the suit equipped for UIAvatarEquip's current job, NotEquip
    /// otherwise, including jobs other than 1 to 3. curSelectSuit must be set before this is
    /// called.
    /// </summary>
    public void CheckEquipState()
    {
        if (curSelectSuit.on_bag == null)
        {
            curEquipState = EquipState.NotHave;
        }

        if (curSelectSuit.on_bag != null)
        {
            int job = UIAvatarEquip.Instance.CurJob;
            bool onEquip = false;
            switch (job)
            {
                case 1:
                    onEquip = curSelectSuit.on_bag.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit;
                    break;
                case 2:
                    onEquip = curSelectSuit.on_bag.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit;
                    break;
                case 3:
                    onEquip = curSelectSuit.on_bag.id == Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit;
                    break;
            }

            if (onEquip)
            {
                curEquipState = EquipState.OnEquip;
            }
            else
            {
                curEquipState = EquipState.NotEquip;
            }
        }

        // NotHave hides both buttons; each other state shows only the button that switches to the
        // opposite state.
        switch (curEquipState)
        {
            case EquipState.NotEquip:
                ui.m_Button_DeEquip.gameObject.SetActive(false);
                ui.m_Button_ToEquip.gameObject.SetActive(true);
                break;

            case EquipState.NotHave:
                ui.m_Button_DeEquip.gameObject.SetActive(false);
                ui.m_Button_ToEquip.gameObject.SetActive(false);
                break;

            case EquipState.OnEquip:
                ui.m_Button_DeEquip.gameObject.SetActive(true);
                ui.m_Button_ToEquip.gameObject.SetActive(false);
                break;

        }
    }

    private void OnRefreshUI()
    {
        UIUtil.CleanChild(ui.Grid_Items.transform);
        List<p_avatar_suit_on_sell> shop_suit_data_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.suit_list;
        shop_suit_list = new List<p_avatar_suit_on_sell>();
        shop_suit_default_list = new List<p_avatar_suit_on_sell>();
        shop_suit_default_dic = new Dictionary<int, p_avatar_suit_on_sell>();
        bag_suit_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.suit_list;
        bag_suit_dic = new Dictionary<int, p_avatar_suit_in_bag>();
        shop_suit_info_dic = new Dictionary<int, p_avatar_suit_on_sell_info>();
        // Created fresh here, since the grid children were destroyed above.
        itemsDic = new Dictionary<int, AvatarSuitItem>();

        for (int i = 0; i < shop_suit_data_list.Count; i++)
        {
            AvatarConfig.Suit suitConfig = ConfigManager.GetSuit(shop_suit_data_list[i].id);
            if (suitConfig == null)
                continue;
            // Default suits never become grid items; they only serve as the unequip target for
            // their job.
            if (suitConfig.IsDefault == 1)
            {
                shop_suit_default_list.Add(shop_suit_data_list[i]);
                shop_suit_default_dic[suitConfig.JobLimit] = shop_suit_data_list[i];
            }
            else
            {
                shop_suit_list.Add(shop_suit_data_list[i]);
            }
        }

        if (bag_suit_list != null)
        {
            for (int i = 0; i < bag_suit_list.Count; i++)
            {
                bag_suit_dic[bag_suit_list[i].id] = bag_suit_list[i];
            }
        }

        List<p_avatar_suit_on_sell_info> resultShop = new List<p_avatar_suit_on_sell_info>();
        for (int i = 0; i < shop_suit_list.Count; i++)
        {
            p_avatar_suit_on_sell_info info = new p_avatar_suit_on_sell_info();
            info.on_sell = shop_suit_list[i];
            // number 1 and on_bag are set together, so every owned entry carries its bag data.
            if (bag_suit_dic.ContainsKey(info.on_sell.id))
            {
                info.number = 1;
                info.on_bag = bag_suit_dic[info.on_sell.id];
            }
            resultShop.Add(info);
        }

        // Owned suits come first.
        resultShop.Sort(SortOnSell);
        for (int i = 0; i < resultShop.Count; i++)
        {
            GameObject ob = GameObject.Instantiate(ui.Obj_Item_AvatarSuitItem) as GameObject;
            UIUtil.AddChild(ui.Grid_Items.transform, ob, true);
            AvatarSuitItem com = ob.AddComponent<AvatarSuitItem>();
            com.SetItemInfo(resultShop[i]);
            itemsDic[resultShop[i].on_sell.id] = com;
            // After sorting, an owned suit is selected first whenever one exists.
            if (i == 0) //默认选中的
            {
                curSelectSuit = resultShop[i];
                curSelectId = curSelectSuit.on_sell.id;
                com.SetOnDoom(true);
                CheckEquipState();
            }
            else
            {
                com.SetOnDoom(false);
            }
            shop_suit_info_dic[resultShop[i].on_sell.id] = resultShop[i];
        }
        // Asks the NGUI grid to lay out the new children.
        ui.Grid_Items.repositionNow = true;
    }

    private void ResetScrollViewPosition()
    {
        ui.ScrollView_Item.transform.localPosition = Vector3.zero;
        // The scroll view's position and its panel's clipOffset are both set back to zero, so the
        // content returns to its start with the clip region still aligned to it.
        mPanel.clipOffset = Vector2.zero;
    }

    private int SortOnSell(p_avatar_suit_on_sell_info p_1, p_avatar_suit_on_sell_info p_2)
    {
        // number is 0 or 1, so this gives -1, 0 or 1 and owned entries sort before unowned ones.
        // List.Sort is not stable, so entries with equal number may come in any order.
        int flag = p_2.number - p_1.number;
        return flag;
    }

    private void SetRightBoard(p_avatar_body_on_sell_info body)
    {
        AvatarConfig.Body bodyConfig = ConfigManager.GetBody(body.on_sell.id);
        if (bodyConfig == null) { return; }
    }
}
