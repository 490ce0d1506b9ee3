// Stand-in for the engine's Application, SystemInfo and RuntimePlatform, not the engine: they read
// this machine through .NET.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The platforms that a player runs on: the iOS player and this machine's.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        LinuxPlayer,
    }

    /// <summary>
    /// The running player; its platform can be set, as a device would differ.
    /// </summary>
    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static string unityVersion
        {
            get { return typeof(Application).Assembly.GetName().Version.ToString(); }
        }
    }

    /// <summary>
    /// What this machine is, as .NET reports it.
    /// </summary>
    public static class SystemInfo
    {
        public static string deviceModel
        {
            get { return Environment.MachineName; }
        }

        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
        }

        public static string processorType
        {
            get { return RuntimeInformation.OSArchitecture + ", " + Environment.ProcessorCount + " cores"; }
        }

        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }
    }
}
