/*
 * Each Motion blends from a start state to an end state set through its setters. PredictMotion
 * turns an absolute time into seconds since the start time, walks the motions in order subtracting
 * each duration, and asks the motion it lands in for its state. SetStartGameTime and at least one
 * AddMotion must come before PredictMotion.
 */
using System.Collections.Generic;
using GCore;
using UnityEngine;

namespace RennoTro
{
    /// <summary>
    /// Motions played one after another from the plan's start time.
    /// </summary>
    public class MotionPlan
    {
        public class Motion
        {
            private MotionTypeConst.MotionType m_Type;
            private SpatialAttributes m_Start = new SpatialAttributes();
            private SpatialAttributes m_End = new SpatialAttributes();

            public float Duration { get; private set; }

            public Motion(MotionTypeConst.MotionType type)
            {
                m_Type = type;
            }

            public void SetStartSpatialAttribute(Vector3 position, Vector3 facing, Vector3 velocity)
            {
                m_Start.position = position;
                m_Start.facing = facing;
                m_Start.velocity = velocity;
            }

            public void SetEndSpatialAttribute(Vector3 position, Vector3 facing, Vector3 velocity)
            {
                m_End.position = position;
                m_End.facing = facing;
                m_End.velocity = velocity;
            }

            public void SetDuration(float duration)
            {
                Duration = duration;
            }

            /// <summary>
            /// The state t seconds into the motion; past the duration it holds the end state.
            /// </summary>
            public SpatialAttributes Predict(float t)
            {
                // k is the share of the duration gone by, clamped to 0..1; e.g. Duration 2, t 0.5
                // gives k 0.25. A zero duration yields the end state at once.
                float k = Duration > 0f ? Mathf.Clamp01(t / Duration) : 1f;
                SpatialAttributes attr = new SpatialAttributes();
                attr.position = Vector3.Lerp(m_Start.position, m_End.position, k);
                Vector3 facing = Vector3.Lerp(m_Start.facing, m_End.facing, k);
                // Opposite facings blend to a zero vector halfway, so the end facing is used
                // instead of normalizing zero.
                attr.facing = facing.sqrMagnitude > 0f ? facing.normalized : m_End.facing;
                // LINEAR_MOVE keeps the start velocity until k reaches 1, then takes the end
                // velocity; other types blend.
                if (m_Type == MotionTypeConst.MotionType.LINEAR_MOVE)
                    attr.velocity = k < 1f ? m_Start.velocity : m_End.velocity;
                else
                    attr.velocity = Vector3.Lerp(m_Start.velocity, m_End.velocity, k);
                return attr;
            }
        }

        private List<Motion> m_Motions = new List<Motion>();
        private TimeAbs m_StartTime;

        public void AddMotion(Motion motion)
        {
            m_Motions.Add(motion);
        }

        public Motion GetMotion(int index)
        {
            return m_Motions[index];
        }

        public void SetStartGameTime(TimeAbs time)
        {
            m_StartTime = time;
        }

        public void PredictMotion(out SpatialAttributes attr, TimeAbs time)
        {
            float t = time.Seconds - m_StartTime.Seconds;
            int i = 0;
            // Durations 1 and 2 at t 2.5: the first is skipped and t becomes 1.5 in the second.
            // The last motion is never skipped, so later times hold its end state.
            while (i < m_Motions.Count - 1 && t > m_Motions[i].Duration)
            {
                t -= m_Motions[i].Duration;
                i++;
            }
            attr = m_Motions[i].Predict(t);
        }
    }
}
