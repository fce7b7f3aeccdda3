using UnityEngine;

namespace Game.Cameras
{
    /// <summary>
    /// Chase camera of camera mode 1: keeps an offset (world space) and a fixed rotation relative
    /// to the player. The match's camera events pick the pair: kick-off RelativePos/Ori, play
    /// (Camera_Dribble) RelativePos1/Ori1, the self player's dash, skill dribble or shot
    /// (Camera_Action) RelativePos2/Ori2 for as long as the self player keeps the ball.
    /// </summary>
    public class MCamera1 : CameraBase
    {
        public Vector3 RelativePos, RelativeOri;
        public Vector3 RelativePos1, RelativeOri1;
        public Vector3 RelativePos2, RelativeOri2;
        public Vector3 RelativePos3, RelativeOri3;
        public Vector3 RelativePos3_1, RelativeOri3_1;
        public Vector3 RelativePos4, RelativeOri4;
        public Vector3 RelativePos5, RelativeOri5;

        private int m_View = 0;

        void Awake()
        {
            Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Camera_KickOff, OnKickOff);
            Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Camera_Dribble, OnDribble);
            Singleton<MatchEventDispatcher>.Instance.AttachEvent(MatchEventKey.Camera_Action, OnAction);
        }

        void OnDestroy()
        {
            Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.Camera_KickOff, OnKickOff);
            Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.Camera_Dribble, OnDribble);
            Singleton<MatchEventDispatcher>.Instance.DetachEvent(MatchEventKey.Camera_Action, OnAction);
        }

        void OnKickOff(MatchEventData data)
        {
            m_View = 0;
        }

        void OnDribble(MatchEventData data)
        {
            m_View = 1;
        }

        void OnAction(MatchEventData data)
        {
            m_View = 2;
        }

        Vector3 TargetPos()
        {
            return player.position + (m_View == 0 ? RelativePos : m_View == 1 ? RelativePos1 : RelativePos2);
        }

        Quaternion TargetRot()
        {
            return Quaternion.Euler(m_View == 0 ? RelativeOri : m_View == 1 ? RelativeOri1 : RelativeOri2);
        }

        public override void Sync()
        {
            _camera.transform.position = TargetPos();
            _camera.transform.rotation = TargetRot();
        }

        protected override void Step()
        {
            _camera.fieldOfView = fov;
            if (m_View == 2 && !Singleton<MatchData>.Instance.IsSelf(Singleton<MatchData>.Instance.CurrentHolder))
                m_View = 1;
            _camera.transform.position = Vector3.Lerp(_camera.transform.position, TargetPos(), xspeed);
            _camera.transform.rotation = Quaternion.Lerp(_camera.transform.rotation, TargetRot(), yspeed);
        }
    }
}
