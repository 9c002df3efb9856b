// Stand-in for the outside utilities library's WMI helper (display brightness, audio volume and
// mute). It changes nothing on the machine: it holds the values it was given and answers from
// them. An audio device it has not been told about answers with a device's starting state
// (not muted, full volume).
using System.Collections.Generic;

namespace RENTAVIA.Utilities.Miscellaneous
{
    public static class WMI
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<string, bool> mute = new Dictionary<string, bool>();
        private static readonly Dictionary<string, float> volume = new Dictionary<string, float>();

        private static byte brightness = 100;

        /// <summary>Holds the display brightness asked for, in percent.</summary>
        public static void SetBrightness(byte targetBrightness)
        {
            brightness = targetBrightness;
        }

        public static bool? GetApplicationMute(string deviceId)
        {
            lock (sync) { bool value; return mute.TryGetValue(deviceId ?? string.Empty, out value) ? value : false; }
        }

        public static void SetApplicationMute(string deviceId, bool muted)
        {
            lock (sync) mute[deviceId ?? string.Empty] = muted;
        }

        public static float? GetApplicationVolume(string deviceId)
        {
            lock (sync) { float value; return volume.TryGetValue(deviceId ?? string.Empty, out value) ? value : 100f; }
        }

        public static void SetApplicationVolume(string deviceId, float level)
        {
            lock (sync) volume[deviceId ?? string.Empty] = level;
        }
    }
}
