// Stand-in for UnityEngine.Time: game time advanced by EngineHost.Step (scaled by timeScale);
// realtimeSinceStartup is wall-clock time since start.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        private static float s_DeltaTime;
        internal static bool s_InFixed;

        /// <summary>
        /// Unlike the engine, time does not switch to the fixed-step clock inside fixed updates,
        /// where Unity returns fixedTime.
        /// </summary>
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_DeltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

        internal static void BeginFrame(float frameTime)
        {
            frameCount++;
            s_DeltaTime = frameTime * timeScale;
            time += s_DeltaTime;
        }

        internal static void Reset()
        {
            time = s_DeltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            s_InFixed = false;
        }
    }
}
