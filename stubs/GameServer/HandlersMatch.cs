// Stand-in for the game's servers: the match server. A match is three a side: the logged-in
// player (or the team's players) with AI fillers against three AI players. It keeps time (a team
// match's kick-off waits for its players' logins; half time pauses play), moves the players by their
// input (the AI players stand), lets the ball be carried, taken from an AI player, passed to the
// nearest team mate and kicked at goal, tells each change of the ball's holder, bannering a goal's
// scorer and score, and at full time sends each player the result, then stores it. No physics beyond
// that. Voice: it hands out an address and room, lets one player of a match speak at a time and tells
// the others who speaks; the audio itself goes through the client's voice device, not through here.
// A tutorial match (the new-player guide) has no time limit; it tells the player each step done of
// its stage and starts the stage again when an opponent gets the ball.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using message;
using UnityNetwork;

namespace GameServer
{
    public class Match
    {
        public int Id;
        public readonly List<p_user_info> Users = new List<p_user_info>();
        /// <summary>The player at each player_id (null for an AI player).</summary>
        public Session[] Humans;
        public float[] X, Z, Dx, Dz, Angle;
        public m_player_statistic[] Stats;
        public float BallX, BallZ, BallVx, BallVz;
        public int Holder = -1, LastTouch = -1, HomeGoals, AwayGoals;
        /// <summary>Milliseconds: before kick-off, of a goal's pause, and of play.</summary>
        public int CountDown, GoalPause, Clock;
        public bool Paused;
        public readonly int[] Shoots = new int[2], Possession = new int[2], Passes = new int[2];
        public Team Team;
        /// <summary>The passer of the ball's last pass (an assist if the receiver scores), and whether half time was held.</summary>
        public int Passer = -1;
        public bool HalfTime;
        /// <summary>The player speaking on the voice channel (player_id, -1 none) and when his time ends.</summary>
        public int Speaker = -1;
        public DateTime SpeakEnd;
        /// <summary>A tutorial's stage (GameModeDetail; 0 for a match) and the steps done in it.</summary>
        public int Tutorial, TutorialStep;
    }

    public partial class Session
    {
        public Match Playing;
        /// <summary>The new-player guide: 0 not done, 3 (NewGuideType.TutorialPass1) past dribbling, -1 done.</summary>
        public int GuideId;
        /// <summary>A pause the player asked for; it holds into the player's next tutorial match until he resumes.</summary>
        public bool Paused;
    }

    public partial class Server
    {
        public const int PlayersPerSide = 3, CountDownSeconds = 3, SyncMs = 100, GoalPauseMs = 3000, SpeakSeconds = 5, PassKey = 3;
        /// <summary>Length of a match (a test may shorten it).</summary>
        public int MatchSeconds = 60;
        /// <summary>New players start with the guide done and team games open (a test may set it); by default they take the guide.</summary>
        public bool GuideDone;
        /// <summary>The dribbling stage's marker (x, z; NewGuideCoordConfig Coord_2) and the guide's reward.</summary>
        private const float MarkerX = 4f, MarkerZ = 0f;
        private const int GuideRewardExp = 100;
        private const float HalfLength = 14f, HalfWidth = 7.5f, GoalHalfWidth = 2f, Speed = 6f, ShotSpeed = 15f, Reach = 0.8f;
        private const int StarsPerLevel = 3, CupLevels = 5;
        /// <summary>Kick-off spots (x, z) of the home side's FW, MF, DF; the away side's are mirrored.</summary>
        private static readonly float[,] Spots = { { -2f, 0f }, { -6f, 2.5f }, { -10f, -2.5f } };

        private readonly List<Match> m_playing = new List<Match>();
        private int m_nextMatchId = 1;
        private Timer m_ticker;

