using UnityEngine;

namespace GCore
{
    /// <summary>
    /// Vector helpers on the ground plane (x, z); y is height.
    /// </summary>
    public static class MathUnity
    {
        public static bool IsZero(float value, float epsilon)
        {
            return Mathf.Abs(value) < epsilon;
        }

        /// <summary>
        /// Unit facing for an angle in degrees about the y axis: 0 faces +z, 90 faces +x.
        /// </summary>
        public static Vector3 AngleToVector2D(float angle)
        {
            float rad = angle * Mathf.Deg2Rad;
            return new Vector3(Mathf.Sin(rad), 0f, Mathf.Cos(rad));
        }

        public static Vector3 Vector3ZeroY(Vector3 v)
        {
            return new Vector3(v.x, 0f, v.z);
        }

        /// <summary>
        /// Unit direction on the ground from "from" towards "to".
        /// </summary>
        public static Vector3 GetDirection2D(Vector3 to, Vector3 from)
        {
            return Vector3ZeroY(to - from).normalized;
        }

        public static float GetDistance2D(Vector3 a, Vector3 b)
        {
            return Vector3ZeroY(a - b).magnitude;
        }
    }
}
