using UnityEngine;

namespace Game.Cameras
{
    /// <summary>
    /// Goal replay camera: the cameras under the ReplayCamera object, the first one at the z = 0
    /// goal and the second at the far goal; the one at the goal that was scored in turns toward the
    /// ball.
    /// </summary>
    public class ReplayCameraController
    {
        /// <summary>
        /// 0 when the self team scored, 1 when the opponents did (as for GoGoal).
        /// </summary>
        public int AtkDirection;

        private Camera[] m_Cameras;
        private Camera m_Current;
        private Transform m_Ball;

        public ReplayCameraController(Transform root)
        {
            m_Cameras = root.GetComponentsInChildren<Camera>(true);
        }

        public void Init(Transform player, Transform ball)
        {
            m_Ball = ball;
        }

        /// <summary>
        /// Shows the camera at the goal that was scored in; the home team attacks toward z = 0.
        /// </summary>
        public void Reset()
        {
            DisableAll();
            int end = (AtkDirection == 0) == Singleton<MatchData>.Instance.IsHome ? 0 : 1;
            m_Current = m_Cameras[Mathf.Min(end, m_Cameras.Length - 1)];
            m_Current.gameObject.SetActive(true);
        }

        public void Update()
        {
            m_Current.transform.LookAt(m_Ball);
        }

        public void DisableAll()
        {
            foreach (Camera cam in m_Cameras)
                cam.gameObject.SetActive(false);
        }
    }
}
