/*
 * Profile window showing a user's details on two tabbed pages. OnAwake picks SelfDetailInfo or
 * OtherDetailInfo as UserInfo according to GameData.CurDetailInfoType. It then builds both page
 * objects and hooks the tab toggles. The static Instance lets other code reach the window. The
 * second tab fetches game data over HTTP when none is cached, stores it in GameDataInfo, and then
 * opens the page. Closing returns to the login main UI when IsFormMainUI is set; otherwise it
 * refreshes UIRelation and closes.
 */
using UnityEngine;
using GNetwork;
using message;

public class UIUserCenter : BaseUI
{
    private UserCenterUINode ui;

    private UserCenterFirstPage firstPage;
    private UserCenterSecondPage secondPage;
    private UIUserCenter.PageType curPageType;

    public RetDetailInfo UserInfo;
    public RetGetGameData GameDataInfo;
    /// <summary>
    /// Set by the caller before opening and reset in OnClose. It decides where the close button
    /// leads.
    /// </summary>
    public static bool IsFormMainUI = false;

    /// <summary>
    /// Tab label colors: the selected tab uses RGB 255/217/83, the unselected tab grey 119/119/119.
    /// </summary>
    private Color num_high_color = new Color(1f, 217f / 255, 83f / 255, 1f);
    private Color num_grey_color = new Color(119f / 255, 119f / 255, 119f / 255, 1f);

    /// <summary>
    /// Assigned in OnAwake and not cleared here, so it refers to the most recently awakened window.
    /// </summary>
    private static UIUserCenter instance = null;
    public static UIUserCenter Instance
    {
        get { return instance; }
    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new UserCenterUINode();
        ui.InitListen(this.transform);
        instance = this;

        firstPage = new UserCenterFirstPage();
        firstPage.Init(ui.UI_UserCenterFirstPage);
        secondPage = new UserCenterSecondPage();
        secondPage.Init(ui.UI_UserCenterSecondPage);

        ui.m_Button_Close.onClick = OnCloseBtn;
        
        EventDelegate.Add(ui.Toggle_FirstPage.onChange,OnFirstPageChange);
        EventDelegate.Add(ui.Toggle_SecondPage.onChange,OnSecondPageChange);

        // UserInfo is chosen once at creation, so CurDetailInfoType must be set before the window
        // is first built.
        if (Singleton<GameData>.Instance.CurDetailInfoType == DetailInfoType.Self)
        {
            UserInfo = Singleton<GameData>.Instance.SelfDetailInfo;
        }
        else 
        {
            UserInfo = Singleton<GameData>.Instance.OtherDetailInfo;
        }

    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Every open starts on the first page.
        curPageType = UIUserCenter.PageType.First;
        RefreshUI();
    }

    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
        IsFormMainUI = false;
    }

    private void OnCloseBtn(BaseUIButton btn)
    {
        if (IsFormMainUI)
        {
            Singleton<UIManager>.Instance.OpenMain<UILogin>();
        }
        else 
        {
            UIRelation.Instance.RefreshUIPage();
            Singleton<UIManager>.Instance.CloseUI<UIUserCenter>();
        }
        secondPage.OnClose();
        // Dropping GameDataInfo means the next visit to the second tab fetches fresh data.
        UserInfo = null;
        GameDataInfo = null;
    }

    private void OnFirstPageChange()
    {
        if (ui.Toggle_FirstPage.value)
        {
            ui.Label_FirstPage.color = num_high_color;
            ui.Obj_UI_UserCenterFirstPage.SetActive(true);
            firstPage.OnOpen();
        }
        else 
        {
            ui.Label_FirstPage.color = num_grey_color;
            ui.Obj_UI_UserCenterFirstPage.SetActive(false);
        }
    }

    private void OnSecondPageChange()
    {
        if (ui.Toggle_SecondPage.value)
        {
            ui.Label_SecondPage.color = num_high_color;
            secondPage.InitUI();
            firstPage.HidePage();
            ui.Obj_UI_UserCenterSecondPage.SetActive(true);
            // Fetches only when no data is cached and a user is known. Otherwise it opens the page
            // with whatever GameDataInfo holds.
            if (GameDataInfo == null && UserInfo != null)
            {
                Singleton<GameModule>.Instance.HttpRequestGetGameData(UserInfo.RoleId,OnGameDataCall);
            }
            else 
            {
                secondPage.OnOpen();
            }
        }
        else
        {
            ui.Label_SecondPage.color = num_grey_color;
            ui.Obj_UI_UserCenterSecondPage.SetActive(false);
        }
    }

    public void RefershUserName(string notename)
    {
        // Does nothing before OnAwake has built the UI.
        if (ui == null)
            return;

        firstPage.RefershUserName();
        secondPage.RefershUserName();
    }

    /// <summary>
    /// 全部刷新
    /// </summary>
    private void RefreshUI()
    {
        SwitchPage(curPageType);
    }

    /// <summary>
    /// 单独刷新, 切换页面
    /// </summary>
    private void SwitchPage(UIUserCenter.PageType type)
    {
        switch (type) 
        {
            case PageType.First:
            firstPage.OnOpen();
            break;
            case PageType.Second:
            secondPage.OnOpen();
            break;
        }
    }

    /// <summary>
    /// 设置第2个label的x坐标是第1个的x坐标加第1个一半的宽度再加2!
    /// </summary>
    public void AssignLabel(UILabel m_a, UILabel m_b)
    {
        if (m_a == null || m_b == null ) 
        {
            Debuger.Log("---->>AssignLabel label ==null "); return;
        }
        Vector3 Position_a = m_a.transform.localPosition;
        Vector3 Position_b = m_b.transform.localPosition;
        // Integer division on width. With a at x 100 and width 61, b moves to 100 + 30 + 2 = 132.
        Position_b.x = Position_a.x + m_a.width / 2 + 2;
        m_b.transform.localPosition = Position_b;
    }

    private void OnGameDataCall(RetGetGameData msg, RetErrorMsg err)
    {
        if (err != null)
        {
            // On a request error the tip is shown and the page is not opened.
            Singleton<UIManager>.Instance.ShowErrTip(err); return;
        }
        if (msg == null)
        {
            Singleton<UIManager>.Instance.ShowTip("数据错误!");
        }

        GameDataInfo = msg;
        secondPage.OnOpen();
    }

    private enum PageType : int
    {
        None = 0,
        First = 1,
        Second = 2,
    }

}