        private void RegisterMatch(Connection c, MessageData d)
        {
            d.RegHandle<m_login_tos>((int)MsgType.Login, m => MatchLogin(c, m));
            d.RegHandle<m_server_ping_tos>((int)MsgType.ServerPing, m => c.Send((int)MsgType.ServerPing, new m_server_ping_toc { server_ping = m.server_ping }));
            On<m_ai_manage_force_tos>(c, d, MsgType.m_ai_manage_force, (s, m) => { });
            On<m_userinput_tos>(c, d, MsgType.UserInput, UserInput);
            On<m_finish_cutscenes_tos>(c, d, MsgType.FinishCutscenes, (s, m) =>
            {
                if (s.Playing != null && s.Playing.GoalPause > 0)
                {
                    s.Playing.GoalPause = 1;
                }
            });
            On<m_pause_game_tos>(c, d, MsgType.PauseGame, (s, m) =>
            {
                s.Paused = m.yes;
                if (s.Playing != null)
                {
                    s.Playing.Paused = m.yes;
                }
            });
            On<m_user_gestureinput_tos>(c, d, MsgType.m_user_gestureinput, (s, m) => { });
            On<m_userinput_charging_finished_tos>(c, d, MsgType.m_userinput_charging_finished, (s, m) => { });
            On<m_set_match_mode_tos>(c, d, MsgType.m_set_match_mode, (s, m) => { });
            On<ReqToSpeak>(c, d, MsgType.ToSpeak, ToSpeak);
        }

        private static int JobOf(SelectRole role)
        {
            return role == SelectRole.JOB_DEFAULT ? 1 : (int)role;
        }

        /// <summary>A match with the home side given slot by slot (null player = AI of that job) and three AI players away.</summary>
        private Match NewMatch(Team team, Session[] home, string[] names, int[] jobs)
        {
            int n = PlayersPerSide * 2;
            Match m = new Match
            {
                Id = m_nextMatchId++, Team = team, Humans = new Session[n], X = new float[n], Z = new float[n], Dx = new float[n],
                Dz = new float[n], Angle = new float[n], Stats = new m_player_statistic[n], CountDown = CountDownSeconds * 1000
            };
            for (int i = 0; i < n; i++)
            {
                Session s = i < PlayersPerSide ? home[i] : null;
                int job = i < PlayersPerSide ? jobs[i] : i - PlayersPerSide + 1;
                m.Humans[i] = s;
                m.Users.Add(new p_user_info
                {
                    id = s != null ? s.RoleId : (ulong)i + 1, player_id = i, name = s != null ? names[i] : null, job = job,
                    is_npc = s == null, ai_level = s == null ? 1 : 0, energy_max = 100,
                    avatar = Avatar(s != null ? Worn(s, job) : new m_role_avatar { body = StartBody, suit = StartSuit })
                });
                m.Stats[i] = new m_player_statistic
                {
                    player_id = i, unique_id = m.Users[i].id, is_npc = s == null, role_id = s != null ? s.RoleId : 0,
                    sex = s != null ? (int)s.Sex : 0, new_account = s != null ? s.NewAccount : "", location = s != null ? s.Location : 0,
                    Icon = s != null ? s.Icon : 0, rank_level = s != null ? s.CupLevel : 0, rank_scores = s != null ? s.CupStars : 0
                };
            }
            KickOff(m);
            m_playing.Add(m);
            if (m_ticker == null)
            {
                m_ticker = new Timer(_ => { lock (Lock) { foreach (Match x in m_playing.ToList()) Step(x); } }, null, SyncMs, SyncMs);
            }
            return m;
        }

        private static p_user_avatar Avatar(m_role_avatar worn)
        {
            return new p_user_avatar
            {
                body_id = worn.body, suit_id = worn.suit, suit_level = worn.suit_level, hand_id = worn.equipment_on_hand,
                backpack_id = worn.equipment_on_back, race = 1
            };
        }

        /// <summary>Players to their kick-off spots, the ball to the centre.</summary>
        private static void KickOff(Match m)
        {
            for (int i = 0; i < m.Users.Count; i++)
            {
                int side = Home(i) ? 1 : -1, spot = m.Users[i].job - 1;
                m.X[i] = Spots[spot, 0] * side;
                m.Z[i] = Spots[spot, 1] * side;
                m.Angle[i] = side * 90f;
                m.Users[i].player_pos = new p_vector3_int { x = Cm(m.X[i]), y = Cm(m.Z[i]) };
            }
            m.BallX = m.BallZ = m.BallVx = m.BallVz = 0f;
            SetHolder(m, -1);
            m.LastTouch = m.Passer = -1;
        }

