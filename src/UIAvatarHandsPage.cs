/*
 * Lists the hand items on sale, marks those the player owns and lets the player buy, equip or
 * unequip them for the job selected in UIAvatarEquip. OnRefreshUI merges the shop list with the
 * bag list into info records, sorts owned items first and creates one item widget per entry, keyed
 * by shop id in itemsDic. Equip, unequip and buy go to the server through GameModule; their
 * callbacks write the result into GameData and call ReSetItemInfo, which reuses those widgets, so
 * OnRefreshUI must have run first. curSelectId tracks the highlighted item across the handlers.
 */
using System;
using System.Collections.Generic;
using message;
using UnityEngine;

/// <summary>
/// View record pairing a shop entry with the matching bag entry; number is 1 when the item is owned
/// and 0 otherwise, and onEquip starts at -1 and is not set here.
/// </summary>
public class p_avatar_hand_on_sell_info
{
    public p_avatar_hand_on_sell on_sell;
    public p_avatar_hand_in_bag on_bag;
    public int number;
    public int onEquip = -1;
}

public class UIAvatarHandsPage : MonoBehaviour
{

    AvatarHandsPageUINode ui;
    static UIAvatarHandsPage instance;

    /// <summary>
    /// Set only in OnInit, so it stays null until the page has been initialised.
    /// </summary>
    public static UIAvatarHandsPage Instance
    {
        get
        {
            return instance;
        }
        private set
        {

        }
    }
    List<message.p_avatar_hand_on_sell> shop_hand_list;
    List<message.p_avatar_hand_in_bag> bag_hand_list;

    Dictionary<int, p_avatar_hand_on_sell_info> shop_hand_info_dic;

    Dictionary<int, p_avatar_hand_in_bag> bag_hand_dic;

    List<AvatarHandsItem> itemsList;
    /// <summary>
    /// Maps shop id to its widget; filled only by OnRefreshUI, then looked up by ReSetItemInfo and
    /// the selection handlers.
    /// </summary>
    Dictionary<int, AvatarHandsItem> itemsDic;

    p_avatar_hand_on_sell_info curSelectSuit;
    int curSelectId;
    UIPanel mPanel;
    public void OnInit()
    {
        ui = new AvatarHandsPageUINode();
        ui.InitListen(this.transform);
        instance = this;
        mPanel = ui.ScrollView_Item.GetComponent<UIPanel>();
    }
    /// <summary>
    /// 装备, 需要修改 UIAvatarEquip 人物的部分
    /// </summary>
    /// <param name="info"></param>
    public void OnToEquip(p_avatar_hand_on_sell_info info)
    {
        Debuger.Log("---->>>OnToEquip  curSelectId  " + curSelectId + " info id " + info.on_sell.id);
        // Clears the previous widget's highlight when another item is chosen; the new id is
        // recorded before the config check, so it stays selected even when no request is sent.
        if (curSelectId != info.on_sell.id)
        {
            if (itemsDic.ContainsKey(curSelectId))
            {
                itemsDic[curSelectId].SetOnDoom(false);
            }
        }
        curSelectId = info.on_sell.id;
        Action<m_avatar_change_hand_toc, RetErrorMsg> RefreshCallBack = delegate (m_avatar_change_hand_toc toc, RetErrorMsg err)
        {
            // A non-null error with a positive RetCode shows the error tip and leaves the local
            // data unchanged.
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }
            // Writes the returned hand into the returned job's slot, refreshes the item list and
            // respawns the avatar so the new hand appears.
            RefreshEquipData(toc.hand_id, toc.job);
            UIAvatarEquip.Instance.RefreshAvatarModel();
        };

        AvatarConfig.Hand handConfig = ConfigManager.GetHand(info.on_sell.id);
        if (handConfig == null)
        {
            return;
        }

