// Stand-in for the game's servers: the lobby's /msg requests (profile, relations, settings, role and
// match records, the rank lists, session refresh). Replies are built from the stored players and
// from the stored results of the matches they played.
using System;
using System.Collections.Generic;
using System.Linq;
using message;
using UnityNetwork;

namespace GameServer
{
    public partial class Session
    {
        public uint Icon = 1, Sex, Age, Location, CupLevel = 1, CupStars;
        public string Email = "";
        public int LoginTime, RenameTime, FansReported;
        /// <summary>Per job (FW, MF, DF): level and the experience gathered within it.</summary>
        public readonly int[] JobLevel = { 1, 1, 1 }, JobExp = { 0, 0, 0 };
        /// <summary>Followed role id to the time of the follow.</summary>
        public readonly Dictionary<ulong, int> Follows = new Dictionary<ulong, int>();
        public readonly List<ulong> Blacks = new List<ulong>();
        public readonly Dictionary<ulong, string> NoteNames = new Dictionary<ulong, string>();
        /// <summary>The state codes of RelationItem: 0 offline, 1 online, 2 in a match, 3 in a team match, 4 in a team room.</summary>
        public uint State
        {
            get { return Gateway == null ? 0u : Playing != null && Match != null ? (Playing.Team != null ? 3u : 2u) : Team != null ? 4u : 1u; }
        }
    }

    /// <summary>One finished match: its players (player_id order) and their statistics.</summary>
    public class StoredMatch
    {
        public int Id, Time, HomeGoals, AwayGoals, MvpId;
        public List<p_user_info> Users;
        public List<m_player_statistic> Stats;
    }

    public partial class Server
    {
        /// <summary>ErrMsgConfig rows the lobby answers use.</summary>
        public const uint ErrParam = 1, ErrNameTaken = 4, ErrBadName = 5, ErrFollowed = 9, ErrNotFollowed = 10;
        private const int RenameDays = 30;

        private readonly List<StoredMatch> m_matches = new List<StoredMatch>();

        private void RegisterLobby()
        {
            m_httpHandlers[(int)MsgType.RetRelationStat] = RelationStat;
            m_httpHandlers[(int)MsgType.GameCenterLogin] = RoleList;
            m_httpHandlers[(int)MsgType.ViewRoleStatistic] = RoleStatistic;
            m_httpHandlers[(int)MsgType.AddFollow] = AddFollow;
            m_httpHandlers[(int)MsgType.UnfollowUser] = (s, a) => Change(ByRole(a) != null && s.Follows.Remove(ByRole(a).RoleId), ErrNotFollowed);
            m_httpHandlers[(int)MsgType.FollowList] = (s, a) => FollowList(ByRole(a) ?? s);
            m_httpHandlers[(int)MsgType.FansList] = FansList;
            m_httpHandlers[(int)MsgType.RivalsList] = RivalsList;
            m_httpHandlers[(int)MsgType.BlacksList] = BlacksList;
            m_httpHandlers[(int)MsgType.AddBlackUser] = AddBlack;
            m_httpHandlers[(int)MsgType.RemoveBlackUser] = (s, a) => Change(ByRole(a) != null && s.Blacks.Remove(ByRole(a).RoleId), ErrNoPlayer);
            m_httpHandlers[(int)MsgType.SetIcon] = (s, a) => { s.Icon = UInt(a, "i"); return null; };
            m_httpHandlers[(int)MsgType.RenameUserNoteName] = NoteName;
            m_httpHandlers[(int)MsgType.GetGameData] = (s, a) => new RetGetGameData { RoleId = (ByRole(a) ?? s).RoleId, career_recode = Statistic(ByRole(a) ?? s, 0, 0) };
            m_httpHandlers[(int)MsgType.SetFillInfo] = (s, a) => { FillInfo(s, a); return null; };
            m_httpHandlers[(int)MsgType.SetAccount] = SetAccount;
            m_httpHandlers[(int)MsgType.MyMatchRecords] = MatchRecords;
            m_httpHandlers[(int)MsgType.MatchMemberRecord] = MemberRecords;
            m_httpHandlers[(int)MsgType.RetGLevelRank] = LevelRank;
            m_httpHandlers[(int)MsgType.RetFansNumRank] = FansRank;
            m_httpHandlers[(int)MsgType.RetJobNumRank] = JobRank;
            m_httpHandlers[(int)MsgType.RetChatPlayerState] = (s, a) => ByRole(a) == null ? (object)new RetErrorMsg { RetCode = ErrNoPlayer } : new RetPlayerState { State = ByRole(a).State };
            m_httpHandlers[(int)MsgType.LogError] = (s, a) => { Console.Error.WriteLine("client error: " + Arg(a, "errormsg")); return null; };
            m_httpHandlers[(int)MsgType.RefreshSession] = RefreshSession;
            RegisterAvatar();
        }