        /// <summary>The ball to a new holder (-1 none), told to the players as the client reads a change of holder.</summary>
        private static void SetHolder(Match m, int holder)
        {
            if (holder >= 0)
            {
                m.Passer = -1;
            }
            if (m.Holder != holder)
            {
                m.Holder = holder;
                Broadcast(m, MsgType.TriggeringEvent, new m_triggering_event_toc { event_id = TriggerEventId.Dribble, start_id = holder });
            }
        }

        private static int Cm(float metres)
        {
            return (int)Math.Round(metres * 100f);
        }

        /// <summary>Login: a single game gets a new match; a team game joins the team's match.</summary>
        private void MatchLogin(Connection c, m_login_tos m)
        {
            Session s;
            m_sessions.TryGetValue(m.key ?? "", out s);
            if (s == null)
            {
                c.Send((int)MsgType.Login, new m_login_toc { reason = (int)ErrNotLoggedIn });
                return;
            }
            Match match;
            if (m.game_mode == GameMode.Team3v3 || m.game_mode == GameMode.Team4v4)
            {
                match = s.Team != null && s.Team.Id == m.team_id ? s.Team.Match : null;
                if (match == null)
                {
                    c.Send((int)MsgType.Login, new m_login_toc { reason = 58 });
                    return;
                }
            }
            else if (Running(s) != null && s.Playing.Team == null && s.Playing.Tutorial == 0 && m.game_mode != GameMode.Tutorial)
            {
                // Back (after a restart) into the single match that still runs for the player.
                match = s.Playing;
            }
            else
            {
                int job = JobOf(m.select_role);
                match = NewMatch(null, new[] { s, null, null }, new[] { m.name, null, null },
                    new[] { job }.Concat(new[] { 1, 2, 3 }.Where(j => j != job)).ToArray());
                match.Tutorial = m.game_mode == GameMode.Tutorial ? (int)m.game_mode_detail : 0;
                match.Paused = match.Tutorial != 0 && s.Paused;
            }
            c.Session = s;
            s.Match = c;
            s.Playing = match;
            m_login_toc reply = new m_login_toc
            {
                user_id = s.RoleId, role_id = s.RoleId, count_down = (match.CountDown + 999) / 1000, total_match_time = MatchSeconds,
                ball_pos = new p_vector3_int { x = Cm(match.BallX), z = Cm(match.BallZ) }, max_player_number = match.Users.Count,
                sync_internal = SyncMs, cur_game_time = match.Clock
            };
            for (int i = 0; i < match.Users.Count; i++)
            {
                match.Users[i].goals = match.Stats[i].goals;
            }
            reply.user_list.AddRange(match.Users);
            c.Send((int)MsgType.Login, reply);
            c.Send((int)MsgType.RetVoiceInfo, new RetVoiceInfo { Address = "127.0.0.1:" + MatchPort, RoomId = (ulong)match.Id });
        }

        /// <summary>The mic: the player speaks for SpeakSeconds unless another player of the match is speaking; all players are told who speaks.</summary>
        private void ToSpeak(Session s, ReqToSpeak m)
        {
            Match match = s.Playing;
            int i = match == null ? -1 : Array.IndexOf(match.Humans, s);
            if (i < 0 || match.Speaker >= 0 && match.Speaker != i && DateTime.UtcNow < match.SpeakEnd)
            {
                s.Match.Send((int)MsgType.ToSpeak, new RetToSpeak { RetCode = ErrParam });
                return;
            }
            match.Speaker = i;
            match.SpeakEnd = DateTime.UtcNow.AddSeconds(SpeakSeconds);
            s.Match.Send((int)MsgType.ToSpeak, new RetToSpeak { Time = SpeakSeconds });
            Broadcast(match, MsgType.RetUseSpeak, new RetSpeakUser
            {
                Id = s.RoleId, player_id = (uint)i, NeedTm = SpeakSeconds, TotalTm = SpeakSeconds
            });
        }

