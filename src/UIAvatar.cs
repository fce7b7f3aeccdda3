/*
 * Wires the avatar screen's buttons to avatar server requests and reports each outcome as a tip.
 * OnAwake builds the node wrapper, publishes the static Instance and attaches one handler per
 * button. Each handler builds a reply callback and picks an id, either from the first entry of a
 * shop or user list in GameData or as a fixed value. It passes both to a GameModule request
 * method. The callback runs later with the reply and an error object, and only the buy-body
 * callback writes back to GameData, appending the bought body to the user's body list.
 */
using message;
using System;

public class UIAvatar : BaseUI
{
    /// <summary>
    /// Wrapper for this view's child widgets; the handlers below reach their buttons through it, so
    /// it is only usable after OnAwake has run InitListen on this transform.
    /// </summary>
    private AvatarUINode ui;
    private static UIAvatar instance;
    public UIAvatar()
    {
    }

    /// <summary>
    /// Returns the last instance that finished OnAwake and is null before any has; the private
    /// setter discards assignments, so only OnAwake changes the backing field.
    /// </summary>
    public static UIAvatar Instance
    {
        get
        {
            return UIAvatar.instance;
        }
        private set
        {
        }
    }

    /// <summary>
    /// Each onClick is assigned with =, replacing any earlier delegate, so a repeated OnAwake
    /// rebinds each button to one handler instead of stacking handlers.
    /// </summary>
    protected override void OnAwake()
    {
        base.OnAwake();
        this.ui = new AvatarUINode();
        this.ui.InitListen(base.transform);
        UIAvatar.instance = this;
        this.ui.m_Button_Close.onClick = new Action<BaseUIButton>(this.OnCloseClick);
        this.ui.m_Button_AvatarBuyBody.onClick = new Action<BaseUIButton>(this.OnAvatarBuyBodyClick);
        this.ui.m_Button_AvatarChangeBody.onClick = new Action<BaseUIButton>(this.OnAvatarChangeBodyClick);
        this.ui.m_Button_AvatarSuitLevelup.onClick = new Action<BaseUIButton>(this.OnAvatarSuitLevelUpClick);
        this.ui.m_Button_AvatarChangeSuit.onClick = new Action<BaseUIButton>(this.OnAvatarChangeSuitClick);
        this.ui.m_Button_AvatarCombineMaterial.onClick = new Action<BaseUIButton>(this.OnAvatarCombineMaterialClick);
        this.ui.m_Button_AvatarBuyHand.onClick = new Action<BaseUIButton>(this.OnAvatarBuyHandClick);
        this.ui.m_Button_AvatarChangeHand.onClick = new Action<BaseUIButton>(this.OnAvatarChangeHandClick);
        this.ui.m_Button_AvatarMakeBackpack.onClick = new Action<BaseUIButton>(this.OnAvatarMakePackClick);
        this.ui.m_Button_AvatarChangeBackpack.onClick = new Action<BaseUIButton>(this.OnAvatarChangeBackPackClick);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    /// <summary>
    /// Close does not call CloseUI on this view; it asks UIManager to open UILogin as the main view
    /// instead.
    /// </summary>
    private void OnCloseClick(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.OpenMain<UILogin>();
    }

    private void OnAvatarBuyBodyClick(BaseUIButton btn)
    {
        // Failure means only an err that is non-null with a positive RetCode; a null err or a
        // RetCode of 0 falls to the success branch, which reads toc.body_info and records it
        // locally.
        Action<message.m_avatar_buy_body_toc, message.RetErrorMsg> callback = (message.m_avatar_buy_body_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  body_id" + toc.body_info.id);
                Singleton<GameData>.Instance.AvatarSystemData.user_info.body_list.Add(toc.body_info);
            }
        };
        // Always buys the first body on sale; an empty shop body_list makes this index throw
        // before any request is sent.
        int body_id = Singleton<GameData>.Instance.AvatarSystemData.shop_info.body_list[0].id;
        Singleton<GameModule>.Instance.RequestAvatarBuyBody(callback, body_id);
    }

