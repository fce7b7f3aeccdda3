// Stand-in for UnityEngine.Application: a desktop player; its folders (persistentDataPath can be
// set with the UNITY_PERSISTENT_PATH environment variable); Quit asks EngineHost to stop; the log
// event that Debug raises.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class Application
    {
        [ThreadStatic]
        private static bool s_InLog;

        public static event LogCallback logMessageReceived;

        // on the main thread only, as the engine does
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler == null || s_InLog || Environment.CurrentManagedThreadId != EngineHost.s_MainThread)
                return;
            s_InLog = true;
            try
            {
                handler(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            finally
            {
                s_InLog = false;
            }
        }

        public static RuntimePlatform platform
        {
            get
            {
                return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
                    : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }
        public static bool isEditor { get { return false; } }
        /// <summary>
        /// This stub always returns ReachableViaLocalAreaNetwork, unlike Unity, which reports the
        /// device's current network state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static SystemLanguage systemLanguage
        {
            // This stub gives only ChineseSimplified, for a UI culture whose name starts with
            // "zh", or English for every other culture, unlike Unity, which maps the operating
            // system's language to many more values.
            get { return CultureInfo.CurrentUICulture.Name.StartsWith("zh") ? SystemLanguage.ChineseSimplified : SystemLanguage.English; }
        }
        public static int targetFrameRate { get; set; } = -1;

        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_PATH");
                if (string.IsNullOrEmpty(p))
                {
                    string home = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    p = Path.Combine(string.IsNullOrEmpty(home) ? Path.GetTempPath() : home, "GameClient");
                }
                return Folder(p);
            }
        }
        public static string temporaryCachePath { get { return Folder(Path.Combine(Path.GetTempPath(), "GameClient")); } }
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\').Replace('\\', '/'); } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }

        public static void Quit() { EngineHost.QuitRequested = true; }

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }
    }
}
