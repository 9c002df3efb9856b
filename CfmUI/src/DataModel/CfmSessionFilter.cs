/*
 * Holds one named, XML-serializable set of criteria for choosing study sessions and tests a
 * CfmStudyInfo against it. Filter checks the enumerated and range criteria first and the text
 * criteria last, stopping at the first criterion that fails. A criterion left empty, null or at
 * All lets every study through. The text checks also grade how each match was found, and Filter
 * reports the weakest grade among them. IsEmpty reports whether every criterion is still at the
 * pass-everything default set by the constructor and field initializers.
 */
using System;
using System.Xml.Serialization;

using NLog;

using CfmShared.Data;
using CfmShared.Environment;


namespace CfmUI.DataModel
{
    /// <summary>
    /// Serialized as a Filter element; the four XmlAttribute properties become attributes and the
    /// other public properties become child elements.
    /// </summary>
    [XmlType("Filter")]
    public class CfmSessionFilter
    {
        #region Public Types

        /// <summary>
        /// Each bit stands for one archive state. All (0xF) combines the four, and
        /// FilterByArchivingFlags passes a study only when the bit for its state is set.
        /// </summary>
        [Flags]
        public enum ArchivingFlag
        {
            None = 0,
            New = 0x1,
            Queued = 0x2,
            Archived = 0x4,
            Dirty = 0x8,
            All = 0xF
        }

        /// <summary>
        /// With both bits set (All), any gender text passes, including missing or unknown text; a
        /// single bit requires the study's gender text to match that gender.
        /// </summary>
        [Flags]
        public enum Gender
        {
            None = 0,
            Male = 0x1,
            Female = 0x2,
            All = 0x3
        }

        /// <summary>
        /// Values are ordered from weakest to strongest, and Filter relies on this order when it
        /// compares them with &lt; to keep the weaker match.
        /// </summary>
        public enum StringMatchLevel
        {
            None,
            InTheMiddle,
            StartWith,
            ExactMatch
        }

        #endregion Public Types
        
        #region Xml Attribute

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool IsTemplate { get; set; }

		[XmlAttribute]
		public string TemplateName { get; set; }

		[XmlAttribute]
		public bool IsDirty { get; set; }

        #endregion

        #region Comparing fields

        public string PatientID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Only the calendar date is compared, and either bound may be null to leave that side
        /// open.
        /// </summary>
        public DateTime? DateOfBirthFrom { get; set; }
        public DateTime? DateOfBirthTo { get; set; }
        /// <summary>
        /// Only the time of day is compared, so the date parts of these values are ignored.
        /// </summary>
        public DateTime? TimeOfBirthFrom { get; set; }
        public DateTime? TimeOfBirthTo { get; set; }

        public ArchivingFlag ArchivingFlags { get { return archivingFlags; } set { archivingFlags = value; } }
        public Gender PatientGender { get { return patientGender; } set { patientGender = value; } }

        /// <summary>
        /// Compared with the study's gestational age text parsed as an integer; both bounds are
        /// inclusive.
        /// </summary>
        public int? PatientAgeFrom { get; set; }
        public int? PatientAgeTo { get; set; }

        public DateTime? SessionDateFrom { get; set; }
        public DateTime? SessionDateTo { get; set; }

        public string StudyId { get; set; }
        public string ClinicianInitials { get; set; }

        #endregion Comparing fields

        #region Fields

        /// <summary>
        /// Both start at All, so a new filter passes every archive state and gender.
        /// </summary>
        private ArchivingFlag archivingFlags = ArchivingFlag.All;
        private Gender patientGender = Gender.All;

        #endregion Fields

        #region Constructor and Destructor

        /// <summary>
        /// Text criteria start as empty strings. FilterByString treats empty and null the same, as
        /// no constraint on that field.
        /// </summary>
        public CfmSessionFilter()
        {
            Name = string.Empty;
			TemplateName = string.Empty;

            PatientID = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            StudyId = string.Empty;
            ClinicianInitials = string.Empty;
        }

        #endregion Constructor and Destructor

