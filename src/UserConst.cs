/*
 * Holds shared constants for UI layers, resource paths, social limits, status, money and avatar
 * codes, plus helpers that turn some of these codes into display text or a rotation.
 */
using UnityEngine;
using message;

public class UserConst
{
    //角色属性最大值
    public const int MaxAttr = 150;

    //角色需要使用的NGUI层级
    public const int Ngui_Layer = 9;
    public const int UI_Baller = 10;

    //技能简介小图路径
    public const string Skill_BriefMap_Path = "ui/texture/skill/";

    //角色头像小图路径
    public const string Head_MapPath = "ui/role_icon/";

    //六角头像小图路径
    public const string HexagonHead_MapPath = "ui/icon/";

    //段位徽章路径
    public const string Honour_IconPath = "ui/division/";

    //好友关注状态——相互关注
    public const int FollowState_Both = 1;

    //好友性别 0 男 1 女
    public const uint Sex_Man = 0;
    /// <summary>
    /// Uses 0 and 1, unlike Sex_Model_Man and Sex_Model_Woman below, which use 1 and 2; the two
    /// sets cannot be swapped for each other.
    /// </summary>
    public const uint Sex_Woman = 1;

    //扩展信息模板
    public const string NoteNameForm = "({0})";
    //备注名称输入字符限制
    public const int NoteNameInputLength = 8;

    //用户名称的长度限制
    public const int Max_UserNameLength = 14;
    public const int Min_UserNameLengh = 4;

    //关注列表人数上限
    public const int Max_FollowNum = 100;

    //对手列表人数上限
    public const int Max_RivalNum = 50;

    //黑名单上限
    public const int Max_BlackList = 50;

    //状态——下线
    public const int State_OutLine = 0;
    //状态——在线
    public const int State_OnLine = 1;
    //状态——游戏中
    public const int State_OnGame = 2;
    //状态——匹配中
    public const int State_OnTeamMatch = 3;
    //语言_中文
    public const int Language_Class = 1;
    //语言_趣味
    public const int Language_Fun = 2;

    //聊天文本最大长度
    public const int Max_ChatTextLengh = 72;

    //暂未开放
    public const string NotOpenModuleTips = "暂未开放，敬请期待!";

    //熄灭的球星杯路径
    public const string CupStar_Grey = "star_0";

    //点亮的球星杯路径
    public const string CupStar_Twinking = "star_1";

    //私聊发言时间限制
    public const int PrivateChatSendTimeLimit = 5;
    public const int PrivateChatDataShowLimit = 180;

    /// <summary>
    /// Built from Application.persistentDataPath when the class is first used; PATH_DATA_Chat reads
    /// it, so it must stay declared above that field, because static initializers run in text
    /// order.
    /// </summary>
    public static readonly string PATH_DATA_ROOT = Application.persistentDataPath + "/LocalData/";
    public static readonly string PATH_DATA_Chat = PATH_DATA_ROOT + "ChatRecord/";

    //球员性别模型
    public const int Sex_Model_Man = 1;
    public const int Sex_Model_Woman = 2;

    /// <summary>
    /// Returns an empty string for any id other than 1 or 2.
    /// </summary>
    public static string GetModelSex(int sex_id)
    {
        string ret = string.Empty;
        switch (sex_id)
        {
            case Sex_Model_Man:
                ret = "男";
                break;
            case Sex_Model_Woman:
                ret = "女";
                break;
        }
        return ret;
    }

    //球员位置信息
    public const int Position_GK = 0;  //门将
    public const int Position_FW = 1;  //前锋
    public const int Position_MF = 2;  //中场
    public const int Position_DF = 3;  //后卫

    //avatar的装备状态
    public const int AvatarEquipState_NoHave = -1;         //尚未拥有
    public const int AvatarEquipState_NoEquip = 0;//未装备
    public const int AvatarEquipState_OnEquip = 1;//已经装备

    //货币类型
    public const int MoneyType_Diamond = 1; //钻石
    public const int MoneyType_GoldenBall = 2; //金球
    public const int MoneyType_Euro = 3; //欧元

    /// <summary>
    /// Unknown money types give an empty string rather than an error.
    /// </summary>
    public static string GetMoneyChineseName(int type)
    {
        string ret = string.Empty;
        switch (type)
        {
            case MoneyType_Diamond:
                ret = "钻石";
                break;
            case MoneyType_GoldenBall:
                ret = "金球";
                break;
            case MoneyType_Euro:
                ret = "欧元";
                break;
        }
        return ret;
    }
    //套装类型
    public const int SuitType_IsDefault = 1;
    public const int SuitType_NotDefault = 0;

    /// <summary>
    /// Only 1 counts as the default suit; 0 and any other value give false.
    /// </summary>
    public static bool IsDefaultSuit(int type)
    {
        return type == SuitType_IsDefault;
    }

    public const string Material_UnitSign = "0";

    /// <summary>
    /// Ids 1 and 2 are literals here with no named constants, and every other id gives an empty
    /// string.
    /// </summary>
    public static string GetPlayerGoodAt(int id)
    {
        string ret = string.Empty;
        switch (id)
        {
            case 1:
                ret = "左脚";
                break;
            case 2:
                ret = "右脚";
                break;
        }
        return ret;
    }

    /// <summary>
    /// Returns a new vector on each call, with y = -142 - 30 = -172 degrees.
    /// </summary>
    public static Vector3 AvatarUIModelEuler() {
        return new Vector3(0, -142 - 30, 0);
    }

    public const int Avater_ChangeType_Change = 0;
    public const int Avater_ChangeType_Detach = 1;


    /// <summary>
    /// Two joystick modes, 1 and 2; no code in this class reads them.
    /// </summary>
    public const int JoystickType_Dynamic = 1;
    public const int JoystickType_Fixed = 2;

    //用于换装的装备时长标识
    public const int AvatarEquipSuitTimeLimit = 2;
}
