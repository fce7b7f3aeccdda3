/*
 * The shop screen hosts the avatar players page and the equipment page. Awake moves both singleton
 * sub-views under this transform and initialises them. Each tab toggle then opens or hides its
 * page and recolours its label. Close goes back according to the static FormPath. RefreshMoney is
 * public and shows the player's three currencies, or zeros when no player info is loaded.
 */
using UnityEngine;

public class UIShop : BaseUI
{
    private ShopUINode ui;

    private static UIShop instance = null;
    public static UIShop Instance
    {
        get { return instance; }
        private set { }
    }

    private UIAvatarPlayers mAvatarPlayersUI;
    private UIAvatarEquip mAvatarEquipUI;

    /// <summary>
    /// Set by whoever opens the shop. It decides where the close button returns.
    /// </summary>
    public static EnterShopForm FormPath;

    /// <summary>
    /// Label colours for the selected tab and the unselected tab.
    /// </summary>
    private Color num_high_color = new Color(1f, 0.8509804f, 0.3254902f, 1f);
    private Color num_grey_color = new Color(0.46666667f, 0.46666667f, 0.46666667f, 1f);
    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new ShopUINode();
        ui.InitListen(this.transform);

        instance = this;

        // The sub-views are singletons that exist before the shop. Reparenting them makes them
        // part of this screen before OnInit runs.
        mAvatarPlayersUI = UIAvatarPlayers.Instance;
        mAvatarPlayersUI.transform.parent = this.transform;
        mAvatarPlayersUI.OnInit();

        mAvatarEquipUI = UIAvatarEquip.Instance;
        mAvatarEquipUI.transform.parent = this.transform;
        mAvatarEquipUI.OnInit();

        ui.m_Button_Close.onClick = OnCloseClick;

        // NGUI fires onChange when a toggle turns on and when it turns off, so each handler covers
        // both states.
        EventDelegate.Add(ui.Toggle_Box.onChange, OnBoxPageChange);
        EventDelegate.Add(ui.Toggle_Players.onChange, OnPlayersPageChange);
        EventDelegate.Add(ui.Toggle_Equipment.onChange, OnEquipmentPageChange);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        this.transform.localPosition = new Vector3(0, 0, 600.0f);

        RefreshMoney();

        // Hides the loading indicator once the shop is shown.
        Singleton<UIManager>.Instance.MsgUI.HideLoading();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    private void OnCloseClick(BaseUIButton btn)
    {
        // Entry from the role center returns through UILogin's center handler. Any other entry
        // opens UILogin as the main UI.
        switch (FormPath)
        {
            case EnterShopForm.RoleCenterUI:
                UILogin.Instance.OnCenterClick(null);
                break;
            default:
                Singleton<UIManager>.Instance.OpenMain<UILogin>();
                break;
        }
    }

    private void OnBoxPageChange()
    {
        if (ui.Toggle_Box.value)
        {
            ui.Label_Box.color = num_high_color;
        }
        else
        {
            ui.Label_Box.color = num_grey_color;
        }
    }

    private void OnPlayersPageChange()
    {
        if (ui.Toggle_Players.value)
        {
            mAvatarPlayersUI.OnOpenUI();

            ui.Label_Players.color = num_high_color;
        }
        else
        {
            mAvatarPlayersUI.OnHideUI();

            ui.Label_Players.color = num_grey_color;
        }
    }

    private void OnEquipmentPageChange()
    {
        if (ui.Toggle_Equipment.value)
        {
            mAvatarEquipUI.OnOpenUI();

            ui.Label_Equipment.color = num_high_color;
        }
        else
        {
            mAvatarEquipUI.OnHideUI();

            ui.Label_Equipment.color = num_grey_color;
        }
    }

    /// <summary>
    /// Public so other views can update the currencies after a purchase. With no SelfDetailInfo,
    /// all three labels show "0". Otherwise each value is formatted by GameUtil.NumberProcess with
    /// ",".
    /// </summary>
    public void RefreshMoney()
    {
        if (Singleton<GameData>.Instance.SelfDetailInfo == null)
        {
            ui.Label_Euro.text = "0";
            ui.Label_Diamond.text = "0";
            ui.Label_GoldenBall.text = "0";
        }
        else
        {
            var info = Singleton<GameData>.Instance.SelfDetailInfo;

            ui.Label_Euro.text = GameUtil.NumberProcess(info.Euro, ",");
            ui.Label_GoldenBall.text = GameUtil.NumberProcess(info.GoldenBall, ",");
            ui.Label_Diamond.text = GameUtil.NumberProcess(info.Diamond, ",");
        }
    }

}
