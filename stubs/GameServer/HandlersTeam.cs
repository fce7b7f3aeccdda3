// Stand-in for the game's servers: the team rooms on the gateway (m_team_* 701-716). A team has
// three slots; a slot without a player is an AI filler of a position. Changes are pushed to every
// member's gateway link; starting a game hands all members the match server's address.
using System;
using System.Collections.Generic;
using System.Linq;
using message;
using UnityNetwork;

namespace GameServer
{
    public class Team
    {
        public uint Id;
        public ulong Leader;
        public readonly p_team_user_info[] Slots = new p_team_user_info[Server.PlayersPerSide];
        public Match Match;
    }

    public partial class Session
    {
        public Team Team;
        /// <summary>Normal matches finished (tutorials don't count); team games open at TeamOpenMatches.</summary>
        public int Finished;
    }

    public partial class Server
    {
        public const uint ErrNoTeam = 20, ErrTeamFull = 21, ErrNotInTeam = 22;
        public const int SceneId = 1, TeamOpenMatches = 3;

        private readonly Dictionary<uint, Team> m_teams = new Dictionary<uint, Team>();
        private uint m_nextTeamId = 1;

        /// <summary>Registers a handler that runs only for a link whose player has logged in.</summary>
        private static void On<T>(Connection c, MessageData d, MsgType no, Action<Session, T> handle)
        {
            d.RegHandle<T>((int)no, m =>
            {
                if (c.Session != null)
                {
                    handle(c.Session, m);
                }
            });
        }

        private void RegisterTeam(Connection c, MessageData d)
        {
            On<m_team_join_tos>(c, d, MsgType.m_team_join, TeamJoin);
            On<m_team_infoupdate_tos>(c, d, MsgType.m_team_infoupdate, TeamInfoUpdate);
            On<m_team_invite_tos>(c, d, MsgType.m_team_invite, TeamInvite);
            On<m_team_invitation_response_tos>(c, d, MsgType.m_team_invitation_response, TeamResponse);
            On<m_team_kick_tos>(c, d, MsgType.m_team_kick, TeamKick);
            On<m_team_dismiss_tos>(c, d, MsgType.m_team_dismiss, TeamDismiss);
            On<m_team_quit_tos>(c, d, MsgType.m_team_quit, (s, m) => Send(s, MsgType.m_team_quit, TeamLeave(s)));
            On<m_team_get_invitation_list_tos>(c, d, MsgType.m_team_get_invitation_list, (s, m) =>
                Send(s, MsgType.m_team_get_invitation_list, new m_team_get_invitation_list_toc { list = FollowList(s) }));
            On<m_team_start_game_tos>(c, d, MsgType.m_team_start_game, TeamStart);
            On<m_team_match_end_tos>(c, d, MsgType.m_team_match_end, TeamMatchEnd);
        }

        private static void Send(Session s, MsgType no, object msg)
        {
            if (s.Gateway != null)
            {
                s.Gateway.Send((int)no, msg);
            }
        }

        private IEnumerable<Session> Members(Team t)
        {
            return t.Slots.Where(x => x.user_id > 0).Select(x => Player(x.user_id));
        }

        /// <summary>Pushes slot changes to every member.</summary>
        private void PushSlots(Team t, params int[] slots)
        {
            foreach (Session m in Members(t))
            {
                foreach (int slot in slots)
                {
                    Send(m, MsgType.m_team_infoupdate, new m_team_infoupdate_toc { user_info = t.Slots[slot] });
                }
            }
        }

        private static m_team_join_toc JoinReply(Team t)
        {
            m_team_join_toc msg = new m_team_join_toc { team_id = t.Id };
            msg.user_info.AddRange(t.Slots);
            return msg;
        }

        private static void Seat(Team t, int slot, Session s, string nick, SelectRole role)
        {
            int job = role == SelectRole.JOB_DEFAULT ? 1 : (int)role;
            t.Slots[slot] = new p_team_user_info
            {
                user_id = s.RoleId, slot_id = slot, new_account = s.NewAccount, nick_name = nick ?? "", level = (uint)s.JobLevel[job - 1],
                sex = s.Sex, select_role = (SelectRole)job, is_leader = t.Leader == s.RoleId, icon = s.Icon, is_back_team = true
            };
            s.Team = t;
        }

