using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// A frame of stream data; live frames are numbered by SequenceNumber (0 starts a new run).
    /// It holds one buffer per stream, found by the stream's id; foreach visits them.
    /// </summary>
    [DataContract]
    public class CfmDataFrame
    {
        [DataMember]
        private List<CfmStream> streams = new List<CfmStream>();

        public CfmDataFrame()
        {
        }

        public CfmDataFrame(DateTime frameTime)
        {
            FrameTime = frameTime;
        }

        [DataMember]
        public uint SequenceNumber { get; set; }

        [DataMember]
        public DateTime FrameTime { get; set; }

        public void AddStreamBuffer(CfmStream stream)
        {
            if (streams == null)
                streams = new List<CfmStream>();
            streams.Add(stream);
        }

        /// <summary>The (first) buffer of the stream, null when the frame has none.</summary>
        public CfmStream this[string streamId]
        {
            get { return streams == null ? null : streams.Find(s => s.StreamId == streamId); }
        }

        public int Count
        {
            get { return streams == null ? 0 : streams.Count; }
        }

        public IEnumerator<CfmStream> GetEnumerator()
        {
            return (streams ?? new List<CfmStream>()).GetEnumerator();
        }
    }
}
