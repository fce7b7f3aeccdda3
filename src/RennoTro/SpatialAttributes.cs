/*
 * One moment of a motion: position, facing direction and velocity.
 */
using UnityEngine;

namespace RennoTro
{
    public class SpatialAttributes
    {
        public Vector3 position;
        public Vector3 facing;
        public Vector3 velocity;
    }
}
