/*
 * Defines the protobuf-net enums that label network traffic. SelectRole numbers the positions a
 * player can pick, and MsgType numbers each message kind. In every ProtoEnum attribute the wire
 * Value repeats the member's C# value, so a member's integer and its serialized number always
 * agree. MsgType groups its numbers into ranges by area: match events, system, logging, gateway,
 * voice, social, team, chat, avatar and server-to-server. Its last block gives a second name to
 * numbers already listed, so many MsgType values carry two names that cannot be told apart once
 * sent.
 */
namespace message
{

    /// <summary>
    /// SelectRole is serialized under the contract name SelectRole, and only the five JOB_ members
    /// carry ProtoEnum attributes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SelectRole")]
    public enum SelectRole
    {
        /// <summary>
        /// JOB_DEFAULT is the enum's zero, so default(SelectRole) and any unassigned field of this
        /// type read as JOB_DEFAULT rather than as one of the three positions.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"JOB_DEFAULT", Value = 0)]
        JOB_DEFAULT = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"JOB_F", Value = 1)]
        JOB_F = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"JOB_M", Value = 2)]
        JOB_M = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"JOB_D", Value = 3)]
        JOB_D = 3,
        /// <summary>
        /// JOB_MAX sits one above JOB_D (3), so the three positions are exactly the values strictly
        /// between JOB_DEFAULT (0) and JOB_MAX (4).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"JOB_MAX", Value = 4)]
        JOB_MAX = 4,
        // The positions chosen for an AI team-mate; they travel as the same position numbers.
        SELECT_ROLE_AI_FW = JOB_F,
        /// <summary>
        /// The AI aliases equal JOB_F, JOB_M and JOB_D in value, so a switch over SelectRole cannot
        /// list an alias and its job as separate cases, because C# rejects duplicate case values.
        /// </summary>
        SELECT_ROLE_AI_MF = JOB_M,
        SELECT_ROLE_AI_DF = JOB_D,
    }

    /// <summary>
    /// MsgType starts at 1 and has no zero member, so default(MsgType) holds 0, which matches none
    /// of the names below.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgType")]
    public enum MsgType
    {
        /// <summary>
        /// Values 1 to 47 form one unbroken run shared by match-time events and profile, ranking
        /// and box requests; the next free number in this run is 48, and 48 to 99 are unassigned in
        /// this enum.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Login", Value = 1)]
        Login = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"AddUser", Value = 2)]
        AddUser = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"RemoveUser", Value = 3)]
        RemoveUser = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"UserInput", Value = 4)]
        UserInput = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"EntitySynchronizationEvent", Value = 5)]
        EntitySynchronizationEvent = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"ServerPing", Value = 6)]
        ServerPing = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"Midfielder", Value = 7)]
        Midfielder = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"MatchEnd", Value = 8)]
        MatchEnd = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"CutScenes", Value = 9)]
        CutScenes = 9,

        [global::ProtoBuf.ProtoEnum(Name = @"FinishCutScenes", Value = 10)]
        FinishCutScenes = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"TriggeringEvent", Value = 11)]
        TriggeringEvent = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"EvaluationEvent", Value = 12)]
        EvaluationEvent = 12,
        [global::ProtoBuf.ProtoEnum(Name = @"EntityAnimEvent", Value = 13)]
        EntityAnimEvent = 13,
        [global::ProtoBuf.ProtoEnum(Name = @"ViewRoleList", Value = 14)]
        ViewRoleList = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"ViewRoleStatistic", Value = 15)]
        ViewRoleStatistic = 15,
        [global::ProtoBuf.ProtoEnum(Name = @"AIManaged", Value = 16)]
        AIManaged = 16,
        [global::ProtoBuf.ProtoEnum(Name = @"KickedOut", Value = 17)]
        KickedOut = 17,
        [global::ProtoBuf.ProtoEnum(Name = @"PauseGame", Value = 18)]
        PauseGame = 18,
        [global::ProtoBuf.ProtoEnum(Name = @"TutorialReset", Value = 19)]
        TutorialReset = 19,
        [global::ProtoBuf.ProtoEnum(Name = @"TutorialComplete", Value = 20)]
        TutorialComplete = 20,
        [global::ProtoBuf.ProtoEnum(Name = @"UserInputCharging", Value = 21)]
        UserInputCharging = 21,

        /// <summary>
        /// GestureOperator (22) and the charging entries UserInputCharging (21),
        /// UserInputChargingSync (24) and UserInputChargingFinished (25) each also have an
        /// m_-prefixed name in the alias block at the end of the enum.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GestureOperator", Value = 22)]
        GestureOperator = 22, // 手势操作设置 统一协议
        [global::ProtoBuf.ProtoEnum(Name = @"SetMatchMode", Value = 23)]
        SetMatchMode = 23,
        [global::ProtoBuf.ProtoEnum(Name = @"UserInputChargingSync", Value = 24)]
        UserInputChargingSync = 24, // 操作储备状态同步

        [global::ProtoBuf.ProtoEnum(Name = @"UserInputChargingFinished", Value = 25)]
        UserInputChargingFinished = 25, //操作储备完成，开始发送储备操作链；万一超时触发的。


        //个人信息和操作
        [global::ProtoBuf.ProtoEnum(Name = @"LastLoginGSInfo", Value = 26)]
        LastLoginGSInfo = 26,
        /// <summary>
        /// DetailInfo (27), Rename (28), FillInfo (29) and LastLoginGSInfo (26) are also reachable
        /// as UserDetailInfo, RenameUserNoteName, SetFillInfo and RetLastLoginGSInfo further down;
        /// either name serializes to the same number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"DetailInfo", Value = 27)]
        DetailInfo = 27,
        [global::ProtoBuf.ProtoEnum(Name = @"Rename", Value = 28)]
        Rename = 28,
        [global::ProtoBuf.ProtoEnum(Name = @"FillInfo", Value = 29)]
        FillInfo = 29,
        [global::ProtoBuf.ProtoEnum(Name = @"SetAccount", Value = 30)]
        SetAccount = 30,
        /// <summary>
        /// RelationStat (31) also has the name RetRelationStat, and the three rank entries 37 to 39
        /// have Ret-prefixed aliases below.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"RelationStat", Value = 31)]
        RelationStat = 31,

        [global::ProtoBuf.ProtoEnum(Name = @"CheckFollows", Value = 32)]
        CheckFollows = 32, //< A是否关注B
        [global::ProtoBuf.ProtoEnum(Name = @"RefreshSession", Value = 33)]
        RefreshSession = 33,
        [global::ProtoBuf.ProtoEnum(Name = @"UnlockFunction", Value = 34)]
        UnlockFunction = 34,
        [global::ProtoBuf.ProtoEnum(Name = @"BallTextTips", Value = 35)]
        BallTextTips = 35,

        /// <summary>
        /// AIManageForce (36) is a separate number from AIManaged (16), so the two are distinct
        /// message kinds on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AIManageForce" ,Value = 36)]
        AIManageForce =36, // 强制AI接管

        [global::ProtoBuf.ProtoEnum(Name = @"FansNumRank" ,Value = 37)]
        FansNumRank =37, // 粉丝数量排行

        [global::ProtoBuf.ProtoEnum(Name = @"JobNumRank" ,Value = 38)]
        JobNumRank =38, // 职位数量排行

        [global::ProtoBuf.ProtoEnum(Name = @"GLevelRank" ,Value = 39)]
        GLevelRank =39, // 技能等级排行
        [global::ProtoBuf.ProtoEnum(Name = @"AuthCode" ,Value = 40)]
        AuthCode =40, // 请求认证码
        [global::ProtoBuf.ProtoEnum(Name = @"BindTel" ,Value = 41)]
        BindTel =41, // 绑定手机

        [global::ProtoBuf.ProtoEnum(Name = @"FindEMoney" ,Value = 42)]
        FindEMoney =42,
        [global::ProtoBuf.ProtoEnum(Name = @"PlayerState" ,Value = 43)]
        PlayerState =43, // 玩家的状态

        [global::ProtoBuf.ProtoEnum(Name = @"CurShareData" ,Value = 44)]
        CurShareData =44, // 当前页面分享数据

        /// <summary>
        /// OpenBox, DropBox and BoxList (45 to 47) close the low run and have no alias.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OpenBox" ,Value = 45)]
        OpenBox =45, // 开启宝箱

        [global::ProtoBuf.ProtoEnum(Name = @"DropBox" ,Value = 46)]
        DropBox =46, // 掉落宝箱

        [global::ProtoBuf.ProtoEnum(Name = @"BoxList" ,Value = 47)]
        BoxList =47, // 宝箱列表

        // 系统 pb message.message.MsgType 100-199
        [global::ProtoBuf.ProtoEnum(Name = @"SystemMsg", Value = 100)]
        SystemMsg = 100,
        /// <summary>
        /// ErrorMsg (101) shares its value with RetErrorCode; of the 100 to 199 system range only
        /// 100 to 102 are assigned.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ErrorMsg", Value = 101)]
        ErrorMsg = 101,
        /// <summary>
        /// HeartBeat (102), GWHeatBeat (403) and ChatHeatBeat (803) are three different numbers, so
        /// the three heartbeat names stay distinct on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"HeartBeat", Value = 102)]
        HeartBeat = 102,

        // pb message 日志 200-299
        [global::ProtoBuf.ProtoEnum(Name = @"LogExcute", Value = 200)]
        LogExcute = 200,
        [global::ProtoBuf.ProtoEnum(Name = @"LogLevelUp", Value = 201)]
        LogLevelUp = 201,
        [global::ProtoBuf.ProtoEnum(Name = @"LogLogin", Value = 202)]
        LogLogin = 202,
        [global::ProtoBuf.ProtoEnum(Name = @"LogEuit", Value = 203)]
        LogEuit = 203,
        [global::ProtoBuf.ProtoEnum(Name = @"LogReg", Value = 204)]
        LogReg = 204,
        /// <summary>
        /// LogClientError (205) is also named LogError in the alias block.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"LogClientError", Value = 205)]
        LogClientError = 205,

        // Business Message 300-399
        [global::ProtoBuf.ProtoEnum(Name = @"SystemBoardcast", Value = 301)]
        SystemBoardcast = 301,
        /// <summary>
        /// The business range starts at 301 and 300 is unassigned; SystemBoardcast keeps this
        /// spelling, and the alias block adds SystemBroadcast for the same 301.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"SystemServerLogin", Value = 302)]
        SystemServerLogin = 302,

        // 400-499 网关
        [global::ProtoBuf.ProtoEnum(Name = @"GWAddr", Value = 401)]
        GWAddr = 401,
        /// <summary>
        /// GWAddr, GWLogin and GWHeatBeat are also available as RetGWAddr, ReqGWLogin and
        /// GWHeartBeat; GWLogout (404) has no alias.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GWLogin", Value = 402)]
        GWLogin = 402,
        [global::ProtoBuf.ProtoEnum(Name = @"GWHeatBeat", Value = 403)]
        GWHeatBeat = 403,
        [global::ProtoBuf.ProtoEnum(Name = @"GWLogout", Value = 404)]
        GWLogout = 404,

        // 500-599 语音聊天
        [global::ProtoBuf.ProtoEnum(Name = @"VoiceInfo", Value = 501)]
        VoiceInfo = 501,
        /// <summary>
        /// VoiceInfo (501) and SpeakUser (503) have the aliases RetVoiceInfo and RetUseSpeak, while
        /// ToSpeak (502) has none.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ToSpeak", Value = 502)]
        ToSpeak = 502,
        [global::ProtoBuf.ProtoEnum(Name = @"SpeakUser", Value = 503)]
        SpeakUser = 503,

        // 600-699
        [global::ProtoBuf.ProtoEnum(Name = @"SetIcon", Value = 603)]
        SetIcon = 603,  // 修改球衣
        /// <summary>
        /// The 600 range begins at SetIcon (603); 600, 601 and 602 are unassigned in this enum, so
        /// a received 600 to 602 matches no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AddStar", Value = 604)]
        AddStar = 604,  // 球星
        [global::ProtoBuf.ProtoEnum(Name = @"AddFollow", Value = 605)]
        AddFollow = 605,  // 添加收藏
        /// <summary>
        /// Several entries here have a second name in the alias block: UnFollow as UnfollowUser,
        /// RivalList as RivalsList, BlackList as BlacksList, AddBlack as AddBlackUser, UnBlack as
        /// RemoveBlackUser and MatchRecord as MyMatchRecords.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"UnFollow", Value = 606)]
        UnFollow = 606,  // 删除收藏
        [global::ProtoBuf.ProtoEnum(Name = @"FollowList", Value = 607)]
        FollowList = 607,  // 收藏列表
        [global::ProtoBuf.ProtoEnum(Name = @"FansList", Value = 608)]
        FansList = 608,  // 我的粉丝列表
        [global::ProtoBuf.ProtoEnum(Name = @"RivalList", Value = 609)]
        RivalList = 609,
        [global::ProtoBuf.ProtoEnum(Name = @"BlackList", Value = 610)]
        BlackList = 610,  // 黑名单
        [global::ProtoBuf.ProtoEnum(Name = @"AddBlack", Value = 611)]
        AddBlack = 611,  // 添加黑名单
        [global::ProtoBuf.ProtoEnum(Name = @"UnBlack", Value = 612)]
        UnBlack = 612,  // 解除黑名单
        [global::ProtoBuf.ProtoEnum(Name = @"GetGameData", Value = 613)]
        GetGameData = 613,  // 获取比赛统计数据
        [global::ProtoBuf.ProtoEnum(Name = @"MatchRecord", Value = 614)]
        MatchRecord = 614,  // 个人比赛记录
        [global::ProtoBuf.ProtoEnum(Name = @"MatchMemberRecord", Value = 615)]
        MatchMemberRecord = 615,  // 查看个人战绩

        // 700-799 组队
        [global::ProtoBuf.ProtoEnum(Name = @"TeamJoin", Value = 701)]
        TeamJoin = 701,  // 加入队伍
        [global::ProtoBuf.ProtoEnum(Name = @"TeamStartGame", Value = 702)]
        TeamStartGame = 702,  // 队伍开始比赛
        [global::ProtoBuf.ProtoEnum(Name = @"TeamInfoUpdate", Value = 703)]
        TeamInfoUpdate = 703,  // 队伍信息更新
        [global::ProtoBuf.ProtoEnum(Name = @"TeamInvite", Value = 704)]
        TeamInvite = 704,  // 邀请好友进入组队频道
        [global::ProtoBuf.ProtoEnum(Name = @"TeamInvitePush", Value = 705)]
        TeamInvitePush = 705,  // 邀请好友推送
        [global::ProtoBuf.ProtoEnum(Name = @"TeamInvitationResponse", Value = 706)]
        TeamInvitationResponse = 706,  // 是否同意加入队伍
        [global::ProtoBuf.ProtoEnum(Name = @"TeamKick", Value = 707)]
        TeamKick = 707,  // 踢出成员
        [global::ProtoBuf.ProtoEnum(Name = @"TeamKickPush", Value = 708)]
        TeamKickPush = 708,  // 踢出成员推送
        [global::ProtoBuf.ProtoEnum(Name = @"TeamDismiss", Value = 709)]
        TeamDismiss = 709,  // 队长解散队伍
        [global::ProtoBuf.ProtoEnum(Name = @"TeamQuit", Value = 710)]
        TeamQuit = 710,  // 主动退出队伍
        [global::ProtoBuf.ProtoEnum(Name = @"TeamGetInvitationList", Value = 711)]
        TeamGetInvitationList = 711,  // 获取邀请组队列表
        /// <summary>
        /// The S2S-suffixed team entries 712 to 714 and 717 pair by name with TeamQuit, TeamInvite,
        /// TeamInvitationResponse and TeamMatchEnd, but each uses its own number, so handlers tell
        /// the two sides apart by value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TeamQuitS2S", Value = 712)]
        TeamQuitS2S = 712,  // 服务间退出队伍
        [global::ProtoBuf.ProtoEnum(Name = @"TeamInviteS2S", Value = 713)]
        TeamInviteS2S = 713,  // 服务间邀请好友进入组队频道
        [global::ProtoBuf.ProtoEnum(Name = @"TeamInvitationResponseS2S", Value = 714)]
        TeamInvitationResponseS2S = 714,  // 服务间 是否同意加入队伍
        [global::ProtoBuf.ProtoEnum(Name = @"TeamReject", Value = 715)]
        TeamReject = 715,  // 队长拒绝队员
        [global::ProtoBuf.ProtoEnum(Name = @"TeamMatchEnd", Value = 716)]
        TeamMatchEnd = 716,  // 比赛结束队伍组队结束
        [global::ProtoBuf.ProtoEnum(Name = @"TeamMatchEndS2S", Value = 717)]
        TeamMatchEndS2S = 717,  // 服务间 比赛结束队伍组队结束

        // 800-899 聊天登录
        [global::ProtoBuf.ProtoEnum(Name = @"ChatAddr", Value = 801)]
        ChatAddr = 801,  // 获取聊天服务器地址
        [global::ProtoBuf.ProtoEnum(Name = @"ChatLogin", Value = 802)]
        ChatLogin = 802,  // 聊天服务器登录
        [global::ProtoBuf.ProtoEnum(Name = @"ChatHeatBeat", Value = 803)]
        ChatHeatBeat = 803,  // 聊天服务器心跳
        [global::ProtoBuf.ProtoEnum(Name = @"ChatInfo", Value = 804)]
        ChatInfo = 804,  // 聊天文字和语音
        /// <summary>
        /// ChatInfoUpdate has its own number, 805, distinct from ChatInfo's 804, even though their
        /// trailing comments read alike.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ChatInfoUpdate", Value = 805)]
        ChatInfoUpdate = 805,  // 聊天文字和语音
        [global::ProtoBuf.ProtoEnum(Name = @"ChatVoiceUpload", Value = 806)]
        ChatVoiceUpload = 806,  // 上传语音
        /// <summary>
        /// ChatTeamReqS2S and ChatTeamRetS2S (807, 808) have no alias, whereas ChatAddr and
        /// ChatHeatBeat are also named RetChatAddr and ChatHeartBeat.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ChatTeamReqS2S", Value = 807)]
        ChatTeamReqS2S = 807,  // 聊天服务器发送组队信息给组队服务器
        [global::ProtoBuf.ProtoEnum(Name = @"ChatTeamRetS2S", Value = 808)]
        ChatTeamRetS2S = 808,  // 组队服务器发送组队信息给聊天服务器

        // 900-999
        [global::ProtoBuf.ProtoEnum(Name = @"HonorList", Value = 901)]
        HonorList = 901,//奖杯列表
        /// <summary>
        /// Only 901 and 902 are assigned in the 900 to 999 range.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CheckSeason", Value = 902)]
        CheckSeason = 902,//对局查询赛季信息

        // 1000-1099 个人形象
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarGet", Value = 1001)]
        AvatarGet = 1001,            //获取我的个人形象列表
        /// <summary>
        /// The avatar entries run without gaps from 1001 to 1011 here, and the alias block extends
        /// the run with 1012.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarBuyBody", Value = 1002)]
        AvatarBuyBody = 1002,      //购买形象（身体）
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarChangeBody", Value = 1003)]
        AvatarChangeBody = 1003,    //替换形象（身体）
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarSuitLevelup", Value = 1004)]
        AvatarSuitLevelup = 1004, //套装升级
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarChangeSuit", Value = 1005)]
        AvatarChangeSuit = 1005,    //切换套装（1：身体 2：手卡 3：背包）
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarCombineMaterial", Value = 1006)]
        AvatarCombineMaterial = 1006, //材料合成
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarBuyHand", Value = 1007)]
        AvatarBuyHand = 1007,      //购买形象（手卡）
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarChangeHand", Value = 1008)]
        AvatarChangeHand = 1008,    //替换形象（手卡）
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarMakeBackpack", Value = 1009)]
        AvatarMakeBackpack = 1009, //制作背包形象
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarChangeBackpack", Value = 1010)]
        AvatarChangeBackpack = 1010,//替换背包形象
        [global::ProtoBuf.ProtoEnum(Name = @"AvatarTestAdd", Value = 1011)]
        AvatarTestAdd = 1011, //添加形象（身体）

        // SS间消息 pb message.message.MsgType 10000-19999
        // 客户端和游戏服务器通信协议，主要传输数据为客户端实体
        [global::ProtoBuf.ProtoEnum(Name = @"S2SClient", Value = 10000)]
        S2SClient = 10000,

        // 各服务器之间通信协议
        [global::ProtoBuf.ProtoEnum(Name = @"S2S", Value = 10001)]
        S2S = 10001,

        // 各服务器之间通信协议
        [global::ProtoBuf.ProtoEnum(Name = @"S2SType", Value = 10002)]
        S2SType = 10002,

        // Names the client code uses for the numbers above (GmAvatarAddMaterial is new: a GM tool
        // adding avatar materials).

        [global::ProtoBuf.ProtoEnum(Name = @"RetErrorCode", Value = 101)]
        RetErrorCode = 101,
        /// <summary>
        /// From RetErrorCode on, every entry reuses a number listed above except
        /// GmAvatarAddMaterial. C# permits such aliases, and each one serializes to the shared
        /// number. Turning such a value back into a name may yield either alias, so compare values
        /// rather than name strings. A switch cannot list both names of one number as separate
        /// cases.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"UserDetailInfo", Value = 27)]
        UserDetailInfo = 27,
        [global::ProtoBuf.ProtoEnum(Name = @"RenameUserNoteName", Value = 28)]
        RenameUserNoteName = 28,
        [global::ProtoBuf.ProtoEnum(Name = @"SetFillInfo", Value = 29)]
        SetFillInfo = 29,
        [global::ProtoBuf.ProtoEnum(Name = @"RetRelationStat", Value = 31)]
        RetRelationStat = 31,
        [global::ProtoBuf.ProtoEnum(Name = @"RetLastLoginGSInfo", Value = 26)]
        RetLastLoginGSInfo = 26,
        /// <summary>
        /// GameCenterLogin takes 14, the number of ViewRoleList, so a received 14 reads as both
        /// names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GameCenterLogin", Value = 14)]
        GameCenterLogin = 14,
        [global::ProtoBuf.ProtoEnum(Name = @"RetFansNumRank", Value = 37)]
        RetFansNumRank = 37,
        [global::ProtoBuf.ProtoEnum(Name = @"RetJobNumRank", Value = 38)]
        RetJobNumRank = 38,
        [global::ProtoBuf.ProtoEnum(Name = @"RetGLevelRank", Value = 39)]
        RetGLevelRank = 39,
        [global::ProtoBuf.ProtoEnum(Name = @"RetChatPlayerState", Value = 43)]
        RetChatPlayerState = 43,
        [global::ProtoBuf.ProtoEnum(Name = @"LogError", Value = 205)]
        LogError = 205,
        [global::ProtoBuf.ProtoEnum(Name = @"RetGWAddr", Value = 401)]
        RetGWAddr = 401,
        [global::ProtoBuf.ProtoEnum(Name = @"ReqGWLogin", Value = 402)]
        ReqGWLogin = 402,
        [global::ProtoBuf.ProtoEnum(Name = @"GWHeartBeat", Value = 403)]
        GWHeartBeat = 403,
        [global::ProtoBuf.ProtoEnum(Name = @"UnfollowUser", Value = 606)]
        UnfollowUser = 606,
        [global::ProtoBuf.ProtoEnum(Name = @"RivalsList", Value = 609)]
        RivalsList = 609,
        [global::ProtoBuf.ProtoEnum(Name = @"BlacksList", Value = 610)]
        BlacksList = 610,
        [global::ProtoBuf.ProtoEnum(Name = @"AddBlackUser", Value = 611)]
        AddBlackUser = 611,
        [global::ProtoBuf.ProtoEnum(Name = @"RemoveBlackUser", Value = 612)]
        RemoveBlackUser = 612,
        [global::ProtoBuf.ProtoEnum(Name = @"MyMatchRecords", Value = 614)]
        MyMatchRecords = 614,
        [global::ProtoBuf.ProtoEnum(Name = @"RetChatAddr", Value = 801)]
        RetChatAddr = 801,
        [global::ProtoBuf.ProtoEnum(Name = @"ChatHeartBeat", Value = 803)]
        ChatHeartBeat = 803,
        /// <summary>
        /// GmAvatarAddMaterial is the only entry in this block with a new number, 1012, continuing
        /// the avatar run after AvatarTestAdd (1011); the next new avatar number would be 1013.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"GmAvatarAddMaterial", Value = 1012)]
        GmAvatarAddMaterial = 1012,
        /// <summary>
        /// Cutscenes and FinishCutscenes differ from CutScenes and FinishCutScenes only in letter
        /// case, but C# treats them as separate identifiers, mapped to the same 9 and 10.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"Cutscenes", Value = 9)]
        Cutscenes = 9,
        [global::ProtoBuf.ProtoEnum(Name = @"FinishCutscenes", Value = 10)]
        FinishCutscenes = 10,
        [global::ProtoBuf.ProtoEnum(Name = @"Evaluation", Value = 12)]
        Evaluation = 12,
        /// <summary>
        /// EntitAnimEvent is used as spelled and equals EntityAnimEvent (13).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"EntitAnimEvent", Value = 13)]
        EntitAnimEvent = 13,
        /// <summary>
        /// The m_-prefixed names from here on mirror numbers 17 to 36 and 701 to 716 defined
        /// earlier; for example, m_kicked_out is KickedOut (17) and m_ai_manage_force is
        /// AIManageForce (36).
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"m_kicked_out", Value = 17)]
        m_kicked_out = 17,
        [global::ProtoBuf.ProtoEnum(Name = @"m_userinput_charging", Value = 21)]
        m_userinput_charging = 21,
        [global::ProtoBuf.ProtoEnum(Name = @"m_user_gestureinput", Value = 22)]
        m_user_gestureinput = 22,
        [global::ProtoBuf.ProtoEnum(Name = @"m_set_match_mode", Value = 23)]
        m_set_match_mode = 23,
        [global::ProtoBuf.ProtoEnum(Name = @"m_userinput_charging_sync", Value = 24)]
        m_userinput_charging_sync = 24,
        [global::ProtoBuf.ProtoEnum(Name = @"m_userinput_charging_finished", Value = 25)]
        m_userinput_charging_finished = 25,
        [global::ProtoBuf.ProtoEnum(Name = @"m_unlock_function", Value = 34)]
        m_unlock_function = 34,
        [global::ProtoBuf.ProtoEnum(Name = @"m_ball_text_tips", Value = 35)]
        m_ball_text_tips = 35,
        [global::ProtoBuf.ProtoEnum(Name = @"m_ai_manage_force", Value = 36)]
        m_ai_manage_force = 36,
        [global::ProtoBuf.ProtoEnum(Name = @"SystemBroadcast", Value = 301)]
        SystemBroadcast = 301,
        [global::ProtoBuf.ProtoEnum(Name = @"RetVoiceInfo", Value = 501)]
        RetVoiceInfo = 501,
        [global::ProtoBuf.ProtoEnum(Name = @"RetUseSpeak", Value = 503)]
        RetUseSpeak = 503,
        /// <summary>
        /// The m_team aliases cover 701 to 711, 715 and 716; the server-to-server numbers 712 to
        /// 714 and 717 have no m_team name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_join", Value = 701)]
        m_team_join = 701,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_start_game", Value = 702)]
        m_team_start_game = 702,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_infoupdate", Value = 703)]
        m_team_infoupdate = 703,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_invite", Value = 704)]
        m_team_invite = 704,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_invite_push", Value = 705)]
        m_team_invite_push = 705,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_invitation_response", Value = 706)]
        m_team_invitation_response = 706,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_kick", Value = 707)]
        m_team_kick = 707,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_kick_push", Value = 708)]
        m_team_kick_push = 708,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_dismiss", Value = 709)]
        m_team_dismiss = 709,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_quit", Value = 710)]
        m_team_quit = 710,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_get_invitation_list", Value = 711)]
        m_team_get_invitation_list = 711,
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_reject", Value = 715)]
        m_team_reject = 715,
        /// <summary>
        /// m_team_match_end is the final member, so an entry added after it needs a fresh Value
        /// unless it is meant as another alias.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"m_team_match_end", Value = 716)]
        m_team_match_end = 716,
    }
}
