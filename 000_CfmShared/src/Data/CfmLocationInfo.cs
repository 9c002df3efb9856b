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

        public CfmLocationInfo(string name)
        {
            Name = name;
        }

        public CfmLocationInfo(CfmLocationInfo original)
        {
            Name = original.Name;
        }
    }
}