        private static string Arg(Dictionary<string, string> args, string key)
        {
            string v;
            return args.TryGetValue(key, out v) ? v : "";
        }

        private static uint UInt(Dictionary<string, string> args, string key)
        {
            uint v;
            uint.TryParse(Arg(args, key), out v);
            return v;
        }

        private Session Player(ulong id)
        {
            return m_accounts.Values.FirstOrDefault(p => p.RoleId == id);
        }

        private IEnumerable<Session> Fans(Session s)
        {
            return m_accounts.Values.Where(p => p.Follows.ContainsKey(s.RoleId)).OrderByDescending(p => p.Follows[s.RoleId]);
        }

        private static object Change(bool done, uint err)
        {
            return done ? null : new RetErrorMsg { RetCode = err };
        }

        /// <summary>UserDetailInfo: the player as the asking player sees them.</summary>
        private RetDetailInfo Detail(Session self, Session s)
        {
            int renameLeft = s.RenameTime == 0 ? 0 : RenameDays - (Now - s.RenameTime) / 86400;
            string note;
            self.NoteNames.TryGetValue(s.RoleId, out note);
            return new RetDetailInfo
            {
                Account = s.Account, NewAccount = s.NewAccount, RoleId = s.RoleId, Icon = s.Icon, Sex = s.Sex,
                Age = s.Age, Location = s.Location, PlayNum = (uint)Rows(s).Count(), IsFollow = self.Follows.ContainsKey(s.RoleId),
                IsBlack = self.Blacks.Contains(s.RoleId), NoteName = note ?? "", FollowNum = (uint)s.Follows.Count,
                FansNum = (uint)Fans(s).Count(), RivalNum = (uint)Rivals(s).Count(), BlackNum = (uint)s.Blacks.Count,
                ModifyEndDay = (uint)Math.Max(renameLeft, 0), Season = s.Season, Level = s.CupLevel, Scores = s.CupStars,
                Euro = s.Euro, GoldenBall = s.GoldenBall, Diamond = s.Diamond
            };
        }

        /// <summary>RelationStat: counts, and the fans that came since the last ask.</summary>
        private object RelationStat(Session self, Dictionary<string, string> args)
        {
            Session s = ByRole(args) ?? self;
            int fans = Fans(s).Count();
            RetRelationStat msg = new RetRelationStat
            {
                FollowNum = (uint)s.Follows.Count, FansNum = (uint)fans, FansAddNum = (uint)Math.Max(fans - s.FansReported, 0),
                BlackNum = (uint)s.Blacks.Count, RivalNum = (uint)Rivals(s).Count()
            };
            s.FansReported = fans;
            return msg;
        }

        /// <summary>AddFollow: by role id, or (u empty) by the player's name.</summary>
        private object AddFollow(Session self, Dictionary<string, string> args)
        {
            string name = Arg(args, "newAccount");
            Session t = ByRole(args) ?? m_accounts.Values.FirstOrDefault(p => p.NewAccount == name);
            if (t == null || t == self)
            {
                return new RetErrorMsg { RetCode = t == null ? ErrNoPlayer : ErrParam };
            }
            if (self.Follows.ContainsKey(t.RoleId))
            {
                return new RetErrorMsg { RetCode = ErrFollowed };
            }
            self.Follows[t.RoleId] = Now;
            return null;
        }

