using System;
using System.Runtime.Serialization;
using CfmShared.Streams;

namespace CfmShared.Data
{
    /// <summary>
    /// A stream item that stands alone on the timeline (a marker, an event, a snapshot): it has
    /// its own identity, time interval and the timeline slice it was made at.
    /// </summary>
    [DataContract]
    public abstract class CfmStreamDiscrete : CfmStream
    {
        /// <summary>No slice: the item is placed by its time alone.</summary>
        public const int NO_SLICE = -1;

        protected CfmStreamDiscrete(string streamId, CfmTimeInterval timeInterval, int timelineSliceId)
            : base(streamId)
        {
            Guid = Guid.NewGuid();
            TimeInterval = timeInterval;
            TimelineSliceId = timelineSliceId;
            UpdatePolicy = ECfmStreamUpdatePolicy.Append;
            LastModifiedTime = DateTime.UtcNow;
        }

        protected CfmStreamDiscrete(CfmStreamDiscrete other)
            : base(other.StreamId)
        {
            Guid = other.Guid;
            TimeInterval = new CfmTimeInterval(other.TimeInterval.Start, other.TimeInterval.Period);
            TimelineSliceId = other.TimelineSliceId;
            UpdatePolicy = other.UpdatePolicy;
            LastModifiedTime = other.LastModifiedTime;
        }

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public CfmTimeInterval TimeInterval { get; set; }

        /// <summary>Index of the timeline slice, -1 or int.MaxValue when none.</summary>
        [DataMember]
        public int TimelineSliceId { get; set; }

        /// <summary>Append creates a new item; Replace overwrites the stored item of the same Guid.</summary>
        [DataMember]
        public ECfmStreamUpdatePolicy UpdatePolicy { get; set; }

        [DataMember]
        public DateTime LastModifiedTime { get; set; }

        public DateTime StartTime
        {
            get { return TimeInterval.Start; }
        }

        public DateTime EndTime
        {
            get { return TimeInterval.End; }
        }

        public override int Count
        {
            get { return 1; }
        }

        public override TimeSpan BufferInterval
        {
            get { return TimeInterval.Period; }
        }
    }
}
