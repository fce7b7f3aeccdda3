/*
 * Declares shared types used across the program: plain enums for match, login, chat, UI and shop
 * state, a table of byte codes for peer-to-peer messages, and small interfaces for stream
 * serialization, moving entities, logging and barcode reading and writing. It also declares the
 * protobuf message enums. Nothing here holds state or runs logic; other code switches on, compares
 * or serializes these values. Enums outside the message namespace take implicit values from 0
 * unless set, so their member order is their numeric value. The message enums carry protobuf-net
 * ProtoContract and ProtoEnum attributes, start at 1 and have no zero member.
 */
using com.google.zxing;
using com.google.zxing.common;
using com.google.zxing.multi;
using chatspace;
using Game;
using GNetwork;
using RennoTro;
using message;
using ProtoBuf;
using EvveMex;
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Right is 0 and Left is 1, so default(AttackSide) is Right.
/// </summary>
public enum AttackSide
{
    Right,
    Left
}

/// <summary>
/// None is 0, so a field of this type that was never set reads as None rather than C2 or C3.
/// </summary>
public enum ComplicePathType
{
    None,
    C2,
    C3
}

public enum CupStarType
{
    None,
    NormalModel,
    SuperModel
}

public enum DetailInfoType
{
    None,
    Self,
    Other
}

public enum EnterShopForm
{
    None,
    MainUI,
    RoleCenterUI
}

/// <summary>
/// Internal, so only code in this assembly can name it; None is 0 and the other three states follow
/// as 1 to 3.
/// </summary>
internal enum EquipState
{
    None,
    OnEquip,
    NotEquip,
    NotHave
}

public enum GameState
{
    Login,
    /// <summary>
    /// Match is 1, while Login and IDLE both equal 0, so a switch cannot list both as cases and
    /// ToString on 0 may return either name.
    /// </summary>
    Match,
    // Out of a match: the state GoLogin sets.
    IDLE = Login
}

public enum GoalType
{
    OwnGoal,
    First,
    Behind,
    Draw,
    Win3,
    Win
}

/// <summary>
/// No member is 0, so default(GWLoginState) names no state; CONNECT_NONE at 1 is the lowest member.
/// </summary>
public enum GWLoginState
{
    CONNECT_NONE = 1,
    CONNECT_PENDING = 2,
    CONNECT_OK = 3,
    LOGIN_OK = 4,
    // Thresholds between connecting and logged in, never set as states: from here on the
    // link counts as connected and its loss is checked.
    REQUEST_AUTH_TOKEN_OK = 3,
    /// <summary>
    /// Both names equal CONNECT_OK, so ordered tests work on the numbers. With state CONNECT_OK,
    /// state &gt;= LOGIN_PENDING is 3 &gt;= 3 and true; with CONNECT_PENDING it is 2 &gt;= 3 and
    /// false. The three names cannot be told apart by value.
    /// </summary>
    LOGIN_PENDING = 3
}

public enum HttpErrCode
{
    ErrorCodeOkay,
    ErrorCodeName
}

public enum LastLoginFlagType
{
    NewGame,
    NeedConnectAgain
}

public enum NetSurveyItemType
{
    None,
    Http,
    Tcp,
    Udp
}

/// <summary>
/// Values jump from 3 to 7, so casting 4, 5 or 6 to this type gives a value with no name.
/// TutorialDribble and TutorialPass1 hold the same numbers, 2 and 3, as
/// GameModeDetail.TutorialDribble and TutorialPassBase.
/// </summary>
public enum NewGuideType
{
    Instruction,
    Welcome,
    TutorialDribble = 2,
    TutorialPass1 = 3,
    TutorialFinish = 7
}

/// <summary>
/// Each value is distinct, running 0 to 9 with 5 and 6 not assigned, so a new code must avoid the
/// listed ones. Being const, the values are copied into calling code when it is compiled, so a
/// changed value reaches only callers that are rebuilt.
/// </summary>
public static class P2PProtocal
{
    public const byte DegisterMic = 3;
    public const byte MESSAGE_BACK_SHIELD_VOIVE = 9;
    public const byte MESSAGE_SHIELD_VOIVE = 8;
    public const byte MESSAGE_VOICE_ANCHOR = 7;
    public const byte MicSamples = 2;
    public const byte MicSamples2 = 4;
    public const byte Null = 0;
    public const byte RegisterMic = 1;
}