        private object AddBlack(Session self, Dictionary<string, string> args)
        {
            Session t = ByRole(args);
            if (t == null || t == self)
            {
                return new RetErrorMsg { RetCode = t == null ? ErrNoPlayer : ErrParam };
            }
            if (!self.Blacks.Contains(t.RoleId))
            {
                self.Blacks.Add(t.RoleId);
            }
            return null;
        }

        private string Note(Session self, Session t)
        {
            string note;
            return self.NoteNames.TryGetValue(t.RoleId, out note) ? note : "";
        }

        private RetFollowList FollowList(Session s)
        {
            RetFollowList msg = new RetFollowList();
            foreach (ulong id in s.Follows.Keys)
            {
                Session t = Player(id);
                msg.players.Add(new RetFollowList.FollowUser
                {
                    RoleId = t.RoleId, Account = t.Account, NewAccount = t.NewAccount, Icon = t.Icon, Sex = t.Sex, State = t.State,
                    FollowState = t.Follows.ContainsKey(s.RoleId) ? 1u : 0u, LoginTime = (uint)t.LoginTime, NoteName = Note(s, t),
                    RankLevel = t.CupLevel, RankScores = t.CupStars
                });
            }
            return msg;
        }

        /// <summary>FansList: newest fans first; p = "min,max" is an inclusive index range.</summary>
        private object FansList(Session self, Dictionary<string, string> args)
        {
            Session s = ByRole(args) ?? self;
            string[] range = Arg(args, "p").Split(',');
            int min, max;
            if (range.Length != 2 || !int.TryParse(range[0], out min) || !int.TryParse(range[1], out max))
            {
                return new RetErrorMsg { RetCode = ErrParam };
            }
            RetFansList msg = new RetFansList();
            foreach (Session t in Fans(s).Skip(min).Take(max - min + 1))
            {
                msg.players.Add(new RetFansList.FanUser
                {
                    RoleId = t.RoleId, NewAccount = t.NewAccount, Icon = t.Icon, Sex = t.Sex, State = t.State,
                    FollowState = s.Follows.ContainsKey(t.RoleId) ? 1u : 0u, LoginTime = (uint)t.LoginTime, NoteName = Note(s, t),
                    Level = t.CupLevel, Score = t.CupStars
                });
            }
            return msg;
        }

        private object BlacksList(Session self, Dictionary<string, string> args)
        {
            Session s = ByRole(args) ?? self;
            RetBlacksList msg = new RetBlacksList();
            foreach (Session t in s.Blacks.Select(Player))
            {
                msg.players.Add(new RetBlacksList.BlackUser
                {
                    RoleId = t.RoleId, NewAccount = t.NewAccount, Icon = t.Icon, Sex = t.Sex, State = t.State,
                    FollowState = s.Follows.ContainsKey(t.RoleId) ? 1u : 0u, LoginTime = (uint)t.LoginTime
                });
            }
            return msg;
        }

        /// <summary>Rivals: the human players who beat s, with how often.</summary>
        private Dictionary<ulong, int> Rivals(Session s)
        {
            Dictionary<ulong, int> wins = new Dictionary<ulong, int>();
            foreach (StoredMatch m in m_matches)
            {
                m_player_statistic me = m.Stats.FirstOrDefault(r => !r.is_npc && r.role_id == s.RoleId);
                if (me == null || Result(m, me.player_id) != 2)
                {
                    continue;
                }
                foreach (m_player_statistic r in m.Stats.Where(r => !r.is_npc && Home(r.player_id) != Home(me.player_id)))
                {
                    int n;
                    wins.TryGetValue(r.role_id, out n);
                    wins[r.role_id] = n + 1;
                }
            }
            return wins;
        }

