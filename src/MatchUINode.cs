/*
 * Binds the match screen's widgets to fields. InitListen takes the screen's root Transform, reads
 * its UIRefrence component and fetches each label, sprite, texture, slider and GameObject by a
 * string key equal to the field's name. Three nested node objects are set up from child roots
 * found the same way, so one call wires the whole subtree. RegButtonEvent then looks up ten button
 * objects and passes each to the inherited RegButton with a string constant, storing the
 * GiantUIButton it returns. Until InitListen runs with a non-null root, every widget field here
 * stays null.
 */
using UnityEngine;

public class MatchUINode : BaseNodeMap
{
	/// <summary>
	/// String identifiers passed to RegButton, one per button; the text after the
	/// MatchHeadShortMsg_ prefix matches the key used to find that button's GameObject in
	/// RegButtonEvent. Because they are const, their values are compiled into any code that
	/// references them, so changing one means recompiling those callers.
	/// </summary>
	public const string Button_Button1 = "MatchHeadShortMsg_Button_Button1";
	public const string Button_Button2 = "MatchHeadShortMsg_Button_Button2";
	public const string Button_Button3 = "MatchHeadShortMsg_Button_Button3";
	public const string Button_SkipGoal = "MatchHeadShortMsg_Button_SkipGoal";
	public const string Button_Setting = "MatchHeadShortMsg_Button_Setting";
	public const string Button_SkipReplay = "MatchHeadShortMsg_Button_SkipReplay";
	public const string Button_SkipWaiting = "MatchHeadShortMsg_Button_SkipWaiting";
	public const string Button_ToggleInput0 = "MatchHeadShortMsg_Button_ToggleInput0";
	public const string Button_Mic = "MatchHeadShortMsg_Button_Mic";
	public const string Button_NotMic = "MatchHeadShortMsg_Button_NotMic";

	/// <summary>
	/// The nested nodes are created along with this object, so the references are never null. Their
	/// own fields stay unset until InitListen below calls each node's InitListen with the transform
	/// of its child root.
	/// </summary>
	public ShootStrenghUINode UI_ShootStrengh = new ShootStrenghUINode();
	public CQMsgItemUINode Item_CQMsgItem = new CQMsgItemUINode();
	public MatchHeadShortMsgUINode UI_MatchHeadShortMsg = new MatchHeadShortMsgUINode();

