using GCore;
using UnityEngine;

namespace RennoTro
{
    /// <summary>
    /// Builds the locomotion plans that players follow.
    /// </summary>
    public class MotionPlanner : EvveMex.TSingleton<MotionPlanner>
    {
        /// <summary>
        /// LINEAR_LERP: a plan that stands in the given state; the caller re-aims it
        /// (SetStart/EndSpatialAttribute, SetDuration). LINEAR_MOVE: from where the player stands
        /// to position along velocity, at most the player's top speed for the turn, then a stop.
        /// </summary>
        public MotionPlan GetLocomotionPlan(TimeAbs startTime, IPlayer player, MotionTypeConst.MotionType type, Vector3 position, Vector3 facing, Vector3 velocity)
        {
            MotionPlan.Motion motion = new MotionPlan.Motion(type);
            if (type == MotionTypeConst.MotionType.LINEAR_MOVE)
            {
                float speed = Mathf.Min(velocity.magnitude, player.GetMaxSpeedWhileTurning(Vector3.Angle(player.GetFacing(), facing)));
                float dist = Vector3.Distance(player.GetPosition(), position);
                motion.SetStartSpatialAttribute(player.GetPosition(), facing, velocity.normalized * speed);
                motion.SetEndSpatialAttribute(position, facing, Vector3.zero);
                motion.SetDuration(speed > 0f ? dist / speed : 0f);
            }
            else
            {
                motion.SetStartSpatialAttribute(position, facing, velocity);
                motion.SetEndSpatialAttribute(position, facing, velocity);
            }
            MotionPlan plan = new MotionPlan();
            plan.SetStartGameTime(startTime);
            plan.AddMotion(motion);
            return plan;
        }
    }
}
