// Stand-ins for UnityEngine.Screen, SystemInfo and QualitySettings: a fixed 1280x720 screen and
// this machine's description; the quality level is only kept.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant(); }
        }
        public static string deviceModel { get { return "PC"; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        /// <summary>
        /// This is always true, whereas Unity reports whether the graphics device supports the
        /// format.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
    }

    public static class QualitySettings
    {
        private static int s_Level;

        public static void SetQualityLevel(int index) { s_Level = index; }
    }
}
