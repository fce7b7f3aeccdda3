/*
 * Turns the camera toward the ball without moving it. Step aims fully with LookAt, then keeps only
 * 5% of that turn from the previous rotation, while Sync aims fully at once.
 */
using UnityEngine;

namespace Game.Cameras
{
    /// <summary>
    /// 注视镜头
    /// </summary>
    public class LookAtCamera : CameraBase
    {
        protected override void Step()
        {
            var rot = _camera.transform.rotation;
            _camera.transform.LookAt(ball);
            _camera.transform.rotation = Quaternion.Lerp(rot, _camera.transform.rotation, 0.05f);
        }
        public override void Sync()
        {
            _camera.transform.LookAt(ball);
        }
    }
}