        /// <summary>Direction moves the player; the ball holder's pass key passes to the nearest team mate, another key kicks the ball at the other side's goal.</summary>
        private void UserInput(Session s, m_userinput_tos m)
        {
            Match match = s.Playing;
            int i = match == null ? -1 : Array.IndexOf(match.Humans, s);
            if (i < 0 || m.direction == null)
            {
                return;
            }
            float len = (float)Math.Sqrt(m.direction.x * m.direction.x + m.direction.y * m.direction.y);
            match.Dx[i] = len > 1f ? m.direction.x / len : m.direction.x;
            match.Dz[i] = len > 1f ? m.direction.y / len : m.direction.y;
            if (match.Tutorial == (int)GameModeDetail.TutorialPassBase && m.key == PassKey && m.key_state == KeyState.DOWN)
            {
                Pass(match, i);
            }
            else if (m.key == PassKey && m.key_state == KeyState.DOWN && match.Holder == i)
            {
                int mate = Enumerable.Range(0, match.Users.Count).Where(j => j != i && Home(j) == Home(i))
                    .OrderBy(j => (match.X[j] - match.X[i]) * (match.X[j] - match.X[i]) + (match.Z[j] - match.Z[i]) * (match.Z[j] - match.Z[i])).First();
                Broadcast(match, MsgType.TriggeringEvent, new m_triggering_event_toc { event_id = TriggerEventId.Pass, start_id = i, end_id = mate });
                SetHolder(match, mate);
                match.LastTouch = mate;
                match.Passer = i;
                match.Passes[Home(i) ? 0 : 1]++;
            }
            else if (m.key != 0 && m.key_state == KeyState.DOWN && match.Holder == i)
            {
                float goalX = Home(i) ? HalfLength : -HalfLength;
                float dx = goalX - match.BallX, dz = -match.BallZ, d = (float)Math.Sqrt(dx * dx + dz * dz);
                match.BallVx = dx / d * ShotSpeed;
                match.BallVz = dz / d * ShotSpeed;
                Broadcast(match, MsgType.TriggeringEvent, new m_triggering_event_toc { event_id = TriggerEventId.Shoot, start_id = i });
                SetHolder(match, -1);
                match.Shoots[Home(i) ? 0 : 1]++;
            }
        }

        /// <summary>Passing stage: the pass key gives the ball to a team mate (step 1), then asks it back (step 2, the guide's end).</summary>
        private static void Pass(Match m, int i)
        {
            if (m.Holder == i && m.TutorialStep == 0)
            {
                SetHolder(m, i + 1);
                m.LastTouch = i + 1;
            }
            else if (m.Holder >= 0 && m.Holder != i && Home(m.Holder) == Home(i) && m.TutorialStep == 1)
            {
                SetHolder(m, i);
                m.LastTouch = i;
                m.Humans[i].GuideId = NewGuideMgr.NewGuideMark_Finish;
                AddExp(m.Humans[i], m.Users[i].job, GuideRewardExp);
            }
            else
            {
                return;
            }
            m.TutorialStep++;
            Broadcast(m, MsgType.TutorialComplete, new m_tutorial_complete_toc
            {
                tutorial_id = m.Tutorial, step = m.TutorialStep, reward_exp = m.TutorialStep == 2 ? GuideRewardExp : 0
            });
        }

        private static float Distance(Match m, int i)
        {
            float dx = m.X[i] - m.BallX, dz = m.Z[i] - m.BallZ;
            return (float)Math.Sqrt(dx * dx + dz * dz);
        }

