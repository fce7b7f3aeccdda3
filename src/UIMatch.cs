/*
 * Runs the match HUD: Init builds the shared MatchUINode and then each sub-widget around it,
 * Update drives them every frame according to the match status, and StartMatch and MiddleMatch
 * reset them and start the countdown for each half. Match events for halftime and the end of a
 * goal cut hide the waiting tip, and tutorial mode hides the network and voice elements.
 */
using UnityEngine;
using Game;
using EvveMex;


public class UIMatch : BaseUI
{

    public MatchUINode node;

    private UIShootStrength strengthui;
    private UIAttackAssist attackAssist;
    private UIMiniMap miniMap;
    private UIStartCountdown countdown;
    private UITimeScore timescore;
    private UIActTip acttip;
    private UIGoal goalui;
    private UIPlayerJoinTip playertipui;
    private UIAITip aitip;
    private UIReplay replay;
    private UIPlayerInput0 input0;
    private UIBallHolderSign holdersign;
    private UITouchInput touchInput;
    private UIMic uiMic;
    private UICqTip cqtip;
    /// <summary>
    /// Panel of the fixed joystick; SetJoyStickDepth changes it only when the component was found.
    /// </summary>
    private UIPanel joystickFixPanel;
    private UIMatchHeadShortMsg headMsgPanel;

    public UIMatch()
    {
    }
    protected override void OnAwake()
    {
        Init();
    }