        #region Public Methods

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// True only if every date and age is null, both flag sets are at All, and every text
        /// criterion is null or empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (string.IsNullOrEmpty(PatientID)
                && string.IsNullOrEmpty(FirstName)
                && string.IsNullOrEmpty(LastName)
                && DateOfBirthFrom == null
                && DateOfBirthTo == null
                && TimeOfBirthFrom == null
                && TimeOfBirthTo == null
                && SessionDateFrom == null
                && SessionDateTo == null
                && ArchivingFlags == ArchivingFlag.All
                && PatientGender == Gender.All
                && PatientAgeFrom == null
                && PatientAgeTo == null
                && string.IsNullOrEmpty(StudyId)
                && string.IsNullOrEmpty(ClinicianInitials))
            {
                return true;
            }

            return false;
        }

#pragma warning disable IDE0060 // Remove unused parameter
        /// <summary>
        /// matchLevel means something only when true is returned. It is then the weakest of the
        /// five text grades: an exact PatientID match plus a LastName that only starts with the
        /// search text gives StartWith. An unset text criterion counts as ExactMatch, so a filter
        /// with no text criteria yields ExactMatch.
        /// </summary>
        public bool Filter(CfmStudyInfo studyInfo, out StringMatchLevel matchLevel)
#pragma warning restore IDE0060 // Remove unused parameter
        {
            matchLevel = StringMatchLevel.None;
            if (!FilterByArchivingFlags(studyInfo.StudyFlags.ArchiveFlag, ArchivingFlags))
            {
                return false;
            }

            if (!FilterByGender(studyInfo.Gender, PatientGender))
            {
                return false;
            }

			if (!FilterByAge(studyInfo.GestationalAge, PatientAgeFrom, PatientAgeTo))
            {
                return false;
            }

            // The creation time passes through ToLocalTime before only its date part is compared,
            // so the session is placed on its local calendar day.
            if (!FilterByDate(studyInfo.CreationDateTimeUtc.ToLocalTime(), SessionDateFrom, SessionDateTo))
            {
                return false;
            }

            DateTime? patientDob, patientTob;
            studyInfo.GetDateTimeOfBirthInLocalTime(out patientDob, out patientTob);
            if (!FilterByDate(patientDob, DateOfBirthFrom, DateOfBirthTo))
            {
                return false;
            }

            if (!FilterByTime(patientTob, TimeOfBirthFrom, TimeOfBirthTo))
            {
                return false;
            }

            StringMatchLevel thisLevel;
            if (!FilterByString(studyInfo.RecordId, PatientID, out thisLevel))
            {
                return false;
            }
            // The first grade seeds matchLevel; each later grade can only lower it.
            matchLevel = thisLevel;

            if (!FilterByString(studyInfo.FirstName, FirstName, out thisLevel))
            {
                return false;
            }
            matchLevel = matchLevel < thisLevel ? matchLevel : thisLevel;

            if (!FilterByString(studyInfo.LastName, LastName, out thisLevel))
            {
                return false;
            }

            matchLevel = matchLevel < thisLevel ? matchLevel : thisLevel;
            if (!FilterByString(studyInfo.ClinicianInitials, ClinicianInitials, out thisLevel))
            {
                return false;
            }
            matchLevel = matchLevel < thisLevel ? matchLevel : thisLevel;
            if (!FilterByString(studyInfo.StudyId, StudyId, out thisLevel))
            {
                return false;
            }
            matchLevel = matchLevel < thisLevel ? matchLevel : thisLevel;

            return true;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// filter by string.
        /// </summary>
        /// <param name="s">source</param>
        /// <param name="match">match string</param>
        private bool FilterByString(string s, string match, out StringMatchLevel matchLevel)
        {
            // An empty search text matches anything and counts as exact, so it never lowers the
            // grade Filter combines. Otherwise the test is a case-insensitive substring search in
            // the current culture. For the search text "ann", "Ann" is ExactMatch, "Anna" is
            // StartWith, "Joanne" is InTheMiddle, and "Bob" fails.
            if (string.IsNullOrEmpty(match))
            {
                matchLevel = StringMatchLevel.ExactMatch;
                return true;
            }

            // A missing source value cannot contain a non-empty search text, so it fails.
            if (string.IsNullOrEmpty(s))
            {
                matchLevel = StringMatchLevel.None;
                return false;
            }

            int index = s.IndexOf(match, StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
            {
                matchLevel = StringMatchLevel.None;
                return false;
            }

            if (index == 0)
            {
                // A match found at index 0 is ExactMatch only when the whole strings compare
                // equal, using the same culture and case rules as the search.
                if (string.Compare(s, match, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    matchLevel = StringMatchLevel.ExactMatch;
                }
                else
                {
                    matchLevel = StringMatchLevel.StartWith;
                }
            }
            else
            {
                matchLevel = StringMatchLevel.InTheMiddle;
            }

            return true;
        }

        /// <summary>
        /// Bounds are inclusive on whole days: with From on day 3 and To on day 5 of a month, 23:59
        /// on day 5 still passes. Once either bound is set, a study with no date fails.
        /// </summary>
        private bool FilterByDate(DateTime? date, DateTime? dateFrom, DateTime? dateTo)
        {
            if (dateFrom == null && dateTo == null)
            {
                return true;
            }

            if (date == null
                || (dateFrom != null && date.Value.Date < dateFrom.Value.Date)
                || (dateTo != null && date.Value.Date > dateTo.Value.Date))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works like FilterByDate but compares TimeOfDay. With From 08:00 and To 12:00, exactly
        /// 12:00 passes and 12:00:01 fails; a missing time fails once a bound is set.
        /// </summary>
        private bool FilterByTime(DateTime? time, DateTime? timeFrom, DateTime? timeTo)
        {
            if (timeFrom == null && timeTo == null)
            {
                return true;
            }

            if (time == null
                || (timeFrom != null && time.Value.TimeOfDay < timeFrom.Value.TimeOfDay)
                || (timeTo != null && time.Value.TimeOfDay > timeTo.Value.TimeOfDay))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the study's archive state to one ArchivingFlag bit and tests it against the mask;
        /// Candidate and eArchivingError both count as Queued. A value not listed leaves curFlag at
        /// None, which ANDs to zero with any mask, so such a study never passes.
        /// </summary>
        private bool FilterByArchivingFlags(ECfmStudyFlagArchive studyFlagArchive, ArchivingFlag flags)
        {
            ArchivingFlag curFlag = ArchivingFlag.None;
            switch (studyFlagArchive)
            {
                case ECfmStudyFlagArchive.eNew:
                    curFlag = ArchivingFlag.New;
                    break;
                case ECfmStudyFlagArchive.Candidate:
                case ECfmStudyFlagArchive.eArchivingError:
                    curFlag = ArchivingFlag.Queued;
                    break;
                case ECfmStudyFlagArchive.eArchived:
                    curFlag = ArchivingFlag.Archived;
                    break;
                case ECfmStudyFlagArchive.eDirty:
                    curFlag = ArchivingFlag.Dirty;
                    break;
            }
            if ((flags & curFlag) == 0)
            {
                return false;
            }
            return true;
        }

        private bool FilterByGender(string studyGender, Gender gender)
        {
            // it is always true when the gender is All.
            if (gender == Gender.All)
            {
                return true;
            }

            // The text is compared with "Male" and "Female" ignoring case. Any other text, or
            // null, passes only under All, which returns above, and a mask of None passes nothing.
            if (string.Compare(studyGender, "Male", true) == 0
                && (gender & Gender.Male) != 0)
            {
                return true;
            }

            if (string.Compare(studyGender, "Female", true) == 0
                && (gender & Gender.Female) != 0)
            {
                return true;
            }

            return false;
        }

		private bool FilterByAge(string ageString, int? ageFrom, int? ageTo)
        {
            if (ageFrom == null && ageTo == null)
            {
                return true;
            }

			int age;
			// Age text that does not parse as an integer fails whenever a bound is set. With From
			// 30 and To 40, "30" and "40" pass but "41" does not.
			if (!int.TryParse(ageString, out age)
				|| (ageFrom != null && age < ageFrom.Value) || (ageTo != null && age > ageTo.Value))
            {
                return false;
            }

            return true;
        }

        #endregion Private Methods
    }
}