/// <summary>
/// For a value to survive a round trip, Read must consume the fields in the order and form that
/// Write produced them.
/// </summary>
public interface P2PStreamData
{
    void Write(P2PWriteStream stream);
    void Read(P2PReadStream stream);
}

public enum PlayerPos
{
    GK,
    F,
    M,
    D
}

/// <summary>
/// Home is 0 and Away is 1; default(TeamSide) is Home.
/// </summary>
public enum TeamSide
{
    Home,
    Away
}

public enum UIActionType
{
    Delay
}

namespace GNetwork
{
    /// <summary>
    /// None at 0 is the default; the three connection kinds follow as 1 to 3.
    /// </summary>
    public enum TCPNetType
    {
        None,
        MatchNet,
        GateWay,
        ChatNet
    }
}

namespace RennoTro
{
    /// <summary>
    /// The first member is 0. The N-prefixed directions follow the three base planes in the same
    /// XZ, XY, YZ order, so each N member equals its base plane plus 3: ECollisionPlaneDir_XY is 2
    /// and ECollisionPlaneDir_NXY is 5.
    /// </summary>
    public enum ECollisionPlaneDir
    {
        _ECollisionPlaneDir,
        ECollisionPlaneDir_XZ,
        ECollisionPlaneDir_XY,
        ECollisionPlaneDir_YZ,
        ECollisionPlaneDir_NXZ,
        ECollisionPlaneDir_NXY,
        ECollisionPlaneDir_NYZ
    }

    public interface IEntity
    {
        Vector3 GetPosition();
        Vector3 GetFacing();
        Vector3 GetVelocity();
    }

    /// <summary>
    /// Adds motion limits to IEntity. Each one depends on a current speed, except
    /// GetMaxSpeedWhileTurning, which takes a turning angle.
    /// </summary>
    public interface IPlayer : IEntity
    {
        float GetMaxSpeedWhileTurning(float turningAngle);
        float GetMaxAcceleration(float speed);
        float GetMaxTurningAngularSpeed(float speed);
        float GetMaxDeacceleration(float speed);
    }
}

namespace Game
{
    public enum MatchCameraStatus
    {
        None,
        Playing,
        Goal,
        Replay
    }

    /// <summary>
    /// The 38 members take implicit values 0 to 37 in declared order. Adding or removing a member
    /// anywhere but the end renumbers every later key, which changes any key stored or sent as a
    /// number.
    /// </summary>
    public enum MatchEventKey
    {
        HeadTip,
        CQTip,
        ActTip,
        Disturb,
        NewPlayer,
        StartMatch,
        MiddleMatch,
        EndMatch,
        Goal,
        Goal_UI_Finish,
        Replay,
        Replay_Finish,
        Cut_Finish,
        Pass,
        Shoot,
        SlidingTackle,
        OwnerChange,
        ConnectionLose,
        AnimationChange,
        ShowThroughPassPoint,
        ShowLongPassPoint,
        AIManaged,
        Dash,
        SkillDribble,
        SpeedBuff,
        KeepBalance,
        CurvedShoot,
        Boost,
        ShootStart,
        StrengthStart,
        Baqi,
        PlayBlur,
        JQZD,
        ShortOfEnergy,
        InputModeChange,
        Camera_KickOff,
        Camera_Dribble,
        Camera_Action
    }

    public enum MatchStatus
    {
        Stop,
        Playing,
        Interrup,
        KickOff,
        // No match running: the status before the first match and after QuitMatch.
        IDLE = Stop,
        /// <summary>
        /// Stop, IDLE and None all equal 0 and compare equal, so default(MatchStatus) matches each
        /// of them; Playing, Interrup and KickOff are 1 to 3.
        /// </summary>
        None = Stop
    }

