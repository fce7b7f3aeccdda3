namespace RennoTro
{
    public class MotionTypeConst
    {
        /// <summary>
        /// LINEAR_LERP blends position, facing and velocity from a start state to an end state over
        /// the duration; LINEAR_MOVE runs at a constant velocity to a target and stops there.
        /// </summary>
        public enum MotionType
        {
            LINEAR_LERP,
            LINEAR_MOVE
        }
    }
}