	/// <summary>
	/// Component taken from the root passed to InitListen; every widget and button lookup in this
	/// class goes through it, so it must be set before RegButtonEvent runs.
	/// </summary>
	private UIRefrence m_UIRefrence;
	private Transform rootTrans;
	/// <summary>
	/// Read-only view of rootTrans; the private setter has an empty body, so an assignment through
	/// the property is discarded and InitListen is the only place the field changes.
	/// </summary>
	public Transform RootTrans
	{
		get { return rootTrans; }
		private set { }
	}
	/// <summary>
	/// Root GameObjects of the three nested nodes; each one is fetched with the same key that
	/// supplied the transform passed to that node's InitListen.
	/// </summary>
	public GameObject Obj_UI_ShootStrengh;
	public GameObject Obj_Item_CQMsgItem;
	public GameObject Obj_UI_MatchHeadShortMsg;
	public GameObject GameObj_BallSign;
	public GameObject GameObj_Tips;
	public UISprite Sprite_PosBg;
	public UILabel Label_Pos;
	public UILabel Label_MatchMsg;
	public GameObject GameObj_Top;
	public UILabel Label_OponentTeam;
	public UILabel Label_SelfTeam;
	public UILabel Label_Score;
	public UILabel Label_Time;
	public UILabel Label_T;
	public GameObject GameObj_Field;
	public GameObject GameObj_Players;
	public UISprite Sprite_p0;
	public UISprite Sprite_p1;
	public UISprite Sprite_p2;
	public UISprite Sprite_p3;
	public UISprite Sprite_p4;
	public UISprite Sprite_p5;
	public UISprite Sprite_p6;
	public UISprite Sprite_p7;
	public UISprite Sprite_control;
	public UISprite Sprite_ball;
	public UISprite Sprite_p8;
	public UISprite Sprite_p9;
	public UISprite Sprite_p10;
	public UISprite Sprite_p11;
	public GameObject GameObj_Input;
	public GameObject GameObj_JoyStick;
	public GameObject GameObj_JoyStickFix;
	/// <summary>
	/// Button fields like this one are not filled in InitListen's lookup block; they hold whatever
	/// RegButton returns in RegButtonEvent.
	/// </summary>
	public GiantUIButton m_Button_Button1;
	public GiantUIButton m_Button_Button2;
	public GiantUIButton m_Button_Button3;
	public UILabel Label_fps;
	public GameObject GameObj_MatchStart;
	public GameObject GameObj_CountDown;
	public UILabel Label_StartDesc;
	public GameObject GameObj_ActTip;
	public UISprite Sprite_ActTip;
	public GameObject GameObj_Goal;
	public GiantUIButton m_Button_SkipGoal;
	public UITexture Texture_GoalPlayer;
	public UISprite Sprite_GoalerPos0bg;
	public UILabel Label_GoalerPos0;
	public UILabel Label_GoalerName0;
	public UILabel Label_GoalerNumber0;
	public UISprite Sprite_GoalerPos1bg;
	public UILabel Label_GoalerPos1;
	public UILabel Label_GoalerName1;
	public UILabel Label_GoalerNumber1;
	public GameObject GameObj_Goal2;
	public UISprite Sprite_LeftScore;
	public UISprite Sprite_LeftScore_1;
	public UISprite Sprite_LeftScore0;
	public UISprite Sprite_LeftScore0_1;
	public UISprite Sprite_LeftScore1;
	public UISprite Sprite_LeftScore1_1;
	public UILabel Label_HomeTeamName;
	public UILabel Label_AwayTeamName;
	public UISprite Sprite_RightScore1;
	public UISprite Sprite_RightScore1_1;
	public UISprite Sprite_RightScore0;
	public UISprite Sprite_RightScore0_1;
	public UISprite Sprite_RightScore;
	public UISprite Sprite_RightScore_1;
	public GameObject GameObj_Title;
	public UISprite Sprite_BlackBG;
	public GameObject GameObj_GameStart;
	public GameObject GameObj_NetStat;
	public UISprite Sprite_NetDelay;
	public UILabel Label_NetDelay;
	public GiantUIButton m_Button_Setting;
	public GameObject GameObj_AITip;
	public UISprite Sprite_Bg;
	public UILabel Label_AITip;
	public GameObject GameObj_Replay;
	public UILabel Label_ReplayTip;
	public GiantUIButton m_Button_SkipReplay;
	public GameObject GameObj_AttackAssist;
	public UISprite Sprite_AttackAssist;
	public GameObject GameObj_IsOffSide;
	public UISprite Sprite_IsOffSide1;
	public UISprite Sprite_IsOffSide2;
	public UISprite Sprite_IsOffSide3;
	public UISprite Sprite_IsOffSide4;
	public GameObject GameObj_WaitingTip;
	public UISprite Sprite_WaitingBg;
	public UILabel Label_WaitingTip;
	public GiantUIButton m_Button_SkipWaiting;
	public GameObject GameObj_TouchInput;
	public GiantUIButton m_Button_ToggleInput0;
	public GameObject GameObj_Voice;
	public GiantUIButton m_Button_Mic;
	public UISprite Sprite_MicBG;
	public UISprite Sprite_Mic;
	public UILabel Label_MicTimer;
	public UISlider Slider_SelfMicSpeak;
	public UILabel Label_SelfMicSpeakTimer;
	public GameObject GameObj_PlayMic;
	public UISprite Sprite_PlayMic;
	public UILabel Label_PlayMicName;
	public GiantUIButton m_Button_NotMic;
	public GameObject GameObj_CQ;

