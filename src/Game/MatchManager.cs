/*
 * Drives a match from the server's login reply to the end of play. StartMatch builds the ball and
 * one player per user right away. A coroutine then waits for every avatar model to load before it
 * wires up the camera, replay recording and triggers and closes the loading screen. SwitchStatus
 * records currentStatus and runs each transition's side effects. A server count-down keeps the
 * match in KickOff until the StartMatch event moves it to Playing. QuitMatch tears these systems
 * down and disconnects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using message;
using Game;
using EvveMex;

namespace Game
{
    /// <summary>
    /// 比赛处理器
    /// </summary>
    public class MatchManager : Singleton<MatchManager>
    {
        /// <summary>
        /// Other components read this every frame; for example, PlayerSector hides its sector while
        /// it is Interrup.
        /// </summary>
        public MatchStatus currentStatus;

        public void StartMatch(m_login_toc get)
        {
            MatchInit(get);
        }

        public void Pause()
        {

        }


        private void MatchInit(m_login_toc get)
        {
            GameStarter.instance.InitMatch();

            //初始化足球
            Vector3 ballPos = new Vector3(Protocal.Int2Float(get.ball_pos.x), Protocal.Int2Float(get.ball_pos.y), Protocal.Int2Float(get.ball_pos.z));

            // The ball position arrives as integers converted by Protocal.Int2Float. It is also
            // used below to turn each player toward the ball.
            Ball.CreateBall();
            Ball.instance.Reset(ballPos, true);
            for (int i = 0; i < get.user_list.Count; i++)
            {
                p_user_info info = get.user_list[i];
                MatchUtil.GenerateNPCName(info);
                float tt1 = Time.realtimeSinceStartup;
                //初始化球员
                PlayerAvatarData data = Singleton<AvatarResMgr>.Instance.GetAvatarData(info);

                MatchPlayer player = MatchPlayer.CreatePlayer(
                    info.id,
                    info.player_id,
                    info.job,
                    info.name,
                    info.is_npc,
                    data
                );
                Debuger.Log("初始化球员：" + info.player_id + "  " + (Time.realtimeSinceStartup - tt1));
                TSingleton<MatchPlayerManager>.Instance.AddPlayer(player);
                // The server's 2D player_pos maps x to world x and y to world z, and players are
                // placed at height 0.
                player.transform.position = new Vector3(Protocal.Int2Float(info.player_pos.x), 0, Protocal.Int2Float(info.player_pos.y));
                Vector3 forward = ballPos - player.transform.position;
                player.transform.forward = forward;

                // The user whose id matches the reply's user_id becomes SelfPlayer, which the
                // camera follows once loading is done.
                if (info.id == get.user_id)
                {
                    TSingleton<MatchPlayerManager>.Instance.SelfPlayer = player;
                }


            }

            TSingleton<MatchTimer>.Instance.ServerSyncInterval = get.sync_internal;

            Singleton<MatchScene>.Instance.Init();

            StartRun(get);
        }

        /// <summary>
        /// 球员全部初始化之后才能开始启动视角
        /// </summary>
        void StartRun(m_login_toc get)
        {
            GameCenter.instance.StartCoroutine(_StartRun(get));
        }

        IEnumerator _StartRun(m_login_toc get)
        {
            //等FBX加载完成
            foreach (MatchPlayer p in TSingleton<MatchPlayerManager>.Instance.Players)
            {
                MatchAvatarPlayer avatar = p.GetComponentInChildren<MatchAvatarPlayer>();
                if (avatar == null)
                {
                    continue;
                }
                // Polls every 0.1 s. Players without a MatchAvatarPlayer child are not waited for,
                // but a single avatar that never loads holds up the whole start.
                while (!avatar.IsLoaded)
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }
            // Waits one more frame after all avatars report loaded, before LateInit runs on each
            // player.
            yield return null;

            foreach (MatchPlayer p in TSingleton<MatchPlayerManager>.Instance.Players)
            {
                p.LateInit();
            }

            Singleton<MatchCameraManager>.Instance.ball = Ball.instance.transform;
            Singleton<MatchCameraManager>.Instance.player = TSingleton<MatchPlayerManager>.Instance.SelfPlayer.transform;
            Singleton<MatchCameraManager>.Instance.Init();

            Singleton<OutMatchManager>.Instance.Init();
            InitReplayer();

            Singleton<GameModule>.Instance.InitMatchTrigger();

            Singleton<UIManager>.Instance.CloseUI<UIMatchLoading>();

            foreach (MatchPlayer p in TSingleton<MatchPlayerManager>.Instance.Players)
            {
                p.ClearEvent();
            }
            Ball.instance.ClearEvent();



            Singleton<GameData>.Instance.ServerPing = 0;

            // With a count-down, the match waits in KickOff until OnStartMatch moves it to Playing
            // when the StartMatch event fires. Otherwise play starts at once.
            if (get.count_down > 0)
            {
                SwitchStatus(MatchStatus.KickOff);
                Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.StartMatch, this.OnStartMatch);
            }
            else
            {
                SwitchStatus(MatchStatus.Playing);
            }
        }

        void InitReplayer()
        {
            List<MatchPlayer> players = TSingleton<MatchPlayerManager>.Instance.Players;
            Transform[] transforms = new UnityEngine.Transform[players.Count];
            for (int i = 0; i < players.Count; i++)
            {
                transforms[i] = players[i].transform;
            }
            Singleton<MatchReplayer>.Instance.StartRecord(transforms, Ball.instance);
            Singleton<MatchReplayer>.Instance.Resume();
        }

        void OnStartMatch(MatchEventData data)
        {
            // Detaches itself first, so a later StartMatch trigger does not switch the status
            // again.
            Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.StartMatch, this.OnStartMatch);
            SwitchStatus(MatchStatus.Playing);
        }

        public void QuitMatch(bool return2login = true)
        {
            // Stop has no branch in SwitchStatus, so this call only records the state before the
            // teardown below.
            SwitchStatus(MatchStatus.Stop);

            Singleton<GameModule>.Instance.UninitMatchTrigger();
            Singleton<CutManager>.Instance.Skip();
            Singleton<MatchReplayer>.Instance.Skip();
            Singleton<MatchCameraManager>.Instance.Disable();
            Singleton<MatchScene>.Instance.Clear();
            Singleton<OutMatchManager>.Instance.End();
            GameStarter.instance.EndMatch();
            Singleton<GameModule>.Instance.StopPing();

            TSingleton<NetManager>.Instance.Disconnect();

            Singleton<GameModule>.Instance.IsMicOn = false;
            Debuger.Log("***************  QuitMatch ******************   " + MatchData.CurrentMode + " return2login  " + return2login);
            if (return2login)
            {
                Singleton<SceneMgr>.Instance.GoLogin();
            }


        }

        void ClearAllEffect()
        {
            // Any exception is swallowed. A failing effect ends the rest of this loop but never
            // aborts the status switch that called it.
            try {
                Singleton<MatchScene>.Instance.ClearAllEffect();
                foreach (MatchPlayer player in TSingleton<MatchPlayerManager>.Instance.Players)
                {
                    if (player == null)
                    {
                        continue;
                    }
                    MatchPlayerEffect effect = player.GetComponent<MatchPlayerEffect>();
                    if (effect == null)
                    {
                        continue;
                    }
                    effect.ClearAllEffect();
                }
            }
            catch{ }
        }

        public void SwitchStatus(MatchStatus status)
        {
            // Repeating the current status is ignored, so side effects run once per actual change.
            if (currentStatus == status)
            {
                return;
            }

            // KickOff to Playing only records the new status. The camera already went to the match
            // view on KickOff, and this path leaves out the cut, replay and out-of-match skips
            // that a normal switch to Playing performs.
            if (currentStatus == MatchStatus.KickOff)
            {
                if (status == MatchStatus.Playing)
                {
                    currentStatus = status;
                    return;
                }
            }
            currentStatus = status;
            // Interrup clears effects and stops all players before handing over to
            // OutMatchManager. Statuses without a branch here, such as Stop, are only recorded.
            if (status == MatchStatus.Interrup)
            {
                ClearAllEffect();
                MatchUtil.StopAllPlayer(true);
                Singleton<OutMatchManager>.Instance.Start();

            }
            else if (status == MatchStatus.Playing)
            {
                Singleton<OutMatchManager>.Instance.Skip();
                Singleton<MatchReplayer>.Instance.Skip();
                Singleton<CutManager>.Instance.Skip();
                Singleton<MatchCameraManager>.Instance.GoMatch();
            }
            else if (status == MatchStatus.KickOff)
            {
                Singleton<MatchCameraManager>.Instance.GoMatch();
            }

        }


    }
}
