// Stand-in for the detectors' licence check (activation codes, demo activations, product keys).
// Its algorithm is held by no file of the project, so this stand-in accepts no key and makes
// none: every consistency and activation check is false, generated keys are empty, no feature is
// activated, none is in demo mode and no trial days remain. Nothing (setting, date, test) passes it.
using System;

namespace CfmShared.Helpers
{
    public class ActivationChecker
    {
        /// <summary>Feature ids of the three detectors.</summary>
        public static readonly string F_NSZ = "NSZ";
        public static readonly string F_BPC = "BPC";
        public static readonly string F_IBI = "IBI";

        /// <summary>Short names of the three detectors.</summary>
        public static readonly string S_NSZ = "NSZ";
        public static readonly string S_BPC = "BPC";
        public static readonly string S_IBI = "IBI";

        public ActivationChecker(string feature)
        {
            Feature = feature;
            SerialNumber = string.Empty;
            ActivationCode = string.Empty;
        }

        public string Feature { get; private set; }

        /// <summary>The product key of the installed licence: none.</summary>
        public string SerialNumber { get; private set; }

        /// <summary>The activation code of the installed licence: none.</summary>
        public string ActivationCode { get; private set; }

        /// <summary>Whether the licence state is logged; there is none to log.</summary>
        public bool LogLicenseInfo { get; set; }

        public bool IsActivated() { return false; }

        public bool IsFeatureUsingDemoActivation() { return false; }

        public bool IsFeatureRunningInDemoMode() { return false; }

        public bool IsFeatureDemoModeExpired() { return false; }

        public double GetActivationExpiryDaysRemaining() { return 0; }

        public static string GetMachineID() { return string.Empty; }

        public static bool IsActivationCodeConsistent(string activationCode) { return false; }

        public static bool IsMachineIDConsistent(string machineId) { return false; }

        public static bool IsSerialNumberConsistent(string feature, string serialNumber) { return false; }

        public static bool CheckActivationCode(string serialNumber, string machineId, string extra, string activationCode) { return false; }

        public static bool IsDemoActivation(string activationCode) { return false; }

        /// <summary>Expiry of a demo activation: none is valid, so it has always expired.</summary>
        public static DateTime DetermineExpiryDate(string serialNumber, string machineId, string extra, string activationCode)
        {
            return DateTime.MinValue;
        }

        public static string GenerateSerialNumberWithChecksum(string feature, string serialNumber) { return string.Empty; }

        public static string GenerateActivationCode_A(string productKey, string machineId) { return string.Empty; }

        public static string GenerateDemoActivationCode_D(string productKey, string machineId, double days) { return string.Empty; }
    }

    /// <summary>The installed licences: there are none, and none can be added.</summary>
    public static class CfmLicenses
    {
        public static CfmLicenseItem GetLicense(string feature) { return null; }

        public static CfmLicenseContainer GetLicenses() { return new CfmLicenseContainer(); }
    }

    public class CfmLicenseContainer
    {
        /// <summary>Refused: no key is accepted, so nothing is stored.</summary>
        public void AddLicense(string feature, string serialNumber, string activationCode, string extra) { }

        public void RemoveLicense(CfmLicenseItem license) { }

        public void Save() { }
    }

    public class CfmLicenseItem
    {
        public string SerialNumber { get; private set; }

        public string ActivationCode { get; private set; }
    }
}