        private object RivalsList(Session self, Dictionary<string, string> args)
        {
            Session s = ByRole(args) ?? self;
            RetRivalsList msg = new RetRivalsList();
            foreach (KeyValuePair<ulong, int> rival in Rivals(s))
            {
                Session t = Player(rival.Key);
                msg.players.Add(new RetRivalsList.RivalUser
                {
                    RoleId = t.RoleId, NewAccount = t.NewAccount, Icon = t.Icon, Sex = t.Sex, State = t.State,
                    LoginTime = (uint)t.LoginTime, NoteName = Note(s, t), WinMeCount = (uint)rival.Value
                });
            }
            return msg;
        }

        private object NoteName(Session self, Dictionary<string, string> args)
        {
            Session t = ByRole(args);
            if (t == null)
            {
                return new RetErrorMsg { RetCode = ErrNoPlayer };
            }
            self.NoteNames[t.RoleId] = Arg(args, "name");
            return new MsgRename { RoleId = t.RoleId, name = self.NoteNames[t.RoleId] };
        }

        private static void FillInfo(Session s, Dictionary<string, string> args)
        {
            s.Sex = UInt(args, "s");
            s.Email = Arg(args, "e");
            s.Age = UInt(args, "n");
        }

        /// <summary>SetAccount: a new display name (unique), at most once per RenameDays.</summary>
        private object SetAccount(Session s, Dictionary<string, string> args)
        {
            string name = Arg(args, "a").Trim();
            if (name.Length == 0 || s.RenameTime != 0 && Now - s.RenameTime < RenameDays * 86400)
            {
                return new RetErrorMsg { RetCode = ErrBadName };
            }
            if (m_accounts.Values.Any(p => p != s && p.NewAccount == name))
            {
                return new RetErrorMsg { RetCode = ErrNameTaken };
            }
            FillInfo(s, args);
            s.NewAccount = name;
            s.RenameTime = Now;
            return new RetSetAccount { Account = name, ModifyEndDay = RenameDays };
        }

        /// <summary>GameCenterLogin: the player's three roles; role_id is the role id * 10 + position.</summary>
        private object RoleList(Session s, Dictionary<string, string> args)
        {
            m_view_role_list_toc msg = new m_view_role_list_toc { account = s.Account };
            for (int pos = 1; pos <= 3; pos++)
            {
                msg.list.Add(new m_view_role_list_toc.m_role_info_item
                {
                    role_id = s.RoleId * 10 + (ulong)pos, pos = pos, level = s.JobLevel[pos - 1], exp = (ulong)s.JobExp[pos - 1],
                    avatar = Worn(s, pos)
                });
            }
            return msg;
        }

        private object RoleStatistic(Session self, Dictionary<string, string> args)
        {
            ulong roleId;
            ulong.TryParse(Arg(args, "roleid"), out roleId);
            Session s = Player(roleId / 10);
            int job = (int)(roleId % 10);
            if (s == null || job < 1 || job > 3)
            {
                return new RetErrorMsg { RetCode = ErrNoPlayer };
            }
            DateTimeOffset today = Today;
            int week = Unix(today.AddDays(-(((int)today.DayOfWeek + 6) % 7)));
            return new m_view_role_statistic_toc
            {
                role_id = roleId, today_record = Statistic(s, job, Unix(today)), week_record = Statistic(s, job, week),
                career_record = Statistic(s, job, 0)
            };
        }

        private static int Unix(DateTimeOffset time)
        {
            return (int)time.ToUnixTimeSeconds();
        }

        /// <summary>The start of the day of Now on the client's clock (UTC+8).</summary>
        private DateTimeOffset Today
        {
            get
            {
                DateTimeOffset now = DateTimeOffset.FromUnixTimeSeconds(Now).ToOffset(TimeSpan.FromHours(8));
                return new DateTimeOffset(now.Date, now.Offset);
            }
        }

        /// <summary>Start of the rank lists' period t: 1 today, 2 this month, 3 (or else) all time.</summary>
        private int Since(uint t)
        {
            DateTimeOffset today = Today;
            return t == 1 ? Unix(today) : t == 2 ? Unix(today.AddDays(1 - today.Day)) : 0;
        }