        /// <summary>The slot becomes an AI filler of the same position.</summary>
        private static void Unseat(Team t, int slot)
        {
            t.Slots[slot] = new p_team_user_info { slot_id = slot, select_role = t.Slots[slot].select_role, is_back_team = true };
        }

        private static int SlotOf(Team t, ulong roleId)
        {
            return Array.FindIndex(t.Slots, x => x.user_id == roleId);
        }

        /// <summary>Team games open after TeamOpenMatches finished matches: before, reason 66 - n (the client's n/3 tip).</summary>
        private bool TeamLocked(Session s)
        {
            if (s.Finished < TeamOpenMatches)
            {
                Send(s, MsgType.m_team_join, new m_team_join_toc { reason = 66 - s.Finished });
            }
            return s.Finished < TeamOpenMatches;
        }

        /// <summary>Join: a player not in a team creates one and leads it, with AI fillers of the other positions.</summary>
        private void TeamJoin(Session s, m_team_join_tos m)
        {
            if (TeamLocked(s))
            {
                return;
            }
            if (s.Team == null)
            {
                Team t = new Team { Id = m_nextTeamId++, Leader = s.RoleId };
                Seat(t, 0, s, m.nick_name, m.select_role);
                int[] others = new[] { 1, 2, 3 }.Where(j => j != (int)t.Slots[0].select_role).ToArray();
                for (int slot = 1; slot < t.Slots.Length; slot++)
                {
                    t.Slots[slot] = new p_team_user_info { slot_id = slot, select_role = (SelectRole)others[slot - 1], is_back_team = true };
                }
                m_teams[t.Id] = t;
            }
            Send(s, MsgType.m_team_join, JoinReply(s.Team));
        }

        /// <summary>A member changes their own slot; the leader may change an AI filler's position.</summary>
        private void TeamInfoUpdate(Session s, m_team_infoupdate_tos m)
        {
            Team t = s.Team;
            if (t == null || m.slot_id < 0 || m.slot_id >= t.Slots.Length)
            {
                return;
            }
            p_team_user_info slot = t.Slots[m.slot_id];
            if (m.is_ai && slot.user_id == 0 && t.Leader == s.RoleId)
            {
                slot.select_role = m.select_role;
            }
            else if (!m.is_ai && slot.user_id == s.RoleId)
            {
                Seat(t, m.slot_id, s, m.nick_name, m.select_role);
            }
            else
            {
                return;
            }
            PushSlots(t, m.slot_id);
        }

        private void TeamInvite(Session s, m_team_invite_tos m)
        {
            Team t = s.Team;
            if (t == null)
            {
                return;
            }
            foreach (Session p in m.user_id_list.Select(Player).Where(p => p != null && p.Team != t))
            {
                Send(p, MsgType.m_team_invite_push, new m_team_invite_push_toc
                {
                    team_id = t.Id, leader_id = t.Leader, inviter_new_account = s.NewAccount, icon = s.Icon, inviter_id = s.RoleId
                });
            }
        }

        /// <summary>An accepted invitation seats the player in an AI slot (of their position if one is free).</summary>
        private void TeamResponse(Session s, m_team_invitation_response_tos m)
        {
            if (!m.accept)
            {
                Session inviter = Player(m.inviter_id);
                if (inviter != null)
                {
                    Send(inviter, MsgType.m_team_reject, new m_team_reject_toc { new_account = s.NewAccount });
                }
                return;
            }
            if (TeamLocked(s))
            {
                return;
            }
            Team t;
            if (!m_teams.TryGetValue(m.team_id, out t))
            {
                Send(s, MsgType.m_team_join, new m_team_join_toc { reason = (int)ErrNoTeam });
                return;
            }
            if (s.Team != t)
            {
                int slot = Array.FindIndex(t.Slots, x => x.user_id == 0 && x.select_role == m.select_role);
                slot = slot >= 0 ? slot : Array.FindIndex(t.Slots, x => x.user_id == 0);
                if (slot < 0)
                {
                    Send(s, MsgType.m_team_join, new m_team_join_toc { reason = (int)ErrTeamFull });
                    return;
                }
                if (s.Team != null)
                {
                    TeamLeave(s);
                }
                Seat(t, slot, s, m.nick_name, m.select_role);
                PushSlots(t, slot);
            }
            Send(s, MsgType.m_team_join, JoinReply(t));
        }

