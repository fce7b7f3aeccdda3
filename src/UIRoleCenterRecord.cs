/*
 * Shows the player's match statistics as three swipeable pages: today, the week and the career.
 * OnAwake wires the close and arrow buttons and attaches a RoleCenterRecordItem to each of the
 * three page objects. It then parks the page-indicator highlight on the first dot, hooks the drag
 * component's page callback and fills the pages once from GameModule's m_viewRoleStatistic. Paging
 * itself is done by DragPageComponent; this class only moves the highlight dot when that component
 * reports a page change. Closing turns the role-center model back on.
 */
using UnityEngine;
using System.Collections.Generic;
using message;

public class UIRoleCenterRecord : BaseUI
{
    RoleCenterRecordUINode ui;
    private UIPlayTween playTween;

    /// <summary>
    /// Single highlight object that is reparented under whichever dark dot marks the current page.
    /// </summary>
    private GameObject lightDotObj;

    /// <summary>
    /// Dots in page order, so dot i belongs to itemList[i].
    /// </summary>
    private List<GameObject> dotObjList;

    /// <summary>
    /// Set to 0 in OnAwake; page changes reported through OnCenter do not update it.
    /// </summary>
    private int curTabIndex;
    private m_view_role_statistic_toc viewRoleStatistic;
    /// <summary>
    /// One item per page: 0 today, 1 week, 2 career. RefreshUI fills them by these fixed indices.
    /// </summary>
    private List<RoleCenterRecordItem> itemList;

    private UIPanel panel;

    private DragPageComponent onChild;

    public UIRoleCenterRecord()
    {

    }

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new RoleCenterRecordUINode();
        ui.InitListen(transform);
        IsDestroy = true;

        ui.m_Button_Close.onClick = OnCloseBtnClick;
        ui.m_Button_LeftArrow.onClick = OnLeftArrowClick;
        ui.m_Button_RightArrow.onClick = OnRightArrowClick;

        playTween = GetComponent<UIPlayTween>();

        lightDotObj = ui.GameObj_HighLight;
        dotObjList = new List<GameObject>();
        dotObjList.Add(ui.GameObj_Dark_0);
        dotObjList.Add(ui.GameObj_Dark_1);
        dotObjList.Add(ui.GameObj_Dark_2);

        itemList = new List<RoleCenterRecordItem>();
        itemList.Add(ui.Obj_Item_0_RoleCenterRecordItem.AddComponent<RoleCenterRecordItem>());
        itemList[0].SetUINode(ui.Item_0_RoleCenterRecordItem);

        itemList.Add(ui.Obj_Item_1_RoleCenterRecordItem.AddComponent<RoleCenterRecordItem>());
        itemList[1].SetUINode(ui.Item_1_RoleCenterRecordItem);

        itemList.Add(ui.Obj_Item_2_RoleCenterRecordItem.AddComponent<RoleCenterRecordItem>());
        itemList[2].SetUINode(ui.Item_2_RoleCenterRecordItem);

        curTabIndex = 0;
        // Passed by ref because SetDot normalises the index; with 0 it just parks the highlight on
        // the first dot.
        SetDot(ref curTabIndex);

        // Without a DragPageComponent on the item root, the arrows only play a sound and the dot
        // never moves after this.
        onChild = ui.Trans_ItemRoot.GetComponent<DragPageComponent>();
        if (onChild != null)
        {
            // The component calls OnCenter when it reports a page change, so the dot follows both
            // swipes and arrow presses.
            onChild.changeTransInfo = OnCenter;
        }

        // The statistics are read only here, during OnAwake.
        RefreshUI();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        AudioManager.Instance.PlaySoundOnce("ui_dialogbox", 1f);
        if (playTween != null)
        {
            playTween.resetOnPlay = true;
            playTween.Play(true);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void OnCloseBtnClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        IsDestroy = true;
        Singleton<UIManager>.Instance.CloseUI<UIRoleCenterRecord>();
        UIRoleCenter.SetModelActive(true);
    }

