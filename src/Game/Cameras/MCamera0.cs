/*
 * Builds a target pose each frame from a fixed origin and eases the camera toward it at the base
 * class's xspeed and yspeed. Step resets the target to originPos and originRot, then runs the
 * enabled passes in a set order: height from the player–ball gap on x, pitch from the gap on z, x
 * and z from ball and player positions, and last an iterative shift that tries to bring the player
 * inside CameraRect on screen. Init must run first, because it builds originRot and caches the
 * camera.
 */
using UnityEngine;

namespace Game.Cameras
{
    /// <summary>
    /// 镜头位置
    /// </summary>
    public class MCamera0 : CameraBase
    {
        public bool enableAdjustCameraY = true;
        public bool enableAdjustCameraR = true;
        public bool enableAdjustXZ = true;
        public bool enableAdjust = true;
        /// <summary>
        /// Viewport-space rectangle, in the 0 to 1 range that WorldToViewportPoint returns; adjust
        /// tries to keep the player's projected point inside it.
        /// </summary>
        public  Rect CameraRect;
        public Vector3 originPos;
        public Vector3 originR;
        /// <summary>
        /// Height grows by deltaX per unit that the player–ball distance on x exceeds StartX.
        /// </summary>
        public float deltaX;
        public float StartX;
        /// <summary>
        /// Pitch grows by deltaZ degrees per unit that the distance on z exceeds StartZ, and is
        /// held at or above MinRZ.
        /// </summary>
        public float deltaZ;
        public float StartZ;
        public float MinRZ;
        /// <summary>
        /// Weights on the ball and player offsets from half the field size; adjustXZ adds them to
        /// originPos and then clamps to the Min and Max fields.
        /// </summary>
        public float Za;
        public float Zb;
        public float Xa;
        public float Xb;
        public float Zmax;
        public float Zmin;
        public float Xmax;
        public float Xmin;
        Quaternion originRot;
        Vector3 screenPlayer;
        Vector3 diff;
        Vector3 targetpos;                                      // 目标坐标
        Quaternion targetrot;                                   // 目标朝向

        public override void Init(Transform player, Transform ball)
        {
            base.Init(player, ball);
            originRot = Quaternion.Euler(originR);
        }

        public override void Sync()
        {
            // The origin pose is set first so that adjust, which projects through the live
            // camera's rotation, starts from originRot.
            _camera.transform.position = originPos;               // 设置目标位置
            _camera.transform.rotation = originRot;                // 设置目标朝向
            Step();
            _camera.transform.position = targetpos;               // 设置目标位置
            _camera.transform.rotation = targetrot;                // 设置目标朝向
        }

        protected override void Step()
        {
            _camera.fieldOfView = fov;
            diff = player.position - ball.position;
            // The target restarts from the origin each frame, so pass results never pile up across
            // frames.
            targetpos = originPos;
            targetrot = originRot;

            if (enableAdjustCameraY)
            {
                adjustCameraY();
            }
            if (enableAdjustCameraR)
            {
                adjustCameraR();
            }
            if (enableAdjustXZ)
            {
                adjustXZ();
            }
            if (enableAdjust)
            {
                adjust();
            }

            _camera.transform.position = Vector3.Lerp(_camera.transform.position, targetpos, xspeed);
            _camera.transform.rotation = Quaternion.Lerp(_camera.transform.rotation, targetrot, yspeed);
        }

        private void adjustCameraY()
        {
            // Example: StartX 2, deltaX 0.5 and originPos.y 5, with the player 6 units from the
            // ball on x, give d 4 and a height of 7.
            float d = Mathf.Abs(diff.x) - StartX;
            if (d <= 0) return;     
            float Y = originPos.y + d * deltaX;
            Vector3 v = targetpos;
            v.y = (Y);
            targetpos = v;
        }

        private void adjustCameraR()
        {
            float d = Mathf.Abs(diff.z) - StartZ;
            if (d <= 0) return;
            // Example: StartZ 3, deltaZ 2 and an 8-unit gap give 10 degrees, applied about the
            // camera's own x axis because the rotation multiplies originRot from the right.
            float rz = d * deltaZ;
            targetrot = originRot * Quaternion.Euler(rz, 0, 0);
            // eulerAngles.x is in the range 0 to 360, so it is mapped to a signed angle before the
            // comparison against MinRZ.
            if (Mathf.DeltaAngle(0f, targetrot.eulerAngles.x) < MinRZ)
                targetrot = Quaternion.Euler(MinRZ, originR.y, originR.z);
        }