        // The last argument 0 requests equipping; OnDeEquip sends 1 with the same id and job.
        Singleton<GameModule>.Instance.RequestAvatarChangeHand(RefreshCallBack, info.on_sell.id, UIAvatarEquip.Instance.CurJob, 0);
    }
    /// <summary>
    /// 卸下装备, 需要修改 UIAvatarEquip 人物的部分
    /// </summary>
    /// <param name="info"></param>
    public void OnDeEquip(p_avatar_hand_on_sell_info info)
    {
        Debuger.Log("---->>>OnDeEquip  curSelectId  " + curSelectId + " info id " + info.on_sell.id);
        if (curSelectId != info.on_sell.id)
        {
            if (itemsDic.ContainsKey(curSelectId))
            {
                itemsDic[curSelectId].SetOnDoom(false);
            }
        }
        curSelectId = info.on_sell.id;

        Action<m_avatar_change_hand_toc, RetErrorMsg> RefreshCallBack = delegate (m_avatar_change_hand_toc toc, RetErrorMsg err)
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }
            // Unequipping stores 0 in the returned job's hand slot before the list and model are
            // refreshed.
            RefreshEquipData(0, toc.job);
            UIAvatarEquip.Instance.RefreshAvatarModel();

        };

        Singleton<GameModule>.Instance.RequestAvatarChangeHand(RefreshCallBack, info.on_sell.id, UIAvatarEquip.Instance.CurJob, 1);
    }

    public void OnDoomItem(p_avatar_hand_on_sell_info info)
    {
        Debuger.Log("---->>>OnDoomItem  curSelectId  " + curSelectId + " info id " + info.on_sell.id);
        // Reselecting the current item does nothing; otherwise the old highlight is cleared and
        // the item becomes both curSelectId and curSelectSuit.
        if (curSelectId == info.on_sell.id)
        {
            return;
        }

        if (itemsDic.ContainsKey(curSelectId))
        {
            itemsDic[curSelectId].SetOnDoom(false);
        }
        curSelectId = info.on_sell.id;
        curSelectSuit = info;
    }

    public void OnBuyItem(p_avatar_hand_on_sell_info info)
    {
        int needPrice = info.on_sell.price;
        uint curMoney = 0;
        // A money type other than these three leaves curMoney at 0, so any positive price shows
        // the shortage tip; likewise a price of 100 against a Diamond balance of 80 stops here
        // without a request.
        switch (info.on_sell.money_type)
        {
            case MoneyType.Diamond:
                curMoney = Singleton<GameData>.Instance.SelfDetailInfo.Diamond;
                break;
            case MoneyType.Euro:
                curMoney = Singleton<GameData>.Instance.SelfDetailInfo.Euro;
                break;
            case MoneyType.GoldenBall:
                curMoney = Singleton<GameData>.Instance.SelfDetailInfo.GoldenBall;
                break;
        }

        Debuger.Log("---->>>  curMoney  " + curMoney + "   needPrice  " + needPrice);
        if (curMoney < needPrice)
        {
            Singleton<UIManager>.Instance.ShowTip("货币不足!");
            return;
        }


        Action<m_avatar_buy_hand_toc, RetErrorMsg> RefreshCallBack = delegate (m_avatar_buy_hand_toc toc, RetErrorMsg err)
        {
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }

            Singleton<UIManager>.Instance.ShowTip("购买成功! ");
            // The bought hand is added to GameData first, so ReSetItemInfo finds it in the bag
            // list and marks it as owned.
            Singleton<GameData>.Instance.RefreshAddUserHand(toc.hand_info);

            ReSetItemInfo();

        };

        Singleton<GameModule>.Instance.RequestAvatarBuyHand(RefreshCallBack, info.on_sell.id);
    }




    /// <summary>
    /// 获取数据，打开UI
    /// </summary>
    public void OnOpenUI()
    {
        OnRefreshUI();
        ResetScrollViewPosition();
        gameObject.SetActive(true);
    }
    /// <summary>
    /// 隐藏UI
    /// </summary>
    public void OnHideUI()
    {
        gameObject.SetActive(false);
    }

    void RefreshEquipData(int hand_id, int job)
    {
        // A job outside 1 to 3 changes no slot, but the item list is still refreshed.
        switch (job)
        {
            case 1:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_hand = hand_id;
                break;
            case 2:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_hand = hand_id;
                break;
            case 3:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_hand = hand_id;
                break;
        }
        ReSetItemInfo();
    }


    /// <summary>
    /// Rebuilds the info records from current GameData and writes them into the existing widgets in
    /// the new sorted order, without creating widgets or changing the selection; every shop id must
    /// already have a widget in itemsDic, or the lookup throws.
    /// </summary>
    void ReSetItemInfo()
    {
        shop_hand_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.hand_list;
        bag_hand_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.hand_list;
        bag_hand_dic = new Dictionary<int, p_avatar_hand_in_bag>();
        shop_hand_info_dic = new Dictionary<int, p_avatar_hand_on_sell_info>();

        // A null bag list is skipped; a repeated bag id keeps the last entry.
        if (bag_hand_list != null)
            for (int i = 0; i < bag_hand_list.Count; i++)
            {
                bag_hand_dic[bag_hand_list[i].id] = bag_hand_list[i];
            }
        List<p_avatar_hand_on_sell_info> listInfo = new List<p_avatar_hand_on_sell_info>();

        for (int i = 0; i < shop_hand_list.Count; i++)
        {
            p_avatar_hand_on_sell_info info = new p_avatar_hand_on_sell_info();
            info.on_sell = shop_hand_list[i];
            if (bag_hand_dic.ContainsKey(info.on_sell.id))
            {
                info.number = 1;
                info.on_bag = bag_hand_dic[info.on_sell.id];
            }
            listInfo.Add(info);
        }

        listInfo.Sort(SortOnSell);
        for (int i = 0; i < listInfo.Count; i++)
        {
            AvatarHandsItem item = itemsDic[listInfo[i].on_sell.id];
            item.SetItemInfo(listInfo[i]);
            shop_hand_info_dic[listInfo[i].on_sell.id] = listInfo[i];
        }
    }

    void OnRefreshUI()
    {
        // Widgets are rebuilt on each open, starting from an emptied grid.
        UIUtil.CleanChild(ui.Grid_Items.transform);

        shop_hand_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.hand_list;
        bag_hand_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.hand_list;
        bag_hand_dic = new Dictionary<int, p_avatar_hand_in_bag>();
        shop_hand_info_dic = new Dictionary<int, p_avatar_hand_on_sell_info>();
        itemsDic = new Dictionary<int, AvatarHandsItem>();

        if (bag_hand_list != null)
            for (int i = 0; i < bag_hand_list.Count; i++)
            {
                bag_hand_dic[bag_hand_list[i].id] = bag_hand_list[i];
            }
        List<p_avatar_hand_on_sell_info> listInfo = new List<p_avatar_hand_on_sell_info>();

        for (int i = 0; i < shop_hand_list.Count; i++)
        {
            p_avatar_hand_on_sell_info info = new p_avatar_hand_on_sell_info();
            info.on_sell = shop_hand_list[i];
            if (bag_hand_dic.ContainsKey(info.on_sell.id))
            {
                info.number = 1;
                info.on_bag = bag_hand_dic[info.on_sell.id];
            }
            listInfo.Add(info);
        }

        listInfo.Sort(SortOnSell);
        for (int i = 0; i < listInfo.Count; i++)
        {
            GameObject obj = GameObject.Instantiate(ui.Obj_Item_AvatarHandsItem);
            UIUtil.AddChild(ui.Grid_Items.transform, obj, true);
            AvatarHandsItem item = obj.AddComponent<AvatarHandsItem>();
            item.SetItemInfo(listInfo[i]);
            itemsDic[listInfo[i].on_sell.id] = item;
            // The first entry after sorting, an owned item if any exists, starts highlighted and
            // selected; an empty shop list leaves the previous selection untouched.
            if (i == 0)
            {
                curSelectSuit = listInfo[i];
                curSelectId = curSelectSuit.on_sell.id;
                item.SetOnDoom(true);
            }
            else
            {
                item.SetOnDoom(false);
            }
            shop_hand_info_dic[listInfo[i].on_sell.id] = listInfo[i];
        }
        ui.Grid_Items.repositionNow = true;
    }

    void ResetScrollViewPosition()
    {
        // Resetting both the transform and the clip offset scrolls the view back to its start
        // while keeping the clip area over the content.
        ui.ScrollView_Item.transform.localPosition = Vector3.zero;
        mPanel.clipOffset = Vector2.zero;
    }

    int SortOnSell(p_avatar_hand_on_sell_info p_1, p_avatar_hand_on_sell_info p_2)
    {
        // Descending by number puts owned items first: with p_1 unowned (0) and p_2 owned (1) the
        // result is 1, so p_1 sorts after p_2. List.Sort is unstable, so items with equal counts
        // may change relative order.
        int a = p_2.number - p_1.number;
        return a;
    }
}
