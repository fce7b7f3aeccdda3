/*
 * Drives a paged relations screen with four tabs: people the player follows, fans, rivals and a
 * blacklist. Each page shows Max_ItemNum (5) entries in one reusable pool of RelationItem slots.
 * Selecting a tab first requests the player's own detail info, which refreshes the four top
 * counters and page totals, and only then requests that tab's list; the list callback sorts the
 * data and fills the slots. Follow, rival and blacklist data arrive whole and are sliced locally
 * by curPageIndex, while the fans list is requested one page at a time with an index range. The
 * arrows, the mutual-follow filter and RefreshUIPage all share curPageIndex, curPageType and the
 * cached lists, and a new-fans count read on awake tags the leading fan entries during the first
 * fans-tab visit until an entry is clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using message;

/// <summary>
/// 关系界面
/// </summary>
public class UIRelation : BaseUI
{
    /// <summary>
    /// 页面 UI 节点
    /// </summary>
    private RelationUINode ui = null;

    /// <summary>
    /// 0 表示没有新粉
    /// </summary>
    private int newFansNumber = 0;

    /// <summary>
    /// Checked together with newFansNumber before new fans are grouped first and tagged; it is set
    /// to true both on awake and on close.
    /// </summary>
    private bool onShowNewFansTip = true;

    /// <summary>
    /// Counts entries into the fans tab. OnFansPage tags new fans only while it is at most 1,
    /// CheckNewFansToogleTip hides the red dot once it reaches 1, and HideAllNewFansTip forces it
    /// to 3 to stop both.
    /// </summary>
    private int SeeFansPageTimes = 0;
    /// <summary>
    /// 关注最大页数
    /// </summary>
    private int Max_Follow = 0;

    /// <summary>
    /// 粉丝最大页数
    /// </summary>
    private int Max_Fans = 0;

    /// <summary>
    /// 对手最大页数
    /// </summary>
    private int Max_Rivals = 0;

    /// <summary>
    /// 黑名单最大页数
    /// </summary>
    private int Max_BlackList = 0;

    /// <summary>
    /// 关系界面三个按钮的颜色
    /// </summary>
    private Color btn_high_color = new Color(1, 1, 1, 1f);
    /// <summary>
    /// Label colour for a deselected tab button; the selected tab gets btn_high_color.
    /// </summary>
    private Color btn_grey_color = new Color(0.6f, 0.6f, 0.6f, 1);

    /// <summary>
    /// 关系界面三个数字的颜色
    /// </summary>
    private Color num_high_color = new Color(1f, 1f, 1f, 1);

    /// <summary>
    /// Counter colour for a deselected tab; the toggle handlers swap between this and
    /// num_high_color on every change.
    /// </summary>
    private Color num_grey_color = new Color(0.6f, 0.6f, 0.6f, 1);

    /// <summary>
    /// 界面显示的类型
    /// </summary>
    public static RelationPage curPageType = RelationPage.None;

    /// <summary>
    /// Selects which list the shared slots show; SwitchSlidePageIndex, MaxPageNum and RefreshUIPage
    /// all branch on it.
    /// </summary>
    public enum RelationPage
    {
        /// <summary>
        /// No tab chosen: MaxPageNum yields 0 and RefreshUIPage requests only the detail info.
        /// Because curPageType is static it outlives the screen, and OnAwake treats any other value
        /// as a request to open on the fans tab.
        /// </summary>
        None = 0,
        //关注
        Attentation,
        //粉丝
        FansList,
        //对手
        RivalsList,
        //黑名单
        BlackList,
    }

    /// <summary>
    /// 每页显示的最大数量
    /// </summary>
    private int Max_ItemNum = 5;

    /// <summary>
    /// 页面可切换到的最大页数
    /// </summary>
    private int curPageMaxCount = 3;

    /// <summary>
    /// 组件列表
    /// </summary>
    List<RelationItem> item_list = null;

    /// <summary>
    /// 当前显示的页数
    /// </summary>
    private int curPageIndex = 0;

    /// <summary>
    /// 关注列表
    /// </summary>
    private List<RetFollowList.FollowUser> followUserDataList = null;

    /// <summary>
    /// 关注列表 - 互相关注
    /// </summary>
    private List<RetFollowList.FollowUser> followUserData_both_List = null;

    /// <summary>
    /// 粉丝列表
    /// </summary>
    private List<RetFansList.FanUser> fansDataList = null;

    /// <summary>
    /// 对手列表
    /// </summary>
    private List<RetRivalsList.RivalUser> rivalsDataList = null;

    /// <summary>
    /// 黑名单列表
    /// </summary>
    private List<RetBlacksList.BlackUser> balckDataList = null;

    /// <summary>
    /// Slot index of the last clicked entry, or -1 for none; OnClickItem uses it to reset that
    /// slot's tween when a different slot is clicked.
    /// </summary>
    private int last_index = -1;//上一次点击的

    /// <summary>
    /// 是否只显示互相关注
    /// </summary>
    private bool isOnlyShowBoth = false;

    /// <summary>
    /// Replaced with the live screen in OnAwake.
    /// </summary>
    private static UIRelation instance = null;
    /// <summary>
    /// Returns the stored instance and constructs a new UIRelation only when nothing is stored yet;
    /// after OnAwake, callers get the live screen.
    /// </summary>
    public static UIRelation Instance { get { if (instance == null) { return instance = new UIRelation(); } else return instance; } private set { } }

    /// <summary>
    /// Wires the screen once: binds the node and buttons, copies the pending new-fan count, chooses
    /// the starting tab, registers the toggle handlers, fills the counters and builds the slot
    /// pool.
    /// </summary>
    protected override void OnAwake()
    {
        base.OnAwake();

        ui = new RelationUINode();
        ui.InitListen(this.transform);
        // Stored so Instance returns this screen rather than constructing another one.
        instance = this;

        // The page counter stays hidden until a list callback finds at least one page.
        ui.GameObj_PageCount.SetActive(false);

        ui.m_Button_Close.onClick = OnClose;
        ui.m_Button_LeftArrow.onClick = OnLeftArrow;
        ui.m_Button_RightArrow.onClick = OnRightArrow;
        ui.m_Button_ToAttention.onClick = OnToAddFollow;

        // Number of leading fan entries to treat as new; OnClose zeroes both this copy and the
        // value in GameData.
        newFansNumber = GameData.Instance.NewsFansNumber;
        onShowNewFansTip = true;
        SeeFansPageTimes = 0;

        // If a caller set the static curPageType before opening, the fans toggle starts active
        // instead of the follow toggle; OnClose sets it back to None.
        if (curPageType != RelationPage.None)
        {
            ui.Toggle_MyAttention.startsActive = false;
            ui.Toggle_MyFans.startsActive = true;
        }
        else
        {
            ui.Toggle_MyAttention.startsActive = true;
            ui.Toggle_MyFans.startsActive = false;
        }

        // Each handler runs on both selection and deselection and tells them apart by reading its
        // toggle's value.
        EventDelegate.Add(ui.Toggle_MyAttention.onChange, OnAttentaionChange);
        EventDelegate.Add(ui.Toggle_MyFans.onChange, OnFansChange);
        EventDelegate.Add(ui.Toggle_MyOpponent.onChange, OnRivalsChange);
        EventDelegate.Add(ui.Toggle_Blacklist.onChange, OnBlackListChange);
        EventDelegate.Add(ui.Toggle_ShowBoth.onChange, OnShowBothAttentionChange);
        

        // Red dot on the fans tab, shown only when there are new fans.
        ui.GameObj_HaveNewFansTip.SetActive(newFansNumber > 0);

        // Uses whatever SelfDetailInfo is cached; the tab handlers fetch a fresh copy before each
        // list request.
        RefreshTopNumber();

        // The five slots must exist before any list callback indexes item_list.
        InitItem();

        last_index = -1;
    }
    protected override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// Resets shared state for the next opening. The static tab goes back to None so the follow tab
    /// starts active, and the new-fan counters are cleared. GameData's pending count is also
    /// zeroed, so the next OnAwake starts with no red dot unless GameData is set again.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;

        curPageType = RelationPage.None;

        newFansNumber = 0;
        onShowNewFansTip = true;
        SeeFansPageTimes = 0;
        GameData.Instance.NewsFansNumber = 0;
    }

    /// <summary>
    /// Close button: plays the sound and asks UIManager to open UILogin as the main screen.
    /// </summary>
    void OnClose(BaseUIButton btn)
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        Singleton<UIManager>.Instance.OpenMain<UILogin>();
    }

    //添加关注
    void OnToAddFollow(BaseUIButton btn)
    {
        // Opens an input box limited by String_Limit_8 and checks the entered name in its
        // callback. Names GameUtil.IsLegalName rejects are dropped without a tip. The player's own
        // account name, and names whose GameUtil.StringLength is below 4, get a tip. Anything else
        // is sent as a follow request.
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        UIUserBox.ShowBox("添加关注","请输入对方用户名",(str)=> 
        {
          bool state = GameUtil.IsLegalName(str);
          if (!state)
          {
              return;
          }

          if (str == GameData.Instance.NewAccount)
          {
              Singleton<UIManager>.Instance.ShowTip("不能添加自己!");
              return;
          }

          int str_len = GameUtil.StringLength(str);

          if (str_len < 4)
          {
              Singleton<UIManager>.Instance.ShowTip("用户名不能少于2个字符!");
              return;
          }
          Debuger.Log("----->>> 添加关注  " + str);
          RequestAddFollow(str);
        }, true, UserBoxInputType.String_Limit_8);
    }


    //添加或取消与别人的关注关系
    void RequestAddFollow(string str)
    {
        // An empty name sends nothing.
        if (string.IsNullOrEmpty(str))
        {
            return;
        }
        GameModule. Instance.RequestAddFollow(0, str, string.Empty, (err) =>
        {
            // Success arrives as a non-null err with RetCode 0, which reloads the current tab and
            // counters through RefreshUIPage. A positive RetCode shows the server error, and a
            // null err produces neither a refresh nor a tip.
            if (err != null && err.RetCode == 0)
            {
                RefreshUIPage();
                Singleton<UIManager>.Instance.ShowTip("添加成功!");
            }
            else if (err != null && err.RetCode > 0)
            {
                Singleton<UIManager>.Instance.ShowErrTip(err);
            }
        });
    }

    /// <summary>
    /// Switches the follow tab between all followed players and the mutual subset, always
    /// restarting at page 0, so start and end_ are 0 and 5 before clamping. Example: 7 mutual
    /// follows give Max_Follow 2, fill slots 0..4 and show 1/2; 3 mutual follows fill slots 0..2,
    /// blank 3..4 and show 1/1.
    /// </summary>
    void OnShowBothAttentionChange()
    {
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);

        curPageIndex = 0;
        int start = curPageIndex * Max_ItemNum;
        int end_ = (curPageIndex + 1) * Max_ItemNum;

        if (ui.Toggle_ShowBoth.value)
        {
            // The flag is set even if the list below is missing, so later RefreshFollowState calls
            // still read the chosen list.
            isOnlyShowBoth = true;

            // A null list means no follow data has arrived; the slots keep their current contents.
            if (followUserData_both_List == null) //没有信息
            {
                return;
            }
            curPageIndex = 0;
            Max_Follow = MaxPageCount(followUserData_both_List.Count);

            if (end_ > followUserData_both_List.Count)
            {
                end_ = followUserData_both_List.Count;
            }
            for (int i = start; i < end_; i++)
            {
                item_list[i - start].SetFollowUserInfo(followUserData_both_List[i],i - start);
            }
        }
        else
        {
            isOnlyShowBoth = false;
            if (followUserDataList == null)//没有信息
            {
                return;
            }
            curPageIndex = 0;
            Max_Follow = MaxPageCount(followUserDataList.Count);

            if (end_ > followUserDataList.Count)
            {
                end_ = followUserDataList.Count;
            }
            for (int i = start; i < end_; i++)
            {
                item_list[i - start].SetFollowUserInfo(followUserDataList[i],i - start);
            }
        }

        // Slots past the last entry are blanked so players from an earlier page do not linger.
        if (end_ - start < Max_ItemNum)
        {
            for (int i = end_ - start; i < Max_ItemNum; i++)
            {
                item_list[i].SetInitInfo();
            }
        }

        // A Max_Follow of 0 means an empty list, so the counter is hidden.
        if (Max_Follow >= 1)
        {
            ui.GameObj_PageCount.SetActive(true);
            ui.Label_PageNum.text = "1/" + Max_Follow;
        }
        else ui.GameObj_PageCount.SetActive(false);
    }
    /// <summary>
    /// 新消息小红点提示处理
    /// </summary>
    void CheckNewFansToogleTip()
    {
        // Hides the fans tab's red dot when there are no new fans or the fans tab has been entered
        // at least once. It runs at the start of every tab selection, before OnFansChange
        // increments the visit count, so the dot survives the first fans visit and disappears on
        // the next tab change.
        if (newFansNumber == 0 || SeeFansPageTimes >= 1)
        {
            ui.GameObj_HaveNewFansTip.SetActive(false);
        }
    }
    /// <summary>
    /// 我的关注页签
    /// </summary>
    void OnAttentaionChange()
    {
        // When selected, this restarts at page 0 and highlights the tab. It shows the cup title,
        // the mutual toggle, the three-column header and the relation column, then sets
        // curPageType. Next it requests the player's detail info, and its callback updates the
        // counters and Max_* totals before requesting the follow list for OnAttentionPage. When
        // deselected, only the colours change.
        if (ui.Toggle_MyAttention.value)
        {
            AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
            CheckNewFansToogleTip();
            curPageIndex = 0;

            last_index = -1;

            //颜色
            ui.Label_MyAttentionNum.color = num_high_color;
            ui.Label_MyAttentionBtn.color = btn_high_color;
            ui.Label_NoMemberDes.text = string.Empty;

            ui.Label_TopTitleCup.gameObject.SetActive(true);
            ui.Toggle_ShowBoth.gameObject.SetActive(true);

            ui.GameObj_ThreeItem.SetActive(true);
            ui.GameObj_FourItem.SetActive(false);
            ui.Label_TopRelation.gameObject.SetActive(true);

            curPageType = RelationPage.Attentation;

            GameModule.Instance.RequestDetailInfo(GameData.Instance.RoleId, () =>
            {
                RefreshTopNumber();
                GameModule.Instance.RequestFollowList(GameData.Instance.RoleId, OnAttentionPage);
            });
        }
        else
        {
            //颜色
            ui.Label_MyAttentionNum.color = num_grey_color;
            ui.Label_MyAttentionBtn.color = btn_grey_color;
        }
    }

    /// <summary>
    /// 我的粉丝页签
    /// </summary>
    void OnFansChange()
    {
        // Same sequence as the follow tab, but the mutual toggle and relation column are hidden
        // and the visit is counted. The fans list is fetched page by page, so only the range for
        // page 0 is requested.
        if (ui.Toggle_MyFans.value)
        {
            AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
            CheckNewFansToogleTip();
            curPageIndex = 0;

            last_index = -1;

            //颜色
            ui.Label_MyFunsNum.color = num_high_color;
            ui.Label_MyFunsBtn.color = btn_high_color;

            ui.Label_NoMemberDes.text = string.Empty;

            ui.Label_TopTitleCup.gameObject.SetActive(true);
            ui.Toggle_ShowBoth.gameObject.SetActive(false);

            ui.GameObj_ThreeItem.SetActive(true);
            ui.GameObj_FourItem.SetActive(false);
            ui.Label_TopRelation.gameObject.SetActive(false);

            curPageType = RelationPage.FansList;
            // Incremented after CheckNewFansToogleTip, so the first visit is counted as 1, which
            // is the only value at which OnFansPage tags new fans.
            SeeFansPageTimes++;
            GameModule. Instance.RequestDetailInfo(GameData.Instance.RoleId, () =>
            {
                RefreshTopNumber();
                // 0 and 4 match RefreshUIPage's formula for page 0: curPageIndex*5 and
                // (curPageIndex+1)*5-1.
                GameModule.Instance.RequestFansList(GameData.Instance.RoleId, 0, 4, OnFansPage);
            });
        }
        else
        {
            //颜色
            ui.Label_MyFunsNum.color = num_grey_color;
            ui.Label_MyFunsBtn.color = btn_grey_color;
        }
    }

    /// <summary>
    /// 我的对手页签
    /// </summary>
    void OnRivalsChange()
    {
        // Rivals use the four-column item header instead of the three-column one and hide the cup
        // title. The whole rival list is requested once and paged locally by OnRivalsPage.
        if (ui.Toggle_MyOpponent.value)
        {
            AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
            CheckNewFansToogleTip();
            curPageIndex = 0;

            last_index = -1;
            //颜色
            ui.Label_MyOpponentNum.color = num_high_color;
            ui.Label_MyOpponentBtn.color = btn_high_color;

            ui.Label_NoMemberDes.text = string.Empty;

            ui.Label_TopTitleCup.gameObject.SetActive(false);
            ui.Toggle_ShowBoth.gameObject.SetActive(false);

            ui.GameObj_ThreeItem.SetActive(false);
            ui.GameObj_FourItem.SetActive(true);
            ui.Label_TopRelation.gameObject.SetActive(false);

            curPageType = RelationPage.RivalsList;

            GameModule.Instance.RequestDetailInfo(GameData.Instance.RoleId, () =>
            {
                RefreshTopNumber();
                GameModule.Instance.RequestRivalList(GameData.Instance.RoleId, OnRivalsPage);
            });
        }
        else
        {
            //颜色
            ui.Label_MyOpponentNum.color = num_grey_color;
            ui.Label_MyOpponentBtn.color = btn_grey_color;
        }
    }

    /// <summary>
    /// 黑名单页签
    /// </summary>
    void OnBlackListChange()
    {
        // The blacklist uses the three-column header with the cup title, mutual toggle and
        // relation column hidden, then requests the whole blacklist for OnBlackListPage.
        if (ui.Toggle_Blacklist.value)
        {
            AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
            CheckNewFansToogleTip();
            curPageIndex = 0;

            last_index = -1;
            //颜色
            ui.Label_BlacklistNum.color = num_high_color;
            ui.Label_BlacklistBtn.color = btn_high_color;

            ui.Label_TopTitleCup.gameObject.SetActive(false);
            ui.Toggle_ShowBoth.gameObject.SetActive(false);

            ui.GameObj_ThreeItem.SetActive(true);
            ui.GameObj_FourItem.SetActive(false);
            ui.Label_TopRelation.gameObject.SetActive(false);

            curPageType = RelationPage.BlackList;

            GameModule.Instance.RequestDetailInfo(GameData.Instance.RoleId, () =>
            {
                RefreshTopNumber();
                GameModule.Instance.RequestBlackList(GameData.Instance.RoleId, OnBlackListPage);
            });
        }
        else
        {
            //颜色
            ui.Label_BlacklistNum.color = num_grey_color;
            ui.Label_BlacklistBtn.color = btn_grey_color;
        }
    }
    /// <summary>
    /// Arrow Button Handle
    /// </summary>
    /// <param name="btn"></param>
    void OnLeftArrow(BaseUIButton btn)
    {
        // Both arrows reread the current tab's page total from MaxPageNum on every press, because
        // list callbacks and RefreshTopNumber change those totals. At page 0 the left arrow only
        // shows a tip; otherwise it steps back, writes the 1-based label and redraws.
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        curPageMaxCount = MaxPageNum();
        if (curPageIndex == 0)
        {
            Singleton<UIManager>.Instance.ShowTip("已经是第一页!");
            return;
        }
        curPageIndex--;
        int show_page_index = curPageIndex + 1;
        // Example: stepping from index 2 to 1 with 3 pages shows 2/3.
        ui.Label_PageNum.text = show_page_index + "/" + curPageMaxCount;
        SwitchSlidePageIndex(curPageType, curPageIndex);
    }
    /// <summary>
    /// Arrow Button Handle
    /// </summary>
    /// <param name="btn"></param>
    void OnRightArrow(BaseUIButton btn)
    {
        // The last valid index is total - 1. With 12 entries the total is 3, so at index 2 the
        // last-page tip appears. With a total of 0 the check 0 >= -1 also blocks the move.
        AudioManager.Instance.PlaySoundOnce("ui_closenotice", 1f);
        curPageMaxCount = MaxPageNum();
        if (curPageIndex >= curPageMaxCount - 1)
        {
            Singleton<UIManager>.Instance.ShowTip("已经是最后一页!");
            return;
        }
        curPageIndex++;
        int show_page_index = curPageIndex + 1;
        ui.Label_PageNum.text = show_page_index + "/" + curPageMaxCount;
        SwitchSlidePageIndex(curPageType, curPageIndex);
    }
    /// <summary>
    /// 获取当前总页数
    /// </summary>
    /// <returns></returns>
    int MaxPageNum()
    {
        // Maps the current tab to its cached page total; None matches no case and returns 0.
        int max = 0;
        switch (curPageType)
        {
            case RelationPage.Attentation:
                max = Max_Follow;
                break;
            case RelationPage.FansList:
                max = Max_Fans;
                break;
            case RelationPage.RivalsList:
                max = Max_Rivals;
                break;
            case RelationPage.BlackList:
                max = Max_BlackList;
                break;
        }
        return max;
    }
    /// <summary>
    /// 获取当前计算总页数
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    int MaxPageCount(int count)
    {
        // Ceiling division by the page size: 12 entries give 12/5 = 2 plus 1 for the remainder, so
        // 3 pages. 10 entries give exactly 2, and 0 gives 0, which callers use to hide the page
        // counter.
        int max = 0;
        if (count == 0)
        {
            return max;
        }

        if (count % Max_ItemNum > 0)
        {
            max = count / Max_ItemNum + 1;
        }
        else
        {
            max = count / Max_ItemNum;
        }
        return max;
    }

    /// <summary>
    /// 刷新当前UI页面
    /// </summary>
    public  void RefreshUIPage()
    {
        // Reloads the current tab while keeping the current page, and returns early if OnAwake has
        // not built the node. Follow, rival and blacklist replies go to the Refresh*PointPage
        // callbacks, and the fans tab re-requests its current range. A detail request runs
        // alongside it, and the two replies can arrive in either order.
        if (ui == null)
        {
            return;
        }
        switch (curPageType)
        {
            case RelationPage.Attentation:
                {                		
                    GameModule.Instance.RequestFollowList(GameData.Instance.RoleId, RefreshFollowPointPage);
                }
                break;
            case RelationPage.FansList:
                {
                    // Example: curPageIndex 2 requests 10 and 14.
                    int node_0 = curPageIndex * Max_ItemNum;
                    int node_1 = (curPageIndex + 1) * Max_ItemNum - 1;
                    Debuger.Log("index  " + curPageIndex + "  ----->>>node_0   " + node_0 + "  node_1  " + node_1, LogColor.Red);
                    GameModule.Instance.RequestFansList(GameData.Instance.RoleId, node_0, node_1, OnFansPage);                    
                }
                break;
            case RelationPage.RivalsList:
                {
                    GameModule.Instance.RequestRivalList(GameData.Instance.RoleId, RefreshRivalsPointPage);                    
                }
                break;
            case RelationPage.BlackList:
                {
                    GameModule.Instance.RequestBlackList(GameData.Instance.RoleId, RefreshBlackListPointPage);
                }
                break;
        }

        GameModule.Instance.RequestDetailInfo(GameData.Instance.RoleId, ()=> 
        {
            RefreshTopNumber();
        });
    }

    /// <summary>
    /// Reload callback for the follow tab. An error tip does not stop processing. A missing or
    /// empty list resets the tab to its empty state and clears the cache and page total. Otherwise
    /// the players are copied, sorted, split into the mutual subset and redrawn at curPageIndex.
    /// </summary>
    void RefreshFollowPointPage(RetFollowList msg, RetErrorMsg err)
    {
        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
        if (msg == null || msg.players.Count == 0)
        {
            ui.Label_NoMemberDes.text = "关注名单里暂时没有人";
            ui.Label_PageNum.text = "0/0";
            ui.Label_MyAttentionNum.text = "0";
            ui.GameObj_PageCount.SetActive(false);
            ui.Grid_Item.gameObject.SetActive(false);
            last_index = -1;

            Max_Follow = 0;
            followUserDataList = null;
            return;
        }
        ui.Label_NoMemberDes.text = string.Empty;
        // A new list, so sorting does not reorder msg.players.
        followUserDataList = new List<RetFollowList.FollowUser>();
        followUserDataList.AddRange(msg.players);

        followUserDataList.Sort(SortFollowsList);
        // Rebuilt on each reply so the mutual filter matches the new data.
        GetAttentionBothList(followUserDataList);

        SwitchSlidePageIndex(curPageType, curPageIndex);
    }

    /// <summary>
    /// Reload callback for rivals. It mirrors the follow version, but entries with WinMeCount 0 are
    /// dropped before sorting.
    /// </summary>
    void RefreshRivalsPointPage(RetRivalsList msg, RetErrorMsg err)
    {
        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
        if (msg == null || msg.players.Count == 0)
        {
            last_index = -1;
            ui.Label_NoMemberDes.text = "对手名单里暂时没有人";
            ui.Label_PageNum.text = "0/0";
            ui.Label_MyOpponentNum.text = "0";
            ui.GameObj_PageCount.SetActive(false);
            ui.Grid_Item.gameObject.SetActive(false);

            Max_Rivals = 0;
            rivalsDataList = null;
            return;
        }
        ui.Label_NoMemberDes.text = string.Empty;

        // Shares msg.players until FiterNoWinPlayer replaces it with a new filtered list.
        rivalsDataList = msg.players;

        FiterNoWinPlayer();

        rivalsDataList.Sort(SortRivalsList);

        SwitchSlidePageIndex(curPageType, curPageIndex);
    }

    /// <summary>
    /// 屏蔽没有胜利的玩家
    /// </summary>
    void FiterNoWinPlayer()
    {
        // Keeps only rivals with a positive WinMeCount, in their original order, in a new list.
        // OnRivalsPage and SwitchSlidePageIndex count and page this filtered list, whereas
        // RefreshTopNumber uses RivalNum from the detail info.
        if (rivalsDataList == null)
        {
            return;
        }
        List<RetRivalsList.RivalUser> list = new List<RetRivalsList.RivalUser>();
        for (int i = 0; i < rivalsDataList.Count; i++)
        {
            if (rivalsDataList[i].WinMeCount > 0)
            {
                list.Add(rivalsDataList[i]);
            }
        }
        rivalsDataList = list;
    }

    /// <summary>
    /// Reload callback for the blacklist, with the same error and empty handling as the follow
    /// version.
    /// </summary>
    void RefreshBlackListPointPage(RetBlacksList msg, RetErrorMsg err)
    {
        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
        if (msg == null || msg.players.Count == 0)
        {
            ui.Label_NoMemberDes.text = "黑名单里暂时没有人";
            ui.Label_PageNum.text = "0/0";
            ui.Label_BlacklistNum.text = "0";
            ui.GameObj_PageCount.SetActive(false);
            ui.Grid_Item.gameObject.SetActive(false);
            last_index = -1;

            Max_BlackList = 0;
            balckDataList = null;
            return;
        }

        ui.Label_NoMemberDes.text = string.Empty;
        // Assigned without a copy, so the sort below reorders msg.players itself.
        balckDataList = msg.players;

        balckDataList.Sort(SortBlacksList);

        SwitchSlidePageIndex(curPageType, curPageIndex);
    }

    public void OnClickItem(ulong role_id, int index)
    {
        // Any click ends new-fan highlighting for the rest of this opening, including a click on a
        // blank slot.
        HideAllNewFansTip();

        // A role_id of 0 stops here without recording the slot.
        if (role_id == 0)
        {
            return;
        }
        // Clicking a different slot than last time resets the previous slot's tween before the new
        // index is recorded.
        if (last_index != -1 && last_index != index)
        {
            if (item_list.Count > index)
            {
                item_list[last_index].InitTweenState();
            }
        }
        last_index = index;

        // The clicked player's detail info is fetched first, and UIUserCenter opens only in its
        // callback.
        GameModule.Instance.RequestDetailInfo(role_id, () =>
        {
            Singleton<UIManager>.Instance.OpenUI <UIUserCenter > ();
        });
    }

    /// <summary>
    /// 刷新顶部数据
    /// </summary>
    void RefreshTopNumber()
    {
        // Without SelfDetailInfo all four counters read 0 and the Max_* totals keep their old
        // values. With it, each counter and total comes from the server counts; for example,
        // FansNum 7 gives Max_Fans 2.
        if (GameData.Instance.SelfDetailInfo == null)
        {
            ui.Label_MyAttentionNum.text="0";
            ui.Label_MyFunsNum.text = "0";
            ui.Label_MyOpponentNum.text = "0";
            ui.Label_BlacklistNum.text = "0";
        }
        else
        {
            ui.Label_MyAttentionNum.text = GameData.Instance.SelfDetailInfo.FollowNum.ToString();
            ui.Label_MyFunsNum.text = GameData.Instance.SelfDetailInfo.FansNum.ToString();
            ui.Label_MyOpponentNum.text = GameData.Instance.SelfDetailInfo.RivalNum.ToString();
            ui.Label_BlacklistNum.text = GameData.Instance.SelfDetailInfo.BlackNum.ToString();

            Max_Follow = MaxPageCount((int)GameData.Instance.SelfDetailInfo.FollowNum);
            Max_Fans = MaxPageCount((int)GameData.Instance.SelfDetailInfo.FansNum);
            Max_Rivals = MaxPageCount((int)GameData.Instance.SelfDetailInfo.RivalNum);
            Max_BlackList = MaxPageCount((int)GameData.Instance.SelfDetailInfo.BlackNum);
        }
    }

    /// <summary>
    /// 切换分页
    /// </summary>
    /// <param name="type"></param>
    /// <param name="index_page"></param>
    void SwitchSlidePageIndex(RelationPage type, int index_page)
    {
        // Shows page index_page of the current tab. Follow delegates to RefreshFollowState, and
        // fans requests that page's range. In both cases start and end_ stay five apart, so the
        // blanking loop at the end acts only for rivals and the blacklist, whose end_ is clamped
        // to the list size.
        int start = index_page * Max_ItemNum;
        int end_ = (index_page + 1) * Max_ItemNum;
        switch (type)
        {
            case RelationPage.Attentation:
                {
                    RefreshFollowState(index_page);
                }
                break;
            case RelationPage.FansList:
                {
                    int node_0 = index_page * Max_ItemNum;
                    int node_1 = (index_page + 1) * Max_ItemNum - 1;
                    GameModule.Instance.RequestFansList(GameData.Instance.RoleId, node_0, node_1, OnFansPage);           
                }
                break;
            case RelationPage.RivalsList:
                {
                    // With no cached rivals, only the counter is zeroed and the slots keep their
                    // contents.
                    if (rivalsDataList == null)
                    {
                        ui.Label_MyOpponentNum.text = "0";
                        break;
                    }
                    if (rivalsDataList.Count > 0)
                    {
                        ui.Grid_Item.gameObject.SetActive(true);
                    }

                    if (end_ > rivalsDataList.Count)
                    {
                        end_ = rivalsDataList.Count;
                    }
                    // When the page now starts past the list, the view steps back one page.
                    // Example: six rivals on page 1, one removed, gives 5 >= 5, so curPageIndex
                    // becomes 0, slots 0..4 are filled and Max_Rivals drops to 1.
                    if (start >= rivalsDataList.Count)
                    {
                        curPageIndex--;
                        // Stepping below page 0 means the list is empty, and nothing is drawn.
                        if (curPageIndex < 0)
                        {
                            return;
                        }
                        start = curPageIndex * Max_ItemNum;
                        end_ = (curPageIndex + 1) * Max_ItemNum;
                        if (end_ > rivalsDataList.Count)
                        {
                            end_ = rivalsDataList.Count;
                        }
                        Max_Rivals = MaxPageCount(rivalsDataList.Count);
                    }
                    
                    for (int i = start; i < end_; i++)
                    {
                        item_list[i - start].SetRivalsUserInfo(rivalsDataList[i],i - start);
                    }
                    // The counter shows the filtered rival count.
                    ui.Label_MyOpponentNum.text = rivalsDataList.Count.ToString();
                }
                break;
            case RelationPage.BlackList:
                {
                    if (balckDataList == null)
                    {
                        ui.Label_BlacklistNum.text = "0";
                        break;
                    }
                    if (balckDataList.Count > 0)
                    {
                        ui.Grid_Item.gameObject.SetActive(true);
                    }

                    if (end_ > balckDataList.Count)
                    {
                        end_ = balckDataList.Count;
                    }
                    // Same step-back rule as the rivals case, applied to the blacklist.
                    if (start >= balckDataList.Count)
                    {
                        curPageIndex--;
                        if (curPageIndex < 0)
                        {
                            return;
                        }
                        start = curPageIndex * Max_ItemNum;
                        end_ = (curPageIndex + 1) * Max_ItemNum;
                        if (end_ > balckDataList.Count)
                        {
                            end_ = balckDataList.Count;
                        }
                        Max_BlackList = MaxPageCount(balckDataList.Count);
                    }
                    
                    for (int i = start; i < end_; i++)
                    {
                        item_list[i - start].SetBlackListInfo(balckDataList[i],i - start );
                    }
                    ui.Label_BlacklistNum.text = balckDataList.Count.ToString();
                }
                break;
        }

        // Example: four blacklisted players on page 0 fill slots 0..3, and slot 4 is blanked.
        if (end_ - start < Max_ItemNum)
        {
            for (int i = end_ - start; i < Max_ItemNum; i++)
            {
                item_list[i].SetInitInfo();
            }
        }
    }

    /// <summary>
    /// Draws one page of the follow tab from the mutual subset or the full list, depending on
    /// isOnlyShowBoth. It steps back a page when the requested page starts past the end, blanks
    /// unused slots, and recomputes Max_Follow and the label from the list actually shown.
    /// </summary>
    void RefreshFollowState(int index_page)
    {
        int start = index_page * Max_ItemNum;
        int end_ = (index_page + 1) * Max_ItemNum;

        List<RetFollowList.FollowUser> list = null;

        if (isOnlyShowBoth)
        {
            list = followUserData_both_List;
        }
        else
        {
            list = followUserDataList;
        }

        // No list yet: only the counter is zeroed.
        if (list == null)
        {
            ui.Label_MyAttentionNum.text = "0";
            return;
        }

        if (list.Count > 0)
        {
            ui.Grid_Item.gameObject.SetActive(true);
        }

        if (end_ > list.Count)
        {
            end_ = list.Count;
        }
        // An empty list at page 0 also lands here, leaving the slots untouched.
        if (start >= list.Count)
        {
            curPageIndex--;
            if (curPageIndex < 0)
            {
                return;
            }
            start = curPageIndex * Max_ItemNum;
            end_ = (curPageIndex + 1) * Max_ItemNum;
            if (end_ > list.Count)
            {
                end_ = list.Count;
            }
        }
        for (int i = start; i < end_; i++)
        {
            item_list[i - start].SetFollowUserInfo(list[i],i - start);
        }

        if (end_ - start < Max_ItemNum)
        {
            for (int i = end_ - start; i < Max_ItemNum; i++)
            {
                item_list[i].SetInitInfo();
            }
        }

        // Computed from the shown list, so with the filter on, 11 follows of which 4 are mutual
        // give 1 page, not 3.
        Max_Follow = MaxPageCount(list.Count);
        if (Max_Follow >= 1)
        {
            ui.GameObj_PageCount.SetActive(true);
            int show_page = curPageIndex + 1;
            ui.Label_PageNum.text = show_page + "/" + Max_Follow;
        }
        else ui.GameObj_PageCount.SetActive(false);
    }

    /// <summary>
    /// 进入关注界面
    /// </summary>
    /// <param name="msg"></param>
    void OnAttentionPage(RetFollowList msg, RetErrorMsg err)
    {
        // First callback after entering the follow tab. It resets to the empty state, then, if
        // players arrived, copies and sorts them, builds the mutual subset and sets the counter to
        // the full count. It then draws the current page through RefreshFollowState, which also
        // restores the page counter. An error tip does not stop the rest.
        ui.Label_NoMemberDes.text = "关注名单里暂时没有人";
        ui.Label_PageNum.text = "0/0";
        ui.Label_MyAttentionNum.text = "0";
        ui.GameObj_PageCount.SetActive(false);
        ui.Grid_Item.gameObject.SetActive(false);

        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }

        if (msg == null || msg.players.Count == 0)
        {
            return;
        }
        ui.Label_NoMemberDes.text = string.Empty;

        followUserDataList = new List<RetFollowList.FollowUser>();
        followUserDataList.AddRange(msg.players);

        followUserDataList.Sort(SortFollowsList);
        GetAttentionBothList(followUserDataList);

        ui.Label_MyAttentionNum.text = followUserDataList.Count.ToString();
        // The arrows overwrite curPageMaxCount from MaxPageNum before using it.
        curPageMaxCount = MaxPageCount(followUserDataList.Count);

        RefreshFollowState(curPageIndex);
    }

    /// <summary>
    /// 剥离出互相关注的关注列表
    /// </summary>
    /// <param name="list"></param>
    void GetAttentionBothList(List<RetFollowList.FollowUser> list)
    {
        // Rebuilds the mutual-follow subset from the entries whose FollowState is 1, keeping the
        // sorted order of list. A null list leaves an empty subset rather than null.
        followUserData_both_List = new List<RetFollowList.FollowUser>();
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].FollowState == 1u)
            {
                followUserData_both_List.Add(list[i]);
            }
        }
    }

    /// <summary>
    /// 进入粉丝界面
    /// </summary>
    void OnFansPage(RetFansList msg, RetErrorMsg err)
    {
        // Callback for one page of fans. Each reply is treated as the current page, so slot i
        // shows fansDataList[i] counted from 0 whatever curPageIndex is. Only a positive RetCode
        // shows an error. The total and counter come from FansNum in SelfDetailInfo, which must
        // already be set, since a single page cannot tell the total.
        ui.Label_NoMemberDes.text = "粉丝名单里暂时没有人";
        ui.Label_PageNum.text = "0/0";
        ui.Label_MyFunsNum.text = "0";
        ui.GameObj_PageCount.SetActive(false);
        ui.Grid_Item.gameObject.SetActive(false);

        if (err != null && err.RetCode > 0)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
        if (msg == null || msg.players.Count == 0)
        {
            return;
        }

        ui.Label_NoMemberDes.text = string.Empty;

        // Puts pending new fans ahead of the rest before the slots are filled.
        GetFiterFansList(msg);

        int start = 0;
        int end_ = Max_ItemNum;

        int showNewCount = 0;

        if (end_ > fansDataList.Count)
        {
            end_ = fansDataList.Count;
        }
        for (int i = start; i < end_; i++)
        {
            item_list[i - start].SetFansUserInfo(fansDataList[i],i - start);

            // New fans are tagged only during the first fans visit and before HideAllNewFansTip.
            // Example: newFansNumber 3 on page 0 gives 3, 2, 1, 0, -1 for slots 0..4, so slots
            // 0..2 get the tip; on page 1 the offset of 5 leaves nothing positive.
            if (newFansNumber > 0 && onShowNewFansTip && SeeFansPageTimes <= 1)//只显示一页新增粉丝
            {
                showNewCount = newFansNumber - (curPageIndex * Max_ItemNum + i);
                if (showNewCount > 0)
                {
                    Debuger.Log("---->>> show  news i " + i + " ******    endNewsIndex "+ showNewCount);
                    item_list[i - start].SetNewFansTip(true);
                }
            }
        }

        // Blanks slots left over when the reply holds fewer than five fans.
        if (end_ - start < Max_ItemNum)
        {
            for (int i = end_ - start; i < Max_ItemNum; i++)
            {
                item_list[i].SetInitInfo();
            }
        }
        if (fansDataList.Count > 0)
        {
            ui.Grid_Item.gameObject.SetActive(true);
        }

        ui.Grid_Item.gameObject.SetActive(true);
        ui.Label_MyFunsNum.text = GameData.Instance.SelfDetailInfo.FansNum.ToString();
        // Example: FansNum 12 gives 3 pages and a label of 2/3 on page index 1.
        Max_Fans = MaxPageCount((int)GameData.Instance.SelfDetailInfo.FansNum);

        if (Max_Fans >= 1)
        {
            ui.GameObj_PageCount.SetActive(true);
            int show_index = curPageIndex + 1;
            ui.Label_PageNum.text = show_index + "/" + Max_Fans;
        }
    }

    /// <summary>
    /// Rebuilds fansDataList from the reply. While new fans are pending, the first newFansNumber
    /// entries are sorted among themselves and placed before the rest, so sorting by State cannot
    /// push a new fan below an old one. Example: newFansNumber 2 with five entries sorts entries
    /// 0..1 and 2..4 separately. Otherwise the whole reply is sorted at once.
    /// </summary>
    void GetFiterFansList(RetFansList msg)
    {
        fansDataList = new List<RetFansList.FanUser>();
        if (newFansNumber > 0 && onShowNewFansTip)
        {
            List<RetFansList.FanUser> listnew = new List<RetFansList.FanUser>();
            List<RetFansList.FanUser> listold = new List<RetFansList.FanUser>();
            for (int i = 0; i < msg.players.Count; i++)
            {
                if (i < newFansNumber)
                {
                    listnew.Add(msg.players[i]);
                }
                else
                {
                    listold.Add(msg.players[i]);
                }
            }

            listnew.Sort(SortFansList);
            listold.Sort(SortFansList);
            
            fansDataList.AddRange(listnew);
            fansDataList.AddRange(listold);
        }
        else
        {
            fansDataList.AddRange(msg.players);
            fansDataList.Sort(SortFansList);
        }
    }

    /// <summary>
    /// 进入对手界面
    /// </summary>
    /// <param name="msg"></param>
    void OnRivalsPage(RetRivalsList msg, RetErrorMsg err)
    {
        // First callback after entering the rivals tab. It resets to the empty state, then
        // filters, sorts and draws the page at curPageIndex, which the tab handler set to 0,
        // matching the label's starting 1. Max_Rivals and the counter use the filtered count,
        // replacing what RefreshTopNumber derived from RivalNum.
        ui.Label_NoMemberDes.text = "对手名单里暂时没有人";
        ui.Label_PageNum.text = "0/0";
        ui.Label_MyOpponentNum.text = "0";
        ui.GameObj_PageCount.SetActive(false);
        ui.Grid_Item.gameObject.SetActive(false);

        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }

        if (msg == null || msg.players.Count == 0)
        {
            return;
        }
        ui.Label_NoMemberDes.text = string.Empty;

        rivalsDataList = msg.players;

        FiterNoWinPlayer();

        rivalsDataList.Sort(SortRivalsList);

        // Example: 8 filtered rivals on page 0 give start 0 and end_ 5; on page 1 end_ is clamped
        // to 8, leaving three entries and two blank slots.
        int start = curPageIndex * Max_ItemNum;
        int end_ = (curPageIndex + 1) * Max_ItemNum;
        if (end_ > rivalsDataList.Count)
        {
            end_ = rivalsDataList.Count;
        }
        for (int i = start; i < end_; i++)
        {
            item_list[i - start].SetRivalsUserInfo(rivalsDataList[i],i - start);
        }

        if (end_ - start < Max_ItemNum)
        {
            for (int i = end_ - start; i < Max_ItemNum; i++)
            {
                item_list[i].SetInitInfo();
            }
        }
        ui.Grid_Item.gameObject.SetActive(true);
        Max_Rivals = curPageMaxCount = MaxPageCount(rivalsDataList.Count);
        ui.Label_MyOpponentNum.text = rivalsDataList.Count.ToString();

        if (Max_Rivals >= 1)
        {
            ui.GameObj_PageCount.SetActive(true);
            ui.Label_PageNum.text = "1/" + Max_Rivals;
        }
    }

    /// <summary>
    /// 进入黑名单界面
    /// </summary>
    /// <param name="msg"></param>
    void OnBlackListPage(RetBlacksList msg, RetErrorMsg err)
    {
        // Blacklist counterpart of OnRivalsPage without the filter. The reply list is sorted in
        // place and kept as the cache.
        ui.Label_NoMemberDes.text = "黑名单里暂时没有人";
        ui.Label_PageNum.text = "0/0";
        ui.Label_BlacklistNum.text = "0";
        ui.GameObj_PageCount.SetActive(false);
        ui.Grid_Item.gameObject.SetActive(false);

        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
        if (msg == null || msg.players.Count == 0)
        {
            return;
        }
        ui.Label_NoMemberDes.text = string.Empty;

        balckDataList = msg.players;

        balckDataList.Sort(SortBlacksList);

        int start = curPageIndex * Max_ItemNum;
        int end_ = (curPageIndex + 1) * Max_ItemNum;
        if (end_ > balckDataList.Count)
        {
            end_ = balckDataList.Count;
        }
        for (int i = start; i < end_; i++)
        {
            item_list[i - start].SetBlackListInfo(balckDataList[i],i - start);
        }

        if (end_ - start < Max_ItemNum)
        {
            for (int i = end_ - start; i < Max_ItemNum; i++)
            {
                item_list[i].SetInitInfo();
            }
        }
        ui.Grid_Item.gameObject.SetActive(true);
        // Both the tab total and curPageMaxCount come from the received list rather than from
        // BlackNum.
        Max_BlackList = curPageMaxCount = MaxPageCount(balckDataList.Count);
        ui.Label_BlacklistNum.text = balckDataList.Count.ToString();

        if (Max_BlackList >= 1)
        {
            ui.GameObj_PageCount.SetActive(true);
            ui.Label_PageNum.text = "1/" + Max_BlackList;
        }

    }

    /// <summary>
    /// Builds the fixed pool of Max_ItemNum slots that every tab and page reuses, where slot i
    /// shows entry start + i of the current page. Each prefab copy is parented under the grid,
    /// given a RelationItem and blanked. The grid is then repositioned and stays hidden until a
    /// list reply activates it.
    /// </summary>
    void InitItem()
    {
        item_list = new List<RelationItem>();
        for (int i = 0; i < Max_ItemNum; i++)
        {
            GameObject ui_item = (GameObject)GameObject.Instantiate(ui.Obj_Item_RelationItem);
            UIUtil.AddChild(ui.Grid_Item.transform, ui_item, true);
            RelationItem com = ui_item.AddComponent<RelationItem>();
            com.SetInitInfo();
            item_list.Add(com);
        }

        ui.Grid_Item.repositionNow = true;
        ui.Grid_Item.gameObject.SetActive(false);
    }

    void HideAllNewFansTip()
    {
        // 3 fails OnFansPage's at-most-1 check and passes CheckNewFansToogleTip's at-least-1
        // check, so neither tips nor the red dot come back during this opening.
        SeeFansPageTimes = 3;
        ui.GameObj_HaveNewFansTip.SetActive(false);
        if (item_list == null)
        {
            return;
        }
        for (int i = 0; i < item_list.Count; i++)
        {
            item_list[i].SetNewFansTip(false);
        }
    }
  

    /// <summary>
    /// Comparison for List.Sort that puts higher State first and, on equal State, higher LoginTime
    /// first, reducing the difference to -1, 0 or 1. Example: p_1.State 1 and p_2.State 0 give 0 -
    /// 1 = -1, so p_1 sorts earlier.
    /// </summary>
    int SortFollowsList(RetFollowList.FollowUser p_1, RetFollowList.FollowUser p_2)
    {
        int ret = 0;

        ret = (int)p_2.State - (int)p_1.State;
        if (ret == 0)
        {
            ret = (int)p_2.LoginTime - (int)p_1.LoginTime;
        }
        if (ret > 0)
        {
            return 1;
        }
        if (ret < 0)
        {
            return -1;
        }

        return ret;
    }

    /// <summary>
    /// Orders fans by State alone, higher first. List.Sort is not stable, so fans with equal State
    /// may come out in any order.
    /// </summary>
    int SortFansList(RetFansList.FanUser p_1, RetFansList.FanUser p_2)
    {
        int ret = 0;
        
        ret = (int)p_2.State - (int)p_1.State;
        if (ret > 0)
        {
            return 1;
        }
        if (ret < 0)
        {
            return -1;
        }
        return ret;
    }

    /// <summary>
    /// Same order as SortFollowsList: State, then LoginTime, both descending.
    /// </summary>
    int SortBlacksList(RetBlacksList.BlackUser p_1, RetBlacksList.BlackUser p_2)
    {
        int ret = 0;

        ret = (int)p_2.State - (int)p_1.State;
        if (ret == 0)
        {
            ret = (int)p_2.LoginTime - (int)p_1.LoginTime;
        }
        if (ret > 0)
        {
            return 1;
        }
        if (ret < 0)
        {
            return -1;
        }
        return ret;
    }

    /// <summary>
    /// Orders rivals by WinMeCount, then State, then LoginTime, each descending. Example: win
    /// counts 5 and 2 put the 5 first whatever their State.
    /// </summary>
    int SortRivalsList(RetRivalsList.RivalUser p_1, RetRivalsList.RivalUser p_2)
    {
        int ret = 0;

        ret = (int)p_2.WinMeCount - (int)p_1.WinMeCount;
        if (ret == 0)
        {
            ret = (int)p_2.State - (int)p_1.State;
            if (ret == 0)
            {
                ret = (int)p_2.LoginTime - (int)p_1.LoginTime;
            }
        }
        if (ret > 0)
        {
            return 1;
        }
        if (ret < 0)
        {
            return -1;
        }
        return ret;
    }
}