    private void OnLeftArrowClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        // Forwards to the drag component; with none attached, the click only plays the sound.
        if (onChild != null)
        {
            onChild.SetMoveToLeft();
        }
    }

    private void OnRightArrowClick(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        if (onChild != null)
        {
            onChild.SetMoveToRight();
        }
    }

    private void RefreshUI()
    {
        // Statistics cached by GameModule. When they are null, nothing is filled and the items are
        // left as they are.
        viewRoleStatistic = Singleton<GameModule>.Instance.m_viewRoleStatistic;
        if (viewRoleStatistic == null)
        {
            return;
        }

        string today_label_title = "今日数据";
        string today_label_row_1 = viewRoleStatistic.today_record.match_count.ToString();
        // Wins, draws and losses joined as "w/d/l", e.g. 5/2/1.
        string today_label_row_2 = viewRoleStatistic.today_record.wins + "/" + viewRoleStatistic.today_record.draw + "/" + viewRoleStatistic.today_record.failure;
        // Win rate in percent, guarded against zero matches: 3 wins in 4 matches gives 75, shown
        // as "75.0%".
        float percent = viewRoleStatistic.today_record.match_count == 0 ? 0 : (viewRoleStatistic.today_record.wins * 100f) / (float)viewRoleStatistic.today_record.match_count;
        // "#0.0" keeps one decimal and at least one integer digit, so 0 shows as "0.0".
        string today_label_row_3 = percent.ToString("#0.0") + "%";
        // Score per match, further divided by 100: a score of 1500 over 2 matches gives 1500 / 200
        // = 7.5. Zero matches shows 0.0.
        float score = viewRoleStatistic.today_record.match_count == 0 ? 0 : ((float)viewRoleStatistic.today_record.score / (float)(viewRoleStatistic.today_record.match_count * 100));
        string today_label_row_4 = score.ToString("#0.0");
        string today_label_row_5 = viewRoleStatistic.today_record.mvp_count.ToString();
        string today_label_row_6 = viewRoleStatistic.today_record.goal_count.ToString();
        string today_label_row_7 = viewRoleStatistic.today_record.assist_count.ToString();
        string today_label_row_8 = viewRoleStatistic.today_record.intercept_count.ToString();
        string today_label_row_9 = viewRoleStatistic.today_record.steal_count.ToString();

        // The first argument is the page index; the nine row strings follow in the order built
        // above.
        itemList[0].SetItemInfo(0, today_label_title, today_label_row_1, today_label_row_2, today_label_row_3, today_label_row_4, today_label_row_5, today_label_row_6, today_label_row_7, today_label_row_8, today_label_row_9);

        // The week and career pages repeat the same nine-row calculation on their own record.
        string week_label_title = "周记录";
        string week_label_row_1 = viewRoleStatistic.week_record.match_count.ToString();
        string week_label_row_2 = viewRoleStatistic.week_record.wins + "/" + viewRoleStatistic.week_record.draw + "/" + viewRoleStatistic.week_record.failure;
        float week_percent = viewRoleStatistic.week_record.match_count == 0 ? 0 : (viewRoleStatistic.week_record.wins * 100f) / (float)viewRoleStatistic.week_record.match_count;
        string week_label_row_3 = week_percent.ToString("#0.0") + "%";
        float week_score = viewRoleStatistic.week_record.match_count == 0 ? 0 : ((float)viewRoleStatistic.week_record.score / (float)(viewRoleStatistic.week_record.match_count * 100));
        string week_label_row_4 = week_score.ToString("#0.0");
        string week_label_row_5 = viewRoleStatistic.week_record.mvp_count.ToString();
        string week_label_row_6 = viewRoleStatistic.week_record.goal_count.ToString();
        string week_label_row_7 = viewRoleStatistic.week_record.assist_count.ToString();
        string week_label_row_8 = viewRoleStatistic.week_record.intercept_count.ToString();
        string week_label_row_9 = viewRoleStatistic.week_record.steal_count.ToString();

        itemList[1].SetItemInfo(1, week_label_title, week_label_row_1, week_label_row_2, 
                                week_label_row_3, week_label_row_4, week_label_row_5,
                                week_label_row_6, week_label_row_7, week_label_row_8, 
                                week_label_row_9);

        string career_label_title = "生涯记录";
        string career_label_row_1 = viewRoleStatistic.career_record.match_count.ToString();
        string career_label_row_2 = viewRoleStatistic.career_record.wins + "/" + viewRoleStatistic.career_record.draw + "/" + viewRoleStatistic.career_record.failure;
        float career_percent = viewRoleStatistic.career_record.match_count == 0 ? 0 : (viewRoleStatistic.career_record.wins * 100f) / (float)viewRoleStatistic.career_record.match_count;
        string career_label_row_3 = career_percent.ToString("#0.0") + "%";
        float career_score = viewRoleStatistic.career_record.match_count == 0 ? 0 : ((float)viewRoleStatistic.career_record.score / (float)(viewRoleStatistic.career_record.match_count * 100));
        string career_label_row_4 = career_score.ToString("#0.0");
        string career_label_row_5 = viewRoleStatistic.career_record.mvp_count.ToString();
        string career_label_row_6 = viewRoleStatistic.career_record.goal_count.ToString();
        string career_label_row_7 = viewRoleStatistic.career_record.assist_count.ToString();
        string career_label_row_8 = viewRoleStatistic.career_record.intercept_count.ToString();
        string career_label_row_9 = viewRoleStatistic.career_record.steal_count.ToString();

        itemList[2].SetItemInfo(2, career_label_title, career_label_row_1, career_label_row_2, 
                                career_label_row_3, career_label_row_4, career_label_row_5,
                                career_label_row_6, career_label_row_7, career_label_row_8, 
                                career_label_row_9);
    }

    #region 当前页

    /// <summary>
    /// Wraps the index into the dot range by remainder and writes it back through ref. For example,
    /// 3 becomes 0, and -1 maps to the last dot (2).
    /// </summary>
    private void SetDot(ref int index)
    {
        index = index % dotObjList.Count;
        if (index == -1)
        {
            index = dotObjList.Count - 1;
        }
        for (int i = 0; i < dotObjList.Count; i++)
        {
            if (index == i)
            {
                // Reparenting, then resetting local position and scale, centres the highlight on
                // the chosen dot at its own size.
                lightDotObj.transform.parent = dotObjList[i].transform;
                lightDotObj.transform.localPosition = Vector3.zero;
                lightDotObj.transform.localScale = Vector3.one;
            }
        }
    }
    /// <summary>
    /// Page-change callback from DragPageComponent that moves the highlight to the dot for
    /// page_index and ignores a null go. An index outside 0–2 leaves the highlight where it was.
    /// </summary>
    private void OnCenter(GameObject go, int page_index)
    {
        if (go == null)
        {
            return;
        }
        for (int i = 0; i < dotObjList.Count; i++)
        {
            if (page_index == i)
            {
                lightDotObj.transform.parent = dotObjList[i].transform;
                lightDotObj.transform.localPosition = Vector3.zero;
                lightDotObj.transform.localScale = Vector3.one;
            }
        }
    }
    #endregion
}
