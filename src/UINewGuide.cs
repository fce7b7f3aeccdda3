/*
 * Runs a step-by-step tutorial overlay during a tutorial match. A step counter moves forward on
 * panel taps and on server tutorial messages. CheckGuideState reads the manager's current guide
 * type and that counter, then shows one of three views: the instruction panel, the girl dialogue,
 * or a joystick board whose text comes from step config by step id. SaveNewGuideType stores a new
 * type and calls CheckGuideState again, so one change cascades into the next view. Update polls
 * the player's raw control data to hide hints once the expected input arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using message;
using Game;

public class UINewGuide : BaseUI
{
    private NewGuideUINode ui;
    /// <summary>
    /// Keywords that ReplaceStringColor highlights when a dialogue marks them as #keyword#.
    /// </summary>
    private List<string> NewGuide_TYPE = new List<string>(){ "《小小足球》","滑动摇杆", "左侧摇杆", "射门", "射门键", "长按", "绿色","传球","传球键","合作是取胜关键",
        "要球键","AI","过人","过人键","铲球键","铲球" };
    /// <summary>
    /// NGUI color markup: keywords get the orange tag and the whole text gets black at full alpha;
    /// "[-]" closes a color.
    /// </summary>
    private string boardKeyStr = "[f75d00]{0}[-]";
    private string boardNorStr = "[000000FF]{0}[-]";
    private UIPlayTween instructionPlayTween;
    private TweenPosition boardPlayTween;

    //当前引导状态
    private NewGuideType curState;
    /// <summary>
    /// Player ids parsed from the coord config's BattlePlayers; only the first one is used, at
    /// dribble step 2.
    /// </summary>
    private List<int> playerList;
    private GameObject pointObj;
    //第几步引导
    private int newGuideStepIndex = 1;
    private List<Vector3> fromList = new List<Vector3>() {new Vector3(335, -77, 0), new Vector3(187, -143, 0), new Vector3(356, 33, 0)};
    private List<Vector3> toList = new List<Vector3>() {new Vector3(358, -114, 0), new Vector3(233, -163, 0), new Vector3(396, 0, 0)};

    protected override void OnAwake()
    {
        base.OnAwake();
        ui = new NewGuideUINode();
        ui.InitListen(transform);
        //监听转换引导消息
        NetManager.Instance.RegHandler<m_tutorial_complete_toc>((int)MsgType.TutorialComplete, OnTutorialComplete);
        NetManager.Instance.RegHandler<m_tutorial_reset_toc>((int)MsgType.TutorialReset, OnTutorialReset);

        ui.m_Button_CloseInstruction.onClick = BtnInstructionClick;
        ui.m_Button_CloseGril.onClick = BtnGrilClick;
        ui.m_Button_BoradMask.onClick = BtnGrilClick;
        boardPlayTween = ui.GameObj_BoardRoot.GetComponent<TweenPosition>();

        instructionPlayTween = ui.GameObj_Instruction.GetComponent<UIPlayTween>();
        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        // In tutorial mode the three match buttons start hidden. Dribble step 5 shows Button1
        // again, pass step 9 shows Button1 and Button2, and the finish branch shows Button3.
        if (MatchData.CurrentMode == GameMode.Tutorial && matchUI != null)
        {
            matchUI.node.m_Button_Button1.gameObject.SetActive(false);
            matchUI.node.m_Button_Button2.gameObject.SetActive(false);
            matchUI.node.m_Button_Button3.gameObject.SetActive(false);
        }
        // Draws the first view for whatever guide type the manager holds when this UI wakes.
        CheckGuideState();
    }
    protected override void OnClose()
    {
        base.OnClose();
        IsDestroy = true;
        // ShowPoint creates the cursor effect lazily and this UI owns it, so it is destroyed here
        // with the UI.
        if(pointObj!=null)
            GameObject.Destroy(pointObj);
        //取消监听转换引导消息
        NetManager.Instance.UnRegHandler<m_tutorial_complete_toc>((int)MsgType.TutorialComplete, OnTutorialComplete);
        NetManager.Instance.UnRegHandler<m_tutorial_reset_toc>((int)MsgType.TutorialReset, OnTutorialReset);
    }
    void Update()
    {
        if (ui == null || ui.GameObj_Girl == null)
        {
            Debuger.Log("---**************--------------");
        }
        // Each case checks positive values only: axes 0 and 1 for dribble step 3, value 2 for step
        // 7, and value 3 for pass steps 11 and 13. Hiding the hint does not advance the step.
        if (NewGuideMgr.Instance.curGuideType == NewGuideType.TutorialDribble && newGuideStepIndex == 3) //盘带练习 控制面板摇动
        {
            float[] csData = GetRawDataCache();
            if ((csData[0] > 0 || csData[1] > 0))
            {
                ui.GameObj_Board.SetActive(false);
            }
        } else if (NewGuideMgr.Instance.curGuideType == NewGuideType.TutorialDribble && newGuideStepIndex == 7)
        {
            float[] csData = GetRawDataCache();
            if (csData[2] > 0)
            {
                ui.GameObj_BtnSprite1.SetActive(false);
            }
        }
        else if (NewGuideMgr.Instance.curGuideType == NewGuideType.TutorialPass1)
        {
            if (newGuideStepIndex == 11 || newGuideStepIndex == 13)
            {
                float[] csData = GetRawDataCache();
                if (csData[3] > 0)
                {
                    ui.GameObj_BtnSprite2.SetActive(false);
                }
            }
        }
    }

    #region //点击事件

    /// <summary>
    /// From the instruction panel the type moves to Welcome. The step is still 1, so the cascade
    /// from SaveNewGuideType shows the step-1 girl dialogue.
    /// </summary>
    private void BtnInstructionClick(BaseUIButton btn)
    {
        SaveNewGuideType(NewGuideType.Welcome);
    }
    /// <summary>
    /// Shared by the girl close button, the board mask and the server handlers, which pass null.
    /// Each call moves forward one step and redraws.
    /// </summary>
    private void BtnGrilClick(BaseUIButton btn)
    {
        newGuideStepIndex++;
        CheckGuideState();
    }
    #endregion

    #region /*颜色替换*/

    /// <summary>
    /// Wraps the text in the black tag, then replaces each listed #keyword# with an orange-tagged
    /// keyword. For example, "Tap #射门# now" becomes "[000000FF]Tap [f75d00]射门[-] now[-]". Unlisted
    /// #...# markers stay as they are, and Replace changes every occurrence.
    /// </summary>
    private string ReplaceStringColor(string tempStr)
    {
        string resultStr = string.Format(boardNorStr, tempStr);
        foreach (string content in NewGuide_TYPE)
        {
            string keyStr = string.Format("#{0}#", content);
            if (resultStr.IndexOf(keyStr) > -1)
            {
                string colorStr = string.Format(boardKeyStr, content);
                resultStr = resultStr.Replace(keyStr, colorStr);
            }
        }

        return resultStr;
    }
    #endregion

    #region //检测状态

    private void CheckGuideState() 
    {
        // Coord config is looked up by the guide type's integer value, not the step index, so
        // every step of one type shares its coordinates. If nothing is found, playerList keeps its
        // earlier value.
        NewGuideCoordConfig coordData = GetNewGuideCoordByStepID((int)NewGuideMgr.Instance.curGuideType);
        if (coordData != null)
        {
            playerList = ChangePlayerIDByStr(coordData.BattlePlayers);
        }

        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        switch (NewGuideMgr.Instance.curGuideType)
        {
            case NewGuideType.Instruction:
                NewGuideInstructionStep();
                break;
            case NewGuideType.Welcome://开始训练
                // Welcome shows dialogue at step 1. The next tap (step 2) saves TutorialDribble,
                // which re-enters this method and lands in the dribble branch at step 2.
                if (newGuideStepIndex == 1)
                {
                    NewGuideGirlStep();
                    ShowTutorialTitle("训练开始");
                }
                else
                {
                    SaveNewGuideType(NewGuideType.TutorialDribble);
                }
                break;
            case NewGuideType.TutorialDribble://教程1--盘带
                // The step is raised to 2 when it is lower. After a reset (step 0, then 1 after
                // the tap) the dribble guide therefore starts at 2.
                if (newGuideStepIndex < 2)
                    newGuideStepIndex = 2;

                if (newGuideStepIndex == 2)
                {
                    NewGuideGirlStep();
                    // Places the first battle player at Coord_1 and the cursor at Coord_2.
                    // Reaching the point arrives as tutorial 2 step 1 in OnTutorialComplete, which
                    // hides the cursor and moves forward.
                    MatchPlayer matchPlayer = MatchPlayerManager.Instance.GetPlayer(playerList[0]);
                    matchPlayer.transform.position = ChangeVector3ByStr(coordData.Coord_1);
                    Vector3 pointPos = ChangeVector3ByStr(coordData.Coord_2);
                    ShowPoint(true, pointPos);
                    ShowTutorialTitle("移动练习");
                }
                else if (newGuideStepIndex == 3)
                {
                    // Step 3 has no mask button, so it ends only on the server's tutorial 2 step 1
                    // message, which moves it to 4.
                    NewGuideJoyStep(false, true, 1);
                }
                else if (newGuideStepIndex == 4)
                {
                    NewGuideJoyStep(true, false, 1);
                }
                else if (newGuideStepIndex == 5)
                {
                    NewGuideJoyStep(true, false, 1);
                    matchUI.node.m_Button_Button1.gameObject.SetActive(true);
                }
                else if (newGuideStepIndex == 6)
                {
                    NewGuideGirlStep();
                    ShowTutorialTitle("射门练习");
                }
                else if (newGuideStepIndex == 7)
                {
                    // The shoot hint has no mask, so step 7 waits for tutorial 2 step 2, which
                    // sets step 8 directly.
                    NewGuideJoyStep(false, false, 1);
                    ui.GameObj_BtnSprite1.SetActive(true);
                }
                else if (newGuideStepIndex == 8)
                {
                    NewGuideJoyStep(true, false, 1);
                }
                else
                {
                    // Reached at step 9. This saves TutorialPass1, quits the match and logs in
                    // again.
                    ReLoginTutorial(NewGuideType.TutorialPass1);
                }
                break;
            case NewGuideType.TutorialPass1://教程2--传控
                // Raised to 9 on the same pattern, so the pass guide starts at its first step.
                if (newGuideStepIndex < 9)
                    newGuideStepIndex = 9;
                
                if (newGuideStepIndex == 9)
                {
                    // The game stays paused through the pass intro and dialogue, and resumes at
                    // step 11 when passing is practised.
                    NewGuideMgr.Instance.RequestPauseGame(true);
                    NewGuideJoyStep(true, false, 1);
                    ShowTutorialTitle("传球练习");
                    matchUI.node.m_Button_Button1.gameObject.SetActive(true);
                    matchUI.node.m_Button_Button2.gameObject.SetActive(true);
                }
                else if (newGuideStepIndex == 10)
                {
                    NewGuideGirlStep();
                }
                else if (newGuideStepIndex == 11)
                {
                    NewGuideMgr.Instance.RequestPauseGame(false);
                    NewGuideJoyStep(false, false, 2);
                    ui.GameObj_BtnSprite2.SetActive(true);
                }
                else if (newGuideStepIndex == 12)
                {
                    NewGuideJoyStep(true, false, 1);
                }
                else if (newGuideStepIndex == 13)
                {
                    NewGuideJoyStep(false, false, 2);
                    ui.GameObj_BtnSprite2.SetActive(true);
                }
                else if (newGuideStepIndex == 14)
                {
                    NewGuideJoyStep(true, false, 1);
                }
                else if (newGuideStepIndex == 15)
                {
                    // Jumps to 23 so the closing dialogue uses step config id 23. The next tap
                    // makes it 24, which falls into the finishing else branch.
                    newGuideStepIndex = 23;
                    NewGuideGirlStep();
                    NewGuideMgr.Instance.RequestPauseGame(true);
                    ShowTutorialTitle("训练结束");
                }
                else
                {
                    // Saving TutorialFinish does not cascade. The result screen opens, the match
                    // UI is hidden with Button3 restored, and this UI closes.
                    SaveNewGuideType(NewGuideType.TutorialFinish);
                    UIManager.Instance.OpenUI<UIMatchEnd>();
                    if (matchUI != null)
                    {
                        matchUI.node.m_Button_Button3.gameObject.SetActive(true);
                        matchUI.gameObject.SetActive(false);
                    }
                    UIManager.Instance.CloseUI<UINewGuide>();
                }
                break;
            case NewGuideType.TutorialFinish:
                break;
        }
        // Runs after every render, including each nested call from a cascade, so match overlays
        // stay hidden.
        HideMatchUI();
    }

    //重连进入教学
    private void ReLoginTutorial(NewGuideType mNewGuideType)
    {
        // SaveNewGuideType redraws before the match is quit. Called from dribble step 9, it draws
        // pass step 9 (pause, board, buttons) first.
        SaveNewGuideType(mNewGuideType);
        MatchManager.Instance.QuitMatch(false);
        GameModule.Instance.Login_2();
    }

    //隐藏比赛界面组件
    private void HideMatchUI()
    {
        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        if (matchUI == null)
            return;
        var node = matchUI.node;
        node.GameObj_Tips.SetActive(false);
        node.GameObj_Top.SetActive(false);
        node.GameObj_Field.SetActive(false);
        node.GameObj_MatchStart.SetActive(false);
        node.GameObj_ActTip.SetActive(false);
        node.GameObj_Goal.SetActive(false);
        node.GameObj_Goal2.SetActive(false);
        node.GameObj_GameStart.SetActive(false);
        node.GameObj_NetStat.SetActive(false);
        node.GameObj_AITip.SetActive(false);
        node.GameObj_Replay.SetActive(false);
        node.GameObj_AttackAssist.SetActive(false);
        node.GameObj_IsOffSide.SetActive(false);
        node.GameObj_WaitingTip.SetActive(false);
        node.GameObj_Voice.SetActive(false);
    }
    #endregion

    #region //显示相关组件

    //显示光标
    private void ShowPoint(bool isShow,Vector3 pointPos=new Vector3())
    {
        // The effect is loaded from "Fx/Point" once and reused. ShowPoint(false) still creates it
        // if absent, and moves it to the origin.
        if (pointObj == null)
        {
            pointObj = ResMgr.Instance.GetObjInstance("Fx/Point", 0);
        }
        pointObj.transform.position = pointPos;
        pointObj.SetActive(isShow);
    }
    //保存新手引导类型
    private void SaveNewGuideType(NewGuideType type)
    {
        // Stores the enum's integer. OnTutorialReset writes the raw values 2 and 3 to this same
        // setting.
        PlayerSetting.Instance.NewGuideId = (int)type;
        NewGuideMgr.Instance.curGuideType = type;
        // Stops here because the finish branch of CheckGuideState handles the rest itself.
        if (type == NewGuideType.TutorialFinish) return;
        CheckGuideState();
    }
    //显示引导标题
    private void ShowTutorialTitle(string title)
    {
        ui.Label_Title.text = title;
        ui.GameObj_TutoriaTitle.SetActive(true);
        // Rewinds the tween so the title plays its movement on every call.
        ui.GameObj_TutoriaTitle.GetComponent<TweenPosition>().ResetToBeginning();
        ui.GameObj_TutoriaTitle.GetComponent<TweenPosition>().PlayForward();
    }
    #endregion

    #region //新手引导步骤

    //第一步：操作说明
    private void NewGuideInstructionStep()
    {
        ui.GameObj_Girl.SetActive(false);
        ui.GameObj_Board.SetActive(false);
        ui.GameObj_Instruction.SetActive(true);

        if (instructionPlayTween != null)
        {
            // resetOnPlay makes the instruction tween start from its beginning, after the scale is
            // set to half.
            ui.GameObj_Instruction.transform.localScale = Vector3.one * 0.5f;
            instructionPlayTween.resetOnPlay = true;
            instructionPlayTween.Play(true);
        }

        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        if (matchUI != null)
            matchUI.SetJoyStickDepth(1, 0.35f);
    }
    //引导界面女孩
    private void NewGuideGirlStep()
    {
        ui.GameObj_Girl.SetActive(true);
        ui.GameObj_Board.SetActive(false);
        ui.GameObj_Instruction.SetActive(false);
        TypewriterEffect twEffect = ui.Label_GirlContent.GetComponent<TypewriterEffect>();
        // The typewriter is off while the text changes, then rewound so it types the new dialogue
        // from the start.
        twEffect.enabled = false;
        // The step config needs an entry whose Id equals every step index that reaches this call,
        // such as 23 for the closing dialogue.
        NewGuideStepConfig curStepData = GetNewGuideStepByID(newGuideStepIndex);
        ui.Label_GirlContent.text = ReplaceStringColor(curStepData.Dialogue);
        twEffect.enabled = true;
        twEffect.ResetToBeginning();

        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        if (matchUI != null)
            matchUI.SetJoyStickDepth(1, 0.35f);
    }
    //引导界面面板
    public void NewGuideJoyStep(bool showBtn = false, bool showGesture = false, int posIndex = 1)
    {
        ui.GameObj_Girl.SetActive(false);
        ui.GameObj_Board.SetActive(true);
        ui.GameObj_Instruction.SetActive(false);
        // Alpha 0x58 is set first; when boardPlayTween exists it is overwritten with 0x03 below.
        ui.m_Button_BoradMask.GetComponent<UISprite>().color = new Color32(0, 0, 0, 0x58);
        // The mask is the tap target for BtnGrilClick. Hiding it makes the step wait for player
        // input or a server message.
        ui.m_Button_BoradMask.gameObject.SetActive(showBtn);
        ui.GameObj_SlideGesture.SetActive(showGesture);

        NewGuideStepConfig curStepData = GetNewGuideStepByID(newGuideStepIndex);
        ui.Label_BoardContent.text = ReplaceStringColor(curStepData.Dialogue);

        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        if (matchUI != null)
        {
            if (showBtn)
            {
                matchUI.SetJoyStickDepth(1, 0.35f);
            }
            else
            {
                matchUI.SetJoyStickDepth(54, 0.35f);
            }
        }
            

        if (boardPlayTween != null)
        {
            ui.m_Button_BoradMask.GetComponent<UISprite>().color = new Color32(0,0,0,0x03);
            boardPlayTween.ResetToBeginning();
            boardPlayTween.PlayForward();
        }
    }
    //获取摇杆相关数据
    private float[] GetRawDataCache() 
    {
        // Returns the player's own cache array when it is non-empty. Otherwise it returns six
        // zeros, so Update's reads at indices 0–3 see zero.
        float[] csData = new float[6];
        MatchPlayer player = MatchPlayerManager.Instance.SelfPlayer;
        if (player != null)
        {
            float[] curList = player.UserControlRawDataCache;
            if (curList != null && curList.Length > 0)
            {
                csData = curList;
            }
        }
        return csData;
    }
    //引导回调
    private void OnTutorialReset(m_tutorial_reset_toc arg)
    {
        Debug.LogWarning("重置：" + arg.tutorial_id);
        // Only the saved setting changes here; curGuideType does not. The step goes to 0 and
        // BtnGrilClick makes it 1, then the clamp in CheckGuideState lifts it to 2 or 9 for the
        // current type.
        switch ((GameModeDetail)arg.tutorial_id)
        {
            case GameModeDetail.TutorialDribble:
                PlayerSetting.Instance.NewGuideId = 2;
                newGuideStepIndex = 0;
                break;
            case GameModeDetail.TutorialPassBase:
                PlayerSetting.Instance.NewGuideId = 3;
                newGuideStepIndex = 0;
                break;
        }
        ShowBlackBG();
        BtnGrilClick(null);
    }
    private void ShowBlackBG()
    {
        UIMatch matchUI = UIManager.Instance.GetMain<UIMatch>();
        // Assumes the match UI exists, unlike the other helpers, which check for null.
        matchUI.node.Sprite_BlackBG.gameObject.SetActive(true);
        UIPlayTween tween = matchUI.node.Sprite_BlackBG.GetComponent<UIPlayTween>();
        tween.resetOnPlay = true;
        tween.Play(true);
    }
    //完成某个教学
    private void OnTutorialComplete(m_tutorial_complete_toc arg)
    {
        // Tutorial 2 reports reaching the point as step 1 and the shot as step 2.
        if (arg.tutorial_id == 2 && arg.step == 1)
        {
            ShowPoint(false);
            BtnGrilClick(null);
        }
        else if (arg.tutorial_id == 2 && arg.step == 2)
        {
            Debug.LogWarning("射门完成");
            newGuideStepIndex = 8;
            CheckGuideState();
        }
        else if (arg.tutorial_id == 3)
        {
            // In tutorial 3, step 1 only logs. Any other step also records reward exp, sets level
            // 2 and flags a level-up. Both then move forward, for example 11→12 or 13→14.
            if (arg.step == 1)
            {
                Debug.LogWarning("传球完成" + arg.step);
            }
            else 
            {
                Debug.LogWarning("要球完成" + arg.step);
                MatchData.Instance.matchEndrewardExp = arg.reward_exp;
                MatchData.Instance.level = 2;
                GameData.Instance.SetUserJobUpLevel(PlayerSetting.Instance.SelectRoleJob, MatchData.Instance.level);
                GameData.Instance.MatchEndCupInfo = null;
                MatchData.Instance.isLevelUP = true;
            }
            BtnGrilClick(null);
        }
    }
    #endregion

    #region /*数据处理方法*/
    //字符串转换为Vector3
    private Vector3 ChangeVector3ByStr(string str)
    {
        Vector3 curVector = new Vector3();
        if (!string.IsNullOrEmpty(str))
        {
            string[] curArr = str.Split(',');
            // Expects "x,y,z". An empty string gives Vector3.zero; fewer than three parts throws,
            // and float.Parse uses the invariant culture.
            curVector.x = float.Parse(curArr[0], System.Globalization.CultureInfo.InvariantCulture);
            curVector.y = float.Parse(curArr[1], System.Globalization.CultureInfo.InvariantCulture);
            curVector.z = float.Parse(curArr[2], System.Globalization.CultureInfo.InvariantCulture);
        }

        return curVector;
    }
    /// <summary>
    /// "1,2" gives [1,2], and an empty or null string gives an empty list. A non-numeric part makes
    /// int.Parse throw.
    /// </summary>
    private List<int> ChangePlayerIDByStr(string str) 
    {
        List<int> curList = new List<int>();
        if (!string.IsNullOrEmpty(str))
        {
            string[] curArr = str.Split(',');
            foreach (string tempStr in curArr)
            {
                curList.Add(int.Parse(tempStr));
            }
        }

        return curList;
    }
    //根据ID获取当前步骤数据
    private NewGuideStepConfig GetNewGuideStepByID(int id)
    {
        // Linear search that returns the first entry with a matching Id, or null;
        // GetNewGuideCoordByStepID below works the same way.
        List<NewGuideStepConfig> sortDataList = ConfigManager.newGuideStepConfig.GetList();
        foreach (NewGuideStepConfig curData in sortDataList)
        {
            if (curData.Id == id)
            {
                return curData;
            }
        }

        return null;
    }
    //根据stepID获取当前步骤数据
    private NewGuideCoordConfig GetNewGuideCoordByStepID(int stepID)
    {
        List<NewGuideCoordConfig> sortDataList = ConfigManager.newGuideCoordConfig.GetList();
        foreach (NewGuideCoordConfig curData in sortDataList)
        {
            if (curData.Id == stepID)
            {
                return curData;
            }
        }

        return null;
    }
    #endregion
}