    public enum ReplayStatus
    {
        Recording,
        Playing,
        Pause
    }
}

namespace EvveMex
{
    /// <summary>
    /// Receives each logged message together with the channel it was logged on.
    /// </summary>
    public interface TILoggerListener
    {
        void log(string msg, TLogger.LOGGER_CHANNEL channel);
    }
}

namespace chatspace
{
    /// <summary>
    /// None is 0 and World is 2 here, while message.ChatChannel has World at 1 and Team at 2.
    /// Casting a ChatChannel number straight to this type turns World (1) into System and Team (2)
    /// into World; only Private keeps its name, at 3.
    /// </summary>
    public enum ChatChannelType
    {
        None,
        System,
        World,
        Private,
        MatchTeam
    }
}

namespace com.google.zxing
{
    /// <summary>
    /// Each decode call takes a BinaryBitmap and returns a Result; the second overload adds a
    /// Hashtable of hints.
    /// </summary>
    public interface Reader
    {
        Result decode(BinaryBitmap image);
        Result decode(BinaryBitmap image, Hashtable hints);
    }

    public interface ResultPointCallback
    {
        void foundPossibleResultPoint(ResultPoint point);
    }

    /// <summary>
    /// Encodes a string into a ByteMatrix for the given format, width and height; the second
    /// overload adds a Hashtable of hints.
    /// </summary>
    public interface Writer
    {
        ByteMatrix encode(string contents, BarcodeFormat format, int width, int height);
        ByteMatrix encode(string contents, BarcodeFormat format, int width, int height, Hashtable hints);
    }
}

namespace com.google.zxing.common
{
    /// <summary>
    /// Both arguments arrive as object, so an implementation must cast them to the type it
    /// compares.
    /// </summary>
    public interface Comparator
    {
        int compare(object o1, object o2);
    }
}

namespace com.google.zxing.multi
{
    /// <summary>
    /// Returns an array of Result rather than the single Result of Reader, with the same optional
    /// Hashtable of hints.
    /// </summary>
    public interface MultipleBarcodeReader
    {
        Result[] decodeMultiple(BinaryBitmap image);
        Result[] decodeMultiple(BinaryBitmap image, Hashtable hints);
    }
}

