using UnityEngine;

namespace RennoTro
{
    /// <summary>
    /// A rectangle of wall or goal net the ball bounces off. XY planes span x (width) and y
    /// (height) and face +z, YZ span y and z and face +x, XZ span x and z and face +y; the N
    /// directions face the other way.
    /// </summary>
    public class CollisionPlane
    {
        private Vector3 m_Center;
        private Vector3 m_Normal;
        private Vector3 m_WidthAxis;
        private Vector3 m_HeightAxis;
        private float m_HalfWidth;
        private float m_HalfHeight;
        private float m_Attenuation;

        public CollisionPlane(Vector3 center, ECollisionPlaneDir dir, float width, float height, float attenuation)
        {
            m_Center = center;
            m_HalfWidth = width * 0.5f;
            m_HalfHeight = height * 0.5f;
            m_Attenuation = attenuation;
            if (dir == ECollisionPlaneDir.ECollisionPlaneDir_XY || dir == ECollisionPlaneDir.ECollisionPlaneDir_NXY)
            {
                m_WidthAxis = Vector3.right;
                m_HeightAxis = Vector3.up;
                m_Normal = Vector3.forward;
            }
            else if (dir == ECollisionPlaneDir.ECollisionPlaneDir_YZ || dir == ECollisionPlaneDir.ECollisionPlaneDir_NYZ)
            {
                m_WidthAxis = Vector3.up;
                m_HeightAxis = Vector3.forward;
                m_Normal = Vector3.right;
            }
            else
            {
                m_WidthAxis = Vector3.right;
                m_HeightAxis = Vector3.forward;
                m_Normal = Vector3.up;
            }
            if (dir == ECollisionPlaneDir.ECollisionPlaneDir_NXY || dir == ECollisionPlaneDir.ECollisionPlaneDir_NYZ || dir == ECollisionPlaneDir.ECollisionPlaneDir_NXZ)
                m_Normal = -m_Normal;
        }

        /// <summary>
        /// Whether the move start → end passes through the rectangle from its front side; if so,
        /// resultPos is the crossing point, collisionNormal the plane's facing and slip the share of
        /// speed the bounce keeps (the attenuation).
        /// </summary>
        public void IsCollided(Vector3 start, Vector3 end, out Vector3 resultPos, out Vector3 collisionNormal, out float slip, out bool isCollided)
        {
            resultPos = end;
            collisionNormal = m_Normal;
            slip = m_Attenuation;
            isCollided = false;
            float d0 = Vector3.Dot(start - m_Center, m_Normal);
            float d1 = Vector3.Dot(end - m_Center, m_Normal);
            if (d0 < 0f || d1 >= 0f)
                return;
            Vector3 hit = start + (end - start) * (d0 / (d0 - d1));
            Vector3 offset = hit - m_Center;
            if (Mathf.Abs(Vector3.Dot(offset, m_WidthAxis)) > m_HalfWidth || Mathf.Abs(Vector3.Dot(offset, m_HeightAxis)) > m_HalfHeight)
                return;
            resultPos = hit;
            isCollided = true;
        }
    }
}
