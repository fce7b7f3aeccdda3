/*
 * Shows the name, description and material progress of the backpack held in the static Info, and
 * shows the make button only when enough materials are held. Info must be set before the view
 * opens, because OnOpen reads it at once through OnRefreshUI.
 */
using UnityEngine;

public class UIAvatarBackpackView : BaseUI
{
    private AvatarBackpackViewUINode ui;
    public static p_avatar_backpack_on_sell_info Info;

    public UIAvatarBackpackView() { }

    protected override void OnAwake()
    {
        base.OnAwake();
        this.ui = new AvatarBackpackViewUINode();
        this.ui.InitListen(base.transform);
        this.ui.m_Button_Close.onClick = OnCloseUI;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        base.transform.localPosition = new Vector3(0, 0, -201);
        this.OnRefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        this.IsDestroy = true;
    }

    private void OnCloseUI(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.CloseUI<UIAvatarBackpackView>();
    }

    private void OnMakeBtn(BaseUIButton btn)
    {
    }

    private void OnRefreshUI()
    {
        // With no config for the id, the labels keep what they showed before and the button state
        // is left unchanged.
        AvatarConfig.Backpack bc = ConfigManager.GetBackpack(UIAvatarBackpackView.Info.on_sell.id);
        if (bc != null)
        {
            this.ui.Label_Name.text = bc.Name;
            this.ui.Label_Descript.text = bc.Descript;
            this.ui.Slider_Process.value = 0;
            this.ui.Label_Process.text = "0%";
        }

        if (bc == null)
        {
            return;
        }

        int makeMaterialCount = bc.Materialcount;
        int haveMaterialCount = Singleton<AvatarUtils>.Instance.HaveMaterialNumber(UIAvatarBackpackView.Info.on_sell.id);
        // Float division: 3 held of 4 needed gives 0.75 and hides the button; 4 of 4 gives 1,
        // which shows it and clears the description. A needed count of 0 yields infinity or NaN
        // rather than an exception.
        float percent = (float)haveMaterialCount / (float)makeMaterialCount;
        this.ui.Slider_Process.value = percent;
        this.ui.Label_Process.text = haveMaterialCount + "/" + makeMaterialCount;
        if (percent >= 1)
        {
            this.ui.m_Button_Make.gameObject.SetActive(true);
            this.ui.Label_Descript.text = string.Empty;
        }
        else
        {
            this.ui.m_Button_Make.gameObject.SetActive(false);
        }
    }
}
