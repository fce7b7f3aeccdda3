/*
 * Drives a player's scripted kickoff and goal reactions by building two behaviour trees and
 * ticking them with one shared working-data object. Init must run first: it copies the id and
 * animator from the MatchPlayer component and builds both trees. StepKickOff or StepGoal is then
 * called each frame; each refreshes timing (and, for goals, the goal flags) before Evaluate
 * chooses between Update and Transition. The tree leaves call back into PlayAnimation and
 * SetVelocity, and the RennoTro methods report fixed movement limits.
 */
using UnityEngine;

namespace Game
{
    public class OutMatchPlayer : MonoBehaviour,
        RennoTro.IEntity,
        RennoTro.IPlayer
    {
        /// <summary>
        /// One blackboard is passed to every node of both trees, and UpdatePlayerInfo keeps its
        /// Animator in step with _animator.
        /// </summary>
        private PlayerBehaviorWorkingData _workingData;

        private EvveMex.TBTAction _kickoffTree;
        private EvveMex.TBTAction _goalTree;

        private Animator _animator;

        private int _playerid;

        public int PlayerID
        {
            get { return _playerid; }
        }

        private Vector3 _velocity;

        public void Init()
        {
            MatchPlayer mp = gameObject.GetComponent<MatchPlayer>();
            _playerid = mp.PlayerID;
            _animator = mp.animator;

            _workingData = new PlayerBehaviorWorkingData();

            _workingData.Player = this;
            _workingData.Animator = _animator;

            InitGoalTree();
            InitKickoffTree();
        }

        /// <summary>
        /// Call this whenever MatchPlayer swaps its animator, because the tree nodes animate
        /// through _workingData.Animator, not through _animator.
        /// </summary>
        public void UpdatePlayerInfo()
        {
            MatchPlayer mp = gameObject.GetComponent<MatchPlayer>();
            _animator = mp.animator;
            _workingData.Animator = _animator;
        }

        public void StepKickOff()
        {
            if (_animator == null)
                return;

            // Timing is refreshed before the tick because every timed leaf subtracts deltaTime
            // from its countdown.
            _workingData.deltaTime = Time.deltaTime;
            _workingData.gameTime = Time.time;

            if (_kickoffTree.Evaluate(_workingData))
                _kickoffTree.Update(_workingData);
            else
                _kickoffTree.Transition(_workingData);
        }

        public void StepGoal()
        {
            if (_animator == null)
                return;

            // With no recorded goal both flags are false, so CON_IsOwnGoal, CON_IsWinner and
            // CON_IsGoaler all fail. Example: the last goal is by player 7 for team 1, and player
            // 7 belongs to team 2. That gives IsGoaler true and IsWin false, which is the case
            // CON_IsOwnGoal accepts.
            if (Singleton<MatchData>.Instance.lastgoal == null)
            {
                _workingData.IsGoaler = false;
                _workingData.IsWin = false;
            } 
            else
            {
                _workingData.IsGoaler = Singleton<MatchData>.Instance.lastgoal.playerid == _playerid;
                TeamInfo t = Singleton<MatchData>.Instance.GetTeam(_playerid);
                _workingData.IsWin = (int)t.TeamID == Singleton<MatchData>.Instance.lastgoal.teamid;
            }

            _workingData.deltaTime = Time.deltaTime;
            _workingData.gameTime = Time.time;
            if (_goalTree.Evaluate(_workingData))
                _goalTree.Update(_workingData);
            else
                _goalTree.Transition(_workingData);
        }
        public void PlayAnimation(int animid)
        {
            _animator.speed = 1;
            // The animator state is looked up by the id's decimal text, so 9000 plays the state
            // named "9000".
            _animator.Play(animid.ToString());
        }

        public void SetVelocity(Vector3 v){
            _velocity = v;     
        }

        /// <summary>
        /// The goal tree's top level holds three branches: owngoalact, gated by CON_IsOwnGoal;
        /// kickoffact, gated by CON_IsWinner; and wait, an ungated random pick of two timed
        /// actions. Inside kickoffact, tsact is gated by CON_IsGoaler and holds three celebration
        /// sequences, each gated by a MatchData.goalType condition, plus backidle. runback, gated
        /// by CON_IsNearTarget(8), runs toward the nearest opponent, and stopact plays backidle
        /// with no gate.
        /// </summary>
        private void InitGoalTree()
        {
            _goalTree = new EvveMex.TBTActionPrioritizedSelector();

            BEV_Action acscoring0 = new BEV_Action(96, 6f);
            BEV_Action acscoring1 = new BEV_Action(97, 6f);

            // This one node object is added to five parents below, and its countdown is fetched
            // through getUserContexData(wData) rather than held in a field.
            BEV_Action backidle = new BEV_Action(90, 2f);

            EvveMex.TBTActionPrioritizedSelector kickoffact = new EvveMex.TBTActionPrioritizedSelector();

            EvveMex.TBTActionSequence runback = new EvveMex.TBTActionSequence();
            runback.AddChild(new BEV_RunToTarget(1.5f, 7f, BEV_RunToTarget.OPPONENT)).AddChild(backidle);
            runback.SetPrecondition(new CON_IsNearTarget(8f));

            EvveMex.TBTActionSequence stopact = new EvveMex.TBTActionSequence();
            stopact.AddChild(backidle);

            EvveMex.TBTActionSequence winact = new EvveMex.TBTActionSequence();
            winact.AddChild(new BEV_TurnTo()).AddChild(new BEV_FreeMove(2f, 5f)).AddChild(new BEV_GoalCelebrate0()).AddChild(backidle);
            winact.SetPrecondition(new CON_IsWin3());

            EvveMex.TBTActionSequence firstss = new EvveMex.TBTActionSequence();
            firstss.AddChild(new BEV_RunToTarget(2.5f, 10f, BEV_RunToTarget.CENTER)).AddChild(new BEV_GoalCelebrate1()).AddChild(new BEV_GoalCelebrate1()).AddChild(backidle);
            firstss.SetPrecondition(new CON_IsFirstGoal());

            EvveMex.TBTActionSequence loseact = new EvveMex.TBTActionSequence();
            loseact.AddChild(new BEV_RunToTarget(1.5f, 7f, BEV_RunToTarget.OPPONENT)).AddChild(new BEV_Action(92, 1.8f));
            loseact.SetPrecondition(new CON_IsWin());

            EvveMex.TBTActionPrioritizedSelector tsact = new EvveMex.TBTActionPrioritizedSelector();
            tsact.AddChild(firstss);
            tsact.AddChild(winact);
            tsact.AddChild(loseact);
            tsact.AddChild(backidle);
            tsact.SetPrecondition(new CON_IsGoaler());

            kickoffact.SetPrecondition(new CON_IsWinner());
            kickoffact.AddChild(tsact).AddChild(runback).AddChild(stopact);

            EvveMex.TBTActionRandomSelector wait = new EvveMex.TBTActionRandomSelector();
            wait.AddChild(acscoring0);
            wait.AddChild(acscoring1);

            BEV_Action owngoal = new BEV_Action(95, 6f);
            EvveMex.TBTActionSequence owngoalact = new EvveMex.TBTActionSequence();
            owngoalact.AddChild(owngoal);
            owngoalact.SetPrecondition(new CON_IsOwnGoal());

            _goalTree.AddChild(owngoalact).AddChild(kickoffact).AddChild(wait);
        }

        /// <summary>
        /// idle1 is gated by CON_IsKickoffBaller, which is true only for PlayerID 1; selon has no
        /// precondition.
        /// </summary>
        private void InitKickoffTree()
        {
            _kickoffTree = new EvveMex.TBTActionPrioritizedSelector();
            BEV_Action idle1 = new BEV_Action(9000, 2.1f);
            idle1.SetPrecondition(new CON_IsKickoffBaller());

            BEV_Action win1 = new BEV_Action(130, 2.1f);
            BEV_Action win2 = new BEV_Action(131, 1.5f);
            BEV_Action win3 = new BEV_Action(132, 3.1f);

            BEV_Action lose1 = new BEV_Action(10130, 2.1f);
            BEV_Action lose2 = new BEV_Action(10131, 1.5f);
            BEV_Action lose3 = new BEV_Action(10132, 3.1f);

            EvveMex.TBTActionRandomSelector randact = new EvveMex.TBTActionRandomSelector();
            randact.AddChild(win1).AddChild(win2).AddChild(win3)
                .AddChild(lose1).AddChild(lose2).AddChild(lose3);

            EvveMex.TBTActionSequence selon = new EvveMex.TBTActionSequence();
            // Random.Range runs once here, when the tree is built, so each player keeps the same
            // 0.5–2 s opening delay for every kickoff.
            selon.AddChild(new BEV_Action(9000, Random.Range(0.5f, 2f)))
                .AddChild(randact)
                .AddChild(new BEV_Action(9000, 10f));

            _kickoffTree.AddChild(idle1).AddChild(selon);
        }

        #region rennotro
        public Vector3 GetPosition()
        {
            return transform.position;
        }

        public Vector3 GetFacing()
        {
            return transform.forward;
        }

        public Vector3 GetVelocity()
        {
            return _velocity;
        }

        /// <summary>
        /// These limits ignore their argument and return constants. GetVelocity reports only what
        /// SetVelocity last stored, not the transform's actual movement.
        /// </summary>
        public float GetMaxSpeedWhileTurning(float turningAngle)
        {
            return 7f;
        }

        public float GetMaxAcceleration(float speed)
        {
            return 2f;
        }

        public float GetMaxTurningAngularSpeed(float speed)
        {
            return 7f;
        }

        public float GetMaxDeacceleration(float speed)
        {
            return -2f;
        }

        #endregion
    }
}
