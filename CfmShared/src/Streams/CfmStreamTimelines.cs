using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CfmShared.Data;

namespace CfmShared.Streams
{
    /// <summary>
    /// A stream whose items are records in time order (slices, pen positions, impedances);
    /// foreach visits them. (Not an IEnumerable: the data contract serializer would take it for
    /// a collection.)
    /// </summary>
    [DataContract]
    public abstract class CfmStreamRecords<T> : CfmStreamTemplate<T>
    {
        protected CfmStreamRecords(string streamId, T[] items)
            : base(streamId, items)
        {
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)data).GetEnumerator();
        }
    }

    /// <summary>The CFM (amplitude) trend: one slice per CfmWellKnownData.CFM_SLICE_LENGTH_SEC.</summary>
    [DataContract]
    public class CfmStreamCfmTimeline : CfmStreamRecords<CfmTimelineSlice>
    {
        public CfmStreamCfmTimeline(string streamId, CfmTimelineSlice[] slices)
            : base(streamId, slices)
        {
        }

        public override TimeSpan BufferInterval
        {
            get { return Count == 0 ? TimeSpan.Zero : data[Count - 1].TimeFrame.End - data[0].TimeFrame.Start; }
        }
    }

    /// <summary>The impedance trend, one slice beside each CFM slice.</summary>
    [DataContract]
    public class CfmStreamImpedanceTimeline : CfmStreamRecords<CfmImpedanceSlice>
    {
        public CfmStreamImpedanceTimeline(string streamId, CfmImpedanceSlice[] slices)
            : base(streamId, slices)
        {
        }

        public override TimeSpan BufferInterval
        {
            get { return Count == 0 ? TimeSpan.Zero : data[Count - 1].TimeFrame.End - data[0].TimeFrame.Start; }
        }
    }

    /// <summary>The live pen: the latest processed value of each view while sampling.</summary>
    [DataContract]
    public class CfmStreamLivePen : CfmStreamRecords<CfmLivePenData>
    {
        public CfmStreamLivePen(string streamId, CfmLivePenData[] values)
            : base(streamId, values)
        {
        }

        public override TimeSpan BufferInterval
        {
            get { return TimeSpan.Zero; }
        }
    }

    /// <summary>The latest impedance of each electrode while sampling.</summary>
    [DataContract]
    public class CfmStreamLiveImpedance : CfmStreamRecords<CfmLiveImpedanceData>
    {
        public CfmStreamLiveImpedance(string streamId, CfmLiveImpedanceData[] values)
            : base(streamId, values)
        {
        }

        public override TimeSpan BufferInterval
        {
            get { return TimeSpan.Zero; }
        }
    }
}
