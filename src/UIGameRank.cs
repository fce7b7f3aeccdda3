/*
 * Shows a ranking window with five top tabs: a division list plus fan, FW, MF and DF lists, each
 * of which also takes a period from a left toggle group. Top-tab handlers swap the visible title
 * rows and toggle group, then replay the remembered left toggle. That toggle's handler sends the
 * server request for the current tab and period. Each reply callback rebuilds the shared item grid
 * from the returned players. Fan and job lists that arrive while the Day period is chosen are kept
 * in two dictionaries and handed to GameData when the window closes.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIGameRank : BaseUI
{
    /// <summary>
    /// Holds the window's buttons, labels, grid and item templates; it is created and bound in
    /// OnAwake, so no handler may run before that.
    /// </summary>
    private GameRankUINode ui;
    private UIPlayTween playTween;

    public enum TopToggleType
    {
        Division,
        MyFans,
        FW,
        MF,
        DF,
    }
    /// <summary>
    /// Current top tab; callbacks read it when a reply arrives, so a reply is drawn under whatever
    /// tab is selected at that moment.
    /// </summary>
    private TopToggleType topToggleType;

    public enum LeftToggleDivisionType
    {
        All,
        History,
    }
    /// <summary>
    /// Remembered division period, starting as All; OnDivisionClick replays it so switching back
    /// restores the last choice.
    /// </summary>
    private LeftToggleDivisionType leftToggleDivisionType;
    /// <summary>
    /// Period shared by the fan, FW, MF and DF tabs, starting as Day; Ten has the same value, so
    /// any check against Day also matches Ten.
    /// </summary>
    public enum LeftToggleType
    {
        Day,
        Month,
        Total,
        // The period whose ranks are kept for the rise and fall marks.
        Ten = Day,
    }
    private LeftToggleType leftToggleType;

    /// <summary>
    /// Latest Day fan list keyed by user Id; MyFansCallBack replaces the whole dictionary on each
    /// Day reply, and a repeated Id keeps the last entry.
    /// </summary>
    private Dictionary<ulong, message.RetFansNumRankList.FansUser> fansRankDic = new Dictionary<ulong, message.RetFansNumRankList.FansUser>();
    /// <summary>
    /// Latest Day job lists, keyed first by job type (1 FW, 2 MF, 3 DF, as chosen in JobCallBack)
    /// and then by user Id.
    /// </summary>
    private Dictionary<int, Dictionary<ulong, message.RetJobNumRankList.JobsUser>> jobRankDic = new Dictionary<int, Dictionary<ulong, message.RetJobNumRankList.JobsUser>>();

    protected override void OnAwake()
    {
        ui = new GameRankUINode();
        ui.InitListen(base.transform);
        IsDestroy = true;
        playTween = GetComponent<UIPlayTween>();

        // No handler reads its button argument, which is why the code can call them directly with
        // null to replay a choice.
        ui.m_Button_Close.onClick = OnCloseClick;
        ui.m_Button_Division.onClick = OnDivisionClick;
        ui.m_Button_MyFans.onClick = OnMyFansClick;
        ui.m_Button_FW.onClick = OnFWClick;
        ui.m_Button_MF.onClick = OnMFClick;
        ui.m_Button_DF.onClick = OnDFClick;
        ui.m_Button_AllRank.onClick = OnAllRankClick;
        ui.m_Button_HistoryRank.onClick = OnHistoryRankClick;
        ui.m_Button_DayRank.onClick = OnDayRankClick;
        ui.m_Button_MonthRank.onClick = OnMonthRankClick;
        ui.m_Button_TotalRank.onClick = OnTotalRankClick;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Puts the window at its parent's origin, then restarts the opening tween from its start
        // when a UIPlayTween is attached.
        transform.localPosition = new Vector3(0, 0, 0);
        if (playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
        // The window always opens on the division tab, which requests the remembered division
        // period.
        OnDivisionClick(null);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Empties the dictionaries GameData held, then points GameData at this window's own ones,
        // so the Day lists gathered while the window was open become what GameData holds.
        Singleton<GameData>.Instance.fansRankDic.Clear();
        Singleton<GameData>.Instance.fansRankDic = fansRankDic;
        Singleton<GameData>.Instance.jobRankDic.Clear();
        Singleton<GameData>.Instance.jobRankDic = jobRankDic;
    }

    private void OnCloseClick(BaseUIButton obj)
    {
        // Closing opens UILogin as the main window instead of only closing this one.
        Singleton<UIManager>.Instance.OpenMain<UILogin>();
    }

    private void OnDivisionClick(BaseUIButton obj)
    {
        topToggleType = TopToggleType.Division;
        // Division shows title row one and left toggle group one; the fan tab uses row three and
        // the job tabs use row two, all with group two.
        ui.GameObj_OneTitle.SetActive(true);
        ui.GameObj_TwoTitle.SetActive(false);
        ui.GameObj_ThreeTitle.SetActive(false);
        ui.GameObj_LeftToggle1.SetActive(true);
        ui.GameObj_LeftToggle2.SetActive(false);

        // Replays the remembered period so the list for this tab is fetched again.
        if (leftToggleDivisionType == LeftToggleDivisionType.All)
        {
            OnAllRankClick(null);
        }
        else
        {
            OnHistoryRankClick(null);
        }
    }

    private void OnMyFansClick(BaseUIButton obj)
    {
        topToggleType = TopToggleType.MyFans;
        ui.GameObj_OneTitle.SetActive(false);
        ui.GameObj_TwoTitle.SetActive(false);
        ui.GameObj_ThreeTitle.SetActive(true);
        ui.GameObj_LeftToggle1.SetActive(false);
        ui.GameObj_LeftToggle2.SetActive(true);

        if (leftToggleType == LeftToggleType.Day)
        {
            OnDayRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Month)
        {
            OnMonthRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Total)
        {
            OnTotalRankClick(null);
        }
    }

    private void OnFWClick(BaseUIButton obj)
    {
        // FW, MF and DF differ only in the tab recorded here; the period handlers turn that tab
        // into the job type sent to the server.
        topToggleType = TopToggleType.FW;
        ui.GameObj_OneTitle.SetActive(false);
        ui.GameObj_TwoTitle.SetActive(true);
        ui.GameObj_ThreeTitle.SetActive(false);
        ui.GameObj_LeftToggle1.SetActive(false);
        ui.GameObj_LeftToggle2.SetActive(true);

        if (leftToggleType == LeftToggleType.Day)
        {
            OnDayRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Month)
        {
            OnMonthRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Total)
        {
            OnTotalRankClick(null);
        }
    }

    private void OnMFClick(BaseUIButton obj)
    {
        topToggleType = TopToggleType.MF;
        ui.GameObj_OneTitle.SetActive(false);
        ui.GameObj_TwoTitle.SetActive(true);
        ui.GameObj_ThreeTitle.SetActive(false);
        ui.GameObj_LeftToggle1.SetActive(false);
        ui.GameObj_LeftToggle2.SetActive(true);

        if (leftToggleType == LeftToggleType.Day)
        {
            OnDayRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Month)
        {
            OnMonthRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Total)
        {
            OnTotalRankClick(null);
        }
    }

    private void OnDFClick(BaseUIButton obj)
    {
        topToggleType = TopToggleType.DF;
        ui.GameObj_OneTitle.SetActive(false);
        ui.GameObj_TwoTitle.SetActive(true);
        ui.GameObj_ThreeTitle.SetActive(false);
        ui.GameObj_LeftToggle1.SetActive(false);
        ui.GameObj_LeftToggle2.SetActive(true);

        if (leftToggleType == LeftToggleType.Day)
        {
            OnDayRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Month)
        {
            OnMonthRankClick(null);
        }
        else if (leftToggleType == LeftToggleType.Total)
        {
            OnTotalRankClick(null);
        }
    }

    private void OnAllRankClick(BaseUIButton obj)
    {
        leftToggleDivisionType = LeftToggleDivisionType.All;
        // Division requests pass 1 for All and 3 for History; both replies go to DivisionCallBack.
        Singleton<GameModule>.Instance.RequestGLevelRank(1, DivisionCallBack);
    }
    private void OnHistoryRankClick(BaseUIButton obj)
    {
        leftToggleDivisionType = LeftToggleDivisionType.History;
        Singleton<GameModule>.Instance.RequestGLevelRank(3, DivisionCallBack);
    }
    private void OnDayRankClick(BaseUIButton obj)
    {
        leftToggleType = LeftToggleType.Day;

        // The job request takes the job type first (1 FW, 2 MF, 3 DF) and the period second (1
        // Day, 2 Month, 3 Total), while the fan request takes the period alone. Under the division
        // tab none of these branches match and nothing is sent.
        if (topToggleType == TopToggleType.MyFans)
        {
            Singleton<GameModule>.Instance.RequestFansNumRank(1, MyFansCallBack);
        }
        else if (topToggleType == TopToggleType.FW)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(1, 1, JobCallBack);
        }
        else if (topToggleType == TopToggleType.MF)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(2, 1, JobCallBack);
        }
        else if (topToggleType == TopToggleType.DF)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(3, 1, JobCallBack);
        }

        // Every tab other than MyFans, Division included, writes this heading into title row two's
        // fourth column.
        if (topToggleType == TopToggleType.MyFans)
        {
            ui.Label_ThreeTitle3.text = "今日新增";
        }
        else
        {
            ui.Label_TwoTitle4.text = "今日胜场";
        }
    }
    private void OnMonthRankClick(BaseUIButton obj)
    {
        leftToggleType = LeftToggleType.Month;

        if (topToggleType == TopToggleType.MyFans)
        {
            Singleton<GameModule>.Instance.RequestFansNumRank(2, MyFansCallBack);
        }
        else if (topToggleType == TopToggleType.FW)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(1, 2, JobCallBack);
        }
        else if (topToggleType == TopToggleType.MF)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(2, 2, JobCallBack);
        }
        else if (topToggleType == TopToggleType.DF)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(3, 2, JobCallBack);
        }

        if (topToggleType == TopToggleType.MyFans)
        {
            ui.Label_ThreeTitle3.text = "本周新增";
        }
        else
        {
            ui.Label_TwoTitle4.text = "本周胜场";
        }
    }
    private void OnTotalRankClick(BaseUIButton obj)
    {
        leftToggleType = LeftToggleType.Total;

        if (topToggleType == TopToggleType.MyFans)
        {
            Singleton<GameModule>.Instance.RequestFansNumRank(3, MyFansCallBack);
        }
        else if (topToggleType == TopToggleType.FW)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(1, 3, JobCallBack);
        }
        else if (topToggleType == TopToggleType.MF)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(2, 3, JobCallBack);
        }
        else if (topToggleType == TopToggleType.DF)
        {
            Singleton<GameModule>.Instance.RequestJobNumRank(3, 3, JobCallBack);
        }

        if (topToggleType == TopToggleType.MyFans)
        {
            // The Total period leaves the fan row's third heading empty.
            ui.Label_ThreeTitle3.text = "";
        }
        else
        {
            ui.Label_TwoTitle4.text = "总胜场";
        }
    }

    private void DivisionCallBack(message.RetGLevelRankList arg1, message.RetErrorMsg error)
    {
        // An error is only shown; the reply is still drawn below if it is not null.
        if (error != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(error);
        }

        if (arg1 != null)
        {
            // Rebuild: old items are removed, one template copy is added per player in reply
            // order, then the scroll view is reset and the grid is asked to lay out again.
            ui.Label_NoMemberDes.gameObject.SetActive(false);
            UIUtil.CleanChild(ui.Grid_Item.transform);
            for (int i = 0; i < arg1.Players.Count; i++)
            {
                message.RetGLevelRankList.LevelUser temp = arg1.Players[i];
                GameObject go = Instantiate(ui.Obj_Item_GameRankOneItem);
                UIUtil.AddChild(ui.Grid_Item.transform, go, true);
                GameRankOneItem script = go.AddComponent<GameRankOneItem>();
                // Passes the zero-based position i along with the player.
                script.SetInitInfo(i, temp);
            }
            ui.Grid_Item.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            ui.Grid_Item.repositionNow = true;
        }
        else
        {
            // A null reply leaves the previous items in place and only shows the empty-list label.
            ui.Label_NoMemberDes.gameObject.SetActive(true);
        }
    }

    private void MyFansCallBack(message.RetFansNumRankList arg1,message.RetErrorMsg error)
    {
        if (error != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(error);
        }

        if (arg1 != null)
        {
            // Only a Day reply is stored, judged by the period selected when the reply arrives.
            if (leftToggleType == LeftToggleType.Day)
            {
                fansRankDic = new Dictionary<ulong, message.RetFansNumRankList.FansUser>();
                foreach (message.RetFansNumRankList.FansUser user in arg1.Players)
                {
                    fansRankDic[user.Id] = user;
                }
            }
            ui.Label_NoMemberDes.gameObject.SetActive(false);
            UIUtil.CleanChild(ui.Grid_Item.transform);
            for (int i = 0; i < arg1.Players.Count; i++)
            {
                message.RetFansNumRankList.FansUser temp = arg1.Players[i];
                GameObject go = Instantiate(ui.Obj_Item_GameRankTwoAndThreeItem);
                UIUtil.AddChild(ui.Grid_Item.transform, go, true);
                GameRankTwoAndThreeItem script = go.AddComponent<GameRankTwoAndThreeItem>();
                script.SetFansInfo(leftToggleType, temp);
            }
            ui.Grid_Item.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            ui.Grid_Item.repositionNow = true;
        }
        else
        {
            ui.Label_NoMemberDes.gameObject.SetActive(true);
        }
    }

    private void JobCallBack(message.RetJobNumRankList arg1, message.RetErrorMsg error)
    {
        if (error != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(error);
        }
        // Job type follows the current tab: FW 1, MF 2, DF 3, and it stays 1 for any other tab.
        // The third heading of row two is set to the matching stat name.
        int jobType = 1;
        if (topToggleType == TopToggleType.FW)
        {
            jobType = 1;
            ui.Label_TwoTitle3.text = "进球";
        }
        else if (topToggleType == TopToggleType.MF)
        {
            jobType = 2;
            ui.Label_TwoTitle3.text = "助攻";
        }
        else if (topToggleType == TopToggleType.DF)
        {
            jobType = 3;
            ui.Label_TwoTitle3.text = "抢断";
        }

        if (arg1 != null)
        {
            // Built on every non-null reply but kept only for Day, where it replaces that job
            // type's previous dictionary; a repeated Id keeps the last entry.
            Dictionary<ulong, message.RetJobNumRankList.JobsUser> tempDic = new Dictionary<ulong, message.RetJobNumRankList.JobsUser>();
            foreach (message.RetJobNumRankList.JobsUser user in arg1.Players)
            {
                tempDic[user.Id] = user;
            }
            if (leftToggleType == LeftToggleType.Day)
            {
                jobRankDic[jobType] = tempDic;
            }

            ui.Label_NoMemberDes.gameObject.SetActive(false);
            UIUtil.CleanChild(ui.Grid_Item.transform);
            for (int i = 0; i < arg1.Players.Count; i++)
            {
                message.RetJobNumRankList.JobsUser temp = arg1.Players[i];
                GameObject go = Instantiate(ui.Obj_Item_GameRankTwoAndThreeItem);
                UIUtil.AddChild(ui.Grid_Item.transform, go, true);
                GameRankTwoAndThreeItem script = go.AddComponent<GameRankTwoAndThreeItem>();
                // Each row gets the current tab and period along with the player, so one template
                // serves all three job tabs.
                script.SetJobInfo(topToggleType,leftToggleType,temp);
            }
            ui.Grid_Item.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            ui.Grid_Item.repositionNow  = true;
        }
        else
        {
            // As in the other callbacks, a null reply keeps the old rows and shows the empty-list
            // label.
            ui.Label_NoMemberDes.gameObject.SetActive(true);
        }
    }
}
