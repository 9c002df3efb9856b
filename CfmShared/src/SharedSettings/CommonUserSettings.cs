/*
 * Exposes the user settings as static properties over a single CfmSettingsFile. Each getter calls
 * Get with the setting's name and the default written beside it, so that default applies both when
 * the name is absent and when its stored text fails to convert. Each setter calls Set, which
 * rewrites the whole file. Properties without a setter change only through the file itself or
 * ImportSettings. The licence methods ask ActivationChecker about each detector and switch the
 * matching Enable setting off, and ExportSettings and ImportSettings move all stored values to or
 * from a stream at once.
 */
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Helpers;

namespace CfmShared.SharedSettings
{
    /// <summary>
    /// Settings the users change, kept in CommonUserSettings.xml in the configuration folder
    /// with the defaults below.
    /// </summary>
    public static class CommonUserSettings
    {
        /// <summary>
        /// Shared by every property here. Its lock serialises reads and writes across threads, and
        /// it reloads its contents when the configuration folder path changes.
        /// </summary>
        private static readonly CfmSettingsFile file = new CfmSettingsFile("CommonUserSettings.xml");

        /// <summary>
        /// Builds a new collection on each call, and the collection getters call it on every read.
        /// Changing a returned collection therefore changes neither the stored value nor any later
        /// default. To keep a change, assign the collection back through the setter.
        /// </summary>
        private static StringCollection Strings(params string[] items)
        {
            var collection = new StringCollection();
            collection.AddRange(items);
            return collection;
        }

        // Language, printing, access
        public static string UILanguage { get { return file.Get("UILanguage", "en"); } set { file.Set("UILanguage", value); } }
        /// <summary>
        /// Strings are stored as they are. Setting null stores an empty text, so the getter then
        /// returns "" instead of the default.
        /// </summary>
        public static string DefaultPrinterName { get { return file.Get("DefaultPrinterName", string.Empty); } set { file.Set("DefaultPrinterName", value); } }
        /// <summary>Compared with what the user types to unlock admin functions; empty means none is asked.</summary>
        public static string AdminOverridePassword { get { return file.Get("AdminOverridePassword", string.Empty); } }
        public static bool EnableAlertsDisableFeature { get { return file.Get("EnableAlertsDisableFeature", false); } set { file.Set("EnableAlertsDisableFeature", value); } }
        /// <summary>Minutes an alert stays snoozed.</summary>
        public static double AlertsSnoozeTime { get { return file.Get("AlertsSnoozeTime", 2.0); } set { file.Set("AlertsSnoozeTime", value); } }

        // Patient display: the fields the status bar shows (at most two) and the others offered
        public static StringCollection DisplayFieldsAll { get { return file.Get("DisplayFieldsAll", Strings("PatientBirth", "StudyID", "Comment")); } set { file.Set("DisplayFieldsAll", value); } }
        /// <summary>
        /// Stored as the field names joined by newlines, for example PatientName, a newline, then
        /// PatientID. On reading, empty lines are dropped, so an empty item is lost and an empty
        /// stored text gives an empty collection, not the default.
        /// </summary>
        public static StringCollection DisplayFieldsSelected { get { return file.Get("DisplayFieldsSelected", Strings("PatientName", "PatientID")); } set { file.Set("DisplayFieldsSelected", value); } }
        /// <summary>Patient identity is hidden (masked) on screen.</summary>
        public static bool PatientIdentity { get { return file.Get("PatientIdentity", false); } set { file.Set("PatientIdentity", value); } }

        // Screen
        public static int DisplayBrightness { get { return file.Get("DisplayBrightness", 80); } set { file.Set("DisplayBrightness", value); } }
        /// <summary>
        /// Doubles go through the invariant culture, so 0.264 is stored with a decimal point under
        /// any UI language. A value written as "0,264" in the file fails to convert, so 0.264 is
        /// returned.
        /// </summary>
        public static double DisplayDotPitchMmPixel { get { return file.Get("DisplayDotPitchMmPixel", 0.264); } set { file.Set("DisplayDotPitchMmPixel", value); } }
        public static int RulerPosition { get { return file.Get("RulerPosition", 0); } set { file.Set("RulerPosition", value); } }
        public static string RulerUnits { get { return file.Get("RulerUnits", "Inches"); } set { file.Set("RulerUnits", value); } }
        public static int HistogramContrast { get { return file.Get("HistogramContrast", 0); } set { file.Set("HistogramContrast", value); } }
        public static bool EnableInsight { get { return file.Get("EnableInsight", false); } set { file.Set("EnableInsight", value); } }
        public static bool BlindaEEGDisplay { get { return file.Get("BlindaEEGDisplay", false); } set { file.Set("BlindaEEGDisplay", value); } }
        public static bool UserCanAdjustBlindSettings { get { return file.Get("UserCanAdjustBlindSettings", true); } }
        public static bool ShowAdditionalGridlinesOnCross { get { return file.Get("ShowAdditionalGridlinesOnCross", false); } set { file.Set("ShowAdditionalGridlinesOnCross", value); } }

