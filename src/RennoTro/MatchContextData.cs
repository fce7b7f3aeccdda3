/*
 * Builds the collision planes for the pitch: the two end walls with goal openings, and a box of
 * net planes behind each goal. initPitchCollision reads the pitch size from MatchUtil.FieldSize
 * and replaces pitchCollision on each call. Walls use wallAttenuation, and nets use the lower
 * goalNetAttenuation.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RennoTro {
    public class MatchContextData : Singleton<MatchContextData> {

        #region value
        /// <summary>
        /// 球门宽
        /// </summary>
        private int GOAL_WIDTH = 6;
        /// <summary>
        /// 球门高
        /// </summary>
        private int GOAL_HEIGHT = 2;

        /// <summary>
        /// 球场宽
        /// </summary>
        private int pitchWidth = 30;
        /// <summary>
        /// 球场长
        /// </summary>
        private int pitchLength = 50;

        /// <summary>
        /// 球笼高
        /// </summary>
        private int pitchHeight = 100;


        /// <summary>
        /// 反射系数
        /// </summary>
        private float wallAttenuation = 0.3f;
        /// <summary>
        /// 球网阻力系数
        /// </summary>
        private float goalNetAttenuation = 0.1f;

        private float NET_WIDTH = 7.32f;

        /// <summary>
        /// initPitchCollision fills this with fourteen planes; it stays null until that method is
        /// called.
        /// </summary>
        public List<CollisionPlane> pitchCollision;
		#endregion


		/**
		* 初始化场地数据的碰撞包围盒
		*/
		public void initPitchCollision() {
            pitchCollision = new List<CollisionPlane>();
            pitchWidth = (int)MatchUtil.FieldSize.x;
            pitchLength = (int)MatchUtil.FieldSize.y;

            // Goal sizes used for the planes. The GOAL_WIDTH and GOAL_HEIGHT fields are not read
            // here.
            float GOAL_W = 7.32f;
            float GOAL_H = 2.44f;
            float GOAL_D = 2.28f;

            float HW = pitchWidth * 0.5f;
            float HL = pitchLength * 0.5f;
            float HH = pitchHeight * 0.5f;

            float HGW = GOAL_W * 0.5f;
            float HGH = GOAL_H * 0.5f;
            float HGD = GOAL_D * 0.5f;


            // Each end wall is split around the goal. For width 30, each side segment is 15 − 3.66
            // = 11.34 wide and centered at (30 − 7.32) × 0.25 = 5.67 or 30 − 5.67 = 24.33, leaving
            // a 7.32 gap from 11.34 to 18.66.
            Vector3 center = new Vector3((pitchWidth - GOAL_W) * 0.25f, HH, 0);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_XY, HW - HGW, pitchHeight, wallAttenuation));

            center = new Vector3(pitchWidth - (pitchWidth - GOAL_W) * 0.25f, HH, 0);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_XY, HW - HGW, pitchHeight, wallAttenuation));

            // The strip above the goal spans from crossbar height to the cage top. With height
            // 100, its center is 50 + 1.22 = 51.22 and its height is 97.56.
            center = new Vector3(HW, HH + HGH, 0);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_XY, GOAL_W, pitchHeight - GOAL_H, wallAttenuation));

            // The far wall at z = pitchLength mirrors the three planes above with the opposite
            // direction type.
            center = new Vector3((pitchWidth - GOAL_W) * 0.25f, HH, pitchLength);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NXY, HW - HGW, pitchHeight, wallAttenuation));

            center = new Vector3(pitchWidth - (pitchWidth - GOAL_W) * 0.25f, HH, pitchLength);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NXY, HW - HGW, pitchHeight, wallAttenuation));

            center = new Vector3(HW, HH + HGH, pitchLength);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NXY, GOAL_W, pitchHeight - GOAL_H, wallAttenuation));


            // Net box behind the near goal, centered half its depth behind z = 0. It has two side
            // nets at the posts, a roof at crossbar height and a back net at z = −GOAL_D.
            center = new Vector3(HW + HGW, HGH, 0 - HGD);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NYZ, GOAL_H, GOAL_D, goalNetAttenuation));

            center = new Vector3(HW - HGW, HGH, 0 - HGD);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_YZ, GOAL_H, GOAL_D, goalNetAttenuation));

            center = new Vector3(HW, GOAL_H, 0 - HGD);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NXZ, GOAL_W, GOAL_D, goalNetAttenuation));

            center = new Vector3(HW, HGH, 0 - GOAL_D);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_XY, GOAL_W, GOAL_H, goalNetAttenuation));

            // The far goal's net box mirrors the near one beyond z = pitchLength.
            center = new Vector3(HW + HGW, HGH, pitchLength + HGD);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NYZ, GOAL_H, GOAL_D, goalNetAttenuation));

            center = new Vector3(HW - HGW, HGH, pitchLength + HGD);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_YZ, GOAL_H, GOAL_D, goalNetAttenuation));

            center = new Vector3(HW, GOAL_H, pitchLength + HGD);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NXZ, GOAL_W, GOAL_D, goalNetAttenuation));

            center = new Vector3(HW, HGH, pitchLength + GOAL_D);
            pitchCollision.Add(new CollisionPlane(center, ECollisionPlaneDir.ECollisionPlaneDir_NXY, GOAL_W, GOAL_H, goalNetAttenuation));

        }
    }
}
