using System.Collections.Specialized;
using CfmShared.Helpers;

namespace CfmShared.SharedSettings
{
    /// <summary>
    /// Settings of the installation, read from CommonGlobalSettings.xml in the configuration
    /// folder, with the defaults below. Whether a detector is activated comes from its licence
    /// alone, never from a setting.
    /// </summary>
    public static class CommonGlobalSettings
    {
        private static readonly CfmSettingsFile file = new CfmSettingsFile("CommonGlobalSettings.xml");

        public static int LocationOpenTimeoutSec { get { return file.Get("LocationOpenTimeoutSec", 10); } }

        public static int LocationSendReceiveTimeoutSec { get { return file.Get("LocationSendReceiveTimeoutSec", 30); } }

        public static int StudyOpenTimeoutSec { get { return file.Get("StudyOpenTimeoutSec", 10); } }

        public static int StudySendReceiveTimeoutSec { get { return file.Get("StudySendReceiveTimeoutSec", 60); } }

        public static bool TouchScreenKeyboard { get { return file.Get("TouchScreenKeyboard", false); } }

        public static bool EnableUserControlOfFiltering { get { return file.Get("EnableUserControlOfFiltering", true); } }

        public static bool ActivatedNSZDetector { get { return new ActivationChecker(ActivationChecker.F_NSZ).IsActivated(); } }

        public static bool ActivatedBPCDetector { get { return new ActivationChecker(ActivationChecker.F_BPC).IsActivated(); } }

        public static bool ActivatedIBIDetector { get { return new ActivationChecker(ActivationChecker.F_IBI).IsActivated(); } }

        /// <summary>Manufacturer an update package must name.</summary>
        public static string UpdaterManufacturer { get { return file.Get("UpdaterManufacturer", string.Empty); } }

        /// <summary>Product an update package must name.</summary>
        public static string UpdaterProductName { get { return file.Get("UpdaterProductName", string.Empty); } }

        /// <summary>Generic printers set up on this machine, one "DriverName,Protocol" line each.</summary>
        public static StringCollection PreinstalledGenericPrinters { get { return file.Get("PreinstalledGenericPrinters", new StringCollection()); } }

        public static string ScreenCalibrationApplicationPath { get { return file.Get("ScreenCalibrationApplicationPath", string.Empty); } }

        public static string ScreenCalibrationApplicationPathAlt1 { get { return file.Get("ScreenCalibrationApplicationPathAlt1", string.Empty); } }

        public static string ScreenCalibrationApplicationPathAlt2 { get { return file.Get("ScreenCalibrationApplicationPathAlt2", string.Empty); } }
    }
}
