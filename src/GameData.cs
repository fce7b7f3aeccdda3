/*
 * Keeps client session state in one singleton: login and agent strings, the avatar bag received
 * from the server, job levels with the skills unlocked by level-ups, a locally advanced server
 * clock, player detail info and team-match fields. Avatar methods patch the cached
 * m_avatar_get_toc in place, mostly by replacing the list entry with the same id or appending one
 * when none matches, so RefreshAvatar must run before them. SetUserJobUpLevel fills unlock
 * dictionaries that callers read until ClearOpenLockSkillInfo or the next call resets them. Money
 * helpers edit SelfDetailInfo, so SetSelfDetailInfo must come first.
 */
using System;
using System.Collections.Generic;
using message;
using UnityEngine;
using System.Linq;
public  class GameData : Singleton<GameData>
{
    public int ServerID = 1001;
    public GameState CurrentState;
    public bool IsAIManaged;
    public string Agent_Msg = string.Empty;
    public string Agent_Uname = string.Empty;
    public string Agent_UID = string.Empty;
    public string Agent_ext = string.Empty;
    public string Agent_verifyToken = string.Empty;
    public int ServerPing;
    public int MatchTotalTime;
    public bool ReLogin;
    public string Login1Key;
    public string NewAccount = string.Empty;
    public ulong RoleId;