        private void adjustXZ()
        {
            // FieldSize is halved on each axis, and FieldSize.y serves the z axis.
            float size_x = MatchUtil.FieldSize.x * 0.5f;
            float size_z = MatchUtil.FieldSize.y * 0.5f;
            // Example: size_z 50, ball z 70, player z 60, Za 0.2, Zb 0.1 and originPos.z -10 give
            // -10 + 4 + 1 = -5 before clamping.
            float zz = originPos.z + ((ball.position.z - size_z) * Za) + ((player.position.z - size_z) * Zb);
            float xx = originPos.x + ((ball.position.x - size_x) * Xa) + ((player.position.x - size_x) * Xb);
            xx = Mathf.Clamp(xx, Xmin, Xmax);
            zz = Mathf.Clamp(zz, Zmin, Zmax);
            Vector3 v = targetpos;
            v.x = xx;
            v.z = zz;
            //如果玩家在摄像机的后面，就不缩减了
            if (player.position.z > v.z)
            {
                // The camera faces -z but sits below the player's z, so z is moved 0.1 past the
                // player to put the player in front again. The branch below mirrors this for a +z
                // facing.
                if (_camera.transform.forward.z < 0)
                {
                    v.z = player.position.z + 0.1f;
                }
            }
            else if (player.position.z < v.z)
            {
                if (_camera.transform.forward.z > 0)
                {
                    v.z = player.position.z - 0.1f;
                }
            }
            targetpos = v;
        }

        private void _adjust()
        {
            _camera.transform.position = targetpos;
            screenPlayer = _camera.WorldToViewportPoint(player.position);

            Vector3 right = new Vector3(Mathf.Sign(_camera.transform.right.normalized.x), 0, 0);
            float offsetX = screenPlayer.x - CameraRect.x;
            Vector3 up = new Vector3(0, 0, Mathf.Sign(_camera.transform.forward.normalized.z));
            float offsetY = screenPlayer.y - CameraRect.y;

            Vector3 p = screenPlayer;
            bool adjust = false;
            //是否需要调整镜头位置
            if (offsetX < 0f)
            {
                p.x = CameraRect.x;
                adjust = true;
            }
            else if (offsetX > CameraRect.width)
            {
                p.x = CameraRect.xMax;
                adjust = true;
            }

            if (offsetY < 0f)
            {
                p.y = CameraRect.y;
                adjust = true;
            }
            else if (offsetY > CameraRect.height)
            {
                p.y = CameraRect.yMax;
                adjust = true;
            }

            //不需要调整的情况
            if (!adjust)
            {
                return;
            }

            Ray ray = _camera.ViewportPointToRay(new Vector3(p.x, p.y, _camera.nearClipPlane));
            Plane Uplane = new Plane(new Vector3(0, 1.0f, 0), new Vector3(0, 0, 0));
            float enter;
            // 射线是否碰撞到平面，如果碰撞到，计算碰撞位置
            if (Uplane.Raycast(ray, out enter))
            { 
                Vector3 crossP = ray.GetPoint(enter);
                //抵消玩家位置的偏移，计算方向
                Vector3 direction = crossP - player.position;

                targetpos -= direction;
            }
        }

        private void adjust()
        {
            // The transform is moved to targetpos and restored afterward, because
            // WorldToViewportPoint projects through the live transform using its current rotation,
            // not targetrot.
            Vector3 origin = _camera.transform.position;
            _camera.transform.position = targetpos;
            // There are at most 400 passes. The value 0.15 is both the gain on the viewport offset
            // and the tolerance past the rect edges.
            float step = 0.15f;
            int i = 0;
            while (i++ < 400)
            {
                screenPlayer = _camera.WorldToViewportPoint(player.position);

                Vector3 right = new Vector3(Mathf.Sign(_camera.transform.right.normalized.x), 0, 0);
                float offsetX = screenPlayer.x - CameraRect.x;
                Vector3 up = new Vector3(0, 0, Mathf.Sign(_camera.transform.forward.normalized.z));
                float offsetY = screenPlayer.y - CameraRect.y;

                bool adjust = true;
                // Offsets are measured from the left and bottom edges. Example: rect x 0.2 and
                // width 0.6, with the player at viewport x 0, give offsetX -0.2, which is beyond
                // -0.15, so x shifts by -0.03 times the sign of right.x.
                if (offsetX < -step || offsetX > CameraRect.width + step)
                {
                    Vector3 v = _camera.transform.position;
                    v.x = v.x + right.x * offsetX * step;
                    _camera.transform.position = v;
                    adjust = false;
                }
                if (offsetY < -step || offsetY > CameraRect.height + step)
                {
                    Vector3 v = _camera.transform.position;
                    // Vertical screen error is corrected along world z, signed by which way the
                    // camera faces on z.
                    v.z = v.z + up.z * offsetY * step;
                    _camera.transform.position = v;
                    adjust = false;
                }
                // The flag is still true only when neither axis shifted, which ends the search
                // early.
                if (adjust)
                    break;
            }
            // Only the result is kept, so the Lerp in Step still eases toward it.
            targetpos = _camera.transform.position;
            _camera.transform.position = origin;
        }
    }
}
