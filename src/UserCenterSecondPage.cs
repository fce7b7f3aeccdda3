/*
 * Controls the second tab of the user-centre screen. Init wires the section buttons and the cup
 * widget on a supplied UI node, and OnOpen fills career statistics from
 * UIUserCenter.Instance.GameDataInfo. OnOpen then shows honours and match records from cache or
 * via GameModule requests whose callbacks redraw the lists. Three sections (career data, season
 * honours, match records) are switched through SetColumnUIActiveState, and each call here opens
 * exactly one. The honour message stays cached across openings, while the record list is cleared
 * on close and fetched again. Init must run first, since the other methods read ui.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using message;

/// <summary>
/// 个人中心新版2个标签页。
/// </summary>
public class UserCenterSecondPage
{
    /// <summary>
    /// UI组件。
    /// </summary>
    private UserCenterSecondPageUINode ui;
    /// <summary>
    /// Added to the cup object in Init with level and score 0, then re-initialised from UserInfo on
    /// every data refresh.
    /// </summary>
    private UICupShortInfo cupShortInfoUI;
    
    private RetGetGameData gameDataInfo;
    /// <summary>
    /// Held in reversed order after GetRecord and cleared in OnClose.
    /// </summary>
    private MsgMatchRecordList matchRecordList;
    /// <summary>
    /// Once non-null, later openings redraw honours from it without a new request.
    /// </summary>
    private m_honor_list_toc toc;
    /// <summary>
    /// Item components built by InitItem, reused while the honour count stays the same.
    /// </summary>
    private List<SeasonHonourItem> honorItemsList;
    private List<m_honor_list_toc.HonorUser> honorList;

    /*---------------------------Public Begin------------------------------*/

    /// <summary>
    /// 构造函数。
    /// </summary>
    public UserCenterSecondPage()
    {
    }

    // 初始化。
    public void Init(UserCenterSecondPageUINode node)
    {
        this.ui = node;

        this.cupShortInfoUI = ui.Obj_UI_CupShortInfo.AddComponent<UICupShortInfo>();
        this.cupShortInfoUI.Init(0, 0);
        
        // A header button shows only while its section is in the matching state. Clicking a closed
        // header opens that section, while clicking an open one moves on: game data to honours,
        // honours to game data, records to honours.
        this.ui.m_Button_GameDataHaveClose.onClick = this.OnGameCountHaveClose;
        this.ui.m_Button_GameDataHaveOpen.onClick = this.OnGameCountHaveOpen;
        this.ui.m_Button_HonourInfoHaveClose.onClick = this.OnHonourInfoHaveClose;
        this.ui.m_Button_HonourInfoHaveOpen.onClick = this.OnHonourInfoHaveOpen;
        this.ui.m_Button_MatchRecordHaveClose.onClick = this.OnMatchRecordHaveClose;
        this.ui.m_Button_MatchRecordHaveOpen.onClick = this.OnMatchRecordHaveOpen;

        UIEventListener.Get(ui.Obj_UI_CupShortInfo).onClick = this.OnSeeSelfCupInfoClick;
    }
    
    /// <summary>
    /// 打开。
    /// </summary>
    public void OnOpen()
    {
        if (this.ui == null)
            return;

        this.SetColumnUIActiveState(true, false, false);

        // RefreshGameDataUI runs before the requests because it swaps a null gameDataInfo for a
        // new one, which their RoleId reads depend on.
        this.gameDataInfo = UIUserCenter.Instance.GameDataInfo;
        this.RefreshGameDataUI();
        // RefreshSeasonCup reads GameData.HonorListToc rather than a callback argument.
        if (this.toc == null)
        {
            // 请求荣誉列表数据。
            Singleton<GameModule>.Instance.RequestHonorList(this.gameDataInfo.RoleId, this.RefreshSeasonCup);
        }
        else
        {
            this.RefreshSeasonCup();
        }
        
        if (this.matchRecordList == null)
        {
            // 请求战绩列表数据。
            Singleton<GameModule>.Instance.RequestMatchRecord(this.gameDataInfo.RoleId, this.GetRecord);
        }
        else
        {
            this.RefreshMatchRecord();
        }
    }

    /// <summary>
    /// 关闭。
    /// </summary>
    public void OnClose()
    {
        this.matchRecordList = null;
    }
    
    /// <summary>
    /// 初始化UI。
    /// </summary>
    public void InitUI()
    {
        // Blanks the eight career labels; RefreshGameDataUI overwrites every one of them.
        this.ui.Label_Num.text = string.Empty;
        this.ui.Label_WinRat.text = string.Empty;
        this.ui.Label_PerScore.text = string.Empty;
        this.ui.Label_MvpTimes.text = string.Empty;
        this.ui.Label_GoalTimes.text = string.Empty;
        this.ui.Label_Assistant.text = string.Empty;
        this.ui.Label_Block.text = string.Empty;
        this.ui.Label_Break.text = string.Empty;
    }
    
    /// <summary>
    /// 头像框点击事件。
    /// </summary>
    /// <param name="btn">头像框按钮。</param>
    private void OnClickHeadItem(BaseUIButton btn)
    {
        // Only the logged-in player's own profile can change its portrait. The callback handed to
        // OpenBox redraws the icon from the player's own detail info.
        if (UIUserCenter.Instance.UserInfo.RoleId != Singleton<GameData>.Instance.RoleId)
            return;
        
        UIHeadPortrait.OpenBox(() =>
        {
            if (Singleton<GameData>.Instance.SelfDetailInfo != null)
            {
                Texture temp_tex = UIUtil.GetHeadTex((int)Singleton<GameData>.Instance.SelfDetailInfo.Icon, false);
                this.ui.Texture_IconItem.mainTexture = temp_tex;
            }
        });
    }

    /// <summary>
    /// 打开比赛数据页。
    /// </summary>
    /// <param name="btn">战绩按钮。</param>
    private void OnGameCountHaveOpen(BaseUIButton btn)
    {
        this.SetColumnUIActiveState(false, true, false);
    }

    /// <summary>
    /// 关闭比赛数据页。
    /// </summary>
    /// <param name="btn">战绩按钮。</param>
    private void OnGameCountHaveClose(BaseUIButton btn)
    {
        this.SetColumnUIActiveState(true, false, false);
    }
    
    /// <summary>
    /// 打开赛季奖杯页。
    /// </summary>
    /// <param name="btn">战绩按钮。</param>
    private void OnHonourInfoHaveOpen(BaseUIButton btn)
    {
        this.SetColumnUIActiveState(true, false, false);
    }

    /// <summary>
    /// 关闭赛季奖杯页。
    /// </summary>
    /// <param name="btn">战绩按钮。</param>
    private void OnHonourInfoHaveClose(BaseUIButton btn)
    {
        this.SetColumnUIActiveState(false, true, false);
    }
    
    /// <summary>
    /// 打开战绩页。
    /// </summary>
    /// <param name="btn">战绩按钮。</param>
    private void OnMatchRecordHaveOpen(BaseUIButton btn)
    {
        this.SetColumnUIActiveState(false, true, false);
    }

    /// <summary>
    /// 关闭战绩页。
    /// </summary>
    /// <param name="btn">战绩按钮。</param>
    private void OnMatchRecordHaveClose(BaseUIButton btn)
    {
        this.SetColumnUIActiveState(false, false, true);
    }
    
    /// <summary>
    /// 设置标签页激活状态。
    /// </summary>
    private void SetColumnUIActiveState(bool isOpenGameData, bool isOpenHonour, bool isOpenRecord)
    {
        // The honour close button sits at y 97 while records are open and at y -206 otherwise.
        if (isOpenRecord)
        {
            this.ui.m_Button_HonourInfoHaveClose.transform.localPosition = new Vector3(-456f, 97f , 0f);
        }
        else
        {
            this.ui.m_Button_HonourInfoHaveClose.transform.localPosition = new Vector3(-456f, -206f , 0f);
        }
        
        // Each section shows either its open button plus body or its close button alone; e.g.
        // (false, true, false) shows game-data close, honour open with its body, and record close.
        this.ui.m_Button_GameDataHaveOpen.gameObject.SetActive(isOpenGameData);
        this.ui.m_Button_GameDataHaveClose.gameObject.SetActive(!isOpenGameData);
        this.ui.GameObj_CountData.SetActive(isOpenGameData);

        this.ui.m_Button_HonourInfoHaveOpen.gameObject.SetActive(isOpenHonour);
        this.ui.m_Button_HonourInfoHaveClose.gameObject.SetActive(!isOpenHonour);
        this.ui.GameObj_SeasonHonour.SetActive(isOpenHonour);

        this.ui.m_Button_MatchRecordHaveOpen.gameObject.SetActive(isOpenRecord);
        this.ui.m_Button_MatchRecordHaveClose.gameObject.SetActive(!isOpenRecord);
        this.ui.GameObj_Record.SetActive(isOpenRecord);
    }

    /// <summary>
    /// 进入赛杯详情界面。
    /// </summary>
    private void OnSeeSelfCupInfoClick(GameObject go)
    {
        // 恢复使用自己的杯子，避免离开登录界面后还是展示的登录时的杯子信息。
        UICupSketch.UserCurLevel = (int)UIUserCenter.Instance.UserInfo.Level;
        UICupSketch.UserCurStar = (int)UIUserCenter.Instance.UserInfo.Scores;
        Singleton<UIManager>.Instance.OpenUI<UICupSketch>();
    }

    /// <summary>
    /// 更新比赛数据UI。
    /// </summary>
    private void RefreshGameDataUI()
    {
        this.ui.Label_Num.text = string.Empty;

        if (this.gameDataInfo == null)
        {
            this.gameDataInfo = new RetGetGameData();
        }
        
        this.ui.GameObj_CountData.SetActive(true);
        this.ui.GameObj_Record.SetActive(false);

        // Win rate is wins as a percentage, with 0 when there are no matches; e.g. 7 wins in 20
        // matches gives 35.0%.
        float rate = this.gameDataInfo.career_recode.match_count == 0 ? 0 : this.gameDataInfo.career_recode.wins * 100f / this.gameDataInfo.career_recode.match_count;
        string str_rate = rate.ToString("#0.0") + "%";
        // Score is divided by matches times 100; e.g. score 5000 over 20 matches gives 5000 / 2000
        // = 2.5, shown as "2.5".
        float per_score = this.gameDataInfo.career_recode.match_count == 0 ? 0 : this.gameDataInfo.career_recode.score * 1f / (this.gameDataInfo.career_recode.match_count * 100);
        string str_per_score = per_score.ToString("#0.0");
        
        this.ui.Label_Num.text = this.gameDataInfo.career_recode.match_count.ToString();
        this.ui.Label_WinRat.text = str_rate;
        this.ui.Label_PerScore.text = str_per_score;
        this.ui.Label_MvpTimes.text = this.gameDataInfo.career_recode.mvp_count.ToString();
        this.ui.Label_GoalTimes.text = this.gameDataInfo.career_recode.goal_count.ToString();
        this.ui.Label_Assistant.text = this.gameDataInfo.career_recode.assist_count.ToString();
        this.ui.Label_Block.text = this.gameDataInfo.career_recode.intercept_count.ToString();
        this.ui.Label_Break.text = this.gameDataInfo.career_recode.steal_count.ToString();
        
        // Level and Scores come from UserInfo, not from gameDataInfo.
        this.cupShortInfoUI.Init((int)UIUserCenter.Instance.UserInfo.Level, (int)UIUserCenter.Instance.UserInfo.Scores);
        
        // 为杯子添加碰撞器。
        NGUITools.AddWidgetCollider(this.ui.Obj_UI_CupShortInfo);
        // The collider height is forced to 100 with its width kept, and the cup's x is then set to
        // the name label's x minus half that width.
        BoxCollider box = this.ui.Obj_UI_CupShortInfo.GetComponent<BoxCollider>();
        Vector3 b_size = box.size;
        b_size.y = 100;
        box.size = b_size;
        
        Vector3 pos = this.ui.Obj_UI_CupShortInfo.transform.position;
        pos.x = (this.ui.Label_UserName.transform.position.x - b_size.x / 2);
        this.ui.Obj_UI_CupShortInfo.transform.position = pos;
        
        // 更新用户基础信息。
        string loc = string.Empty;
        string proName = string.Empty;
        string unitId = string.Empty;
        // Location yields three parts, but only proName and loc are shown, joined without a
        // separator.
        GameUtil.RendLocal(UIUserCenter.Instance.UserInfo.Location, out proName, out loc, out unitId);
        this.ui.Label_City.text = proName + loc;

        // ResetAssignState must follow the city text update because it reads Label_City's width.
        this.RefershUserName();
        this.ResetAssignState();
    }
    
    /// <summary>
    /// 刷新用户昵称信息。
    /// </summary>
    public void RefershUserName()
    {
        string format_noteName = "({0})";
        // NewAccount wins over Account when set, and a note name is wrapped in parentheses, e.g.
        // "(Coach)".
        if (string.IsNullOrEmpty(UIUserCenter.Instance.UserInfo.NewAccount))
        {
            this.ui.Label_UserName.text = UIUserCenter.Instance.UserInfo.Account;
        }
        else
        {
            this.ui.Label_UserName.text = UIUserCenter.Instance.UserInfo.NewAccount;
        }
        if (string.IsNullOrEmpty(UIUserCenter.Instance.UserInfo.NoteName))
        {
            this.ui.Label_UserNoteName.text = string.Empty;
        }
        else
        {
            this.ui.Label_UserNoteName.text = string.Format(format_noteName, UIUserCenter.Instance.UserInfo.NoteName);
        }
        
        UIUserCenter.Instance.AssignLabel(this.ui.Label_UserName, this.ui.Label_UserNoteName);

        Texture temp_tex = UIUtil.GetHeadTex((int)UIUserCenter.Instance.UserInfo.Icon, false);
        this.ui.Texture_IconItem.mainTexture = temp_tex;
    }

    /// <summary>
    /// 刷新比赛战绩数据。
    /// </summary>
    private void RefreshMatchRecord()
    {
        // Existing grid children are cleared before the list is rebuilt.
        UIUtil.CleanChild(this.ui.Grid_UserMatchRecordItem.transform);
        if (this.matchRecordList == null || matchRecordList.List.Count == 0)
        {
            this.ui.GameObj_NoRecord.SetActive(true);
            return;
        }

        List<MsgMatchRecord> reorderList = new List<MsgMatchRecord>();
        for (int i = 0; i < this.matchRecordList.List.Count; i++)
        {
            // Only records with a nickname and a non-zero Job are listed; if none pass, the
            // no-record marker shows.
            if (!string.IsNullOrEmpty(matchRecordList.List[i].NickName) && matchRecordList.List[i].Job != 0)
            {
                reorderList.Add(matchRecordList.List[i]);
            }
        }
        
        if (reorderList.Count ==  0)
        {
            this.ui.GameObj_NoRecord.SetActive(true);
        }
        else
        {
            this.ui.GameObj_NoRecord.SetActive(false);
        }
        
        for (int i = 0; i < reorderList.Count; i++)
        {
            MsgMatchRecord msg = reorderList[i];
            // Each row is a new copy of the template, parented under the grid, with a
            // UserMatchRecordItem added to fill it.
            GameObject go = UnityEngine.Object.Instantiate(this.ui.Obj_Item_UserMatchRecordItem) as GameObject;
            UIUtil.AddChild(this.ui.Grid_UserMatchRecordItem.transform, go, true);
            if (go != null)
            {
                UserMatchRecordItem item = go.AddComponent<UserMatchRecordItem>();
                item.SetItemInfo(msg);
            }
        }
        
        this.ui.Grid_UserMatchRecordItem.repositionNow = true;
    }

    /// <summary>
    /// 刷新赛季奖杯。
    /// </summary>
    private void RefreshSeasonCup()
    {
        // The no-honour marker is hidden first and shown again only on the empty paths.
        this.ui.GameObj_NoHornour.SetActive(false);
        this.toc = Singleton<GameData>.Instance.HonorListToc;
        if (this.toc == null || this.toc.Honors.Count == 0)
        {
            this.ui.GameObj_NoHornour.SetActive(true);
            return;
        }
        
        this.honorList = new List<m_honor_list_toc.HonorUser>();
        this.honorList.AddRange(this.toc.Honors);
        // Items are rebuilt only when the honour count changes. With the same count, the existing
        // items are re-initialised in place; e.g. three cached items and three honours reuse all
        // three.
        if (this.honorItemsList == null || this.toc.Honors.Count != honorItemsList.Count)
        {
            this.InitItem();
        }
        else if (this.honorItemsList != null && this.toc.Honors.Count == honorItemsList.Count)
        {
            for (int i = 0; i < honorList.Count; i++)
            {
                this.honorItemsList[i].InitInfo(this.honorList[i]);
            }
        }

        this.ResetHornorPostion(this.honorItemsList);
    }

    /// <summary>
    /// 初始化赛季奖杯Item。
    /// </summary>
    private void InitItem()
    {
        // The list is replaced and the grid emptied before rebuilding, so honorItemsList[i] always
        // pairs with honorList[i].
        this.honorItemsList = new List<SeasonHonourItem>();
        UIUtil.CleanChild(this.ui.Grid_Items.transform);
        if (this.honorList == null || this.honorList.Count == 0)
        {
            this.ui.GameObj_NoHornour.SetActive(true);
            return;
        }

        List<GameObject> objList = new List<GameObject>();
        for (int i = 0; i < this.honorList.Count; i++)
        {
            GameObject go = UnityEngine.Object.Instantiate(this.ui.Obj_Item_SeasonHornourItem) as GameObject;
            UIUtil.AddChild(this.ui.Grid_Items.transform, go, true);
            objList.Add(go);
            
            SeasonHonourItem item = go.AddComponent<SeasonHonourItem>();
            this.honorItemsList.Add(item);
            item.InitInfo(this.honorList[i]);
        }
    }

    /// <summary>
    /// 调整奖杯位置。
    /// </summary>
    /// <param name="objList">奖杯集合。</param>
    private void ResetHornorPostion(List<SeasonHonourItem> objList)
    {
        if (objList.Count == 0)
            return;
        
        float width = this.ui.Grid_Items.cellWidth;
        // Fewer than three items are centred on x 299: with cellWidth 200, two items span 200 and
        // sit at 199 and 399, and one item sits at 299. Three or more start at 0 and step by
        // cellWidth.
        if (objList.Count < 3)
        {
            float value_one = width * (objList.Count - 1);
            float pos_middle = 299 - value_one / 2;
            for (int i = 0; i < objList.Count; i++)
            {
                objList[i].transform.localPosition = new Vector3(pos_middle + width * i, 0f, 0f);
            }
        }
        else
        {
            for (int i = 0; i < objList.Count; i++)
            {
                objList[i].transform.localPosition = new Vector3(width * i, 0f, 0f);
            }
        }
    }

    /// <summary>
    /// 从新计算位置。
    /// </summary>
    private void ResetAssignState()
    {
        // offset is the city label width plus a 36-unit gap, halved by the shift; e.g. width 120
        // gives 156 and 78. Both gender objects then sit at x -78, and the city label at -42.
        int offset = this.ui.Label_City.width + 36;
        int offsetHalf = offset >> 1;

        Vector3 target = this.ui.GameObj_Man.transform.localPosition;
        target = new Vector3(-offsetHalf, target.y, 0f);
        this.ui.GameObj_Woman.transform.localPosition = target;
        this.ui.GameObj_Man.transform.localPosition = target;

        Vector3 target2 = this.ui.Label_City.transform.localPosition;
        target2 = new Vector3(-offsetHalf + 36, target2.y, 0f);
        this.ui.Label_City.transform.localPosition = target2;
    }

    /// <summary>
    /// 获取战绩。
    /// </summary>
    private void GetRecord(MsgMatchRecordList msg, RetErrorMsg err)
    {
        // Reverse changes the received list in place, so the cached list keeps the reversed order.
        // msg and err are checked independently, so a reply with both redraws the list and also
        // shows the tip.
        if (msg != null)
        {
            this.matchRecordList = msg;
            this.matchRecordList.List.Reverse();
            this.RefreshMatchRecord();
        }

        if (err != null)
        {
            Singleton<UIManager>.Instance.ShowErrTip(err);
        }
    }
}