namespace message
{
    /// <summary>
    /// Wire values cover 1 to 26 and 101 to 127, with no member at 8, 10 to 12, 19 or 27 to 100.
    /// Each ProtoEnum Value equals the member's own constant and each Name equals the member name,
    /// so a change to one needs the same change to the other.
    /// </summary>
    [ProtoContract(Name = "BallTextTipsType")]
    public enum BallTextTipsType
    {
        [ProtoEnum(Name="BALLTEXTTIP_KUAISUQIANCHA", Value=1)]
        BALLTEXTTIP_KUAISUQIANCHA = 1,
        [ProtoEnum(Name="BALLTEXTTIP_JIASU1", Value=2)]
        BALLTEXTTIP_JIASU1 = 2,
        [ProtoEnum(Name="BALLTEXTTIP_JIASU2", Value=3)]
        BALLTEXTTIP_JIASU2 = 3,
        [ProtoEnum(Name="BALLTEXTTIP_QIANGLICHONGZHUANG1", Value=4)]
        BALLTEXTTIP_QIANGLICHONGZHUANG1 = 4,
        [ProtoEnum(Name="BALLTEXTTIP_QIANGLICHONGZHUANG2", Value=5)]
        BALLTEXTTIP_QIANGLICHONGZHUANG2 = 5,
        [ProtoEnum(Name="BALLTEXTTIP_HENGZHUANGLAQIU", Value=6)]
        BALLTEXTTIP_HENGZHUANGLAQIU = 6,
        [ProtoEnum(Name="BALLTEXTTIP_TIAOQIUGUOREN", Value=7)]
        BALLTEXTTIP_TIAOQIUGUOREN = 7,
        [ProtoEnum(Name="BALLTEXTTIP_LIANXUCHANQIU", Value=9)]
        BALLTEXTTIP_LIANXUCHANQIU = 9,
        [ProtoEnum(Name="BALLTEXTTIP_HUXIANSHEMEN", Value=13)]
        BALLTEXTTIP_HUXIANSHEMEN = 13,
        [ProtoEnum(Name="BALLTEXTTIP_LUBIANKUANGBIAO", Value=14)]
        BALLTEXTTIP_LUBIANKUANGBIAO = 14,
        [ProtoEnum(Name="BALLTEXTTIP_MASAIHUIXUAN", Value=15)]
        BALLTEXTTIP_MASAIHUIXUAN = 15,
        [ProtoEnum(Name="BALLTEXTTIP_KUAISUQISHEN", Value=16)]
        BALLTEXTTIP_KUAISUQISHEN = 16,
        [ProtoEnum(Name="BALLTEXTTIP_BEISHENSHEMEN", Value=17)]
        BALLTEXTTIP_BEISHENSHEMEN = 17,
        [ProtoEnum(Name="BALLTEXTTIP_RENGUOQIUBUGUO", Value=18)]
        BALLTEXTTIP_RENGUOQIUBUGUO = 18,
        [ProtoEnum(Name="BALLTEXTTIP_DALICHOUSHE", Value=20)]
        BALLTEXTTIP_DALICHOUSHE = 20,
        [ProtoEnum(Name="BALLTEXTTIP_SAOTANGTUI", Value=21)]
        BALLTEXTTIP_SAOTANGTUI = 21,
        [ProtoEnum(Name="BALLTEXTTIP_BAQIZHENDANG", Value=22)]
        BALLTEXTTIP_BAQIZHENDANG = 22,
        [ProtoEnum(Name="BALLTEXTTIP_ZHENDANGSHEMEN", Value=23)]
        BALLTEXTTIP_ZHENDANGSHEMEN = 23,
        [ProtoEnum(Name="BALLTEXTTIP_DABUTANGQIU", Value=24)]
        BALLTEXTTIP_DABUTANGQIU = 24,
        [ProtoEnum(Name="BALLTEXTTIP_JINGQUEZHIDAO", Value=25)]
        BALLTEXTTIP_JINGQUEZHIDAO = 25,
        [ProtoEnum(Name="BALLTEXTTIP_QIANGSHE", Value=26)]
        BALLTEXTTIP_QIANGSHE = 26,
        [ProtoEnum(Name="BALLTEXTTIP_XULIWANMEI", Value=101)]
        BALLTEXTTIP_XULIWANMEI = 101,
        [ProtoEnum(Name="BALLTEXTTIP_XULIGUOXIAO", Value=102)]
        BALLTEXTTIP_XULIGUOXIAO = 102,
        [ProtoEnum(Name="BALLTEXTTIP_XULIGUODA", Value=103)]
        BALLTEXTTIP_XULIGUODA = 103,
        [ProtoEnum(Name="BALLTEXTTIP_XULIGUOYUAN", Value=104)]
        BALLTEXTTIP_XULIGUOYUAN = 104,
        [ProtoEnum(Name="BALLTEXTTIP_YAOQIU", Value=105)]
        BALLTEXTTIP_YAOQIU = 105,
        [ProtoEnum(Name="BALLTEXTTIP_ZHISAI", Value=106)]
        BALLTEXTTIP_ZHISAI = 106,
        [ProtoEnum(Name="BALLTEXTTIP_CHANGCHUANZHISAI", Value=107)]
        BALLTEXTTIP_CHANGCHUANZHISAI = 107,
        [ProtoEnum(Name="BALLTEXTTIP_BIANLUCHUANZHONG", Value=108)]
        BALLTEXTTIP_BIANLUCHUANZHONG = 108,
        [ProtoEnum(Name="BALLTEXTTIP_CHUANQIUCHENGGONG", Value=109)]
        BALLTEXTTIP_CHUANQIUCHENGGONG = 109,
        [ProtoEnum(Name="BALLTEXTTIP_CHUANQIUSHIBAI", Value=110)]
        BALLTEXTTIP_CHUANQIUSHIBAI = 110,
        [ProtoEnum(Name="BALLTEXTTIP_TOUQIUDAMEN", Value=111)]
        BALLTEXTTIP_TOUQIUDAMEN = 111,
        [ProtoEnum(Name="BALLTEXTTIP_TOUQIUJIEWEI", Value=112)]
        BALLTEXTTIP_TOUQIUJIEWEI = 112,
        [ProtoEnum(Name="BALLTEXTTIP_ZHENGDINGWEIGUO", Value=113)]
        BALLTEXTTIP_ZHENGDINGWEIGUO = 113,
        [ProtoEnum(Name="BALLTEXTTIP_PIAOLIANGCHANQIU", Value=114)]
        BALLTEXTTIP_PIAOLIANGCHANQIU = 114,
        [ProtoEnum(Name="BALLTEXTTIP_CHANQIUCHENGGONG", Value=115)]
        BALLTEXTTIP_CHANQIUCHENGGONG = 115,
        [ProtoEnum(Name="BALLTEXTTIP_CHANQIUWEIGUO", Value=116)]
        BALLTEXTTIP_CHANQIUWEIGUO = 116,
        [ProtoEnum(Name="BALLTEXTTIP_PIAOLIANGQIANGDUAN", Value=117)]
        BALLTEXTTIP_PIAOLIANGQIANGDUAN = 117,
        [ProtoEnum(Name="BALLTEXTTIP_QIANGDUANCHENGGONG", Value=118)]
        BALLTEXTTIP_QIANGDUANCHENGGONG = 118,
        [ProtoEnum(Name="BALLTEXTTIP_QIANGDUANWEIGUO", Value=119)]
        BALLTEXTTIP_QIANGDUANWEIGUO = 119,
        [ProtoEnum(Name="BALLTEXTTIP_JINGQIU", Value=120)]
        BALLTEXTTIP_JINGQIU = 120,
        [ProtoEnum(Name="BALLTEXTTIP_ZHUGONG", Value=121)]
        BALLTEXTTIP_ZHUGONG = 121,
        [ProtoEnum(Name="BALLTEXTTIP_WULONGQIU", Value=122)]
        BALLTEXTTIP_WULONGQIU = 122,
        [ProtoEnum(Name="BALLTEXTTIP_FENGDUSHEMEN", Value=123)]
        BALLTEXTTIP_FENGDUSHEMEN = 123,
        [ProtoEnum(Name="BALLTEXTTIP_SHEMENBEIGANRAO", Value=124)]
        BALLTEXTTIP_SHEMENBEIGANRAO = 124,
        [ProtoEnum(Name="BALLTEXTTIP_MENJIANGSHIYEBEIZHEDANG", Value=125)]
        BALLTEXTTIP_MENJIANGSHIYEBEIZHEDANG = 125,
        [ProtoEnum(Name="BALLTEXTTIP_ZHEDANGDUIFANGMENJIANGSHIYE", Value=126)]
        BALLTEXTTIP_ZHEDANGDUIFANGMENJIANGSHIYE = 126,
        [ProtoEnum(Name="BALLTEXTTIP_ZHEDANGBENFANGMENJIANGSHIYE", Value=127)]
        BALLTEXTTIP_ZHEDANGBENFANGMENJIANGSHIYE = 127
    }

