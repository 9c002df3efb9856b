using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// The four alert groups, in the order of the status bar's LEDs (the UI casts 0..3 to them).
    /// </summary>
    [DataContract]
    public enum ECfmAlertCategory
    {
        [EnumMember] OperationMode,
        [EnumMember] Acquisition,
        [EnumMember] Clinical,
        [EnumMember] SystemStatus
    }

    /// <summary>What the user did with an alert: nothing yet, snoozed it or dismissed it.</summary>
    [DataContract]
    public enum ECfmAlertDisposition
    {
        [EnumMember] cfmAlertDisposition_Active,
        [EnumMember] Snoozed,
        [EnumMember] Dismissed
    }

    /// <summary>
    /// What the recording station is doing, as its operation mode alert tells; while the first
    /// slice is in progress the operation mode LED shows its animated (initializing) image.
    /// </summary>
    [DataContract]
    public enum ECfmOperationModeSubstage
    {
        [EnumMember] None,
        [EnumMember] FirstSliceInProgress,
        [EnumMember] Live,
        [EnumMember] NavigationMode,
        [EnumMember] PlaybackUser,
        [EnumMember] ViewerModeRecording
    }

    /// <summary>How the EEG amplitude is shown: relative (scaled to the view) or in microvolts.</summary>
    public enum ECfmEegScalingMode
    {
        RelativeMode,
        uV
    }
}