        // EEG and filtering
        public static ECfmEegScalingMode EegScalingMode { get { return file.Get("EegScalingMode", ECfmEegScalingMode.uV); } set { file.Set("EegScalingMode", value); } }
        public static double LowpassFrequencyEEG { get { return file.Get("LowpassFrequencyEEG", 30.0); } }
        public static bool ApplyNotchFilter { get { return file.Get("ApplyNotchFilter", true); } set { file.Set("ApplyNotchFilter", value); } }
        public static int LineFrequency { get { return file.Get("LineFrequency", 50); } }
        public static int EegFilterAlgorithm { get { return file.Get("EegFilterAlgorithm", 0); } }
        public static string LastEEGAmplitudeSetting { get { return file.Get("LastEEGAmplitudeSetting", string.Empty); } set { file.Set("LastEEGAmplitudeSetting", value); } }
        public static string LastEEGSpeedSetting { get { return file.Get("LastEEGSpeedSetting", string.Empty); } set { file.Set("LastEEGSpeedSetting", value); } }
        /// <summary>
        /// Enums are stored by member name, for example SmoothingMode.None as "None". A stored name
        /// that matches no member fails to convert, so the default is returned.
        /// </summary>
        public static SmoothingMode EEGGraphSmoothingModeUser { get { return file.Get("EEGGraphSmoothingModeUser", SmoothingMode.None); } set { file.Set("EEGGraphSmoothingModeUser", value); } }

        // Impedance
        public static double ImpedanceCautionTreshold { get { return file.Get("ImpedanceCautionTreshold", 10000.0); } set { file.Set("ImpedanceCautionTreshold", value); } }
        public static double ImpedanceWarningThreshold { get { return file.Get("ImpedanceWarningThreshold", 20000.0); } set { file.Set("ImpedanceWarningThreshold", value); } }
        public static int ImpedanceAlertHysteresisInSeconds { get { return file.Get("ImpedanceAlertHysteresisInSeconds", 0); } set { file.Set("ImpedanceAlertHysteresisInSeconds", value); } }