    /// <summary>
    /// Replaced wholesale by RefreshAvatar. Every other avatar method reads or edits the lists
    /// inside this object in place.
    /// </summary>
    public m_avatar_get_toc AvatarSystemData { get; private set; }
    public void RefreshAvatar(m_avatar_get_toc toc)
    {
        AvatarSystemData = toc;
    }
    /// <summary>
    /// Positions 1, 2 and 3 select avatar_f, avatar_m and avatar_d. Any other position, or no
    /// cached data, gives null.
    /// </summary>
    public m_role_avatar GetAvatarByPosition(int pos)
    {
        m_role_avatar re = null;
        if (AvatarSystemData == null)
        {
            return re;
        }
        switch (pos)
        {
            case 1:
                re = AvatarSystemData.user_info.avatar_f;
                break;
            case 2:
                re = AvatarSystemData.user_info.avatar_m;
                break;
            case 3:
                re = AvatarSystemData.user_info.avatar_d;
                break;
        }
        return re;
    }
    /// <summary>
    /// Returns the first material whose id matches, or null when none does or before RefreshAvatar
    /// has run.
    /// </summary>
    public p_avatar_material_in_bag GetUserMaterial(int id)
    {
        if (AvatarSystemData == null)
        {
            return null;
        }
        for (int i = 0; i < AvatarSystemData.user_info.material_list.Count; i++)
        {
            if (AvatarSystemData.user_info.material_list[i].id == id)
            {
                return AvatarSystemData.user_info.material_list[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Same first-match search as GetUserMaterial, over suit_list.
    /// </summary>
    public p_avatar_suit_in_bag GetUserSuit(int id)
    {
        if (AvatarSystemData == null)
        {
            return null;
        }
        for (int i = 0; i < AvatarSystemData.user_info.suit_list.Count; i++)
        {
            if (AvatarSystemData.user_info.suit_list[i].id == id)
            {
                return AvatarSystemData.user_info.suit_list[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Upserts the suit by id, then copies its level onto each of the three avatar slots that wear
    /// that suit id, so their suit_level matches the bag entry.
    /// </summary>
    public void RefreshUserSuit(p_avatar_suit_in_bag suit)
    {
        if (AvatarSystemData == null)
        {
            return;
        }
        bool isfind = false;
        for (int i = 0; i < AvatarSystemData.user_info.suit_list.Count; i++)
        {
            if (AvatarSystemData.user_info.suit_list[i].id == suit.id)
            {
                AvatarSystemData.user_info.suit_list[i] = suit;
                isfind = true;
                break;
            }
        }
        if (!isfind)
        {
            AvatarSystemData.user_info.suit_list.Add(suit);
        }

        if (Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit == suit.id)
        {
            Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_f.suit_level = suit.level;
        }
        if (Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit == suit.id)
        {
            Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_m.suit_level = suit.level;
        }

        if (Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit == suit.id)
        {
            Singleton<GameData>.Instance.AvatarSystemData.user_info.avatar_d.suit_level = suit.level;
        }
    }
    /// <summary>
    /// Subtracts each listed NeedNumber from the first material with the same Id, clamping at zero
    /// and logging. For example, remaining 2 with NeedNumber 5 gives -3, then 0. Ids missing from
    /// the bag are skipped. There is no null check on AvatarSystemData, so the cache must already
    /// be set.
    /// </summary>
    public void RefreshSuitUpdateMaterialConsume(List<AvatarKeyValue> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = 0; j < AvatarSystemData.user_info.material_list.Count; j++)
            {
                if (AvatarSystemData.user_info.material_list[j].id == list[i].Id)
                {
                    AvatarSystemData.user_info.material_list[j].remaining -= list[i].NeedNumber;
                    if (AvatarSystemData.user_info.material_list[j].remaining < 0)
                    {
                        AvatarSystemData.user_info.material_list[j].remaining = 0;
                        Debuger.Log("---->>> error  RefreshSuitUpdateMaterialConsume  material_list  id " + list[i].Id);
                    }
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Replaces the hand with the same id or appends it, so the list keeps one entry per id if it
    /// started that way.
    /// </summary>
    public void RefreshAddUserHand(p_avatar_hand_in_bag hand)
    {
        if (AvatarSystemData == null)
        {
            return;
        }
        bool isFind = false;
        for (int i = 0; i < AvatarSystemData.user_info.hand_list.Count; i++)
        {
            if (AvatarSystemData.user_info.hand_list[i].id == hand.id)
            {
                AvatarSystemData.user_info.hand_list[i] = hand;
                isFind = true;
                break;
            }
        }
        if (!isFind)
        {
            AvatarSystemData.user_info.hand_list.Add(hand);
        }
    }
    /// <summary>
    /// Upserts the backpack like RefreshAddUserHand, then charges its material cost locally.
    /// </summary>
    public void RefreshAddUserBackpack(p_avatar_backpack_in_bag backpack)
    {
        if (AvatarSystemData == null)
        {
            return;
        }
        bool isFind = false;

        for (int i = 0; i < AvatarSystemData.user_info.backpack_list.Count; i++)
        {
            if (AvatarSystemData.user_info.backpack_list[i].id == backpack.id)
            {
                AvatarSystemData.user_info.backpack_list[i] = backpack;

                isFind = true;
                break;
            }
        }
        if (!isFind)
        {
            AvatarSystemData.user_info.backpack_list.Add(backpack);
        }

        // Materialcount from the backpack config is deducted from materials whose id equals the
        // config's Id. With no config both stay 0, so nothing is deducted.
        AvatarConfig.Backpack bp = ConfigManager.GetBackpack(backpack.id);
        int needCoust = 0;
        int materialId = 0;
        if (bp != null)
        {
            needCoust = bp.Materialcount;
            materialId = bp.Id;
        }

        // The loop breaks only after a clamp; otherwise it continues through every material with
        // that id. For example, remaining 3 and cost 5 gives -2, clamped to 0 and logged.
        for (int i = 0; i < AvatarSystemData.user_info.material_list.Count; i++)
        {
            if (AvatarSystemData.user_info.material_list[i].id == materialId)
            {
                AvatarSystemData.user_info.material_list[i].remaining -= needCoust;
                if (AvatarSystemData.user_info.material_list[i].remaining < 0)
                {
                    AvatarSystemData.user_info.material_list[i].remaining = 0;
                    Debuger.Log("---->>> error  RefreshAddUserBackpack  material_list  backpack.id " + backpack.id);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Same replace-or-append as RefreshAddUserHand, for body_list, but logs when the cache is
    /// missing.
    /// </summary>
    public void AvatarBagBodylistRefreshOne(p_avatar_body_in_bag body)
    {
        if (AvatarSystemData == null)
        {

            Debuger.Log("------>>> ************p_avatar_body_on_sell  AvatarGetToc ==null  ", LogColor.red);
            return;
        }
        bool isFind = false;
        for (int i = 0; i < AvatarSystemData.user_info.body_list.Count; i++)
        {
            if (AvatarSystemData.user_info.body_list[i].id == body.id)
            {
                AvatarSystemData.user_info.body_list[i] = body;
                isFind = true;
                break;
            }
        }
        if (!isFind)
        {
            AvatarSystemData.user_info.body_list.Add(body);
        }
    }
    /// <summary>
    /// Matches by suit_id, not suit.id, so an entry can be replaced by a suit with another id. When
    /// nothing matches, the suit is not added.
    /// </summary>
    public void AvatarBagSuitlistRefreshOne(p_avatar_suit_in_bag suit, int suit_id)
    {
        if (AvatarSystemData == null)
        {

            Debuger.Log("------>>> ************p_avatar_suit_on_sell  AvatarGetToc ==null  ", LogColor.red);
            return;
        }
        for (int i = 0; i < AvatarSystemData.user_info.suit_list.Count; i++)
        {
            if (AvatarSystemData.user_info.suit_list[i].id == suit_id)
            {

                AvatarSystemData.user_info.suit_list[i] = suit;
                break;
            }
        }
    }

    /// <summary>
    /// Appends without checking for an existing id, unlike RefreshAddUserHand, so two calls for one
    /// hand leave two entries.
    /// </summary>
    public void AvatarBagHandlistRefreshOne(p_avatar_hand_in_bag hand)
    {
        if (AvatarSystemData == null)
        {
            Debuger.Log("------>>> ************p_avatar_hand_in_bag  AvatarGetToc ==null  ", LogColor.red);
            return;
        }
        AvatarSystemData.user_info.hand_list.Add(hand);
    }
    /// <summary>
    /// This overload takes a backpack and appends to backpack_list, also without a duplicate check.
    /// </summary>
    public void AvatarBagHandlistRefreshOne(p_avatar_backpack_in_bag backpack)
    {
        if (AvatarSystemData == null)
        {
            Debuger.Log("------>>> ************p_avatar_backpack_in_bag  AvatarGetToc ==null  ", LogColor.red);
            return;
        }
        AvatarSystemData.user_info.backpack_list.Add(backpack);
    }
    /// <summary>
    /// Replaces or appends each made material by id. A null list returns at once, but
    /// AvatarSystemData is used without a null check.
    /// </summary>
    public void RefreshUpdateMaterialMake(List<p_avatar_material_in_bag> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            bool isFind = false;
            for (int j = 0; j < AvatarSystemData.user_info.material_list.Count; j++)
            {
                if (AvatarSystemData.user_info.material_list[j].id == list[i].id)
                {
                    AvatarSystemData.user_info.material_list[j] = list[i];
                    isFind = true;
                    break;
                }
            }
            if (!isFind)
            {
                AvatarSystemData.user_info.material_list.Add(list[i]);
            }
        }
    }
    /// <summary>
    /// Stored per account under the Agent_UID key, so Agent_UID must be set first. Reads give 0
    /// when no value exists, and each write saves at once.
    /// </summary>
    public int NewGuideIndex
    {
        get
        {
            if (PlayerPrefsWithAccount.HasKey(Agent_UID))
            {
                return PlayerPrefsWithAccount.GetInt(Agent_UID);
            }
            return 0;
        }
        set
        {
            PlayerPrefsWithAccount.SetInt(Agent_UID, value);
            PlayerPrefsWithAccount.Save();
        }
    }
    /// <summary>
    /// Only SetLastLoginFlagType changes this. Until then it holds the enum's default value.
    /// </summary>
    private LastLoginFlagType lastLoginFlag;

    public bool NeedContinueGame
    {
        get
        {
            bool ret = lastLoginFlag.Equals(LastLoginFlagType.NeedConnectAgain);
            return ret;
        }
    }

    /// <summary>
    /// 0 maps to NewGame and 1 to NeedConnectAgain. Any other flag keeps the previous value but is
    /// still logged.
    /// </summary>
    public void SetLastLoginFlagType(int flag)
    {
        switch (flag)
        {
            case 0:
                lastLoginFlag = LastLoginFlagType.NewGame;
                break;
            case 1:
                lastLoginFlag = LastLoginFlagType.NeedConnectAgain;
                break;
        }
        Debuger.Log("---->>> SetLastLoginFlagType  " + flag);
    }

    /// <summary>
    /// Maps job to level. It is created lazily by the setters, so it is null until one runs, and
    /// GetUserJobLevel then answers 0.
    /// </summary>
    public Dictionary<int, int> UserJobLevelDic { get; private set; }
    /// <summary>
    /// A plain overwrite: unlike SetUserJobUpLevel, it records no upgrade and unlocks no skills.
    /// </summary>
    public void SetUserJobLevel(int job, int level)
    {
        if (UserJobLevelDic == null)
        {
            UserJobLevelDic = new Dictionary<int, int>();
        }
        UserJobLevelDic[job] = level;
    }
    public Dictionary<int, List<int>> UserUnlockSkilDic;
    public void SetUserJobUpLevel(int job, int level)
    {
        Debuger.Log("---->> SetUserJobLevel  job " + job + " level " + level, LogColor.white);
        if (UserJobLevelDic == null)
        {
            UserJobLevelDic = new Dictionary<int, int>();
        }
        // Both result dictionaries are rebuilt on every call, so they hold only this call's
        // unlocks and earlier ones are dropped.
        UserUnlockSkilDic = new Dictionary<int, List<int>>();
        OpenLockSkillInfoDic = new Dictionary<int, List<int>>();
        // For an unseen job or a level that is not higher, the level is simply stored below, with
        // no upgrade info or unlocks.
        if (UserJobLevelDic.ContainsKey(job))
        {
            Debuger.Log("---->> SetUserJobLevel  UserJobLevelDic[job]  level " + UserJobLevelDic[job] + " level " + level, LogColor.white);
            if (UserJobLevelDic[job] < level)
            {
                UpgredeAttr info = new UpgredeAttr();
                info.Position = job;
                info.OldLevel = UserJobLevelDic[job];
                info.NewLevel = level;
                SetRoleUpgredeAttr(info);

                // Walks each level gained. For example, old 3 and new 5 checks levels 4 and 5.
                // Each level with a SkillUnlockConfig adds the level to OpenLockSkillInfoDic and
                // the config's SkillId to UserUnlockSkilDic, without repeats.
                for (int i = UserJobLevelDic[job] + 1; i <= level; i++)
                {
                    SkillUnlockConfig config = ConfigManager.GetSkillUnlockConfigByLevel(job, i);
                    if (config != null)
                    {
                        if (!OpenLockSkillInfoDic.ContainsKey(job))
                        {
                            OpenLockSkillInfoDic[job] = new List<int>();
                        }
                        if (!OpenLockSkillInfoDic[job].Contains(i))
                        {
                            OpenLockSkillInfoDic[job].Add(i);
                            Debuger.Log("---->> SetUserJobLevel  job " + job + " level " + i, LogColor.white);
                        }
                        if (!UserUnlockSkilDic.ContainsKey(job))
                        {
                            UserUnlockSkilDic[job] = new List<int>();
                        }
                        if (!UserUnlockSkilDic[job].Contains(config.SkillId))
                        {
                            UserUnlockSkilDic[job].Add(config.SkillId);
                        }
                    }
                }
            }
        }
        UserJobLevelDic[job] = level;
    }
    public int GetUserJobLevel(int job)
    {
        int level = 0;
        if (UserJobLevelDic != null && UserJobLevelDic.ContainsKey(job))
        {
            level = UserJobLevelDic[job];
        }
        return level;
    }
    /// <summary>
    /// ClearOpenLockSkillInfo sets this to null, so readers must handle null as well as an empty
    /// dictionary.
    /// </summary>
    public Dictionary<int, List<int>> OpenLockSkillInfoDic { get; private set; }
    public void ClearOpenLockSkillInfo()
    {
        OpenLockSkillInfoDic = null;
    }

    /// <summary>
    /// Holds the last upgrade recorded by SetUserJobUpLevel or SetRoleUpgredeAttr; nothing here
    /// clears it.
    /// </summary>
    private UpgredeAttr roleUpgredeInfo;
    public UpgredeAttr RoleUpgredeAttr
    {
        get
        {
            return roleUpgredeInfo;
        }
        private set
        {
        }
    }
    public void SetRoleUpgredeAttr(UpgredeAttr info)
    {
        roleUpgredeInfo = info;
    }
    /// <summary>
    /// Starts at the local clock until SetSeverTime supplies a value. UpdateSeverTime then moves it
    /// forward.
    /// </summary>
    System.DateTime sever_time = DateTime.Now;
    public DateTime SeverTime
    {
        get
        {
            return sever_time;
        }
        private set
        {
            sever_time = value;
        }
    }

    /// <summary>
    /// Midnight starting the day after the clock, built by adding one day and dropping the time of
    /// day.
    /// </summary>
    public DateTime NextDayTime
    {
        get
        {
            DateTime time = sever_time.AddDays(1);
            time = new DateTime(time.Year, time.Month, time.Day);
            return time;
        }
    }

    /// <summary>
    /// Seconds left until that midnight. For example, a clock at 22:30 gives 5400.
    /// </summary>
    public int ToNextDayTodayTime
    {
        get
        {
            return (int)(NextDayTime - sever_time).TotalSeconds;
        }
    }
    public bool isOnNewDay()
    {
        bool isOn = false;
        return isOn;
    }
    /// <summary>
    /// time counts seconds from the fixed base DateTime below, so 3600 gives 09:00 on the base day.
    /// </summary>
    public void SetSeverTime(int time)
    {
        sever_time = new DateTime(1970, 1, 1, 8, 0, 0);
        sever_time = sever_time.AddSeconds(time);

    }
    /// <summary>
    /// delta is in seconds, and fractions are kept because AddSeconds takes a double.
    /// </summary>
    public void UpdateSeverTime(float delta)
    {
        SeverTime = SeverTime.AddSeconds(delta);
    }



    public RetDetailInfo SelfDetailInfo { get; private set; }
    public RetDetailInfo OtherDetailInfo { get; private set; }

    /// <summary>
    /// Marks Self as the current detail view and copies the record's NewAccount into the GameData
    /// field when data is not null.
    /// </summary>
    public void SetSelfDetailInfo(RetDetailInfo data)
    {
        SelfDetailInfo = data;
        CurDetailInfoType = DetailInfoType.Self;
        if (data != null)
        {
            Singleton<GameData>.Instance.NewAccount = data.NewAccount;
        }
    }
    /// <summary>
    /// The detail record takes any value, but the GameData field changes only for a non-empty one.
    /// An empty value therefore updates only the record.
    /// </summary>
    public void SetSelfDetailInfoNewAccount(string new_account)
    {
        if (SelfDetailInfo != null)
        {
            SelfDetailInfo.NewAccount = new_account;
        }
        if (!string.IsNullOrEmpty(new_account))
        {
            Singleton<GameData>.Instance.NewAccount = new_account;
        }
    }
    public DetailInfoType CurDetailInfoType;
    /// <summary>
    /// Switches CurDetailInfoType to Other while SelfDetailInfo stays cached.
    /// </summary>
    public void SetOtherDetailInfo(RetDetailInfo data)
    {
        OtherDetailInfo = data;
        CurDetailInfoType = DetailInfoType.Other;
        Debuger.Log("------>>  ******************  DetailInfoType.Other  ****************   ");
    }

    public List<MsgMatchMemberRecord> MatchMemberRecord { get; private set; }
    /// <summary>
    /// Keeps the message's List reference; a null msg throws.
    /// </summary>
    public void SetMatchMemberRecord(MsgMatchMemberRecordList msg)
    {
        MatchMemberRecord = msg.List;
    }
    /// <summary>
    /// Adds to the matching currency on the cached self info. Other MoneyType values, or a missing
    /// SelfDetailInfo, are ignored.
    /// </summary>
    public void RefreshPlusMoney(MoneyType type, uint money)
    {
        if (SelfDetailInfo == null)
        {
            return;
        }
        switch (type)
        {
            case MoneyType.Euro:
                SelfDetailInfo.Euro += money;
                break;
            case MoneyType.GoldenBall:
                SelfDetailInfo.GoldenBall += money;
                break;

            case MoneyType.Diamond:
                SelfDetailInfo.Diamond += money;
                break;
        }
    }
    /// <summary>
    /// Mirror of RefreshPlusMoney that subtracts from the same three currency fields.
    /// </summary>
    public void RefreshMinusMoney(MoneyType type, uint money)
    {
        if (SelfDetailInfo == null)
        {
            return;
        }
        switch (type)
        {
            case MoneyType.Euro:
                SelfDetailInfo.Euro -= money;
                break;
            case MoneyType.GoldenBall:
                SelfDetailInfo.GoldenBall -= money;
                break;
            case MoneyType.Diamond:
                SelfDetailInfo.Diamond -= money;
                break;
        }
    }
    public p_season_end_info SeasonEndInfo;
    public p_season_end_info MatchEndCupInfo = new p_season_end_info();
    public m_honor_list_toc HonorListToc;
    public m_check_season_toc CheckSeasonToc;

    #region NewEvenunth
    /// <summary>
    /// Rank entries keyed by user id. jobRankDic nests such a dictionary under an int key.
    /// </summary>
    public Dictionary<ulong, message.RetFansNumRankList.FansUser> fansRankDic = new Dictionary<ulong, message.RetFansNumRankList.FansUser>();
    public Dictionary<int, Dictionary<ulong, message.RetJobNumRankList.JobsUser>> jobRankDic = new Dictionary<int, Dictionary<ulong, RetJobNumRankList.JobsUser>>();
    public int NewsFansNumber;

    #endregion

    #region NewTeam

	/// <summary>
	/// Team-match state. selectInvitationDic starts null, unlike the other collections here, so it
	/// must be created before use.
	/// </summary>
	public bool isTeamMatch = false;
		public uint teamID = 0;
		public List<p_team_user_info> teamUserInfoList = new List<p_team_user_info> ();
		public p_team_user_info leaderUserInfo = new p_team_user_info();
		public List<RetFollowList.FollowUser> teamGetInvitationList = new List<RetFollowList.FollowUser>();
		public Dictionary <ulong,ulong> selectInvitationDic;
        /// <summary>
        /// Queued invite pushes are held apart from curTeamInvitePush, which is a separate single
        /// slot.
        /// </summary>
        public Queue<m_team_invite_push_toc> teamInvitePushQueue = new Queue<m_team_invite_push_toc>();
		public m_team_invite_push_toc curTeamInvitePush;
    public bool showFinishMatchCount = false;
    public int finishMatchCount = 0;

    public bool matchTeamDismiss = false;
    public p_team_user_info changePlayerTeamUserInfo = null;
    #endregion
}