        /// <summary>One sync interval of the match.</summary>
        private void Step(Match m)
        {
            if (m.Tutorial != 0 && (m.Humans[0].Playing != m || m.Humans[0].Match == null))
            {
                m_playing.Remove(m);
                return;
            }
            if (m.CountDown > 0)
            {
                // A team match's kick-off counts down once all its players have logged in to it; at
                // kick-off (and on from half time) the players are told who holds the ball (none at kick-off).
                if (m.Humans.All(h => h == null || h.Playing == m) && (m.CountDown -= SyncMs) <= 0)
                {
                    Broadcast(m, MsgType.TriggeringEvent, new m_triggering_event_toc { event_id = TriggerEventId.Dribble, start_id = m.Holder });
                }
                return;
            }
            // A pause holds play, not the kick-off countdown, which the client counts on its own.
            if (m.Paused)
            {
                return;
            }
            if (m.GoalPause > 0)
            {
                m.GoalPause -= SyncMs;
                if (m.GoalPause > 0)
                {
                    return;
                }
                KickOff(m);
                Broadcast(m, MsgType.FinishCutscenes, new m_finish_cutscenes_toc { type = 1 });
            }
            float dt = SyncMs / 1000f;
            m.Clock += SyncMs;
            for (int i = 0; i < m.Users.Count; i++)
            {
                if (m.Humans[i] == null || (m.Dx[i] == 0f && m.Dz[i] == 0f))
                {
                    continue;
                }
                m.X[i] = Math.Max(-HalfLength, Math.Min(HalfLength, m.X[i] + m.Dx[i] * Speed * dt));
                m.Z[i] = Math.Max(-HalfWidth, Math.Min(HalfWidth, m.Z[i] + m.Dz[i] * Speed * dt));
                m.Angle[i] = (float)(Math.Atan2(m.Dx[i], m.Dz[i]) * 180.0 / Math.PI);
            }
            MoveBall(m, dt);
            if (m.Tutorial == (int)GameModeDetail.TutorialDribble && m.TutorialStep == 0
                && Math.Sqrt((m.X[0] - MarkerX) * (m.X[0] - MarkerX) + (m.Z[0] - MarkerZ) * (m.Z[0] - MarkerZ)) < Reach)
            {
                m.TutorialStep = 1;
                Broadcast(m, MsgType.TutorialComplete, new m_tutorial_complete_toc { tutorial_id = m.Tutorial, step = 1 });
            }
            if (m.Tutorial != 0 && m.Holder >= 0 && !Home(m.Holder))
            {
                KickOff(m);
                m.TutorialStep = 0;
                Broadcast(m, MsgType.TutorialReset, new m_tutorial_reset_toc { tutorial_id = m.Tutorial });
            }
            if (Math.Abs(m.BallX) >= HalfLength && Math.Abs(m.BallZ) < GoalHalfWidth && m.LastTouch >= 0)
            {
                Goal(m, m.BallX > 0);
            }
            else
            {
                Broadcast(m, MsgType.EntitySynchronizationEvent, Sync(m));
            }
            if (m.Clock >= MatchSeconds * 1000 && m.Tutorial == 0)
            {
                End(m);
            }
            else if (m.Clock >= MatchSeconds * 500 && m.Tutorial == 0 && !m.HalfTime)
            {
                m.HalfTime = true;
                m.CountDown = CountDownSeconds * 1000;
                Broadcast(m, MsgType.Midfielder, new m_midfielder_toc { count_down = CountDownSeconds });
            }
        }

