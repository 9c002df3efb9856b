using System;
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// A frame of stream data; live frames are numbered by SequenceNumber (0 starts a new run).
    /// </summary>
    [DataContract]
    public class CfmDataFrame
    {
        [DataMember]
        public uint SequenceNumber { get; set; }

        [DataMember]
        public DateTime FrameTime { get; set; }
    }
}
