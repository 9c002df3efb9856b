using System;
using System.Globalization;

namespace CfmShared.Helpers
{
    /// <summary>
    /// Shows a storage size in the largest unit (bytes, KB, MB, GB, TB; 1 KB = 1024 bytes) that
    /// keeps the number at 1 or more.
    /// </summary>
    public static class CfmSpaceConverter
    {
        private static readonly string[] Units = { "bytes", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// The size as text, e.g. "1.5 GB"; wholeUnits rounds to "2 GB". A null size (not known)
        /// gives an empty string.
        /// </summary>
        public static string SpaceToString(long? bytes, bool wholeUnits)
        {
            if (!bytes.HasValue)
                return string.Empty;

            double value = bytes.Value;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }

            string format = wholeUnits || unit == 0 ? "0" : "0.#";
            return value.ToString(format, CultureInfo.CurrentCulture) + " " + Units[unit];
        }
    }
}
