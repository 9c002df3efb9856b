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

        /// <summary>Samples per second the stream is stored at (0 for a stream that is not sampled).</summary>
        [DataMember]
        public double OutputFrequency { get; set; }
    }

    /// <summary>
    /// Identifies one file of a stream in the study storage.
    /// </summary>
    [DataContract]
    public class CfmDataStreamFileInfo
    {
        [DataMember]
        public string FullFilePath { get; set; }

        /// <summary>The span of time the file's data covers.</summary>
        [DataMember]
        public CfmTimeInterval FileTimeInterval { get; set; }
    }

    /// <summary>
    /// A time frame of stream data to read.
    /// </summary>
    [DataContract]
    public class CfmTimeInterval
    {
        public CfmTimeInterval(DateTime start, TimeSpan period)
        {
            Start = start;
            Period = period;
        }

        [DataMember]
        public DateTime Start { get; set; }

        [DataMember]
        public TimeSpan Period { get; set; }

        public DateTime End
        {
            get { return Start + Period; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as CfmTimeInterval;
            return other != null && other.Start == Start && other.Period == Period;
        }

        public override int GetHashCode()
        {
            return Start.GetHashCode() ^ Period.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0:u} + {1}", Start, Period);
        }
    }
}
