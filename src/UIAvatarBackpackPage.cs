/*
 * Lists backpacks on sale as item widgets, marks which ones the user owns, and sends make, equip
 * and unequip requests for them. OnRefreshUI joins the shop list with the user's bag by id, sorts
 * owned entries first, and instantiates one AvatarBackpackItem per entry into itemsDic.
 * ReSetItemInfo repeats the join after a server reply but only updates widgets already in
 * itemsDic, so OnRefreshUI must have run first. curSelectId holds the highlighted entry, and each
 * selecting method clears the old highlight before replacing it. Successful replies write to
 * GameData and then ask UIAvatarEquip to redraw its model.
 */
using message;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Join of one shop entry with the user's matching bag entry; number is 1 when owned and 0
/// otherwise, and on_bag stays null when the entry is not owned.
/// </summary>
public class p_avatar_backpack_on_sell_info
{
    public p_avatar_backpack_on_sell on_sell;
    public p_avatar_backpack_in_bag on_bag;
    public int number;
    public int onEquip = -1;
}

public class UIAvatarBackpackPagePage : MonoBehaviour
{
    private AvatarBackpackPageUINode ui;
    private static UIAvatarBackpackPagePage instance;
    private List<message.p_avatar_backpack_on_sell> shop_backpack_list;
    private List<message.p_avatar_backpack_in_bag> bag_backpack_list;
    /// <summary>
    /// Keyed by shop id and rebuilt from scratch on each refresh, so entries for items no longer on
    /// sale do not linger.
    /// </summary>
    private Dictionary<int, p_avatar_backpack_on_sell_info> shop_backpack_info_dic;
    private Dictionary<int, message.p_avatar_backpack_in_bag> bag_backpack_dic;
    /// <summary>
    /// Widgets keyed by shop id; only OnRefreshUI creates this dictionary, and OnToEquip,
    /// OnDeEquip, OnDoom and ReSetItemInfo throw if they read it before that has run.
    /// </summary>
    private Dictionary<int, AvatarBackpackItem> itemsDic;
    private p_avatar_backpack_on_sell_info curSelectSuit;
    /// <summary>
    /// Shop id of the highlighted widget; after OnRefreshUI it is the first sorted entry, and an
    /// empty shop list leaves its earlier value in place.
    /// </summary>
    private int curSelectId;
    private EquipState curEquipState;
    private UIPanel mPanel;
    public UIAvatarBackpackPagePage()
    {
    }

    public static UIAvatarBackpackPagePage Instance
    {
        get
        {
            return UIAvatarBackpackPagePage.instance;
        }
        private set
        {
        }
    }

    /// <summary>
    /// Must run before OnOpenUI, which reaches ui and mPanel through OnRefreshUI and
    /// ResetScrollViewPosition; it also publishes the static Instance.
    /// </summary>
    public void OnInit()
    {
        this.ui = new AvatarBackpackPageUINode();
        this.ui.InitListen(base.transform);
        UIAvatarBackpackPagePage.instance = this;
        this.mPanel = this.ui.ScrollView_Item.GetComponent<UIPanel>();
    }

