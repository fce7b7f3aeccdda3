// Stand-in for the game's servers: in-memory players and the login sequence (Login_1, gateway and
// chat addresses and logins, heartbeats, the lobby's start-up requests). Replies are built from the
// request and from what earlier requests stored.
using System;
using System.Collections.Generic;
using message;
using UnityNetwork;

namespace GameServer
{
    public partial class Session
    {
        public string Account, Password, Key, NewAccount, NickName;
        public ulong RoleId;
        public Connection Gateway, Chat, Match;
    }

    public partial class Server
    {
        /// <summary>ErrMsgConfig rows the client shows for these codes.</summary>
        public const uint ErrNotLoggedIn = 7, ErrNoPlayer = 8, ErrNotHandled = 99;

        private readonly Dictionary<string, Session> m_sessions = new Dictionary<string, Session>();
        private readonly Dictionary<string, Session> m_accounts = new Dictionary<string, Session>();
        private ulong m_nextRoleId = 10001;

        public IEnumerable<Session> Players { get { return m_accounts.Values; } }

        private int Now { get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ClockOffset; } }

        private void RegisterHandlers()
        {
            m_httpHandlers[(int)MsgType.Login] = Login;
            m_httpHandlers[(int)MsgType.RetGWAddr] = (s, a) => new RetGWAddr { Address = "127.0.0.1:" + GatewayPort, Key = s.Key };
            m_httpHandlers[(int)MsgType.RetChatAddr] = (s, a) => new RetChatAddr { Address = "127.0.0.1:" + ChatPort };
            m_httpHandlers[(int)MsgType.UserDetailInfo] = DetailInfo;
            m_httpHandlers[(int)MsgType.HonorList] = (s, a) => HonorList(ByRole(a) ?? s);
            m_httpHandlers[(int)MsgType.CheckSeason] = CheckSeason;
            m_httpHandlers[(int)MsgType.RetLastLoginGSInfo] = LastLogin;
            RegisterLobby();
        }

        /// <summary>Login_1: an unknown or empty account gets a new player; the key is also the cookie.</summary>
        private object Login(Session none, Dictionary<string, string> args)
        {
            string account;
            args.TryGetValue("a", out account);
            Session s = null;
            bool created = string.IsNullOrEmpty(account) || !m_accounts.TryGetValue(account, out s);
            if (created)
            {
                ulong id = m_nextRoleId++;
                s = new Session { RoleId = id, Account = string.IsNullOrEmpty(account) ? "guest" + id : account, Password = "pw" + id };
                s.NewAccount = "球员" + id;
                s.GuideId = GuideDone ? NewGuideMgr.NewGuideMark_Finish : 0;
                s.Finished = GuideDone ? TeamOpenMatches : 0;
                s.Season = SeasonAt(Now);
                m_accounts[s.Account] = s;
            }
            s.Key = Guid.NewGuid().ToString("N");
            s.LoginTime = Now;
            m_sessions[s.Key] = s;
            RetLoginMsg msg = new RetLoginMsg
            {
                Account = s.Account, Id = s.RoleId, IsNewbie = created, Password = s.Password, Key = s.Key,
                guideId = s.GuideId, NewAccount = s.NewAccount, server_time = Now, season_end_info = EndSeason(s, Now)
            };
            for (int pos = 1; pos <= 3; pos++)
            {
                msg.Players.Add(new RetLoginMsg.m_role_data_item { pos = pos, level = s.JobLevel[pos - 1] });
            }
            return msg;
        }

        /// <summary>The match the player is in while it runs (null when it has ended or, a tutorial, been left).</summary>
        private Match Running(Session s)
        {
            return s.Playing != null && m_playing.Contains(s.Playing) ? s.Playing : null;
        }

