// Stand-in for UnityEngine.Random: the engine's random numbers from one shared generator.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Rng = new System.Random();

        public static float value { get { return (float)s_Rng.NextDouble(); } }

        // float bounds are inclusive; int bounds exclude max, as in the engine
        public static float Range(float min, float max) { return min + (max - min) * value; }
        public static int Range(int min, int max) { return max <= min ? min : s_Rng.Next(min, max); }
        public static float RandomRange(float min, float max) { return Range(min, max); }
    }
}