    /// <summary>
    /// Selects the entry, then asks the server to equip it on UIAvatarEquip's current job with a
    /// trailing 0; on success the reply's backpack_id is written into that job's avatar data.
    /// </summary>
    public void OnToEquip(p_avatar_backpack_on_sell_info info)
    {
        if (this.itemsDic.ContainsKey(this.curSelectId) && info.on_sell.id != this.curSelectId)
        {
            this.itemsDic[this.curSelectId].SetOnDoom(false);
        }

        this.curSelectId = info.on_sell.id;
        Action<message.m_avatar_change_backpack_toc, message.RetErrorMsg> callback = (message.m_avatar_change_backpack_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                this.RefreshEquipData(toc.backpack_id, toc.job);
                UIAvatarEquip.Instance.RefreshAvatarModel();
            }
        };
        Singleton<GameModule>.Instance.RequestAvatarChangeBackpack(callback, info.on_sell.id, UIAvatarEquip.Instance.CurJob, 0);
    }

    /// <summary>
    /// Same selection step as OnToEquip, but it sends 1 as the last argument and on success stores
    /// 0 as the equipped backpack instead of the reply's id.
    /// </summary>
    public void OnDeEquip(p_avatar_backpack_on_sell_info info)
    {
        if (this.itemsDic.ContainsKey(this.curSelectId) && info.on_sell.id != this.curSelectId)
        {
            this.itemsDic[this.curSelectId].SetOnDoom(false);
        }

        this.curSelectId = info.on_sell.id;
        Action<message.m_avatar_change_backpack_toc, message.RetErrorMsg> callback = (message.m_avatar_change_backpack_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                this.RefreshEquipData(0, toc.job);
                UIAvatarEquip.Instance.RefreshAvatarModel();
            }
        };
        Singleton<GameModule>.Instance.RequestAvatarChangeBackpack(callback, info.on_sell.id, UIAvatarEquip.Instance.CurJob, 1);
    }

    /// <summary>
    /// The list is rebuilt and scrolled back to the start before the object is made visible.
    /// </summary>
    public void OnOpenUI()
    {
        this.OnRefreshUI();
        this.ResetScrollViewPosition();
        base.gameObject.SetActive(true);
    }

    public void OnHideUI()
    {
        base.gameObject.SetActive(false);
    }

    /// <summary>
    /// Selecting an entry and making it share this method: with isCanMake false only the highlight
    /// bookkeeping runs; otherwise a make request is sent, and success records the new backpack in
    /// GameData and updates the existing widgets in place.
    /// </summary>
    public void OnDoom(p_avatar_backpack_on_sell_info data, bool isCanMake)
    {
        Debuger.Log("----->>backpack data " + data.on_sell.id + " curSelectId " + this.curSelectId + "   *************  ", LogColor.blue);
        if (this.itemsDic.ContainsKey(this.curSelectId) && data.on_sell.id != this.curSelectId)
        {
            this.itemsDic[this.curSelectId].SetOnDoom(false);
        }

        this.curSelectId = data.on_sell.id;
        if (!isCanMake)
        {
            return;
        }

        Action<message.m_avatar_make_backpack_toc, message.RetErrorMsg> callback = (message.m_avatar_make_backpack_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("购买成功!");
                Singleton<GameData>.Instance.RefreshAddUserBackpack(toc.backpack_info);
                this.ReSetItemInfo();
                UIAvatarEquip.Instance.RefreshAvatarModel();
            }
        };
        Singleton<GameModule>.Instance.RequestAvatarMakeBackpack(callback, data.on_sell.id);
    }

    private void RefreshEquipData(int backpack_id, int job)
    {
        // The job argument is ignored; the avatar to update comes from UIAvatarEquip.CurJob, which
        // maps 1, 2 and 3 to avatar_f, avatar_m and avatar_d. Any other value changes no data, but
        // the widgets are still refreshed.
        int curRole = UIAvatarEquip.Instance.CurJob;
        switch (curRole)
        {
            case 1:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.equipment_on_back = backpack_id;
                break;
            case 2:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.equipment_on_back = backpack_id;
                break;
            case 3:
                Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.equipment_on_back = backpack_id;
                break;
            default:
                break;
        }

        this.ReSetItemInfo();
    }

    private void ReSetItemInfo()
    {
        this.shop_backpack_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.backpack_list;
        this.bag_backpack_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.backpack_list;
        this.bag_backpack_dic = new Dictionary<int, message.p_avatar_backpack_in_bag>();
        this.shop_backpack_info_dic = new Dictionary<int, p_avatar_backpack_on_sell_info>();
        // A null bag list is tolerated and leaves the dictionary empty, but a null shop list would
        // throw in the next loop. If bag ids repeat, the later entry wins.
        if (this.bag_backpack_list != null)
        {
            for (int i = 0; i < this.bag_backpack_list.Count; i++)
            {
                this.bag_backpack_dic[this.bag_backpack_list[i].id] = this.bag_backpack_list[i];
            }
        }

        List<p_avatar_backpack_on_sell_info> list = new List<p_avatar_backpack_on_sell_info>();
        for (int i = 0; i < this.shop_backpack_list.Count; i++)
        {
            p_avatar_backpack_on_sell_info info = new p_avatar_backpack_on_sell_info();
            info.on_sell = this.shop_backpack_list[i];
            if (this.bag_backpack_dic.ContainsKey(info.on_sell.id))
            {
                info.number = 1;
                info.on_bag = this.bag_backpack_dic[info.on_sell.id];
            }

            list.Add(info);
        }

        list.Sort(new Comparison<p_avatar_backpack_on_sell_info>(this.SortOnSell));
        for (int i = 0; i < list.Count; i++)
        {
            // Only shop ids that already have a widget are updated; an entry that appeared since
            // the last OnRefreshUI gets no widget here and is left out of shop_backpack_info_dic
            // too.
            if (this.itemsDic.ContainsKey(list[i].on_sell.id))
            {
                AvatarBackpackItem item = this.itemsDic[list[i].on_sell.id];
                item.SetItemInfo(list[i]);
                this.shop_backpack_info_dic[list[i].on_sell.id] = list[i];
            }
        }
    }

    private void OnRefreshUI()
    {
        UIUtil.CleanChild(this.ui.Grid_Items.transform);
        this.shop_backpack_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.backpack_list;
        this.bag_backpack_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.backpack_list;
        this.bag_backpack_dic = new Dictionary<int, message.p_avatar_backpack_in_bag>();
        this.shop_backpack_info_dic = new Dictionary<int, p_avatar_backpack_on_sell_info>();
        // itemsDic is replaced here so that ids from an earlier build cannot point at widgets that
        // CleanChild just cleared.
        this.itemsDic = new Dictionary<int, AvatarBackpackItem>();
        if (this.bag_backpack_list != null)
        {
            for (int i = 0; i < this.bag_backpack_list.Count; i++)
            {
                this.bag_backpack_dic[this.bag_backpack_list[i].id] = this.bag_backpack_list[i];
            }
        }

        List<p_avatar_backpack_on_sell_info> list = new List<p_avatar_backpack_on_sell_info>();
        for (int i = 0; i < this.shop_backpack_list.Count; i++)
        {
            p_avatar_backpack_on_sell_info info = new p_avatar_backpack_on_sell_info();
            info.on_sell = this.shop_backpack_list[i];
            if (this.bag_backpack_dic.ContainsKey(info.on_sell.id))
            {
                info.number = 1;
                info.on_bag = this.bag_backpack_dic[info.on_sell.id];
            }

            list.Add(info);
        }

        // Owned entries sort before unowned ones; the order within each group is not kept, because
        // List.Sort is not a stable sort.
        list.Sort(new Comparison<p_avatar_backpack_on_sell_info>(this.SortOnSell));
        for (int i = 0; i < list.Count; i++)
        {
            var bath_Item = UnityEngine.Object.Instantiate(ui.Obj_Item_AvatarBackpackItem);
            UIUtil.AddChild(this.ui.Grid_Items.transform, bath_Item, true);
            AvatarBackpackItem item = bath_Item.AddComponent<AvatarBackpackItem>();
            item.SetItemInfo(list[i]);
            this.itemsDic[list[i].on_sell.id] = item;
            // The first entry after sorting starts highlighted, which is an owned backpack
            // whenever the user owns any that are on sale.
            if (i == 0)
            {
                this.curSelectSuit = list[i];
                this.curSelectId = this.curSelectSuit.on_sell.id;
                item.SetOnDoom(true);
            }
            else
            {
                item.SetOnDoom(false);
            }

            this.shop_backpack_info_dic[list[i].on_sell.id] = list[i];
        }

        // Asks the NGUI grid to lay out the newly added children on its next update.
        this.ui.Grid_Items.repositionNow = true;
    }

    private void ResetScrollViewPosition()
    {
        // The scroll view's position and the panel's clip offset are reset together; zeroing only
        // one would leave the visible window offset from the content.
        this.ui.ScrollView_Item.transform.localPosition = Vector3.zero;
        this.mPanel.clipOffset = Vector2.zero;
    }

    /// <summary>
    /// Worked example: owned p_1 (number 1) against unowned p_2 (number 0) gives 0 - 1 = -1, so p_1
    /// goes first; two owned or two unowned entries compare as 0.
    /// </summary>
    private int SortOnSell(p_avatar_backpack_on_sell_info p_1, p_avatar_backpack_on_sell_info p_2)
    {
        int sortValue = 0;
        sortValue = p_2.number - p_1.number;
        return sortValue;
    }
}