        private static bool Home(int playerId)
        {
            return playerId < PlayersPerSide;
        }

        /// <summary>1 win, 2 loss, 3 draw, for the side of playerId.</summary>
        private static int Result(StoredMatch m, int playerId)
        {
            int diff = (m.HomeGoals - m.AwayGoals) * (Home(playerId) ? 1 : -1);
            return diff > 0 ? 1 : diff < 0 ? 2 : 3;
        }

        /// <summary>The player's rows in the stored matches since a time, of one job (0 = all).</summary>
        private IEnumerable<KeyValuePair<StoredMatch, m_player_statistic>> Rows(Session s, int job = 0, int since = 0)
        {
            foreach (StoredMatch m in m_matches.Where(m => m.Time >= since))
            {
                m_player_statistic r = m.Stats.FirstOrDefault(x => !x.is_npc && x.role_id == s.RoleId);
                if (r != null && (job == 0 || m.Users[r.player_id].job == job))
                {
                    yield return new KeyValuePair<StoredMatch, m_player_statistic>(m, r);
                }
            }
        }

        private m_match_statistic_data Statistic(Session s, int job, int since)
        {
            m_match_statistic_data d = new m_match_statistic_data { recode_time = Now };
            foreach (KeyValuePair<StoredMatch, m_player_statistic> row in Rows(s, job, since))
            {
                int result = Result(row.Key, row.Value.player_id);
                d.match_count++;
                d.wins += result == 1 ? 1 : 0;
                d.failure += result == 2 ? 1 : 0;
                d.draw += result == 3 ? 1 : 0;
                d.score += row.Value.scores;
                d.mvp_count += row.Key.MvpId == row.Value.player_id ? 1 : 0;
                d.goal_count += row.Value.goals;
                d.assist_count += row.Value.assists;
                d.steal_count += row.Value.steals;
                d.intercept_count += row.Value.intercept;
            }
            return d;
        }

        /// <summary>MyMatchRecords: oldest first (the client reverses the list).</summary>
        private object MatchRecords(Session self, Dictionary<string, string> args)
        {
            MsgMatchRecordList msg = new MsgMatchRecordList();
            foreach (KeyValuePair<StoredMatch, m_player_statistic> row in Rows(ByRole(args) ?? self))
            {
                m_player_statistic r = row.Value;
                msg.List.Add(new MsgMatchRecord
                {
                    Id = row.Key.Id, NickName = row.Key.Users[r.player_id].name, Job = row.Key.Users[r.player_id].job,
                    MatchResult = Result(row.Key, r.player_id), Goals = r.goals, Assists = r.assists, Intercept = r.intercept,
                    Steals = r.steals, Scores = r.scores, IsMvp = row.Key.MvpId == r.player_id
                });
            }
            return msg;
        }

        /// <summary>MatchMemberRecord: the other players of one of the player's matches.</summary>
        private object MemberRecords(Session self, Dictionary<string, string> args)
        {
            Session s = ByRole(args) ?? self;
            int id;
            int.TryParse(Arg(args, "id"), out id);
            StoredMatch m = m_matches.FirstOrDefault(x => x.Id == id);
            if (m == null)
            {
                return new RetErrorMsg { RetCode = ErrParam };
            }
            MsgMatchMemberRecordList msg = new MsgMatchMemberRecordList();
            foreach (m_player_statistic r in m.Stats.Where(x => x.is_npc || x.role_id != s.RoleId))
            {
                p_user_info u = m.Users[r.player_id];
                Session t = r.is_npc ? null : Player(r.role_id);
                msg.List.Add(new MsgMatchMemberRecord
                {
                    RoleId = r.role_id, NickName = u.name, NewAccount = r.new_account, Icon = r.Icon, Sex = (uint)r.sex, Job = u.job,
                    DLevel = u.ai_level, IsFollow = t != null && self.Follows.ContainsKey(t.RoleId), Goals = r.goals,
                    Assists = r.assists, Intercept = r.intercept, Steals = r.steals, Scores = r.scores, IsMvp = m.MvpId == r.player_id
                });
            }
            return msg;
        }

