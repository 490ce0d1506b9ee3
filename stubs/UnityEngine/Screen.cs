// Stand-in for the engine's Screen, Mathf and iPhone, not the engine: this machine has no screen,
// so its size and dpi are 0 until set, as a device would differ.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The screen's size in pixels and its dots per inch.
    /// </summary>
    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static float dpi { get; set; }
    }

    /// <summary>
    /// Float maths.
    /// </summary>
    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Pow(float f, float p)
        {
            return (float)Math.Pow(f, p);
        }
    }

    /// <summary>
    /// The iOS device's identifiers: new for each run, and tracking is off, as no device is here.
    /// </summary>
    public static class iPhone
    {
        public static string advertisingIdentifier { get; } = Guid.NewGuid().ToString();
        public static bool advertisingTrackingEnabled { get; }
        public static string vendorIdentifier { get; } = Guid.NewGuid().ToString();
    }
}