        // Detectors
        public static int DetectorLineFrequency { get { return file.Get("DetectorLineFrequency", 50); } set { file.Set("DetectorLineFrequency", value); } }
        public static string LastBpcTransitionDetected { get { return file.Get("LastBpcTransitionDetected", string.Empty); } }
        /// <summary>
        /// Each detector's Enable setting may be switched off by the matching licence method below;
        /// the detector's other settings keep their stored values when that happens.
        /// </summary>
        public static bool EnableNSZDetector { get { return file.Get("EnableNSZDetector", false); } set { file.Set("EnableNSZDetector", value); } }
        public static bool EnableNSZImpedanceChecking { get { return file.Get("EnableNSZImpedanceChecking", true); } set { file.Set("EnableNSZImpedanceChecking", value); } }
        public static bool EnableNSZClinicalAlerts { get { return file.Get("EnableNSZClinicalAlerts", false); } set { file.Set("EnableNSZClinicalAlerts", value); } }
        public static bool EnableNSZClinicalAlertChime { get { return file.Get("EnableNSZClinicalAlertChime", false); } set { file.Set("EnableNSZClinicalAlertChime", value); } }
        public static int NSZDetectorSensitivity { get { return file.Get("NSZDetectorSensitivity", 0); } set { file.Set("NSZDetectorSensitivity", value); } }
        public static bool NSZDetectorTrialExpiryNotificationGiven { get { return file.Get("NSZDetectorTrialExpiryNotificationGiven", false); } set { file.Set("NSZDetectorTrialExpiryNotificationGiven", value); } }
        public static bool EnableBPCDetector { get { return file.Get("EnableBPCDetector", false); } set { file.Set("EnableBPCDetector", value); } }
        public static bool EnableBPCImpedanceChecking { get { return file.Get("EnableBPCImpedanceChecking", true); } set { file.Set("EnableBPCImpedanceChecking", value); } }
        public static bool EnableBPCClinicalAlerts { get { return file.Get("EnableBPCClinicalAlerts", false); } set { file.Set("EnableBPCClinicalAlerts", value); } }
        public static bool EnableBPCClinicalAlertChime { get { return file.Get("EnableBPCClinicalAlertChime", false); } set { file.Set("EnableBPCClinicalAlertChime", value); } }
        public static bool RestrictBPCToCrossChannel { get { return file.Get("RestrictBPCToCrossChannel", false); } set { file.Set("RestrictBPCToCrossChannel", value); } }
        public static bool BPCDetectorTrialExpiryNotificationGiven { get { return file.Get("BPCDetectorTrialExpiryNotificationGiven", false); } set { file.Set("BPCDetectorTrialExpiryNotificationGiven", value); } }
        public static bool EnableIBIDetector { get { return file.Get("EnableIBIDetector", false); } set { file.Set("EnableIBIDetector", value); } }
        public static bool EnableIBIImpedanceChecking { get { return file.Get("EnableIBIImpedanceChecking", true); } set { file.Set("EnableIBIImpedanceChecking", value); } }
        public static double IBIDetectorIBIDuration { get { return file.Get("IBIDetectorIBIDuration", 2.0); } set { file.Set("IBIDetectorIBIDuration", value); } }
        public static double IBIDetectorMaxIBIAmp { get { return file.Get("IBIDetectorMaxIBIAmp", 25.0); } set { file.Set("IBIDetectorMaxIBIAmp", value); } }
        public static double IBIDetectorMinBurstAmp { get { return file.Get("IBIDetectorMinBurstAmp", 50.0); } set { file.Set("IBIDetectorMinBurstAmp", value); } }
        public static double IBIDetectorMinBurstDuration { get { return file.Get("IBIDetectorMinBurstDuration", 0.5); } set { file.Set("IBIDetectorMinBurstDuration", value); } }
        public static bool IBIDetectorTrialExpiryNotificationGiven { get { return file.Get("IBIDetectorTrialExpiryNotificationGiven", false); } set { file.Set("IBIDetectorTrialExpiryNotificationGiven", value); } }

        // Licence restrictions
        public static string ClinicalLEDLabelForRestrictedLicense { get { return file.Get("ClinicalLEDLabelForRestrictedLicense", "Detector"); } }
        public static string ClinicalAlertsLabelForRestrictedLicense { get { return file.Get("ClinicalAlertsLabelForRestrictedLicense", "Detector alerts"); } }
        public static string DismissLabelForRestrictedLicense { get { return file.Get("DismissLabelForRestrictedLicense", "Dismiss"); } }
        public static string SnoozeLabelForRestrictedLicense { get { return file.Get("SnoozeLabelForRestrictedLicense", "Snooze"); } }

        /// <summary>
        /// Computed on every read through a new ActivationChecker; these values are never taken
        /// from the settings file.
        /// </summary>
        public static bool NSZRestrictedLicenseDetected { get { return IsRestrictedLicense(ActivationChecker.F_NSZ); } }
        public static bool BPCRestrictedLicenseDetected { get { return IsRestrictedLicense(ActivationChecker.F_BPC); } }
        public static bool IBIRestrictedLicenseDetected { get { return IsRestrictedLicense(ActivationChecker.F_IBI); } }

        /// <summary>
        /// Whether a product key carries the restricted-licence designation. Its format is part
        /// of the licence scheme, which no file of the project holds, so no key is taken to carry it.
        /// </summary>
        public static bool SerialNumberContainsRestrictionDesignation(string serialNumber)
        {
            return false;
        }

        /// <summary>A detector whose licence is not activated is switched off.</summary>
        public static void NSZEnforceLicenseRestrictionsAsNecessary()
        {
            // Checking the Enable setting means the setter, which rewrites the whole file, runs
            // only when the detector is on. With an unactivated licence and the detector already
            // off, nothing is written.
            if (!new ActivationChecker(ActivationChecker.F_NSZ).IsActivated() && EnableNSZDetector)
                EnableNSZDetector = false;
        }

        /// <summary>A detector whose licence is not activated is switched off; a restricted one sees the cross channel only.</summary>
        public static void BPCEnforceLicenseRestrictionsAsNecessary()
        {
            if (!new ActivationChecker(ActivationChecker.F_BPC).IsActivated() && EnableBPCDetector)
                EnableBPCDetector = false;
            // A restricted licence must also be activated, so at most one of the two steps in this
            // method changes a setting per call. This step only ever turns the restriction on,
            // never off.
            if (BPCRestrictedLicenseDetected && !RestrictBPCToCrossChannel)
                RestrictBPCToCrossChannel = true;
        }