        /// <summary>RetLastLoginGSInfo: flag 1 and where to go back to while the player's match runs; else flag 0.</summary>
        private object LastLogin(Session s, Dictionary<string, string> args)
        {
            Match m = Running(s);
            if (m == null || m.Tutorial != 0)
            {
                return new RetLastLoginGSInfo();
            }
            return new RetLastLoginGSInfo
            {
                user_id = s.RoleId, flag = 1, job = m.Users[Array.IndexOf(m.Humans, s)].job, addr = "127.0.0.1:" + MatchPort,
                game_mode = m.Team != null ? GameMode.Team3v3 : GameMode.Free3v3, team_id = m.Team != null ? m.Team.Id : 0, scene_id = SceneId
            };
        }

        private Session ByRole(Dictionary<string, string> args)
        {
            string u;
            ulong id;
            if (!args.TryGetValue("u", out u) || !ulong.TryParse(u, out id))
            {
                return null;
            }
            foreach (Session s in m_accounts.Values)
            {
                if (s.RoleId == id)
                {
                    return s;
                }
            }
            return null;
        }

        private object DetailInfo(Session self, Dictionary<string, string> args)
        {
            Session s = ByRole(args);
            if (s == null)
            {
                return new RetErrorMsg { RetCode = ErrNoPlayer };
            }
            return Detail(self, s);
        }

        /// <summary>Each new link registers the messages its server answers.</summary>
        internal void Register(Connection c)
        {
            MessageData d = c.Parse.curMessageData;
            switch (c.Link)
            {
                case Link.Gateway:
                    d.RegHandle<ReqGWLoginTos>((int)MsgType.ReqGWLogin, m =>
                    {
                        Session s;
                        m_sessions.TryGetValue(m.Key ?? "", out s);
                        if (s != null)
                        {
                            if (s.Gateway != null && s.Gateway != c)
                            {
                                s.Gateway.Send((int)MsgType.m_kicked_out, new m_kicked_out_toc { reason = EKickType.KickSameAccount });
                            }
                            s.NickName = m.Name;
                            s.Gateway = c;
                            c.Session = s;
                        }
                        c.Send((int)MsgType.ReqGWLogin, new RetGWLoginToc { RetCode = s == null ? (int)ErrNotLoggedIn : 0 });
                    });
                    d.RegHandle<GWHeartBeat>((int)MsgType.GWHeartBeat, m => c.Send((int)MsgType.GWHeartBeat, new GWHeartBeat { server_time = Now }));
                    break;
                case Link.Chat:
                    d.RegHandle<m_chat_login_tos>((int)MsgType.ChatLogin, m =>
                    {
                        Session s;
                        m_sessions.TryGetValue(m.Key ?? "", out s);
                        if (s != null)
                        {
                            s.Chat = c;
                            c.Session = s;
                        }
                        c.Send((int)MsgType.ChatLogin, new m_chat_login_toc { reason = s == null ? (int)ErrNotLoggedIn : 0 });
                    });
                    d.RegHandle<ChatHeartBeat>((int)MsgType.ChatHeartBeat, m => c.Send((int)MsgType.ChatHeartBeat, new ChatHeartBeat()));
                    break;
            }
            RegisterMore(c, d);
        }

        internal void Closed(Connection c)
        {
            Session s = c.Session;
            if (s == null)
            {
                return;
            }
            if (s.Gateway == c) s.Gateway = null;
            if (s.Chat == c) s.Chat = null;
            if (s.Match == c) s.Match = null;
        }

        /// <summary>/login (Login_2): the match server's address, as JSON; the match key is the player's login key.
        /// An unknown key gets no "Key" member: its first member is the error code.</summary>
        private string Login2(Dictionary<string, string> form)
        {
            string key;
            if (!form.TryGetValue("key", out key) || !m_sessions.ContainsKey(key))
            {
                return "{\"Code\":\"" + ErrNotLoggedIn + "\"}";
            }
            return "{\"Key\":\"" + key + "\",\"Address\":\"127.0.0.1:" + MatchPort + "\",\"SceneID\":" + SceneId + ",\"Mode\":1}";
        }

        partial void RegisterMore(Connection c, MessageData d);
    }
}
