namespace EvveMex
{
    /// <summary>
    /// Start and end of the AI toolkit (UnityAITookit). Its parts (TLogger, MotionPlanner, the
    /// trees' working data) are made on first use and hold nothing to release, so both are empty.
    /// </summary>
    public class TAIToolkit
    {
        public static void Init()
        {
        }

        public static void Uninit()
        {
        }
    }
}
