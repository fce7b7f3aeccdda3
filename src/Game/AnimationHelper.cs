/*
 * Holds animation layer indices and a mirror test in which ids above 10000 count as mirrored and
 * 10000 does not.
 */
namespace Game
{
    public class AnimationHelper
    {
        public const int DEFAULT_ANIMATION_LAYER = 0;
        public const int UPPER_ANIMATION_LAYER = 1;
        public const int ANIMATION_MIRROR_START = 10000;
        public static bool IsMirror(int animationId)
        {
            return animationId > ANIMATION_MIRROR_START;
        }
    }
}
