/*
 * Describes one storage location for WCF transfer: its name, description, contract version, two
 * read-only flags, and optional study counts and space totals in bytes. The name constructor
 * leaves everything except Name at its default. The copy constructor duplicates each member one by
 * one.
 */
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// Description of a storage location.
    /// </summary>
    [DataContract]
    public class CfmLocationInfo
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>Version of the location's service contract (0: the first one).</summary>
        [DataMember]
        public int ContractVersion { get; set; }

        /// <summary>The location accepts no change (by its policy).</summary>
        [DataMember]
        public bool IsReadonly { get; set; }

        /// <summary>The medium behind the location cannot be written.</summary>
        [DataMember]
        public bool IsMediumReadonly { get; set; }

        /// <summary>
        /// Neither constructor gives these a value of its own, so they stay null until set, and a
        /// null stays distinct from zero.
        /// </summary>
        [DataMember] public int? NumberOfActiveStudies { get; set; }
        [DataMember] public int? NumberOfTrashedStudies { get; set; }
        [DataMember] public long? TotalActiveStudiesSpaceBytes { get; set; }
        [DataMember] public long? TotalTrashedStudiesSpaceBytes { get; set; }
        [DataMember] public long? TotalLocationSpaceBytes { get; set; }
        [DataMember] public long? TotalLocationAvailableSpaceBytes { get; set; }

        public CfmLocationInfo(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Every member is a string, number, bool or nullable number, so the copy shares nothing
        /// mutable with the original. A member added to the class must also be added here, or
        /// copies will lose it.
        /// </summary>
        public CfmLocationInfo(CfmLocationInfo original)
        {
            Name = original.Name;
            Description = original.Description;
            ContractVersion = original.ContractVersion;
            IsReadonly = original.IsReadonly;
            IsMediumReadonly = original.IsMediumReadonly;
            NumberOfActiveStudies = original.NumberOfActiveStudies;
            NumberOfTrashedStudies = original.NumberOfTrashedStudies;
            TotalActiveStudiesSpaceBytes = original.TotalActiveStudiesSpaceBytes;
            TotalTrashedStudiesSpaceBytes = original.TotalTrashedStudiesSpaceBytes;
            TotalLocationSpaceBytes = original.TotalLocationSpaceBytes;
            TotalLocationAvailableSpaceBytes = original.TotalLocationAvailableSpaceBytes;
        }
    }
}