        private void TeamKick(Session s, m_team_kick_tos m)
        {
            Team t = s.Team;
            int slot = t == null ? -1 : SlotOf(t, m.kicker_user_id);
            if (slot < 0 || t.Leader != s.RoleId || m.kicker_user_id == s.RoleId)
            {
                Send(s, MsgType.m_team_kick, new m_team_kick_toc { reason = (int)(t == null || slot < 0 ? ErrNotInTeam : ErrParam) });
                return;
            }
            Session kicked = Player(m.kicker_user_id);
            Unseat(t, slot);
            kicked.Team = null;
            Send(kicked, MsgType.m_team_kick_push, new m_team_kick_push_toc());
            Send(s, MsgType.m_team_kick, new m_team_kick_toc { kicker_user_id = m.kicker_user_id });
            PushSlots(t, slot);
        }

        private void TeamDismiss(Session s, m_team_dismiss_tos m)
        {
            Team t = s.Team;
            if (t == null || t.Leader != s.RoleId)
            {
                Send(s, MsgType.m_team_dismiss, new m_team_dismiss_toc { reason = (int)(t == null ? ErrNotInTeam : ErrParam) });
                return;
            }
            foreach (Session p in Members(t).ToList())
            {
                p.Team = null;
                Send(p, MsgType.m_team_dismiss, new m_team_dismiss_toc { team_id = t.Id });
            }
            m_teams.Remove(t.Id);
        }

        /// <summary>Quit: the slot becomes an AI filler; a leaving leader hands the team on; an empty team ends.</summary>
        private m_team_quit_toc TeamLeave(Session s)
        {
            Team t = s.Team;
            if (t == null)
            {
                return new m_team_quit_toc { reason = (int)ErrNotInTeam };
            }
            int slot = SlotOf(t, s.RoleId);
            Unseat(t, slot);
            s.Team = null;
            p_team_user_info next = t.Slots.FirstOrDefault(x => x.user_id > 0);
            if (next == null)
            {
                m_teams.Remove(t.Id);
            }
            else if (t.Leader == s.RoleId)
            {
                t.Leader = next.user_id;
                next.is_leader = true;
                PushSlots(t, slot, next.slot_id);
            }
            else
            {
                PushSlots(t, slot);
            }
            return new m_team_quit_toc { team_id = t.Id };
        }

        /// <summary>The leader starts: the team's match is made and every member gets its address.</summary>
        private void TeamStart(Session s, m_team_start_game_tos m)
        {
            Team t = s.Team;
            if (t == null || t.Leader != s.RoleId)
            {
                Send(s, MsgType.m_team_start_game, new m_team_start_game_toc { reason = (int)(t == null ? ErrNotInTeam : ErrParam) });
                return;
            }
            t.Match = NewMatch(t, t.Slots.Select(x => x.user_id > 0 ? Player(x.user_id) : null).ToArray(),
                t.Slots.Select(x => x.nick_name).ToArray(), t.Slots.Select(x => (int)x.select_role).ToArray());
            foreach (p_team_user_info slot in t.Slots.Where(x => x.user_id > 0))
            {
                slot.is_back_team = false;
                Send(Player(slot.user_id), MsgType.m_team_start_game, new m_team_start_game_toc
                {
                    game_server_addr = "127.0.0.1:" + MatchPort, team_id = t.Id, sceneID = SceneId
                });
            }
        }

        /// <summary>A member back from the team's match.</summary>
        private void TeamMatchEnd(Session s, m_team_match_end_tos m)
        {
            Team t = s.Team;
            int slot = t == null ? -1 : SlotOf(t, s.RoleId);
            if (slot >= 0)
            {
                t.Slots[slot].is_back_team = true;
                PushSlots(t, slot);
            }
        }
    }
}
