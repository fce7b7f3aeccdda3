/*
 * Keeps the camera at the fixed offset RelativePos from target, with the rotation from
 * RelativeRot. Each frame it eases toward both, and Sync jumps straight to them. Step reads
 * target, but Init does not set it, so target must be assigned before the first LateUpdate.
 */
using UnityEngine;

namespace Game.Cameras
{
    /// <summary>
    /// 跟随镜头
    /// </summary>
    public class FollowCamera : CameraBase
    {
        public Vector3 RelativePos = new Vector3(0, 1.97f, -9.24f);// 相机持续偏移坐标
        public Vector3 RelativeRot = new Vector3(1f, 0, 0);        // 摄像机朝向
        Quaternion relatrot;
        Vector3 targetpos;                                         // 目标坐标
        Quaternion targetrot;                                      // 目标朝向

        public override void Init(Transform player, Transform ball)
        {
            base.Init(player, ball);
            relatrot = Quaternion.Euler(RelativeRot);
        }

        public override void Sync()
        {
            Step();                                                 //保证Sync与Step执行的效果一样
            // Step moved only part of the way, so the targets it just computed are applied in full
            // here.
            _camera.transform.position = targetpos;                 // 设置目标位置
            _camera.transform.rotation = targetrot;                 // 设置目标朝向
        }

        protected override void Step()
        {
            targetpos = target.position + RelativePos;           // 获取偏移目标
            targetrot = Quaternion.Euler(RelativeRot);
            // Lerp with t = xspeed closes that fraction of the remaining gap per frame: at 0.1, a
            // 10-unit gap shrinks to 9 after one frame.
            _camera.transform.position = Vector3.Lerp(_camera.transform.position, targetpos, xspeed);
            _camera.transform.rotation = Quaternion.Lerp(_camera.transform.rotation, targetrot, yspeed);
        }
    }
}
