/*
 * Base for the match cameras. Unity calls LateUpdate each frame after every Update has run, and it
 * forwards to the overridable Step, so a subclass moves the camera after the player and ball have
 * moved. Init stores the player and ball transforms and caches the Camera that subclasses drive
 * through _camera. Sync does nothing here; subclasses override it to place the camera at once.
 */
using UnityEngine;

namespace Game.Cameras
{
    /// <summary>
    /// 摄像机基类
    /// 玩家没有移动瞬间，摄像机直接移动到相应位置
    /// 当玩家开始移动的时候，摄像机跟踪玩家开始“追赶模式”
    /// </summary>
    public class CameraBase : MonoBehaviour
    {
        public float fov;                               // 摄像机FOV
        public Transform player;                        // 跟随点
        public Transform ball;
        public Transform target;                        // 跟随目标对象

        protected Camera _camera;

        public float xspeed = 0.1f;                     //速度
        public float yspeed = 0.1f;

        public AttackSide side;

        public Camera Cam
        {
            get
            {
                // The component is looked up on first read, so Cam works even before Init has run.
                if (_camera == null) _camera = gameObject.GetComponent<Camera>();
                return _camera;
            }
        }

        // 总是跟随player
        public virtual void Init(Transform player, Transform ball)
        {
            this.player = player;
            this.ball = ball;
            _camera = GetComponent<Camera>();
        }

        void LateUpdate()
        {
            Step();
        }

        protected virtual void Step()
        {
        }

        public virtual void Sync()
        {
        }
    }
}
