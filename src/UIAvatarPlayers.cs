/*
 * Shows a shop grid of avatar bodies, a detail panel and a 3D preview of the selected body, and
 * lets the player buy a body and then make it the body used for its job. OnRefreshUI merges the
 * shop list with the player's bag from GameData into per-id dictionaries and item components, and
 * selects the first entry. That first selection and OnItemClick both go through SetRightBoard,
 * which fills the labels and swaps the preview model. OnInit must run before OnOpenUI, since it
 * creates the ui node the other methods read. A successful purchase updates GameData, the money
 * display and the local dictionaries, then offers to apply the body.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using message;
using Game;

public class UIAvatarPlayers : MonoBehaviour
{
    private AvatarPlayersUINode ui;
    private static UIAvatarPlayers instance;
    private List<p_avatar_body_on_sell> shop_body_list;
    private List<p_avatar_body_in_bag> bag_body_list;
    private List<int> bag_body_id_list;
    /// <summary>
    /// Shop entries keyed by on_sell id, filled in OnRefreshUI; OnBuyClick reads the price from
    /// here, so a bought id must be in the last list built.
    /// </summary>
    private Dictionary<int, p_avatar_body_on_sell_info> shop_body_dic;
    private Dictionary<int, p_avatar_body_in_bag> bag_body_dic;
    /// <summary>
    /// Created only once and appended to on each OnRefreshUI, while itemsDic is rebuilt on each
    /// refresh.
    /// </summary>
    private List<AvatarPlayersItem> itemsList;
    private Dictionary<int, AvatarPlayersItem> itemsDic;

    private p_avatar_body_on_sell_info curSelectBody;
    /// <summary>
    /// Static, so the preview model is shared by every UIAvatarPlayers component; SetRightBoard
    /// destroys it before building a new one.
    /// </summary>
    private static MatchAvatarPlayer curAvatarModel;
    /// <summary>
    /// Holds the on_sell id of the selected body, not a list position; -1 means nothing has been
    /// selected yet.
    /// </summary>
    private int lastIndex = -1;
    private static Action hs;

    public static UIAvatarPlayers Instance
    {
        get
        {
            // Created on first access: the prefab at "ui/UIAvatarPlayers" is instantiated under
            // UILogin's transform and the component is added to it. OnInit is not called here, so
            // callers must still call it before OnOpenUI.
            if (instance == null)
            {
                string uiName = "UIAvatarPlayers";

                GameObject ob = GameObject.Instantiate(Singleton<ResMgr>.Instance.GetObj("ui/" + uiName)) as GameObject;
                UIUtil.AddChild(UILogin.Instance.transform, ob, true);

                instance = ob.AddComponent<UIAvatarPlayers>();
            }
            return instance;
        }
        private set
        {
        }
    }
    public void OnInit()
    {
        ui = new AvatarPlayersUINode();
        ui.InitListen(transform);
        transform.localPosition = Vector3.zero;
        ui.m_Button_ToBuy.onClick = OnBuyClick;
    }

    private void OnBuyClick(BaseUIButton btn)
    {
        // With no selection there is nothing to buy; curSelectBody is set by OnRefreshUI's first
        // item or by OnItemClick.
        if (curSelectBody == null) return;

        Action<message.m_avatar_buy_body_toc, message.RetErrorMsg> success = delegate(message.m_avatar_buy_body_toc data, message.RetErrorMsg err)
        {
            // A RetCode above zero is a server error: it is shown and no local state changes.
            if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
                return;
            }
            Singleton<GameData>.Instance.AvatarBagBodylistRefreshOne(data.body_info);

            // The price comes from the shop entry for the id the server returned, not from
            // curSelectBody, so the local deduction matches what was bought even if the selection
            // changed while the request was pending.
            p_avatar_body_on_sell onSellData = shop_body_dic[data.body_info.id].on_sell;
            Singleton<GameData>.Instance.RefreshMinusMoney(onSellData.money_type, (uint)onSellData.price);
            UIShop.Instance.RefreshMoney();
            // Offers to make the new body the one in use; this returns at once if the body has no
            // config.
            ConfirmApplyBody(onSellData);

            itemsDic[data.body_info.id].SetState(true);
            // Mirrors the purchase in the local dictionaries, so a later SetRightBoard on this id
            // shows the bought state without a refresh.
            shop_body_dic[data.body_info.id].number = 1;
            bag_body_dic[data.body_info.id] = data.body_info;
            ui.m_Button_HaveBuy.gameObject.SetActive(true);
            ui.m_Button_ToBuy.gameObject.SetActive(false);
        };

        Singleton<GameModule>.Instance.RequestAvatarBuyBody(success, curSelectBody.on_sell.id);
    }

    private void ConfirmApplyBody(p_avatar_body_on_sell data)
    {
        // Format string with two placeholders, filled below with the body's name and the Chinese
        // name of its JobLimit position.
        string applyMessage = "是否将{0}设为常用{1}？";
        AvatarConfig.Body bodyConfig = ConfigManager.GetBody(data.id);
        if (bodyConfig == null) return;
        applyMessage = string.Format(applyMessage, bodyConfig.Name, UIUtil.GetPosChineseName(bodyConfig.JobLimit));
        Action ok = delegate
        {
            Action<message.m_avatar_change_body_toc, message.RetErrorMsg> success = delegate(message.m_avatar_change_body_toc toc, message.RetErrorMsg err)
            {
                if (err != null && err.RetCode > 0)
                {
                    Singleton<UIManager>.Instance.ShowErrTip(err);
                    return;
                }
                Singleton<UIManager>.Instance.ShowTip("应用成功!");

                // JobLimit 1, 2 and 3 write to avatar_f, avatar_m and avatar_d; any other value
                // updates no local data even though the server call succeeded.
                if (bodyConfig.JobLimit == 1)
                {
                    Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.body = toc.body_id;
                }
                else if (bodyConfig.JobLimit == 2)
                {
                    Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.body = toc.body_id;
                }
                else if (bodyConfig.JobLimit == 3)
                {
                    Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.body = toc.body_id;
                }
            };
            Singleton<GameModule>.Instance.RequestAvatarChangeBody(success, data.id);
        };
        // Closing the box does nothing and sends no request.
        Action close = delegate
        {
        };
        UIMessageBox.ShowBox(applyMessage, "提示:", "确定", "关闭", ok, close);
    }
    public void OnItemClick(p_avatar_body_on_sell_info data)
    {
        if (data == null) { return; }
        // Clicking the body that is already selected does nothing, which also avoids rebuilding
        // the preview model.
        if (data.on_sell.id == lastIndex) { return; }
        if (curSelectBody != null && itemsDic != null)
        {
            if (itemsDic.ContainsKey(lastIndex))
            {
                if (lastIndex != data.on_sell.id)
                {
                    // Unhighlights the previously selected item; lastIndex is -1 before the first
                    // selection, so the ContainsKey check skips it then.
                    itemsDic[lastIndex].SetOnDoom(false);
                }
            }
        }
        SetRightBoard(data);
        curSelectBody = data;
        lastIndex = data.on_sell.id;
    }
    public void OnOpenUI()
    {
        gameObject.SetActive(true);

        // Removes any preview model still under Trans_Role before the list is rebuilt.
        UIUtil.CleanChild(ui.Trans_Role);
        OnRefreshUI();
    }

    public void OnHideUI()
    {
        gameObject.SetActive(false);
    }

    private void OnRefreshUI()
    {
        // Destroys the previous grid items; itemsDic is rebuilt below to match the new ones.
        UIUtil.CleanChild(ui.Grid_Items.transform);
        shop_body_list = Singleton<GameData>.Instance.AvatarSystemData.shop_info.body_list;
        bag_body_list = Singleton<GameData>.Instance.AvatarSystemData.user_info.body_list;

        bag_body_dic = new Dictionary<int, p_avatar_body_in_bag>();
        shop_body_dic = new Dictionary<int, p_avatar_body_on_sell_info>();
        bag_body_id_list = new List<int>();


        if (bag_body_id_list != null)
        {
            // With duplicate ids in the bag, bag_body_dic keeps the last entry while
            // bag_body_id_list keeps every one.
            for (int i = 0; i < bag_body_list.Count; i++)
            {
                bag_body_id_list.Add(bag_body_list[i].id);
                bag_body_dic[bag_body_list[i].id] = bag_body_list[i];
            }
        }

        if (itemsList == null)
        {
            itemsList = new List<AvatarPlayersItem>();
        }
        itemsDic = new Dictionary<int, AvatarPlayersItem>();

        List<p_avatar_body_on_sell_info> resultShop = new List<p_avatar_body_on_sell_info>();
        for (int i = 0; i < shop_body_list.Count; i++)
        {
            AvatarConfig.Body bodyConfig = ConfigManager.GetBody(shop_body_list[i].id);
            // Bodies without config or with JobLimit 0 are left out of the grid and therefore out
            // of shop_body_dic.
            if (bodyConfig == null || bodyConfig.JobLimit == 0)
                continue;
            p_avatar_body_on_sell_info info = new p_avatar_body_on_sell_info();
            info.on_sell = shop_body_list[i];
            // number is 1 when the body is in the bag and stays 0 otherwise; SetRightBoard chooses
            // the bought or buy button from it.
            if (bag_body_id_list.Contains(info.on_sell.id))
            {
                info.number = 1;
            }
            resultShop.Add(info);
        }

        // Sorted by ascending on_sell id.
        resultShop.Sort(SortOnSell);

        for (int i = 0; i < resultShop.Count; i++)
        {
            GameObject ob = GameObject.Instantiate(ui.Obj_Item_AvatarPlayersItem) as GameObject;
            UIUtil.AddChild(ui.Grid_Items.transform, ob, true);
            AvatarPlayersItem com = ob.AddComponent<AvatarPlayersItem>();
            com.SetItemInfo(resultShop[i]);
            itemsList.Add(com);
            itemsDic[resultShop[i].on_sell.id] = com;
            // The first item after sorting, the lowest id, becomes the default selection and is
            // highlighted.
            if (i == 0)
            {
                curSelectBody = resultShop[i];
                SetRightBoard(resultShop[i]);
                lastIndex = curSelectBody.on_sell.id;
                com.SetOnDoom(true);
            }
            else
            {
                com.SetOnDoom(false);
            }
            shop_body_dic[resultShop[i].on_sell.id] = resultShop[i];
        }

        // Asks the NGUI grid to lay out the new children.
        ui.Grid_Items.repositionNow = true;
    }
    private int SortOnSell(p_avatar_body_on_sell_info p_1, p_avatar_body_on_sell_info p_2)
    {
        // Difference of the ids: for ids 3 and 7 it returns -4, so 3 comes first.
        int flag = p_1.on_sell.id - p_2.on_sell.id;
        return flag;
    }

    private void SetRightBoard(p_avatar_body_on_sell_info body)
    {
        AvatarConfig.Body bodyConfig = ConfigManager.GetBody(body.on_sell.id);
        if (bodyConfig == null) { return; }
        // The price is formatted through GameUtil.NumberProcess with "," as separator.
        ui.Label_Gold.text = GameUtil.NumberProcess(body.on_sell.price, ",");
        if (body.number > 0)
        {
            ui.m_Button_HaveBuy.gameObject.SetActive(true);
            ui.m_Button_ToBuy.gameObject.SetActive(false);
        }
        else
        {
            ui.m_Button_HaveBuy.gameObject.SetActive(false);
            ui.m_Button_ToBuy.gameObject.SetActive(true);
        }
        // A price of 0 hides the whole buy group, whatever the owned state.
        if (body.on_sell.price == 0) { ui.GameObj_Buy.SetActive(false); }
        else
        {
            ui.GameObj_Buy.SetActive(true);
        }

        // Sprite name is "p_0" followed by JobLimit, so JobLimit 2 gives "p_02".
        ui.Sprite_Job.spriteName = "p_0" + bodyConfig.JobLimit; //设置职业
        ui.Label_Sex.text = UserConst.GetModelSex(bodyConfig.Sex);
        ui.Label_GoodAt.text = UserConst.GetPlayerGoodAt(bodyConfig.GoodAt);
        ui.Label_SpecialSkill.text = bodyConfig.Advantage;
        // Resets the preview's rotation each time a body is shown.
        ui.Trans_Role.localEulerAngles = new Vector3(0, -172, 0);

        int height = 0;
        if (bodyConfig != null)
        {
            // Height times 100, truncated: 1.75 gives 175 and the label reads "175CM".
            height = (int)(bodyConfig.Height * 100);
        }
        ui.Label_Height.text = height + "CM";



        // The old model is removed before loading the new one; Destroy takes effect at the end of
        // the frame.
        if (curAvatarModel != null)
        {
            GameObject.Destroy(curAvatarModel.gameObject);
        }

        MatchAvatarPlayer avatarPlayer = null;
        p_user_avatar avatardata = GetUserAvater(body.on_sell.id);

        Action avatarCallBack = delegate
        {
            // avatarPlayer is the value CreateAvatarPlayer returns; if the callback runs before
            // that call returns, it is still null here and only a log line is written.
            if (avatarPlayer == null)
            {
                Debuger.Log("---->> ***** error av ==null ");
                return;
            }

            avatarPlayer.name = avatardata.body_id + "_";
            // Puts the model and its children on layer 9 before parenting it under Trans_Role.
            NGUITools.SetChildLayer(avatarPlayer.transform, 9);
            UIUtil.AddChild(ui.Trans_Role, avatarPlayer.gameObject, true);
            // Removes a model set by another load after the Destroy above, so only the newest
            // model stays under Trans_Role.
            if (curAvatarModel != null)
            {
                GameObject.DestroyImmediate(curAvatarModel.gameObject);
            }
            curAvatarModel = avatarPlayer;
        };

        avatarPlayer = Singleton<AvatarResMgr>.Instance.CreateAvatarPlayer(avatardata, avatarCallBack);
    }

    private p_user_avatar GetUserAvater(int body_id)
    {
        // Builds avatar data used only for the preview, from config: height in centimetres as in
        // SetRightBoard, race from Sex and the body's default suit.
        p_user_avatar data = new p_user_avatar();
        data.body_id = body_id;

        AvatarConfig.Body bodyConfig = ConfigManager.GetBody(data.body_id);
        if (bodyConfig != null)
        {
            float height = bodyConfig.Height * 100.0f;
            data.height = (int)height;
            data.race = bodyConfig.Sex;
            data.suit_id = bodyConfig.DefaultSuit;
        }
        else
        {
            // Without config the preview uses height 180 and race 1, and suit_id keeps its default
            // value.
            data.height = 180;
            data.race = 1;
        }
        return data;
    }
}