        /// <summary>A detector whose licence is not activated is switched off.</summary>
        public static void IBIEnforceLicenseRestrictionsAsNecessary()
        {
            // Same rule as for the other two detectors: an unactivated licence with the detector
            // on leads to a single write.
            if (!new ActivationChecker(ActivationChecker.F_IBI).IsActivated() && EnableIBIDetector)
                EnableIBIDetector = false;
        }

        private static bool IsRestrictedLicense(string feature)
        {
            var checker = new ActivationChecker(feature);
            // A new checker per call, so each answer reflects the licence as it stands now. The
            // serial number is consulted only for an activated feature, and because
            // SerialNumberContainsRestrictionDesignation returns false, the result is false either
            // way.
            return checker.IsActivated() && SerialNumberContainsRestrictionDesignation(checker.SerialNumber);
        }

        // List layouts (Tools page)
        public static int ActiveStudiesPanelHeight { get { return file.Get("ActiveStudiesPanelHeight", 0); } set { file.Set("ActiveStudiesPanelHeight", value); } }
        public static int TrashStudiesPanelHeight { get { return file.Get("TrashStudiesPanelHeight", 0); } set { file.Set("TrashStudiesPanelHeight", value); } }
        public static int ArchiveStudiesPanelHeight { get { return file.Get("ArchiveStudiesPanelHeight", 0); } set { file.Set("ArchiveStudiesPanelHeight", value); } }
        public static int ArchiveQueuePanelHeight { get { return file.Get("ArchiveQueuePanelHeight", 0); } set { file.Set("ArchiveQueuePanelHeight", value); } }
        public static int PatientInfoPanelHeight { get { return file.Get("PatientInfoPanelHeight", 0); } set { file.Set("PatientInfoPanelHeight", value); } }
        /// <summary>
        /// SortOrder is the Windows Forms enum, so Descending is stored as the text "Descending".
        /// </summary>
        public static SortOrder ActiveStudiesSortOrder { get { return file.Get("ActiveStudiesSortOrder", SortOrder.Descending); } set { file.Set("ActiveStudiesSortOrder", value); } }
        public static SortOrder TrashStudiesSortOrder { get { return file.Get("TrashStudiesSortOrder", SortOrder.Descending); } set { file.Set("TrashStudiesSortOrder", value); } }
        public static SortOrder ArchiveStudiesSortOrder { get { return file.Get("ArchiveStudiesSortOrder", SortOrder.Descending); } set { file.Set("ArchiveStudiesSortOrder", value); } }
        public static SortOrder ArchiveQueueSortOrder { get { return file.Get("ArchiveQueueSortOrder", SortOrder.Descending); } set { file.Set("ArchiveQueueSortOrder", value); } }
        public static SortOrder PatientInfoSortOrder { get { return file.Get("PatientInfoSortOrder", SortOrder.Descending); } set { file.Set("PatientInfoSortOrder", value); } }
        public static int ActiveStudiesSortColumn { get { return file.Get("ActiveStudiesSortColumn", 0); } set { file.Set("ActiveStudiesSortColumn", value); } }
        public static int TrashStudiesSortColumn { get { return file.Get("TrashStudiesSortColumn", 0); } set { file.Set("TrashStudiesSortColumn", value); } }
        public static int ArchiveStudiesSortColumn { get { return file.Get("ArchiveStudiesSortColumn", 0); } set { file.Set("ArchiveStudiesSortColumn", value); } }
        public static int ArchiveQueueSortColumn { get { return file.Get("ArchiveQueueSortColumn", 0); } set { file.Set("ArchiveQueueSortColumn", value); } }
        public static int PatientInfoSortColumn { get { return file.Get("PatientInfoSortColumn", 0); } set { file.Set("PatientInfoSortColumn", value); } }

        /// <summary>Writes the user settings to the stream (saving them to a drive).</summary>
        public static void ExportSettings(Stream stream)
        {
            // Writes only the values stored in the file, so a setting never assigned is absent and
            // reads as its default after an import elsewhere. The stream ends at position 0, so it
            // must be seekable.
            file.Export(stream);
        }

        /// <summary>Takes over the user settings the stream holds (restoring them).</summary>
        public static void ImportSettings(Stream stream)
        {
            // Names in the stream overwrite the current values, and names absent from it keep
            // theirs; the whole file is then rewritten. The stream is rewound first, so it must be
            // seekable, and it is disposed once read.
            file.Import(stream);
        }
    }
}
