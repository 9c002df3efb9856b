using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// State of the storage medium behind a location.
    /// </summary>
    [DataContract]
    public enum ECfmLocationMediumState
    {
        [EnumMember] MediumAbsent,
        [EnumMember] Loading,
        [EnumMember] Present
    }

    /// <summary>
    /// How a study came to be at its location.
    /// </summary>
    [DataContract]
    public enum ECfmStudyOrigin
    {
        [EnumMember] Recorded,
        [EnumMember] ARCHIVE,
        [EnumMember] COPY
    }

    /// <summary>
    /// Where a study stands in archiving. The first five values are the indexes of the study
    /// list's archiving-state images: new, queued, in progress, archived, dirty.
    /// </summary>
    [DataContract]
    public enum ECfmStudyFlagArchive
    {
        [EnumMember] eNew,
        [EnumMember] Candidate,
        [EnumMember] Archiving,
        [EnumMember] eArchived,
        [EnumMember] eDirty,
        [EnumMember] ArchivingStarted,
        [EnumMember] ArchivingStarted2,
        [EnumMember] eArchivingError
    }

    [DataContract]
    public enum ECfmStudyFlagLifetime
    {
        [EnumMember] None,
        [EnumMember] Session,
        [EnumMember] Trashed
    }

    /// <summary>
    /// Access a source study is opened with.
    /// </summary>
    [DataContract]
    public enum ECfmStudyAccessLevel
    {
        [EnumMember] READ_ONLY,
        [EnumMember] ARCHIVING
    }

    /// <summary>
    /// Live data an opened study sends back through its callbacks.
    /// </summary>
    [DataContract]
    public enum ECfmStudyDataSubscriptionType
    {
        [EnumMember] None,
        [EnumMember] AcquisitionNetworkStreams,
        [EnumMember] Both
    }

    [DataContract]
    public enum ECfmReportFileType
    {
        [EnumMember] CSV,
        [EnumMember] European_Data_Format,
        [EnumMember] XML
    }

    /// <summary>
    /// Alert levels, from none to the most severe, in the order of the status LED's colours
    /// (grey, green, yellow, red): a LED indexes its appearances by the level's value 0..3.
    /// </summary>
    [DataContract]
    public enum ECfmAlertLevel
    {
        [EnumMember] cfmAlertLevel_None,
        [EnumMember] cfmAlertLevel_Low,
        [EnumMember] cfmAlertLevel_Medium,
        [EnumMember] cfmAlertLevel_High
    }

    /// <summary>
    /// Why the archivist raised its alert.
    /// </summary>
    [DataContract]
    public enum ECfmArchivistAlertReason
    {
        [EnumMember] NoAlert,
        [EnumMember] DontReport,
        [EnumMember] CoulndNotConnectToArchiveDestination,
        [EnumMember] CouldnNotConnectToArchiveSource,
        [EnumMember] FailedToReadInput,
        [EnumMember] FailedToWriteOutput,
        [EnumMember] WaitingForArchiveDestination,
        [EnumMember] StudyTooBigForDestination
    }
}