	/// <summary>
	/// Wires the whole screen from its root. For a non-null root it stores the transform, fetches
	/// the UIRefrence and fills every widget field; RegButtonEvent is called after the if block
	/// whether or not the root was null. Calling it again repeats every lookup and every
	/// registration.
	/// </summary>
	public void InitListen(Transform rootTrans)
	{
		// A null root skips all lookups and leaves rootTrans, m_UIRefrence and every widget field
		// as they were (null on a first call), yet RegButtonEvent below still runs and reads
		// m_UIRefrence.
		if (rootTrans != null)
		{
			this.rootTrans = rootTrans;
			// Every key passed to GetRefrence below is resolved through this component, so each
			// key has to be registered on it; the keys used here are identical to the field names.
			m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
			// The nested node receives the transform of the GameObject found under
			// UI_ShootStrengh, and the same key is looked up again on the next line to fill
			// Obj_UI_ShootStrengh. Each of the three nested nodes is initialized before its Obj_
			// field is stored.
			UI_ShootStrengh.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_ShootStrengh").transform);
			Obj_UI_ShootStrengh = m_UIRefrence.GetRefrence<GameObject>("UI_ShootStrengh");
			Item_CQMsgItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_CQMsgItem").transform);
			Obj_Item_CQMsgItem = m_UIRefrence.GetRefrence<GameObject>("Item_CQMsgItem");
			UI_MatchHeadShortMsg.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_MatchHeadShortMsg").transform);
			Obj_UI_MatchHeadShortMsg = m_UIRefrence.GetRefrence<GameObject>("UI_MatchHeadShortMsg");
			// From here on each field is filled by a single lookup, and the generic argument names
			// the type requested for that key: GameObject, UISprite, UILabel, UITexture or
			// UISlider.
			GameObj_BallSign = m_UIRefrence.GetRefrence<GameObject>("GameObj_BallSign");
			GameObj_Tips = m_UIRefrence.GetRefrence<GameObject>("GameObj_Tips");
			Sprite_PosBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_PosBg");
			Label_Pos = m_UIRefrence.GetRefrence<UILabel>("Label_Pos");
			Label_MatchMsg = m_UIRefrence.GetRefrence<UILabel>("Label_MatchMsg");
			GameObj_Top = m_UIRefrence.GetRefrence<GameObject>("GameObj_Top");
			Label_OponentTeam = m_UIRefrence.GetRefrence<UILabel>("Label_OponentTeam");
			Label_SelfTeam = m_UIRefrence.GetRefrence<UILabel>("Label_SelfTeam");
			Label_Score = m_UIRefrence.GetRefrence<UILabel>("Label_Score");
			Label_Time = m_UIRefrence.GetRefrence<UILabel>("Label_Time");
			Label_T = m_UIRefrence.GetRefrence<UILabel>("Label_T");
			GameObj_Field = m_UIRefrence.GetRefrence<GameObject>("GameObj_Field");
			GameObj_Players = m_UIRefrence.GetRefrence<GameObject>("GameObj_Players");
			// Twelve player marker sprites, p0 to p11, are fetched one by one, with Sprite_control
			// and Sprite_ball looked up between p7 and p8.
			Sprite_p0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p0");
			Sprite_p1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p1");
			Sprite_p2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p2");
			Sprite_p3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p3");
			Sprite_p4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p4");
			Sprite_p5 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p5");
			Sprite_p6 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p6");
			Sprite_p7 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p7");
			Sprite_control = m_UIRefrence.GetRefrence<UISprite>("Sprite_control");
			Sprite_ball = m_UIRefrence.GetRefrence<UISprite>("Sprite_ball");
			Sprite_p8 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p8");
			Sprite_p9 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p9");
			Sprite_p10 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p10");
			Sprite_p11 = m_UIRefrence.GetRefrence<UISprite>("Sprite_p11");
			GameObj_Input = m_UIRefrence.GetRefrence<GameObject>("GameObj_Input");
			GameObj_JoyStick = m_UIRefrence.GetRefrence<GameObject>("GameObj_JoyStick");
			GameObj_JoyStickFix = m_UIRefrence.GetRefrence<GameObject>("GameObj_JoyStickFix");
			Label_fps = m_UIRefrence.GetRefrence<UILabel>("Label_fps");
			GameObj_MatchStart = m_UIRefrence.GetRefrence<GameObject>("GameObj_MatchStart");
			GameObj_CountDown = m_UIRefrence.GetRefrence<GameObject>("GameObj_CountDown");
			Label_StartDesc = m_UIRefrence.GetRefrence<UILabel>("Label_StartDesc");
			GameObj_ActTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_ActTip");
			Sprite_ActTip = m_UIRefrence.GetRefrence<UISprite>("Sprite_ActTip");
			GameObj_Goal = m_UIRefrence.GetRefrence<GameObject>("GameObj_Goal");
			Texture_GoalPlayer = m_UIRefrence.GetRefrence<UITexture>("Texture_GoalPlayer");
			Sprite_GoalerPos0bg = m_UIRefrence.GetRefrence<UISprite>("Sprite_GoalerPos0bg");
			Label_GoalerPos0 = m_UIRefrence.GetRefrence<UILabel>("Label_GoalerPos0");
			Label_GoalerName0 = m_UIRefrence.GetRefrence<UILabel>("Label_GoalerName0");
			Label_GoalerNumber0 = m_UIRefrence.GetRefrence<UILabel>("Label_GoalerNumber0");
			Sprite_GoalerPos1bg = m_UIRefrence.GetRefrence<UISprite>("Sprite_GoalerPos1bg");
			Label_GoalerPos1 = m_UIRefrence.GetRefrence<UILabel>("Label_GoalerPos1");
			Label_GoalerName1 = m_UIRefrence.GetRefrence<UILabel>("Label_GoalerName1");
			Label_GoalerNumber1 = m_UIRefrence.GetRefrence<UILabel>("Label_GoalerNumber1");
			GameObj_Goal2 = m_UIRefrence.GetRefrence<GameObject>("GameObj_Goal2");
			Sprite_LeftScore = m_UIRefrence.GetRefrence<UISprite>("Sprite_LeftScore");
			Sprite_LeftScore_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_LeftScore_1");
			Sprite_LeftScore0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_LeftScore0");
			Sprite_LeftScore0_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_LeftScore0_1");
			Sprite_LeftScore1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_LeftScore1");
			Sprite_LeftScore1_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_LeftScore1_1");
			Label_HomeTeamName = m_UIRefrence.GetRefrence<UILabel>("Label_HomeTeamName");
			Label_AwayTeamName = m_UIRefrence.GetRefrence<UILabel>("Label_AwayTeamName");
			Sprite_RightScore1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_RightScore1");
			Sprite_RightScore1_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_RightScore1_1");
			Sprite_RightScore0 = m_UIRefrence.GetRefrence<UISprite>("Sprite_RightScore0");
			Sprite_RightScore0_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_RightScore0_1");
			Sprite_RightScore = m_UIRefrence.GetRefrence<UISprite>("Sprite_RightScore");
			Sprite_RightScore_1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_RightScore_1");
			GameObj_Title = m_UIRefrence.GetRefrence<GameObject>("GameObj_Title");
			Sprite_BlackBG = m_UIRefrence.GetRefrence<UISprite>("Sprite_BlackBG");
			GameObj_GameStart = m_UIRefrence.GetRefrence<GameObject>("GameObj_GameStart");
			GameObj_NetStat = m_UIRefrence.GetRefrence<GameObject>("GameObj_NetStat");
			Sprite_NetDelay = m_UIRefrence.GetRefrence<UISprite>("Sprite_NetDelay");
			Label_NetDelay = m_UIRefrence.GetRefrence<UILabel>("Label_NetDelay");
			GameObj_AITip = m_UIRefrence.GetRefrence<GameObject>("GameObj_AITip");
			Sprite_Bg = m_UIRefrence.GetRefrence<UISprite>("Sprite_Bg");
			Label_AITip = m_UIRefrence.GetRefrence<UILabel>("Label_AITip");
			GameObj_Replay = m_UIRefrence.GetRefrence<GameObject>("GameObj_Replay");
			Label_ReplayTip = m_UIRefrence.GetRefrence<UILabel>("Label_ReplayTip");
			GameObj_AttackAssist = m_UIRefrence.GetRefrence<GameObject>("GameObj_AttackAssist");
			Sprite_AttackAssist = m_UIRefrence.GetRefrence<UISprite>("Sprite_AttackAssist");
			GameObj_IsOffSide = m_UIRefrence.GetRefrence<GameObject>("GameObj_IsOffSide");
			Sprite_IsOffSide1 = m_UIRefrence.GetRefrence<UISprite>("Sprite_IsOffSide1");
			Sprite_IsOffSide2 = m_UIRefrence.GetRefrence<UISprite>("Sprite_IsOffSide2");
			Sprite_IsOffSide3 = m_UIRefrence.GetRefrence<UISprite>("Sprite_IsOffSide3");
			Sprite_IsOffSide4 = m_UIRefrence.GetRefrence<UISprite>("Sprite_IsOffSide4");
			GameObj_WaitingTip = m_UIRefrence.GetRefrence<GameObject>("GameObj_WaitingTip");
			Sprite_WaitingBg = m_UIRefrence.GetRefrence<UISprite>("Sprite_WaitingBg");
			Label_WaitingTip = m_UIRefrence.GetRefrence<UILabel>("Label_WaitingTip");
			GameObj_TouchInput = m_UIRefrence.GetRefrence<GameObject>("GameObj_TouchInput");
			GameObj_Voice = m_UIRefrence.GetRefrence<GameObject>("GameObj_Voice");
			Sprite_MicBG = m_UIRefrence.GetRefrence<UISprite>("Sprite_MicBG");
			Sprite_Mic = m_UIRefrence.GetRefrence<UISprite>("Sprite_Mic");
			Label_MicTimer = m_UIRefrence.GetRefrence<UILabel>("Label_MicTimer");
			Slider_SelfMicSpeak = m_UIRefrence.GetRefrence<UISlider>("Slider_SelfMicSpeak");
			Label_SelfMicSpeakTimer = m_UIRefrence.GetRefrence<UILabel>("Label_SelfMicSpeakTimer");
			GameObj_PlayMic = m_UIRefrence.GetRefrence<GameObject>("GameObj_PlayMic");
			Sprite_PlayMic = m_UIRefrence.GetRefrence<UISprite>("Sprite_PlayMic");
			Label_PlayMicName = m_UIRefrence.GetRefrence<UILabel>("Label_PlayMicName");
			GameObj_CQ = m_UIRefrence.GetRefrence<GameObject>("GameObj_CQ");
		}
		// Button registration sits outside the if block, so it runs on every call, but it relies
		// on m_UIRefrence having been set by a call that had a non-null root.
		RegButtonEvent();
	}

	/// <summary>
	/// Registers the ten buttons. Each GameObject is fetched by a key equal to the constant's name
	/// and passed to the inherited RegButton with the matching constant and an empty string. The
	/// returned GiantUIButton goes into the m_Button_ field of the same name.
	/// </summary>
	void RegButtonEvent()
	{
		m_Button_Button1 = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Button1"), Button_Button1, string.Empty);
		m_Button_Button2 = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Button2"), Button_Button2, string.Empty);
		m_Button_Button3 = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Button3"), Button_Button3, string.Empty);
		m_Button_SkipGoal = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SkipGoal"), Button_SkipGoal, string.Empty);
		m_Button_Setting = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Setting"), Button_Setting, string.Empty);
		m_Button_SkipReplay = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SkipReplay"), Button_SkipReplay, string.Empty);
		m_Button_SkipWaiting = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SkipWaiting"), Button_SkipWaiting, string.Empty);
		m_Button_ToggleInput0 = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToggleInput0"), Button_ToggleInput0, string.Empty);
		m_Button_Mic = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Mic"), Button_Mic, string.Empty);
		m_Button_NotMic = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_NotMic"), Button_NotMic, string.Empty);
	}
}
