using UnityEngine;

namespace RennoTro
{
    /// <summary>
    /// Flight of the ball under gravity alone (no drag, no spin).
    /// </summary>
    public class BallPhysics : Singleton<BallPhysics>
    {
        // The engine's default gravity, m/s².
        private static readonly Vector3 GRAVITY = new Vector3(0f, -9.81f, 0f);

        /// <summary>
        /// Position and velocity time seconds after the given state.
        /// </summary>
        public void PredictBallState(Vector3 position, Vector3 velocity, float time, out Vector3 endPosition, out Vector3 endVelocity)
        {
            endPosition = position + velocity * time + GRAVITY * (0.5f * time * time);
            endVelocity = velocity + GRAVITY * time;
        }
    }
}
