/*
 * Holds ball state for out-of-play sequences. Init builds a fresh MatchContextData and sets up its
 * pitch collision, and Start records the ball, its velocity and a position just below it.
 */
namespace Game
{
    using GCore;
    using RennoTro;
    using UnityEngine;

    public class OutMatchBall : Singleton<OutMatchBall>
    {
        private MatchContextData contextData;
        private Vector3 lastPos;
        private float radius = 0.3f;
        private Ball _ball;
        private Vector3 startPos;
        private Vector3 startVelocity;

        public void Init()
        {
            this.contextData = new MatchContextData();
            this.contextData.initPitchCollision();
        }

        private Vector3 GetReflectedVector(Vector3 v, Vector3 n)
        {
            Vector3 normalized = n.normalized;
            // This reflects v about the plane with normal n as v − 2(n·v)n after normalizing n: v
            // = (1,−1,0) with n = (0,2,0) gives (1,1,0).
            return (v - (normalized * (Vector3.Dot(normalized, v) * 2f)));
        }

        public void Start(Ball ball)
        {
            this._ball = ball;
            this.startVelocity = this._ball.Veclocity;
            // The recorded position is 0.15 below the ball's transform position.
            this.lastPos = this._ball.transform.position - new Vector3(0f, 0.15f, 0f);
        }

        public void Step()
        {
        }
    }
}