    /// <summary>
    /// Four box kinds numbered 1 to 4 with no gaps; each ProtoEnum Value repeats the constant.
    /// </summary>
    [ProtoContract(Name="BoxDataType")]
    public enum BoxDataType
    {
        [ProtoEnum(Name="BoxEuro", Value=1)]
        BoxEuro = 1,
        [ProtoEnum(Name="BoxGoldenBall", Value=2)]
        BoxGoldenBall = 2,
        [ProtoEnum(Name="AvatarHand", Value=3)]
        AvatarHand = 3,
        [ProtoEnum(Name="AvatarMaterial", Value=4)]
        AvatarMaterial = 4
    }

    /// <summary>
    /// conditionSet starts with a lower-case letter in both the member and its ProtoEnum Name, so
    /// code that matches the name as text must use that case.
    /// </summary>
    [ProtoContract(Name="BoxDropType")]
    public enum BoxDropType
    {
        [ProtoEnum(Name="Set", Value=1)]
        Set = 1,
        [ProtoEnum(Name="conditionSet", Value=2)]
        conditionSet = 2,
        [ProtoEnum(Name="Condition", Value=3)]
        Condition = 3
    }

    /// <summary>
    /// Numbered 1 to 3, so the values rise from InActive through Active to CanOpen.
    /// </summary>
    [ProtoContract(Name="BoxStateType")]
    public enum BoxStateType
    {
        [ProtoEnum(Name="InActive", Value=1)]
        InActive = 1,
        [ProtoEnum(Name="Active", Value=2)]
        Active = 2,
        [ProtoEnum(Name="CanOpen", Value=3)]
        CanOpen = 3
    }