        /// <summary>The holder carries the ball; a human near an AI holder takes it; a loose ball rolls and is picked up.</summary>
        private static void MoveBall(Match m, float dt)
        {
            if (m.Holder >= 0)
            {
                int taker = Enumerable.Range(0, m.Users.Count).Where(i => m.Humans[m.Holder] == null && m.Humans[i] != null
                    && Home(i) != Home(m.Holder) && Distance(m, i) < Reach).DefaultIfEmpty(-1).First();
                if (taker >= 0)
                {
                    m.Stats[taker].steals++;
                    SetHolder(m, taker);
                }
                double a = m.Angle[m.Holder] * Math.PI / 180.0;
                m.BallX = m.X[m.Holder] + (float)Math.Sin(a) * 0.5f;
                m.BallZ = m.Z[m.Holder] + (float)Math.Cos(a) * 0.5f;
                m.LastTouch = m.Holder;
                m.Possession[Home(m.Holder) ? 0 : 1]++;
                return;
            }
            // It rolls in steps of at most half the reach, so that it can't pass through a player.
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(m.BallVx * m.BallVx + m.BallVz * m.BallVz) * dt / (Reach / 2)));
            for (int k = 0; k < steps && m.Holder < 0; k++)
            {
                m.BallX += m.BallVx * dt / steps;
                m.BallZ += m.BallVz * dt / steps;
                if (Math.Abs(m.BallZ) > HalfWidth)
                {
                    m.BallVz = -m.BallVz;
                    m.BallZ = Math.Sign(m.BallZ) * HalfWidth;
                }
                if (Math.Abs(m.BallX) > HalfLength && Math.Abs(m.BallZ) >= GoalHalfWidth)
                {
                    m.BallVx = -m.BallVx;
                    m.BallX = Math.Sign(m.BallX) * HalfLength;
                }
                int picker = Enumerable.Range(0, m.Users.Count).Where(i => Distance(m, i) < Reach).DefaultIfEmpty(-1).First();
                if (picker >= 0 && Math.Abs(m.BallX) < HalfLength)
                {
                    if (m.LastTouch >= 0 && Home(m.LastTouch) != Home(picker))
                    {
                        m.Stats[picker].intercept++;
                    }
                    SetHolder(m, picker);
                    m.BallVx = m.BallVz = 0f;
                }
            }
            m.BallVx *= 0.95f;
            m.BallVz *= 0.95f;
        }

        private static m_entity_synchronization_event_toc Sync(Match m)
        {
            m_entity_synchronization_event_toc msg = new m_entity_synchronization_event_toc { timestamp = m.Clock };
            for (int i = 0; i < m.Users.Count; i++)
            {
                bool moving = m.Humans[i] != null && (m.Dx[i] != 0f || m.Dz[i] != 0f);
                msg.movement_event_list.Add(new p_movement_event
                {
                    pos_x = Cm(m.X[i]), pox_z = Cm(m.Z[i]), angle = Cm(m.Angle[i]), vel_x = moving ? Cm(m.Dx[i] * Speed) : 0,
                    vel_z = moving ? Cm(m.Dz[i] * Speed) : 0, motion_type = MotionType.LinearMove, energy = 100
                });
            }
            float vx = m.Holder >= 0 ? m.Dx[m.Holder] * Speed : m.BallVx, vz = m.Holder >= 0 ? m.Dz[m.Holder] * Speed : m.BallVz;
            msg.ball_movement_event = new p_ball_movement_event
            {
                pos = new p_vector3_int { x = Cm(m.BallX), z = Cm(m.BallZ) }, vel = new p_vector3_int { x = Cm(vx), z = Cm(vz) }
            };
            return msg;
        }

        /// <summary>A goal: the goal's cut scene and (out of the guide) a banner of the scorer and the score, a pause, then kick-off again.</summary>
        private static void Goal(Match m, bool forHome)
        {
            int scorer = m.LastTouch;
            if (forHome) m.HomeGoals++; else m.AwayGoals++;
            if (Home(scorer) == forHome)
            {
                m.Stats[scorer].goals++;
                if (m.Passer >= 0 && m.Passer != scorer && Home(m.Passer) == forHome)
                {
                    m.Stats[m.Passer].assists++;
                }
            }
            m.GoalPause = GoalPauseMs;
            if (m.Tutorial == (int)GameModeDetail.TutorialDribble && m.TutorialStep == 1 && m.Humans[scorer] != null)
            {
                m.TutorialStep = 2;
                m.Humans[scorer].GuideId = (int)NewGuideType.TutorialPass1;
                Broadcast(m, MsgType.TutorialComplete, new m_tutorial_complete_toc { tutorial_id = m.Tutorial, step = 2 });
            }
            Broadcast(m, MsgType.Cutscenes, new m_cutscenes_toc
            {
                time_out = GoalPauseMs / 1000, type = 1, teamid = forHome ? 0 : 1, playerid = scorer, another_playerid = -1
            });
            if (m.Tutorial == 0)
            {
                Broadcast(m, MsgType.SystemBroadcast, new m_system_broadcast_toc
                {
                    content = string.Format("{0} 进球！比分 {1} : {2}", m.Users[scorer].name, m.HomeGoals, m.AwayGoals)
                });
            }
        }

        private static void AddExp(Session s, int job, int exp)
        {
            s.JobExp[job - 1] += exp;
            while (s.JobExp[job - 1] >= 100 * s.JobLevel[job - 1])
            {
                s.JobExp[job - 1] -= 100 * s.JobLevel[job - 1];
                s.JobLevel[job - 1]++;
            }
        }

        private static void Broadcast(Match m, MsgType no, object msg)
        {
            foreach (Session s in m.Humans.Where(s => s != null && s.Playing == m && s.Match != null))
            {
                s.Match.Send((int)no, msg);
            }
        }

        /// <summary>Full time: scores and the MVP, each player's experience and cup, the result to each player, and the stored record.</summary>
        private void End(Match m)
        {
            m_playing.Remove(m);
            if (m.Team != null && m.Team.Match == m)
            {
                m.Team.Match = null;
            }
            int diff = m.HomeGoals - m.AwayGoals;
            foreach (m_player_statistic r in m.Stats)
            {
                int won = diff * (Home(r.player_id) ? 1 : -1) > 0 ? 100 : 0;
                r.scores = Math.Min(1000, 600 + won + 100 * r.goals + 50 * r.assists + 40 * (r.steals + r.intercept));
            }
            int mvp = m.Stats.OrderByDescending(r => r.scores).First().player_id;
            int possession = Math.Max(m.Possession[0] + m.Possession[1], 1);
            m_team_statistic home = new m_team_statistic { shoots = m.Shoots[0], pass_succ = m.Passes[0], control_ball = m.Possession[0] * 100 / possession };
            m_team_statistic away = new m_team_statistic { shoots = m.Shoots[1], pass_succ = m.Passes[1], control_ball = 100 - home.control_ball };
            StoredMatch stored = new StoredMatch
            {
                Id = m.Id, Time = Now, HomeGoals = m.HomeGoals, AwayGoals = m.AwayGoals, MvpId = mvp, Users = m.Users, Stats = m.Stats.ToList()
            };
            m_matches.Add(stored);
            for (int i = 0; i < m.Humans.Length; i++)
            {
                Session s = m.Humans[i];
                if (s == null)
                {
                    continue;
                }
                int result = Result(stored, i), job = m.Users[i].job;
                int reward = result == 1 ? 30 : result == 3 ? 20 : 10;
                AddExp(s, job, reward);
                if (result == 1 && s.CupStars == StarsPerLevel && s.CupLevel < CupLevels)
                {
                    s.CupLevel++;
                    s.CupStars = 0;
                }
                else if (result == 1 && s.CupStars < StarsPerLevel || result == 2 && s.CupStars > 0)
                {
                    s.CupStars = result == 1 ? s.CupStars + 1 : s.CupStars - 1;
                }
                s.Finished++;
                bool connected = s.Playing == m && s.Match != null;
                if (s.Playing == m)
                {
                    s.Playing = null;
                }
                if (!connected)
                {
                    continue;
                }
                m_match_end_toc msg = new m_match_end_toc
                {
                    cur_exp = s.JobExp[job - 1], reward_exp = reward, level = s.JobLevel[job - 1], rank_level = s.CupLevel,
                    rank_scores = s.CupStars, home_statistic = home, away_statistic = away, mvp_id = mvp
                };
                foreach (m_player_statistic r in m.Stats)
                {
                    m_player_statistic row = ProtoBuf.Serializer.DeepClone(r);
                    row.is_follow = !r.is_npc && s.Follows.ContainsKey(r.role_id);
                    msg.statistic_list.Add(row);
                }
                s.Match.Send((int)MsgType.MatchEnd, msg);
                if (s.Finished == TeamOpenMatches)
                {
                    s.Match.Send((int)MsgType.m_unlock_function, new m_unlock_function_toc { func_id = UFType.Unlock_Newbie });
                }
            }
        }
    }
}