        /// <summary>Division rank: by cup level, then stars; t 3 by the cup each player ended the last season with.</summary>
        private object LevelRank(Session self, Dictionary<string, string> args)
        {
            RetGLevelRankList msg = new RetGLevelRankList();
            uint last = SeasonAt(Now) - 1;
            var rows = m_accounts.Values.Select(s => new { s, cup = Cup(s, UInt(args, "t") == 3 ? last : s.Season) }).Where(r => r.cup != null);
            foreach (var r in rows.OrderByDescending(r => r.cup.Level).ThenByDescending(r => r.cup.Scores))
            {
                msg.Players.Add(new RetGLevelRankList.LevelUser
                {
                    Id = r.s.RoleId, Rank = (uint)msg.Players.Count + 1, Account = r.s.NewAccount, Icon = r.s.Icon, Sex = r.s.Sex,
                    Location = r.s.Location, Level = r.cup.Level, Stars = r.cup.Scores
                });
            }
            return msg;
        }

        /// <summary>Fans rank: by fans gained in the period (all fans for t 3).</summary>
        private object FansRank(Session self, Dictionary<string, string> args)
        {
            int since = Since(UInt(args, "t"));
            RetFansNumRankList msg = new RetFansNumRankList();
            var rows = m_accounts.Values.Select(s => new { s, all = Fans(s).Count(), inc = Fans(s).Count(f => f.Follows[s.RoleId] >= since) });
            foreach (var r in rows.OrderByDescending(r => r.inc).ThenByDescending(r => r.all))
            {
                msg.Players.Add(new RetFansNumRankList.FansUser
                {
                    Id = r.s.RoleId, Rank = (uint)msg.Players.Count + 1, Account = r.s.NewAccount, Icon = r.s.Icon, Sex = r.s.Sex,
                    IncFanNum = (uint)r.inc, AllFanNum = (uint)r.all
                });
            }
            return msg;
        }

        /// <summary>Job rank j (1 FW goals, 2 MF assists, 3 DF interceptions) over the period t.</summary>
        private object JobRank(Session self, Dictionary<string, string> args)
        {
            int job = (int)UInt(args, "j");
            int since = Since(UInt(args, "t"));
            RetJobNumRankList msg = new RetJobNumRankList();
            var rows = m_accounts.Values.Select(s => new { s, d = Statistic(s, job, since) }).Where(r => r.d.match_count > 0);
            foreach (var r in rows.OrderByDescending(r => job == 1 ? r.d.goal_count : job == 2 ? r.d.assist_count : r.d.intercept_count))
            {
                msg.Players.Add(new RetJobNumRankList.JobsUser
                {
                    Id = r.s.RoleId, Rank = (uint)msg.Players.Count + 1, Account = r.s.NewAccount, Icon = r.s.Icon, Sex = r.s.Sex,
                    Goals = (uint)r.d.goal_count, Assists = (uint)r.d.assist_count, Intercept = (uint)r.d.intercept_count,
                    Wins = (uint)r.d.wins
                });
            }
            return msg;
        }

        /// <summary>RefreshSession: a new key for the cookie's player (the reply sets it as the cookie).</summary>
        private object RefreshSession(Session s, Dictionary<string, string> args)
        {
            if (s == null)
            {
                return new RetErrorMsg { RetCode = ErrNoPlayer };
            }
            s.Key = Guid.NewGuid().ToString("N");
            m_sessions[s.Key] = s;
            return null;
        }

        partial void RegisterMore(Connection c, MessageData d)
        {
            switch (c.Link)
            {
                case Link.Gateway:
                    RegisterTeam(c, d);
                    break;
                case Link.Chat:
                    RegisterChat(c, d);
                    break;
                case Link.Match:
                    RegisterMatch(c, d);
                    break;
            }
        }
    }
}
