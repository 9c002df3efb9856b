using System;
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// Description of one study (session) kept at a location: its identity and history, the
    /// patient it was recorded on, and its size and flags.
    /// </summary>
    [DataContract]
    public class CfmStudyInfo
    {
        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public ECfmStudyOrigin StudyOrigin { get; set; }

        [DataMember]
        public CfmStudyFlags StudyFlags { get; set; }

        [DataMember]
        public long? ApproximateStudySizeBytes { get; set; }

        [DataMember]
        public TimeSpan? ApproximateStudyRecordingPeriod { get; set; }

        /// <summary>From the study's first to its last data, gaps included.</summary>
        [DataMember]
        public TimeSpan? ApproximateTotalStudyPeriod { get; set; }

        [DataMember]
        public DateTime CreationDateTimeUtc { get; set; }

        [DataMember]
        public DateTime LastModified { get; set; }

        /// <summary>Who has the study open at its location (set by the location).</summary>
        [DataMember]
        public ECfmStudyConnectionState StudyConnectionState { get; set; }

        /// <summary>The studies this one was copied or archived from, oldest first.</summary>
        [DataMember]
        public CfmStudyHistoryItem[] Ancestors { get; set; }

        /// <summary>The archive copies made of this study.</summary>
        [DataMember]
        public CfmStudyHistoryItem[] Archives { get; set; }

        // Patient and session
        [DataMember] public string RecordId { get; set; }
        [DataMember] public string FirstName { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string StudyId { get; set; }
        [DataMember] public string Gender { get; set; }
        [DataMember] public string GestationalAge { get; set; }
        [DataMember] public string WeightBirth { get; set; }
        [DataMember] public string WeightCurrent { get; set; }
        [DataMember] public string ClinicianInitials { get; set; }
        [DataMember] public string Comment { get; set; }

        /// <summary>Date of birth (the date part, UTC), null when not known.</summary>
        [DataMember]
        public DateTime? DateOfBirthUtc { get; private set; }

        /// <summary>Time of birth (UTC), null when not known.</summary>
        [DataMember]
        public DateTime? TimeOfBirthUtc { get; private set; }

        /// <summary>What the UI keeps with the item it lists (not sent anywhere).</summary>
        public object Tag { get; set; }

        /// <summary>No flags set; the patient and session texts empty (the study lists read their Length).</summary>
        public CfmStudyInfo()
        {
            StudyFlags = new CfmStudyFlags();
            RecordId = FirstName = LastName = StudyId = Gender = GestationalAge = WeightBirth = WeightCurrent = ClinicianInitials = Comment = string.Empty;
        }

        /// <summary>A new study of the origin, created now.</summary>
        public CfmStudyInfo(ECfmStudyOrigin studyOrigin)
            : this()
        {
            Guid = Guid.NewGuid();
            StudyOrigin = studyOrigin;
            CreationDateTimeUtc = LastModified = DateTime.UtcNow;
        }

        /// <summary>
        /// Copy of this description under the given origin. The info holds no stream list, so
        /// noStreams changes nothing. With deidentify the copy loses what identifies the patient:
        /// names, record id, and date and time of birth.
        /// </summary>
        public CfmStudyInfo Copy(bool noStreams, ECfmStudyOrigin studyOrigin, bool deidentify)
        {
            CfmStudyInfo result = (CfmStudyInfo)MemberwiseClone();
            result.StudyOrigin = studyOrigin;
            result.StudyFlags = StudyFlags == null ? null : (CfmStudyFlags)StudyFlags.Clone();
            if (deidentify)
            {
                result.FirstName = result.LastName = result.RecordId = string.Empty;
                result.DateOfBirthUtc = result.TimeOfBirthUtc = null;
            }
            return result;
        }

        /// <summary>Sets the date and time of birth from local date and time (either may be null).</summary>
        public void SetDateTimeOfBirth(DateTime? dateOfBirthLocal, DateTime? timeOfBirthLocal)
        {
            if (dateOfBirthLocal.HasValue && timeOfBirthLocal.HasValue)
            {
                DateTime utc = DateTime.SpecifyKind(dateOfBirthLocal.Value.Date + timeOfBirthLocal.Value.TimeOfDay, DateTimeKind.Local).ToUniversalTime();
                DateOfBirthUtc = utc.Date;
                TimeOfBirthUtc = utc;
            }
            else
            {
                DateOfBirthUtc = dateOfBirthLocal.HasValue ? DateTime.SpecifyKind(dateOfBirthLocal.Value.Date, DateTimeKind.Utc) : (DateTime?)null;
                TimeOfBirthUtc = timeOfBirthLocal.HasValue
                    ? DateTime.SpecifyKind(timeOfBirthLocal.Value, DateTimeKind.Local).ToUniversalTime() : (DateTime?)null;
            }
        }

        /// <summary>The date and time of birth in local time, as SetDateTimeOfBirth was given them.</summary>
        public void GetDateTimeOfBirthInLocalTime(out DateTime? dateOfBirthLocal, out DateTime? timeOfBirthLocal)
        {
            DateTime? time = TimeOfBirthUtc.HasValue ? DateTime.SpecifyKind(TimeOfBirthUtc.Value, DateTimeKind.Utc).ToLocalTime() : (DateTime?)null;
            timeOfBirthLocal = time;
            if (!DateOfBirthUtc.HasValue)
                dateOfBirthLocal = null;
            else
                dateOfBirthLocal = time.HasValue ? time.Value.Date : DateTime.SpecifyKind(DateOfBirthUtc.Value.Date, DateTimeKind.Local);
        }

        /// <summary>Date and time of birth in local time, each in its format, joined by the separator; a missing part is left out.</summary>
        public string FormatDateTimeOfBirthForUI(string dateFormat, string timeFormat, string separator)
        {
            DateTime? date, time;
            GetDateTimeOfBirthInLocalTime(out date, out time);
            return Join(date.HasValue ? date.Value.ToString(dateFormat) : null,
                time.HasValue ? time.Value.ToString(timeFormat) : null, separator);
        }

        /// <summary>The local date and time the session was created, each in its pattern, joined by the separator.</summary>
        public string FormatSessionDate(string datePattern, string timePattern, string separator)
        {
            DateTime local = DateTime.SpecifyKind(CreationDateTimeUtc, DateTimeKind.Utc).ToLocalTime();
            return Join(local.ToString(datePattern), local.ToString(timePattern), separator);
        }

        private static string Join(string first, string second, string separator)
        {
            if (string.IsNullOrEmpty(first))
                return second ?? string.Empty;
            return string.IsNullOrEmpty(second) ? first : first + separator + second;
        }
    }

    [DataContract]
    public class CfmStudyFlags : ICloneable
    {
        [DataMember]
        public ECfmStudyFlagArchive ArchiveFlag { get; set; }

        [DataMember]
        public ECfmStudyFlagLifetime LifetimeFlag { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>The patient's gender, as CfmStudyInfo.Gender holds it (its name).</summary>
    public enum GENDER
    {
        MALE,
        FEMALE
    }

    /// <summary>The formats a study is exported in (the export page's list, by index).</summary>
    public static class CfmExportStudyFormats
    {
        /// <summary>The study's own format: its files as the location stores them.</summary>
        public const int CfmFormat = 0;
    }

    /// <summary>Who has a study open; the highest flag set is what the study list shows.</summary>
    [Flags]
    [DataContract]
    public enum ECfmStudyConnectionState
    {
        [EnumMember] None = 0,
        [EnumMember] OpenedForReading = 1,
        [EnumMember] OpenedForArchiving = 2,
        [EnumMember] OpenedForWriting = 4,
        [EnumMember] OpenedForSampling = 8
    }

    /// <summary>Another study in this one's history (an ancestor or an archive copy).</summary>
    [DataContract]
    public class CfmStudyHistoryItem
    {
        [DataMember]
        public Guid StudyGuid { get; set; }

        [DataMember]
        public ECfmStudyOrigin ItemOrigin { get; set; }

        [DataMember]
        public CfmStudyTimeStamp TimeStamp { get; set; }
    }

    [DataContract]
    public class CfmStudyTimeStamp
    {
        /// <summary>When the version of the data the item refers to was made.</summary>
        [DataMember]
        public DateTime DataVersionDateTime { get; set; }
    }
}
