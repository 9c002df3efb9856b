using System;

namespace CfmShared.Data
{
    /// <summary>
    /// Constants shared by the front end and the recording server: the slice length, the
    /// electrode configurations, and the alignment of frames (slices) in UTC time.
    /// </summary>
    public static class CfmWellKnownData
    {
        /// <summary>Length of one CFM slice (and of one data frame), in seconds.</summary>
        public const int CFM_SLICE_LENGTH_SEC = 60;

        /// <summary>The IBI trend counts bursts over this window before a slice (30 min, so twice the count is per hour).</summary>
        public const int IBI_WINDOW_LENGTH_SEC = 30 * 60;

        /// <summary>Data path (electrode) configurations by id: 0 one cross channel, 1 left and right.</summary>
        public static readonly string[] DATAPATH_CONFIGURATIONS = { "Cross", "Bilateral" };

        private static readonly long SliceTicks = TimeSpan.FromSeconds(CFM_SLICE_LENGTH_SEC).Ticks;

        /// <summary>Start of the frame that holds the given time.</summary>
        public static DateTime GetAlignedFrameStart(DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % SliceTicks, time.Kind);
        }

        /// <summary>Start of the frame before the one that holds the given time.</summary>
        public static DateTime GetPreviousAlignedFrameStart(DateTime time)
        {
            return GetAlignedFrameStart(time).AddTicks(-SliceTicks);
        }

        /// <summary>Start of the frame after the one that holds the given time.</summary>
        public static DateTime GetNextFrameStart(DateTime time)
        {
            return GetAlignedFrameStart(time).AddTicks(SliceTicks);
        }

        /// <summary>Start of the IBI window that ends with the frame holding the given time.</summary>
        public static DateTime GetIBIAlignedWindowStart(DateTime time)
        {
            return GetAlignedFrameStart(time).AddSeconds(-IBI_WINDOW_LENGTH_SEC);
        }
    }
}
