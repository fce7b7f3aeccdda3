/*
 * Defines the leaves of the player behaviour trees: timed animation actions, a straight walk, a
 * planned run to a target, a turn toward the attack direction, and preconditions. Each action
 * keeps its per-run state in a small UserContextData fetched with getUserContexData(wData).
 * onEnter initialises that state and starts an animation, and onExecute advances it by deltaTime
 * or gameTime, returning RUNNING until its end condition holds and then FINISHED. Conditions read
 * only flags that OutMatchPlayer sets before each tick, the nearest opponent's position, or
 * MatchData's goal type.
 */
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Plays one animator state, named by ActID in decimal, for ElapseTime seconds.
    /// </summary>
    public class BEV_Action : EvveMex.TBTActionLeaf
    {
        public int ActID;
        public float ElapseTime = 0;

        public BEV_Action(int actid, float elapseTime)
        {
            ActID = actid;
            ElapseTime = elapseTime;
        }

        class UserContextData
        {
            public float RunTime;
        }

        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime = ElapseTime;
            // Cross-fades over 0.2 normalised time on layer 0 from the state's start, so each new
            // entry restarts the clip.
            data.Animator.CrossFade(ActID.ToString(), 0.2f, 0, 0f);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            // Counts down by frame time and finishes on the first call at or below zero. Example:
            // ElapseTime 2 at deltaTime 0.5 gives 1.5, 1.0 and 0.5 on RUNNING calls, then 0 on the
            // fourth call, which returns FINISHED.
            t.RunTime -= data.deltaTime;
            if (t.RunTime > 0f)
            {
                return RUNNING;
            }

            return FINISHED;
        }
    }

    /// <summary>
    /// Walks straight along the player's current facing at a fixed speed for a set time, moving the
    /// transform directly.
    /// </summary>
    public class BEV_FreeMove : EvveMex.TBTActionLeaf
    {
        float ElapseTime = 2f;
        float speed = 5f;
        public BEV_FreeMove(float elapse, float speed)
        {
            ElapseTime = elapse;
            this.speed = speed;
        }

        class UserContextData
        {
            public float RunTime;
        }

        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime = ElapseTime;
            data.Player.PlayAnimation(9000);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime -= data.deltaTime;

            // The world-forward vector is applied in world space.
            Vector3 dis = data.Player.transform.forward.normalized * speed;

            // The displacement per frame is speed times frame time, so speed 5 at deltaTime 0.02
            // moves 0.1 units.
            data.Player.transform.Translate(dis * data.deltaTime, Space.World);

            if (t.RunTime > 0f)
            {
                // Animator Speed is divided by 7, the same value OutMatchPlayer reports as its top
                // speed, so speed 5 gives about 0.714.
                data.Animator.SetFloat("Speed", speed / 7f);
                return RUNNING;
            }

            data.Animator.SetFloat("Speed", speed / 7f);
            return FINISHED;
        }

    }

    /// <summary>
    /// This is the same countdown as BEV_Action, with the state fixed to "94" and the duration
    /// fixed to 3 s.
    /// </summary>
    public class BEV_GoalCelebrate0 : EvveMex.TBTActionLeaf
    {


        class UserContextData
        {
            public float RunTime;
        }

        const float DEFAULT_RUN_TIME = 3f;

        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime = DEFAULT_RUN_TIME;
            data.Animator.CrossFade(94.ToString(), 0.2f, 0, 0f);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime -= data.deltaTime;
            if (t.RunTime > 0f)
            {
                return RUNNING;
            }
            return FINISHED;
        }

        override protected void onExit(EvveMex.TBTWorkingData wData, int runningStatus)
        {

            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
        }
    }

    /// <summary>
    /// A fixed countdown like BEV_GoalCelebrate0, but using state "93" for 1.2 s; the goal tree
    /// chains it twice in a row.
    /// </summary>
    public class BEV_GoalCelebrate1 : EvveMex.TBTActionLeaf
    {


        class UserContextData
        {
            public float RunTime;
        }

        const float DEFAULT_RUN_TIME = 1.2f;

        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime = DEFAULT_RUN_TIME;
            data.Animator.CrossFade(93.ToString(), 0.2f, 0, 0f);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime -= data.deltaTime;
            if (t.RunTime > 0f)
            {
                return RUNNING;
            }
            return FINISHED;
        }

        override protected void onExit(EvveMex.TBTWorkingData wData, int runningStatus)
        {

            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
        }
    }

    /// <summary>
    /// A countdown action lasting 2 s whose state is drawn at random from jusang on each entry.
    /// </summary>
    public class BEV_Lose : EvveMex.TBTActionLeaf
    {


        class UserContextData
        {
            public float RunTime;
        }

        const float DEFAULT_RUN_TIME = 2f;

        public static int[] jusang = new int[]{95, 96, 97, 98};


        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime = DEFAULT_RUN_TIME;
            // The int overload of Random.Range excludes its upper bound, so the index runs from 0
            // to 3 and every entry can be picked.
            int randid = jusang[Random.Range(0, jusang.Length)];
            data.Animator.CrossFade(randid.ToString(), 0.2f, 0, 0f);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            t.RunTime -= data.deltaTime;
            if (t.RunTime > 0f)
            {
                return RUNNING;
            }
            return FINISHED;
        }

    }

    /// <summary>
    /// Moves the player toward a target along a plan from RennoTro.MotionPlanner, finishing once
    /// the predicted position is within MinDist of it.
    /// </summary>
    public class BEV_RunToTarget : EvveMex.TBTActionLeaf
    {
        /// <summary>
        /// These are the target kinds that onEnter compares against type; any value other than
        /// AUDIENCE or CENTER takes the nearest-opponent path.
        /// </summary>
        public static int AUDIENCE = 1;
        public static int OPPONENT = 2;
        public static int CENTER = 3;

        class UserContextData
        {
            public RennoTro.MotionPlan MotionPlan;
            public Vector3 Target;
        }

        private float MinDist;
        private float speed;
        private int type;

        public BEV_RunToTarget(float mindist, float speed, int type)
        {
            MinDist = mindist;
            this.speed = speed;
            this.type = type;
        }

        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            UserContextData t = getUserContexData<UserContextData>(wData);
            Vector3 playerpos = data.Player.transform.position;
            // AUDIENCE and CENTER targets are fixed points, so the player is first turned to face
            // them and given half the run speed as a starting velocity. The opponent case leaves
            // facing and velocity unchanged.
            if (type == AUDIENCE)
            {
                t.Target = new Vector3(0f, playerpos.y, playerpos.z);

                //rotate
                data.Player.transform.forward = (t.Target - playerpos).normalized;

                data.Player.SetVelocity(data.Player.transform.forward * speed * 0.5f);
            }
            else if (type == CENTER)
            {
                // This is the field centre at ground height; with a 100 x 60 field it is (50, 0,
                // 30).
                t.Target = new Vector3(MatchUtil.FieldSize.x*0.5f, 0f, MatchUtil.FieldSize.y*0.5f);

                //rotate
                data.Player.transform.forward = (t.Target - playerpos).normalized;

                data.Player.SetVelocity(data.Player.transform.forward * speed * 0.5f);
            }
            else
            {
                // The opponent's position is taken once, at entry, and is not updated while
                // running.
                t.Target = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetNearstOpponent(data.Player.PlayerID).GetPosition();
            }

            Vector3 dir = GCore.MathUnity.GetDirection2D(t.Target, data.Player.GetPosition());
            Vector3 vel = dir * speed;
            // The plan starts at the current gameTime, which onExecute later samples, so gameTime
            // must be refreshed before every tick.
            t.MotionPlan = EvveMex.TSingleton<RennoTro.MotionPlanner>.Instance.GetLocomotionPlan(
                new GCore.TimeAbs(data.gameTime), data.Player, RennoTro.MotionTypeConst.MotionType.LINEAR_MOVE, t.Target, dir, vel);
            
            data.Player.PlayAnimation(9000);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            UserContextData t = getUserContexData<UserContextData>(wData);
            RennoTro.SpatialAttributes attr;
            // Position, facing and velocity are overwritten from the plan each frame rather than
            // integrated, so any other movement applied to this transform in between is replaced.
            t.MotionPlan.PredictMotion(out attr, new GCore.TimeAbs(data.gameTime));

            data.Player.transform.position = attr.position;
            data.Player.transform.forward = attr.facing;

            data.Player.SetVelocity(attr.velocity);

            data.Animator.SetFloat("Speed", attr.velocity.magnitude / 7f);
            
            float dist = Vector3.Distance(attr.position, t.Target);
            // The action stays RUNNING while the predicted position is farther than MinDist. With
            // MinDist 1.5, a point 1.2 units from the target finishes.
            if (dist > MinDist)
            {
                return RUNNING;
            }

            return FINISHED;
        }

        override protected void onExit(EvveMex.TBTWorkingData wData, int runningStatus)
        {

            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
        }
    }

    /// <summary>
    /// Rotates the player in place until it faces +z or -z, depending on its team's attack side.
    /// </summary>
    public class BEV_TurnTo : EvveMex.TBTActionLeaf
    {


        class UserContextData
        {
            public Vector3 TargetFrowad;
        }

        override protected void onEnter(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);
            data.Animator.CrossFade(9000.ToString(), 0.2f, 0, 0f);
            data.Animator.SetFloat("Speed", 0f);

            AttackSide attackside = Singleton<MatchData>.Instance.GetAttackSide(data.Player.PlayerID);
            // Only AttackSide.Left faces +z; any other value faces -z.
            if (attackside == AttackSide.Left)
                t.TargetFrowad = new Vector3(0f, 0f, 1f);
            else
                t.TargetFrowad = new Vector3(0f, 0f, -1f);
        }

        override protected int onExecute(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();
            UserContextData t = getUserContexData<UserContextData>(wData);

            // Each call slerps 20% of the remaining angle, per call and without using deltaTime,
            // then snaps exactly once the gap is within 5 degrees. Example: starting 90 degrees
            // off, the gap shrinks to 72, then 57.6 and so on, dropping under 5 after 13 calls.
            if (Vector3.Angle(data.Player.transform.forward, t.TargetFrowad) > 5f)
            {
                data.Player.transform.rotation = Quaternion.Slerp(data.Player.transform.rotation, Quaternion.LookRotation(t.TargetFrowad), 0.2f);
                return RUNNING;
            }

            data.Player.transform.forward = t.TargetFrowad;

            return FINISHED;
        }

    }

    //pre
    public class CON_IsGoaler : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            return data.IsGoaler;
        }
    }

    public class CON_IsKickoffBaller : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            return data.Player.PlayerID == 1;
        }
    }

    /// <summary>
    /// Passes when this player is within MinDist of its nearest opponent, inclusive: with MinDist
    /// 8, an opponent 7.5 or 8 units away passes.
    /// </summary>
    public class CON_IsNearTarget : EvveMex.TBTPreconditionLeaf
    {
        private float MinDist;
        public CON_IsNearTarget(float dist)
        {
            MinDist = dist;
        }
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            Vector3 opppos = EvveMex.TSingleton<MatchPlayerManager>.Instance.GetNearstOpponent(data.Player.PlayerID).GetPosition();
            float dist = Vector3.Distance(opppos, data.Player.transform.position);
            return dist <= MinDist;
        }
    }

    /// <summary>
    /// Holds when this player scored but its team is not the one credited, using the flags StepGoal
    /// derives from MatchData.lastgoal.
    /// </summary>
    public class CON_IsOwnGoal : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            return data.IsGoaler && !data.IsWin;
        }
    }

    public class CON_IsWinner : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            PlayerBehaviorWorkingData data = wData.As<PlayerBehaviorWorkingData>();

            return data.IsWin;
        }
    }

    /// <summary>
    /// This and the goal-type conditions below ignore the working data and read MatchData.goalType
    /// directly, so their result is the same for every player in a tick.
    /// </summary>
    public class CON_IsDraw : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {

            return Singleton<MatchData>.Instance.goalType == GoalType.Draw;
        }
    }

    public class CON_IsFirstGoal : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {



            return Singleton<MatchData>.Instance.goalType == GoalType.First;
        }
    }

    public class CON_IsWin : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            return Singleton<MatchData>.Instance.goalType == GoalType.Win;
        }
    }

    public class CON_IsWin3 : EvveMex.TBTPreconditionLeaf
    {
        public override bool IsTrue(EvveMex.TBTWorkingData wData)
        {
            return Singleton<MatchData>.Instance.goalType == GoalType.Win3;
        }
    }
}
