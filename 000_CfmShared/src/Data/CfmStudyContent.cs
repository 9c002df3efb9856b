using System;
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// The streams of a study and their files.
    /// </summary>
    [DataContract]
    public class CfmStudyContent
    {
        [DataMember]
        public CfmDataStreamContentItemInfo[] StreamsInfo { get; set; }

        public CfmStudyContent(CfmDataStreamContentItemInfo[] streamsInfo)
        {
            StreamsInfo = streamsInfo;
        }
    }

    [DataContract]
    public class CfmDataStreamContentItemInfo
    {
        [DataMember]
        public string StreamId { get; set; }

        [DataMember]
        public CfmDataStreamFileInfo[] StreamFiles { get; set; }
    }

    /// <summary>
    /// Identifies one file of a stream in the study storage.
    /// </summary>
    [DataContract]
    public class CfmDataStreamFileInfo
    {
        [DataMember]
        public string FullFilePath { get; set; }
    }

    /// <summary>
    /// A time frame of stream data to read.
    /// </summary>
    [DataContract]
    public class CfmTimeInterval
    {
        [DataMember]
        public DateTime Start { get; set; }

        [DataMember]
        public TimeSpan Period { get; set; }
    }
}
