/*
 * Runs the match outside normal play. Init caches the cutscene, replay and ball singletons and
 * collects one OutMatchPlayer per current match player. PlayGoalCut switches the status to
 * Interrup and starts a cutscene. MatchUpdater then calls UpdateGoal or UpdateKickoff each frame
 * according to status, and End clears the cuts and stops the players.
 */
namespace Game
{
    using GCore;
    using System.Collections.Generic;
    using EvveMex;

    public class OutMatchManager : Singleton<OutMatchManager>
    {
        private CutManager _cut;
        private OutMatchBall _ball;
        private List<OutMatchPlayer> _playerlist = new List<OutMatchPlayer>();
        private MatchReplayer _replayer;

        public void Init()
        {
            this._replayer = Singleton<MatchReplayer>.Instance;
            this._cut = Singleton<CutManager>.Instance;
            this._ball = Singleton<OutMatchBall>.Instance;
            this._ball.Init();
            // Clearing first keeps repeated Init calls from duplicating entries. The list reflects
            // the Players present at the time of this call.
            this._playerlist.Clear();
            List<MatchPlayer> players = TSingleton<MatchPlayerManager>.Instance.Players;
            foreach (MatchPlayer player in players)
            {
                this._playerlist.Add(player.GetComponent<OutMatchPlayer>());
            }
        }

        public void PlayGoalCut(message.m_cutscenes_toc @get)
        {
            // Switching status first makes MatchUpdater send the following frames to UpdateGoal
            // rather than normal play.
            Singleton<MatchManager>.Instance.SwitchStatus(MatchStatus.Interrup);
            Singleton<CutManager>.Instance.AddCut(@get);
            Singleton<CutManager>.Instance.Play();
        }

        public void Skip()
        {
        }

        public void Start()
        {
            this._ball.Start(Ball.instance);
        }

        public void UpdateGoal()
        {
            // While the replayer's Update returns true, the cutscene, players and ball are not
            // stepped. They advance only on frames where it returns false.
            if (!this._replayer.Update())
            {
                this._cut.Update();
                foreach (OutMatchPlayer player in this._playerlist)
                {
                    player.StepGoal();
                }
                this._ball.Step();
            }
        }

        public void UpdateKickoff()
        {
            foreach (OutMatchPlayer player in this._playerlist)
            {
                player.StepKickOff();
            }
        }

        public void End()
        {
            this._cut.Clear();
            // Cuts are cleared before the players are stopped with the false flag.
            MatchUtil.StopAllPlayer(false);
        }
    }
}
