/*
 * Provides a team-chat strip placed under the team-match main UI and created lazily the first time
 * Instance is read. OnOpen builds the node and its window panel, and it must run before
 * PushNotices or UpdatePushLabel use them. Notices update the strip's preview and are forwarded to
 * the panel, and the open button shows that panel.
 */
using UnityEngine;

public class UITeamChat : MonoBehaviour
{
    #region fuction
    private TeamChatUINode ui;

    public UITeamChatWindowPanel WindowPanel;

    private static UITeamChat instance;
    private bool windowIsOpen = false;
    #endregion




    #region Public Function
    /// <summary>
    /// Instantiates the prefab through ResMgr, parents it under UITeamMatch and adds this
    /// component. The empty setter leaves this getter as the only code that assigns instance.
    /// </summary>
    public static UITeamChat Instance
    {
        get
        {
            if (instance == null)
            {
                string uiName = "UITeamChat";
                GameObject clone = Instantiate(ResMgr.Instance.GetObj("ui/" + uiName)) as GameObject;
                UIUtil.AddChild(UIManager.Instance.GetMain<UITeamMatch>().transform, clone);
                instance = clone.AddComponent<UITeamChat>();
            }
            return instance;
        }
        private set
        {
        }
    }
	/// <summary>
	/// True only once Init has created the window panel.
	/// </summary>
	public static bool IsExist
	{
		get
		{
			return instance != null && instance.WindowPanel != null;
		}
	}

	// UI是否存在且启动中
	public static bool IsExistAndActive
	{
		get
		{
			return instance != null && instance.gameObject.activeInHierarchy;
		}
	}
    private void Init()
    {
        ui = new TeamChatUINode();
        ui.InitListen(transform);
        WindowPanel = ui.Obj_UI_TeamChatWindow.AddComponent<UITeamChatWindowPanel>();
        WindowPanel.InitUI(ui.UI_TeamChatWindow);
        ui.m_Button_OpenChatBox.onClick = OnOpenTeamChat;
        ui.Label_Name.text = string.Empty;
        ui.GameObj_ToChatTip.SetActive(true);
        windowIsOpen = false;
    }
    public void OnOpen()
    {
        Init();
    }

    public void OnHide()
    {
    }

    public void WindowClose()
    {
        windowIsOpen = false;
    }

    public void PushNotices(string msg)
    {
        UpdatePushLabel(msg);
        WindowPanel.PushNotices(msg);
    }

    /// <summary>
    /// When tx is non-empty, msg is shown as the name and tx as the message; otherwise msg alone
    /// fills the single-line label. Both paths hide the to-chat hint.
    /// </summary>
    public void UpdatePushLabel(string msg, string tx = "")
    {
        if (!string.IsNullOrEmpty(tx))
        {
            ui.GameObj_Name.SetActive(true);

            ui.Label_Name.text = msg;
            ui.Label_Msg.text = tx;
            ui.Label_MsgSingle.gameObject.SetActive(false);
        }
        else
        {
            ui.Label_MsgSingle.text = msg;
            ui.Label_MsgSingle.gameObject.SetActive(true);
            ui.GameObj_Name.SetActive(false);
        }
        ui.GameObj_ToChatTip.SetActive(false);
    }
    public void OnClose()
    {
        Destroy(gameObject);
    }

    private void OnOpenTeamChat(BaseUIButton btn)
    {
        this.WindowPanel.OpenUI();
    }
    #endregion
}