    /// <summary>
    /// Low at 1 up to High at 4 in rising order, so comparing two values by number orders them by
    /// rank.
    /// </summary>
    [ProtoContract(Name="BoxType")]
    public enum BoxType
    {
        [ProtoEnum(Name="Low", Value=1)]
        Low = 1,
        [ProtoEnum(Name="Junior", Value=2)]
        Junior = 2,
        [ProtoEnum(Name="Middle", Value=3)]
        Middle = 3,
        [ProtoEnum(Name="High", Value=4)]
        High = 4
    }

    [ProtoContract(Name="ChargingType")]
    public enum ChargingType
    {
        [ProtoEnum(Name="ShootBall", Value=1)]
        ShootBall = 1,
        [ProtoEnum(Name="PassBall", Value=2)]
        PassBall = 2
    }

    /// <summary>
    /// Unlike chatspace.ChatChannelType, this enum has no None or System member and no member at 0.
    /// </summary>
    [ProtoContract(Name="ChatChannel")]
    public enum ChatChannel
    {
        [ProtoEnum(Name="World", Value=1)]
        World = 1,
        [ProtoEnum(Name="Team", Value=2)]
        Team = 2,
        [ProtoEnum(Name="Private", Value=3)]
        Private = 3
    }

    [ProtoContract(Name="ChatType")]
    public enum ChatType
    {
        [ProtoEnum(Name="ChatText", Value=1)]
        ChatText = 1,
        [ProtoEnum(Name="ChatVoice", Value=2)]
        ChatVoice = 2,
        [ProtoEnum(Name="ChatImg", Value=3)]
        ChatImg = 3
    }

    [ProtoContract(Name="EKickType")]
    public enum EKickType
    {
        [ProtoEnum(Name="KickMatch", Value=1)]
        KickMatch = 1,
        [ProtoEnum(Name="KickSameAccount", Value=2)]
        KickSameAccount = 2
    }

    [ProtoContract(Name="EvaluationResult")]
    public enum EvaluationResult
    {
        [ProtoEnum(Name="RPerfect", Value=1)]
        RPerfect = 1,
        [ProtoEnum(Name="RGeneral", Value=2)]
        RGeneral = 2,
        [ProtoEnum(Name="RMiss", Value=3)]
        RMiss = 3,
        [ProtoEnum(Name="RShootBeInterfered", Value=4)]
        RShootBeInterfered = 4,
        [ProtoEnum(Name="RShootInterfereOther", Value=5)]
        RShootInterfereOther = 5
    }

    /// <summary>
    /// The only member is 1, so default(ExtraInfo) is 0 and names nothing.
    /// </summary>
    [ProtoContract(Name="ExtraInfo")]
    public enum ExtraInfo
    {
        [ProtoEnum(Name="NoAIManagedKickOut", Value=1)]
        NoAIManagedKickOut = 1
    }

