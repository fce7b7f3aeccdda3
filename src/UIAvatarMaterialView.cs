/*
 * Shows the name, icon and gain path of the material config held in the static Config, which must
 * be set before the view opens; closing sets IsDestroy on the view.
 */
using static AvatarConfig;
using UnityEngine;

public class UIAvatarMaterialView : BaseUI
{
    AvatarMaterialViewUINode ui;

    public static MaterialConfig Config;

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new AvatarMaterialViewUINode();
        ui.InitListen(this.transform);

        ui.m_Button_Close.onClick = OnCloseUI;
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
    }

    void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIAvatarMaterialView>();
    }

    void OnRefreshUI()
    {
        // With no config every label and the icon are blanked; the long description is cleared in
        // both cases.
        if (Config == null)
        {
            ui.Label_Name.text = string.Empty;
            ui.Label_Descript.text = string.Empty;
            ui.Label_ShortDes.text = string.Empty;
            ui.Sprite_Icon.spriteName = string.Empty;
            return;
        }
        ui.Label_Name.text = Config.Name;
        ui.Label_Descript.text = string.Empty;
        ui.Label_ShortDes.text = Config.GainPath;
        ui.Sprite_Icon.spriteName = Config.Icon;


    }

}
