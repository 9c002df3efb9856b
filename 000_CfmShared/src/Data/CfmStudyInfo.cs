using System;
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// Description of one study (session) kept at a location.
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

        public CfmStudyInfo()
        {
            StudyFlags = new CfmStudyFlags();
        }

        /// <summary>
        /// Copy of this description under the given origin. The info holds no stream list and no
        /// property modification flags, so noStreams and keepModificationFlags change nothing.
        /// </summary>
        public CfmStudyInfo Copy(bool noStreams, ECfmStudyOrigin studyOrigin, bool keepModificationFlags)
        {
            CfmStudyInfo result = (CfmStudyInfo)MemberwiseClone();
            result.StudyOrigin = studyOrigin;
            result.StudyFlags = StudyFlags == null ? null : (CfmStudyFlags)StudyFlags.Clone();
            return result;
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
}