    /// <summary>
    /// Values 1 to 6 run without gaps; NewFree3v3 is 6, placed after the team modes rather than
    /// next to Free3v3.
    /// </summary>
    [ProtoContract(Name="GameMode")]
    public enum GameMode
    {
        [ProtoEnum(Name="Free3v3", Value=1)]
        Free3v3 = 1,
        [ProtoEnum(Name="Free4v4", Value=2)]
        Free4v4 = 2,
        [ProtoEnum(Name="Tutorial", Value=3)]
        Tutorial = 3,
        [ProtoEnum(Name="Team3v3", Value=4)]
        Team3v3 = 4,
        [ProtoEnum(Name="Team4v4", Value=5)]
        Team4v4 = 5,
        [ProtoEnum(Name="NewFree3v3", Value=6)]
        NewFree3v3 = 6
    }

    /// <summary>
    /// Tutorial details run 1 to 6 and training details 10 to 14, so 7 to 9 have no member.
    /// </summary>
    [ProtoContract(Name="GameModeDetail")]
    public enum GameModeDetail
    {
        [ProtoEnum(Name="Default", Value=1)]
        Default = 1,
        [ProtoEnum(Name="TutorialDribble", Value=2)]
        TutorialDribble = 2,
        [ProtoEnum(Name="TutorialPassBase", Value=3)]
        TutorialPassBase = 3,
        [ProtoEnum(Name="TutorialPassCoordinate", Value=4)]
        TutorialPassCoordinate = 4,
        [ProtoEnum(Name="TutorialBreakThrough", Value=5)]
        TutorialBreakThrough = 5,
        [ProtoEnum(Name="TutorialSlidingTackle", Value=6)]
        TutorialSlidingTackle = 6,
        [ProtoEnum(Name="TrainingShoot", Value=10)]
        TrainingShoot = 10,
        [ProtoEnum(Name="TrainingPass", Value=11)]
        TrainingPass = 11,
        [ProtoEnum(Name="TrainingDribble", Value=12)]
        TrainingDribble = 12,
        [ProtoEnum(Name="TrainingTackle", Value=13)]
        TrainingTackle = 13,
        [ProtoEnum(Name="TrainingIntecept", Value=14)]
        TrainingIntecept = 14
    }

    [ProtoContract(Name="GestureType")]
    public enum GestureType
    {
        [ProtoEnum(Name="Click", Value=1)]
        Click = 1,
        [ProtoEnum(Name="Slide", Value=2)]
        Slide = 2,
        [ProtoEnum(Name="Direction", Value=3)]
        Direction = 3
    }

    /// <summary>
    /// UP is 1 and DOWN is 2; neither is 0, so default(KeyState) is neither state.
    /// </summary>
    [ProtoContract(Name="KeyState")]
    public enum KeyState
    {
        [ProtoEnum(Name="UP", Value=1)]
        UP = 1,
        [ProtoEnum(Name="DOWN", Value=2)]
        DOWN = 2
    }

    [ProtoContract(Name="MatchInputMode")]
    public enum MatchInputMode
    {
        [ProtoEnum(Name="Normal", Value=1)]
        Normal = 1,
        [ProtoEnum(Name="Casual", Value=2)]
        Casual = 2
    }

    /// <summary>
    /// Three currencies numbered 1 to 3; as with the other message enums, 0 names no member.
    /// </summary>
    [ProtoContract(Name="MoneyType")]
    public enum MoneyType
    {
        [ProtoEnum(Name="Diamond", Value=1)]
        Diamond = 1,
        [ProtoEnum(Name="GoldenBall", Value=2)]
        GoldenBall = 2,
        [ProtoEnum(Name="Euro", Value=3)]
        Euro = 3
    }

    /// <summary>
    /// Four motion kinds numbered 1 to 4 with no gaps; each ProtoEnum Name and Value repeat the
    /// member.
    /// </summary>
    [ProtoContract(Name="MotionType")]
    public enum MotionType
    {
        [ProtoEnum(Name="Action", Value=1)]
        Action = 1,
        [ProtoEnum(Name="LinearMove", Value=2)]
        LinearMove = 2,
        [ProtoEnum(Name="LockMove", Value=3)]
        LockMove = 3,
        [ProtoEnum(Name="GKHoldingBallMove", Value=4)]
        GKHoldingBallMove = 4
    }
}