    private void Init()
    {
        // The node must exist before the sub-widgets, since each constructor takes it.
        this.node = new MatchUINode();
        this.node.InitListen(base.transform);
        this.node.GameObj_Tips.SetActive(false);
        this.node.GameObj_AITip.SetActive(false);
        this.node.GameObj_Replay.SetActive(false);
        this.node.GameObj_AttackAssist.SetActive(false);
        this.node.GameObj_IsOffSide.SetActive(false);
        this.node.GameObj_WaitingTip.SetActive(false);
        joystickFixPanel = node.GameObj_JoyStickFix.GetComponent<UIPanel>();
        this.node.Label_fps.gameObject.AddComponent<FPS>();
        this.HideInput();
        this.attackAssist = new UIAttackAssist(this.node);
        this.miniMap = new UIMiniMap(this.node);
        this.countdown = new UIStartCountdown(this.node,this);
        this.timescore = new UITimeScore(this.node);
        this.acttip = new UIActTip(this.node,this);
        this.goalui = new UIGoal(this.node,this);
        this.playertipui = new UIPlayerJoinTip(this.node);
        this.aitip = new UIAITip(this.node);
        this.replay = new UIReplay(this.node);
        this.input0 = new UIPlayerInput0(this.node);
        this.holdersign = new UIBallHolderSign(this.node);
        this.touchInput = new UITouchInput(this.node);
        this.uiMic = new UIMic(this.node);
        this.cqtip = new UICqTip(this.node,this);
        this.node.Label_fps.gameObject.SetActive(Singleton<GlobalMarkCfg>.Instance.IsShowFPS);
        this.node.m_Button_SkipWaiting.onClick = OnSkipWaiting;
        this.node.m_Button_Setting.onClick = OnSetting;
        // The shoot strength widget is created here and updated every frame in Update, even
        // outside a match.
        this.strengthui = new UIShootStrength();
        strengthui.Init(node.UI_ShootStrengh);
        this.node.Obj_UI_ShootStrengh.SetActive(false);
        headMsgPanel = this.node.Obj_UI_MatchHeadShortMsg.AddComponent<UIMatchHeadShortMsg>();
        headMsgPanel.Init(this.node.UI_MatchHeadShortMsg);
        // Handlers are attached here and detached in OnDestroy.
        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.MiddleMatch, OnMiddle);
        Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Cut_Finish, OnGoalFinish);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Only the input widget gets an explicit Destroy call here.
        this.input0.Destroy();
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.MiddleMatch, OnMiddle);
        Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.Cut_Finish, OnGoalFinish);
    }

    private void OnSkipWaiting(BaseUIButton btn)
    {
        Singleton<GameModule>.Instance.SkipGoal();
    }

    private void OnSetting(BaseUIButton btn)
    {
        Singleton<UIManager>.Instance.OpenUI<UIGameSetting>();
    }

    private void Update()
    {
        // Strength updates run first, before the status check that can return early.
        strengthui.Update();
        // With no match, nothing else updates; during an interruption only the mini map and mic
        // keep updating.
        if (Singleton<MatchManager>.Instance.currentStatus == MatchStatus.None)
            return;
        this.miniMap.Update();
        this.uiMic.Update();
        if (Singleton<MatchManager>.Instance.currentStatus == MatchStatus.Interrup) return;
        this.attackAssist.Update();
        this.timescore.Update();
        this.holdersign.Update();
        this.touchInput.Update();
        this.cqtip.Update();
        this.UpdateNetStat();
    }

    public void SetJoyStickDepth(int dep,float al = 0.35f)
    {
        if(joystickFixPanel!= null)
        {
            joystickFixPanel.depth = dep;
            joystickFixPanel.alpha = al;
        }
    }

    private void UpdateNetStat()
    {
        int pintTime = Singleton<GameData>.Instance.ServerPing;
        // Pings of 1000 or more get a plus sign, so 1000 shows 1000MS+ and 999 shows 999MS.
        if (pintTime >= 1000)
            this.node.Label_NetDelay.text = (pintTime).ToString() + "MS+";
        else
            this.node.Label_NetDelay.text = (pintTime).ToString() + "MS";

        // Colors: up to 100 uses color 0, 101 to 200 color 1, above 200 color 2; for example 150
        // picks color 1.
        if (pintTime <= 100)
        {
            this.node.Sprite_NetDelay.color = UIUtil.NetStatColor0;
        }
        else if (pintTime <= 200)
        {
            this.node.Sprite_NetDelay.color = UIUtil.NetStatColor1;
        }
        else
        {
            this.node.Sprite_NetDelay.color = UIUtil.NetStatColor2;
        }
    }

    public void ShowInput()
    {
    }

    public void HideInput()
    {
    }

    public void StartMatch(int num, bool waiting)
    {
        // In the tutorial only the title is turned on, and the other HUD parts keep whatever state
        // they had.
        if (MatchData.CurrentMode == message.GameMode.Tutorial)
        {
            this.node.GameObj_Title.SetActive(true);
        }
        else
        {
            this.ShowOther();
        }
        this.ShowInput();
        this.cqtip.Reset();
        this.input0.Reset();
        this.timescore.Reset();
        this.goalui.Reset();
        this.miniMap.SetMapping();
        this.aitip.Reset();
        this.acttip.Reset();
        // StartMatch passes false here while MiddleMatch passes true to the same countdown.
        this.countdown.StartCountdown(num, false);
        this.node.Label_StartDesc.text = string.Empty;
        // The half label follows MatchTimer, so a restart in the second half shows the second
        // half.
        this.node.Label_T.text = TSingleton<MatchTimer>.Instance.SecondHalf ? "下半场" : "上半场";
        // OnMiddle and OnGoalFinish hide the waiting tip that is shown here.
        node.GameObj_WaitingTip.SetActive(waiting);
    }

    void OnMiddle(MatchEventData data)
    {
        // The event's val0 carries the countdown number, cast to int.
        MiddleMatch((int)data.val0);
        node.GameObj_WaitingTip.SetActive(false);
    }

    void OnGoalFinish(MatchEventData data)
    {
        node.GameObj_WaitingTip.SetActive(false);
    }

    public void MiddleMatch(int num)
    {
        this.HideInput();
        this.countdown.StartCountdown(num, true);
        this.node.Label_StartDesc.text = "中场休息";
        this.node.Label_T.text = "下半场";
        // Short head messages are cleared at halftime, as in HideOther.
        headMsgPanel.ClearAllMsg();
    }

    public void HideOther()
    {
		node.GameObj_BallSign.SetActive(false);
		node.GameObj_Top.SetActive(false);
		node.GameObj_Field.SetActive(false);
		node.GameObj_Input.SetActive(false);
		node.GameObj_NetStat.SetActive(false);
		node.GameObj_IsOffSide.SetActive(false);
		node.GameObj_AttackAssist.SetActive(false);
		node.GameObj_ActTip.SetActive(false);
		// The title stays on while the rest of the HUD is hidden.
		node.GameObj_Title.SetActive(true);
		node.Obj_UI_ShootStrengh.SetActive(false);
		node.Obj_UI_MatchHeadShortMsg.SetActive(false);
		headMsgPanel.ClearAllMsg();
    }

    public void ShowOther()
    {
        node.GameObj_BallSign.SetActive(true);
        node.GameObj_Top.SetActive(true);
        node.GameObj_Field.SetActive(true);
        node.GameObj_Input.SetActive(true);
        // Network status and the voice block are hidden in tutorial mode and shown otherwise.
        node.GameObj_NetStat.SetActive(MatchData.CurrentMode != message.GameMode.Tutorial);
        node.GameObj_IsOffSide.SetActive(true);
        node.GameObj_AttackAssist.SetActive(true);
        node.GameObj_ActTip.SetActive(true);
        node.GameObj_Title.SetActive(true);
        node.Obj_UI_MatchHeadShortMsg.SetActive(true);
        if (MatchData.CurrentMode == message.GameMode.Tutorial)
        {
            this.node.GameObj_Voice.SetActive(false);
        }
        else
        {
            this.node.GameObj_Voice.SetActive(true);
        }
    }

}