    private void OnAvatarChangeBodyClick(BaseUIButton btn)
    {
        Action<message.m_avatar_change_body_toc, message.RetErrorMsg> callback = (message.m_avatar_change_body_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  body_id" + toc.body_id);
            }
        };
        // Switches to the first body the user owns; with no owned bodies the index throws and no
        // request goes out.
        int body_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.body_list[0].id;
        Singleton<GameModule>.Instance.RequestAvatarChangeBody(callback, body_id);
    }

    private void OnAvatarSuitLevelUpClick(BaseUIButton btn)
    {
        // This callback has no success branch, so a successful level-up shows nothing and leaves
        // GameData as it was.
        Action<message.m_avatar_suit_levelup_toc, message.RetErrorMsg> callback = (message.m_avatar_suit_levelup_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        };
        int suit_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.suit_list[0].id;
        Singleton<GameModule>.Instance.RequestAvatarSuitLevelup(callback, suit_id);
    }

    private void OnAvatarChangeSuitClick(BaseUIButton btn)
    {
        Action<message.m_avatar_change_suit_toc, message.RetErrorMsg> callback = (message.m_avatar_change_suit_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  suitid" + toc.suit_id);
            }
        };
        int suit_id = Singleton<GameData>.Instance.AvatarSystemData.user_info.suit_list[0].id;
        Debuger.Log("----->>>suitid  " + suit_id);
        // suit_id is used only for the log line above; the request gets the literal 201, job 1 and
        // a trailing 0.
        int job = 1;
        Singleton<GameModule>.Instance.RequestAvatarChangeSuit(callback, 201, job, 0);
    }

    private void OnAvatarCombineMaterialClick(BaseUIButton btn)
    {
        Action<message.m_avatar_combine_material_toc, message.RetErrorMsg> callback = (message.m_avatar_combine_material_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        };
        // Fixed material id of 1; the callback reports only errors, so a successful combine is
        // silent.
        int material_id = 1;
        Singleton<GameModule>.Instance.RequestAvatarCombineMaterial(callback, material_id);
    }

    private void OnAvatarBuyHandClick(BaseUIButton btn)
    {
        Action<message.m_avatar_buy_hand_toc, message.RetErrorMsg> callback = (message.m_avatar_buy_hand_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  handid" + toc.hand_id);
            }
        };
        int hand_id = 1;
        Singleton<GameModule>.Instance.RequestAvatarBuyHand(callback, hand_id);
    }

    private void OnAvatarChangeHandClick(BaseUIButton btn)
    {
        Action<message.m_avatar_change_hand_toc, message.RetErrorMsg> callback = (message.m_avatar_change_hand_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  handid" + toc.hand_id);
            }
        };
        // Fixed hand id and job of 1, with the same trailing 0 argument that the change-suit and
        // change-backpack requests pass.
        int hand_id = 1;
        int job = 1;
        Singleton<GameModule>.Instance.RequestAvatarChangeHand(callback, hand_id, job, 0);
    }

    private void OnAvatarMakePackClick(BaseUIButton btn)
    {
        Action<message.m_avatar_make_backpack_toc, message.RetErrorMsg> callback = (message.m_avatar_make_backpack_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  handid" + toc.backpack_id);
            }
        };
        int backpack_id = 1;
        Singleton<GameModule>.Instance.RequestAvatarMakeBackpack(callback, backpack_id);
    }

    private void OnAvatarChangeBackPackClick(BaseUIButton btn)
    {
        Action<message.m_avatar_change_backpack_toc, message.RetErrorMsg> callback = (message.m_avatar_change_backpack_toc toc, message.RetErrorMsg err) =>
        {
            if (err != null && err.RetCode > 0u)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
            else
            {
                Singleton<UIManager>.Instance.ShowTip("succes  handid" + toc.backpack_id);
            }
        };
        // Fixed backpack id and job of 1; success shows the returned backpack_id but, unlike
        // buying a body, stores nothing in GameData.
        int backpack_id = 1;
        int job = 1;
        Singleton<GameModule>.Instance.RequestAvatarChangeBackpack(callback, backpack_id, job, 0);
    }
}
