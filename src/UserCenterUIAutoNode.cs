using UnityEngine;
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserCenterFirstPageUINode : BaseNodeMap
{
    public const string Button_UserHead = "UserCenterFirstPage_Button_UserHead";
    public const string Button_ToAttention = "UserCenterFirstPage_Button_ToAttention";
    public const string Button_UnAttention = "UserCenterFirstPage_Button_UnAttention";
    public const string Button_WatchMatch = "UserCenterFirstPage_Button_WatchMatch";
    public const string Button_JoinMatch = "UserCenterFirstPage_Button_JoinMatch";
    public const string Button_More = "UserCenterFirstPage_Button_More";
    public const string Button_SetRemark = "UserCenterFirstPage_Button_SetRemark";
    public const string Button_AddBlack = "UserCenterFirstPage_Button_AddBlack";
    public const string Button_RemoveBlack = "UserCenterFirstPage_Button_RemoveBlack";
    public const string Button_ToPrivateChat = "UserCenterFirstPage_Button_ToPrivateChat";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public UILabel Label_MyFansNum;
    public UILabel Label_MyAttentionNum;
    public GiantUIButton m_Button_UserHead;
    public UITexture Texture_IconItem;
    public UILabel Label_UserName;
    public UILabel Label_UserNoteName;
    public GameObject GameObj_Woman;
    public UISprite Sprite_Woman;
    public GameObject GameObj_Man;
    public UISprite Sprite_Man;
    public UILabel Label_City;
    public GameObject GameObj_Other;
    public GiantUIButton m_Button_ToAttention;
    public GiantUIButton m_Button_UnAttention;
    public GiantUIButton m_Button_WatchMatch;
    public GiantUIButton m_Button_JoinMatch;
    public GiantUIButton m_Button_More;
    public GameObject GameObj_MoreBtn;
    public GameObject GameObj_MoreBtnTween;
    public GameObject GameObj_TwoBtnBg;
    public GameObject GameObj_OneBtnBg;
    public GiantUIButton m_Button_SetRemark;
    public GiantUIButton m_Button_AddBlack;
    public GiantUIButton m_Button_RemoveBlack;
    public GiantUIButton m_Button_ToPrivateChat;
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Label_MyFansNum = m_UIRefrence.GetRefrence<UILabel>("Label_MyFansNum");
            Label_MyAttentionNum = m_UIRefrence.GetRefrence<UILabel>("Label_MyAttentionNum");
            Texture_IconItem = m_UIRefrence.GetRefrence<UITexture>("Texture_IconItem");
            Label_UserName = m_UIRefrence.GetRefrence<UILabel>("Label_UserName");
            Label_UserNoteName = m_UIRefrence.GetRefrence<UILabel>("Label_UserNoteName");
            GameObj_Woman = m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
            Sprite_Woman = m_UIRefrence.GetRefrence<UISprite>("Sprite_Woman");
            GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
            Sprite_Man = m_UIRefrence.GetRefrence<UISprite>("Sprite_Man");
            Label_City = m_UIRefrence.GetRefrence<UILabel>("Label_City");
            GameObj_Other = m_UIRefrence.GetRefrence<GameObject>("GameObj_Other");
            GameObj_MoreBtn = m_UIRefrence.GetRefrence<GameObject>("GameObj_MoreBtn");
            GameObj_MoreBtnTween = m_UIRefrence.GetRefrence<GameObject>("GameObj_MoreBtnTween");
            GameObj_TwoBtnBg = m_UIRefrence.GetRefrence<GameObject>("GameObj_TwoBtnBg");
            GameObj_OneBtnBg = m_UIRefrence.GetRefrence<GameObject>("GameObj_OneBtnBg");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_UserHead = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_UserHead"), Button_UserHead, string.Empty);
        m_Button_ToAttention = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToAttention"), Button_ToAttention, string.Empty);
        m_Button_UnAttention = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_UnAttention"), Button_UnAttention, string.Empty);
        m_Button_WatchMatch = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_WatchMatch"), Button_WatchMatch, string.Empty);
        m_Button_JoinMatch = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_JoinMatch"), Button_JoinMatch, string.Empty);
        m_Button_More = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_More"), Button_More, string.Empty);
        m_Button_SetRemark = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_SetRemark"), Button_SetRemark, string.Empty);
        m_Button_AddBlack = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AddBlack"), Button_AddBlack, string.Empty);
        m_Button_RemoveBlack = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_RemoveBlack"), Button_RemoveBlack, string.Empty);
        m_Button_ToPrivateChat = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ToPrivateChat"), Button_ToPrivateChat, string.Empty);
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserCenterGamePageUINode : BaseNodeMap
{
    public const string Button_GameCountData = "UserCenterGamePage_Button_GameCountData";
    public const string Button_GameMatchData = "UserCenterGamePage_Button_GameMatchData";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public GameObject GameObj_CountData;
    public UILabel Label_Num;
    public UILabel Label_WinRat;
    public UILabel Label_PerScore;
    public UILabel Label_MvpTimes;
    public UILabel Label_GoalTimes;
    public UILabel Label_Assistant;
    public UILabel Label_Block;
    public UILabel Label_Break;
    public UISprite Sprite_Icon;
    public GiantUIButton m_Button_GameCountData;
    public GiantUIButton m_Button_GameMatchData;
    public GameObject GameObj_Down;
    public GameObject GameObj_Up;
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            GameObj_CountData = m_UIRefrence.GetRefrence<GameObject>("GameObj_CountData");
            Label_Num = m_UIRefrence.GetRefrence<UILabel>("Label_Num");
            Label_WinRat = m_UIRefrence.GetRefrence<UILabel>("Label_WinRat");
            Label_PerScore = m_UIRefrence.GetRefrence<UILabel>("Label_PerScore");
            Label_MvpTimes = m_UIRefrence.GetRefrence<UILabel>("Label_MvpTimes");
            Label_GoalTimes = m_UIRefrence.GetRefrence<UILabel>("Label_GoalTimes");
            Label_Assistant = m_UIRefrence.GetRefrence<UILabel>("Label_Assistant");
            Label_Block = m_UIRefrence.GetRefrence<UILabel>("Label_Block");
            Label_Break = m_UIRefrence.GetRefrence<UILabel>("Label_Break");
            Sprite_Icon = m_UIRefrence.GetRefrence<UISprite>("Sprite_Icon");
            GameObj_Down = m_UIRefrence.GetRefrence<GameObject>("GameObj_Down");
            GameObj_Up = m_UIRefrence.GetRefrence<GameObject>("GameObj_Up");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_GameCountData = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_GameCountData"), Button_GameCountData, string.Empty);
        m_Button_GameMatchData = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_GameMatchData"), Button_GameMatchData, string.Empty);
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserCenterSecondPageUINode : BaseNodeMap
{
    public const string Button_UserHead = "CupShortInfo_Button_UserHead";
    public const string Button_GameDataHaveClose = "CupShortInfo_Button_GameDataHaveClose";
    public const string Button_GameDataHaveOpen = "CupShortInfo_Button_GameDataHaveOpen";
    public const string Button_HonourInfoHaveOpen = "CupShortInfo_Button_HonourInfoHaveOpen";
    public const string Button_HonourInfoHaveClose = "CupShortInfo_Button_HonourInfoHaveClose";
    public const string Button_MatchRecordHaveClose = "CupShortInfo_Button_MatchRecordHaveClose";
    public const string Button_MatchRecordHaveOpen = "CupShortInfo_Button_MatchRecordHaveOpen";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public GameObject Obj_UI_CupShortInfo;
    public UIScrollView ScrollView_SeasonHonourItem;
    public UIGrid Grid_Items;
    public GameObject Obj_Item_SeasonHornourItem;
    public GameObject Obj_Item_UserMatchRecordItem;
    public UIScrollView ScrollView_RecordItem;
    public UIGrid Grid_UserMatchRecordItem;
    public GameObject GameObj_CountData;
    public UILabel Label_Num;
    public UILabel Label_WinRat;
    public UILabel Label_PerScore;
    public UILabel Label_MvpTimes;
    public UILabel Label_GoalTimes;
    public UILabel Label_Assistant;
    public UILabel Label_Block;
    public UILabel Label_Break;
    public UILabel Label_UserName;
    public UILabel Label_UserNoteName;
    public GameObject GameObj_Woman;
    public UISprite Sprite_Woman;
    public GameObject GameObj_Man;
    public UISprite Sprite_Man;
    public UILabel Label_City;
    public GiantUIButton m_Button_UserHead;
    public UITexture Texture_IconItem;
    public GameObject GameObj_SeasonHonour;
    public GameObject GameObj_NoHornour;
    public GameObject GameObj_Record;
    public GameObject GameObj_NoRecord;
    public UISprite Sprite_WhiteScreen;
    public GameObject GameObj_ButtonToggleGroup;
    public GiantUIButton m_Button_GameDataHaveClose;
    public GiantUIButton m_Button_GameDataHaveOpen;
    public GiantUIButton m_Button_HonourInfoHaveOpen;
    public GiantUIButton m_Button_HonourInfoHaveClose;
    public GiantUIButton m_Button_MatchRecordHaveClose;
    public GiantUIButton m_Button_MatchRecordHaveOpen;
    public CupShortInfoUINode UI_CupShortInfo = new CupShortInfoUINode();
    public SeasonHornourItemUINode Item_SeasonHornourItem = new SeasonHornourItemUINode();
    public UserMatchRecordItemUINode Item_UserMatchRecordItem = new UserMatchRecordItemUINode();
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            UI_CupShortInfo.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo").transform);
            Obj_UI_CupShortInfo = m_UIRefrence.GetRefrence<GameObject>("UI_CupShortInfo");
            ScrollView_SeasonHonourItem = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_SeasonHonourItem");
            Grid_Items = m_UIRefrence.GetRefrence<UIGrid>("Grid_Items");
            Item_SeasonHornourItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_SeasonHornourItem").transform);
            Obj_Item_SeasonHornourItem = m_UIRefrence.GetRefrence<GameObject>("Item_SeasonHornourItem");
            Item_UserMatchRecordItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_UserMatchRecordItem").transform);
            Obj_Item_UserMatchRecordItem = m_UIRefrence.GetRefrence<GameObject>("Item_UserMatchRecordItem");
            ScrollView_RecordItem = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_RecordItem");
            Grid_UserMatchRecordItem = m_UIRefrence.GetRefrence<UIGrid>("Grid_UserMatchRecordItem");
            GameObj_CountData = m_UIRefrence.GetRefrence<GameObject>("GameObj_CountData");
            Label_Num = m_UIRefrence.GetRefrence<UILabel>("Label_Num");
            Label_WinRat = m_UIRefrence.GetRefrence<UILabel>("Label_WinRat");
            Label_PerScore = m_UIRefrence.GetRefrence<UILabel>("Label_PerScore");
            Label_MvpTimes = m_UIRefrence.GetRefrence<UILabel>("Label_MvpTimes");
            Label_GoalTimes = m_UIRefrence.GetRefrence<UILabel>("Label_GoalTimes");
            Label_Assistant = m_UIRefrence.GetRefrence<UILabel>("Label_Assistant");
            Label_Block = m_UIRefrence.GetRefrence<UILabel>("Label_Block");
            Label_Break = m_UIRefrence.GetRefrence<UILabel>("Label_Break");
            Label_UserName = m_UIRefrence.GetRefrence<UILabel>("Label_UserName");
            Label_UserNoteName = m_UIRefrence.GetRefrence<UILabel>("Label_UserNoteName");
            GameObj_Woman = m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
            Sprite_Woman = m_UIRefrence.GetRefrence<UISprite>("Sprite_Woman");
            GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
            Sprite_Man = m_UIRefrence.GetRefrence<UISprite>("Sprite_Man");
            Label_City = m_UIRefrence.GetRefrence<UILabel>("Label_City");
            Texture_IconItem = m_UIRefrence.GetRefrence<UITexture>("Texture_IconItem");
            GameObj_SeasonHonour = m_UIRefrence.GetRefrence<GameObject>("GameObj_SeasonHonour");
            GameObj_NoHornour = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoHornour");
            GameObj_Record = m_UIRefrence.GetRefrence<GameObject>("GameObj_Record");
            GameObj_NoRecord = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoRecord");
            Sprite_WhiteScreen = m_UIRefrence.GetRefrence<UISprite>("Sprite_WhiteScreen");
            GameObj_ButtonToggleGroup = m_UIRefrence.GetRefrence<GameObject>("GameObj_ButtonToggleGroup");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_UserHead = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_UserHead"), Button_UserHead, string.Empty);
        m_Button_GameDataHaveClose = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_GameDataHaveClose"), Button_GameDataHaveClose, string.Empty);
        m_Button_GameDataHaveOpen = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_GameDataHaveOpen"), Button_GameDataHaveOpen, string.Empty);
        m_Button_HonourInfoHaveOpen = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_HonourInfoHaveOpen"), Button_HonourInfoHaveOpen, string.Empty);
        m_Button_HonourInfoHaveClose = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_HonourInfoHaveClose"), Button_HonourInfoHaveClose, string.Empty);
        m_Button_MatchRecordHaveClose = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_MatchRecordHaveClose"), Button_MatchRecordHaveClose, string.Empty);
        m_Button_MatchRecordHaveOpen = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_MatchRecordHaveOpen"), Button_MatchRecordHaveOpen, string.Empty);
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserCenterUINode : BaseNodeMap
{
    public const string Button_Close = "CupShortInfo_Button_Close";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public GameObject Obj_UI_UserCenterFirstPage;
    public GameObject Obj_UI_UserCenterSecondPage;
    public GiantUIButton m_Button_Close;
    public UIToggle Toggle_FirstPage;
    public UILabel Label_FirstPage;
    public UIToggle Toggle_SecondPage;
    public UILabel Label_SecondPage;
    public UIToggle Toggle_ThirdPage;
    public UILabel Label_ThirdPage;
    public UserCenterFirstPageUINode UI_UserCenterFirstPage = new UserCenterFirstPageUINode();
    public UserCenterSecondPageUINode UI_UserCenterSecondPage = new UserCenterSecondPageUINode();
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            UI_UserCenterFirstPage.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_UserCenterFirstPage").transform);
            Obj_UI_UserCenterFirstPage = m_UIRefrence.GetRefrence<GameObject>("UI_UserCenterFirstPage");
            UI_UserCenterSecondPage.InitListen(m_UIRefrence.GetRefrence<GameObject>("UI_UserCenterSecondPage").transform);
            Obj_UI_UserCenterSecondPage = m_UIRefrence.GetRefrence<GameObject>("UI_UserCenterSecondPage");
            Toggle_FirstPage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_FirstPage");
            Label_FirstPage = m_UIRefrence.GetRefrence<UILabel>("Label_FirstPage");
            Toggle_SecondPage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_SecondPage");
            Label_SecondPage = m_UIRefrence.GetRefrence<UILabel>("Label_SecondPage");
            Toggle_ThirdPage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_ThirdPage");
            Label_ThirdPage = m_UIRefrence.GetRefrence<UILabel>("Label_ThirdPage");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserGameSettingUINode : BaseNodeMap
{
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public UIToggle Toggle_GoalView;
    public UIToggle Toggle_PersonView;
    public UIToggle Toggle_AudioBg;
    public UIToggle Toggle_AudioSound;
    public UIToggle Toggle_ClassLanguage;
    public UIToggle Toggle_FunLanguage;
    public UIToggle Toggle_DynamicJoystick;
    public UIToggle Toggle_FixedJoystick;
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Toggle_GoalView = m_UIRefrence.GetRefrence<UIToggle>("Toggle_GoalView");
            Toggle_PersonView = m_UIRefrence.GetRefrence<UIToggle>("Toggle_PersonView");
            Toggle_AudioBg = m_UIRefrence.GetRefrence<UIToggle>("Toggle_AudioBg");
            Toggle_AudioSound = m_UIRefrence.GetRefrence<UIToggle>("Toggle_AudioSound");
            Toggle_ClassLanguage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_ClassLanguage");
            Toggle_FunLanguage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_FunLanguage");
            Toggle_DynamicJoystick = m_UIRefrence.GetRefrence<UIToggle>("Toggle_DynamicJoystick");
            Toggle_FixedJoystick = m_UIRefrence.GetRefrence<UIToggle>("Toggle_FixedJoystick");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserMatchRecordItemUINode : BaseNodeMap
{
    public const string Button_ClickItem = "CupShortInfo_Button_ClickItem";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public UILabel Label_Win;
    public UILabel Label_Goal;
    public UILabel Label_Assists;
    public UILabel Label_Intercept;
    public UILabel Label_Steals;
    public UILabel Label_Scores;
    public UILabel Label_Name;
    public GiantUIButton m_Button_ClickItem;
    public UILabel Label_MVP;
    public UISprite Sprite_Position;
    public UILabel Label_Position;
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Label_Win = m_UIRefrence.GetRefrence<UILabel>("Label_Win");
            Label_Goal = m_UIRefrence.GetRefrence<UILabel>("Label_Goal");
            Label_Assists = m_UIRefrence.GetRefrence<UILabel>("Label_Assists");
            Label_Intercept = m_UIRefrence.GetRefrence<UILabel>("Label_Intercept");
            Label_Steals = m_UIRefrence.GetRefrence<UILabel>("Label_Steals");
            Label_Scores = m_UIRefrence.GetRefrence<UILabel>("Label_Scores");
            Label_Name = m_UIRefrence.GetRefrence<UILabel>("Label_Name");
            Label_MVP = m_UIRefrence.GetRefrence<UILabel>("Label_MVP");
            Sprite_Position = m_UIRefrence.GetRefrence<UISprite>("Sprite_Position");
            Label_Position = m_UIRefrence.GetRefrence<UILabel>("Label_Position");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_ClickItem = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ClickItem"), Button_ClickItem, string.Empty);
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserMatchRivalRecordItemUINode : BaseNodeMap
{
    public const string Button_HaveFollow = "UserMatchRivalRecord_Button_HaveFollow";
    public const string Button_ClickItem = "UserMatchRivalRecord_Button_ClickItem";
    public const string Button_AddFollow = "UserMatchRivalRecord_Button_AddFollow";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public GiantUIButton m_Button_HaveFollow;
    public UILabel Label_Goal;
    public UILabel Label_Assists;
    public UILabel Label_Intercept;
    public UILabel Label_Steals;
    public UILabel Label_Scores;
    public UILabel Label_NewName;
    public UILabel Label_NickName;
    public GiantUIButton m_Button_ClickItem;
    public GameObject GameObj_SelfItem;
    public UITexture Texture_HeadIcon;
    public UISprite Sprite_Position;
    public UILabel Label_Position;
    public GiantUIButton m_Button_AddFollow;
    public GameObject GameObj_Woman;
    public UISprite Sprite_Woman;
    public GameObject GameObj_Man;
    public UISprite Sprite_Man;
    public GameObject GameObj_Mvp;
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Label_Goal = m_UIRefrence.GetRefrence<UILabel>("Label_Goal");
            Label_Assists = m_UIRefrence.GetRefrence<UILabel>("Label_Assists");
            Label_Intercept = m_UIRefrence.GetRefrence<UILabel>("Label_Intercept");
            Label_Steals = m_UIRefrence.GetRefrence<UILabel>("Label_Steals");
            Label_Scores = m_UIRefrence.GetRefrence<UILabel>("Label_Scores");
            Label_NewName = m_UIRefrence.GetRefrence<UILabel>("Label_NewName");
            Label_NickName = m_UIRefrence.GetRefrence<UILabel>("Label_NickName");
            GameObj_SelfItem = m_UIRefrence.GetRefrence<GameObject>("GameObj_SelfItem");
            Texture_HeadIcon = m_UIRefrence.GetRefrence<UITexture>("Texture_HeadIcon");
            Sprite_Position = m_UIRefrence.GetRefrence<UISprite>("Sprite_Position");
            Label_Position = m_UIRefrence.GetRefrence<UILabel>("Label_Position");
            GameObj_Woman = m_UIRefrence.GetRefrence<GameObject>("GameObj_Woman");
            Sprite_Woman = m_UIRefrence.GetRefrence<UISprite>("Sprite_Woman");
            GameObj_Man = m_UIRefrence.GetRefrence<GameObject>("GameObj_Man");
            Sprite_Man = m_UIRefrence.GetRefrence<UISprite>("Sprite_Man");
            GameObj_Mvp = m_UIRefrence.GetRefrence<GameObject>("GameObj_Mvp");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_HaveFollow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_HaveFollow"), Button_HaveFollow, string.Empty);
        m_Button_ClickItem = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_ClickItem"), Button_ClickItem, string.Empty);
        m_Button_AddFollow = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_AddFollow"), Button_AddFollow, string.Empty);
    }
}
/// <summary>
/// AUTO:Do not edit manually
/// </summary>
public class UserMatchRivalRecordUINode : BaseNodeMap
{
    public const string Button_Close = "UserMatchRivalRecord_Button_Close";
    private UIRefrence m_UIRefrence;
    private Transform rootTrans;
    public Transform RootTrans { get { return rootTrans; } private set{} }
    public GameObject Obj_Item_UserMatchRivalRecordItem;
    public UIScrollView ScrollView_Item;
    public UIGrid Grid_UserMatchRivalRecord;
    public GiantUIButton m_Button_Close;
    public GameObject GameObj_NoRecord;
    public UserMatchRivalRecordItemUINode Item_UserMatchRivalRecordItem = new UserMatchRivalRecordItemUINode();
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            Item_UserMatchRivalRecordItem.InitListen(m_UIRefrence.GetRefrence<GameObject>("Item_UserMatchRivalRecordItem").transform);
            Obj_Item_UserMatchRivalRecordItem = m_UIRefrence.GetRefrence<GameObject>("Item_UserMatchRivalRecordItem");
            ScrollView_Item = m_UIRefrence.GetRefrence<UIScrollView>("ScrollView_Item");
            Grid_UserMatchRivalRecord = m_UIRefrence.GetRefrence<UIGrid>("Grid_UserMatchRivalRecord");
            GameObj_NoRecord = m_UIRefrence.GetRefrence<GameObject>("GameObj_NoRecord");
        }
        RegButtonEvent();
    }
    private void RegButtonEvent()
    {
        m_Button_Close = RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
    }
}
