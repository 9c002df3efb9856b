using System;
using System.Runtime.Serialization;
using CfmShared.Streams;

namespace CfmShared.Data
{
    /// <summary>
    /// One stream's buffer inside a data frame. The concrete kinds travel over WCF as the
    /// declared type CfmStream, so each of them is listed as a known type here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CfmStreamDouble))]
    [KnownType(typeof(CfmStreamEeg))]
    [KnownType(typeof(CfmStreamImpedance))]
    [KnownType(typeof(CfmStreamCfmTimeline))]
    [KnownType(typeof(CfmStreamImpedanceTimeline))]
    [KnownType(typeof(CfmStreamLivePen))]
    [KnownType(typeof(CfmStreamLiveImpedance))]
    [KnownType(typeof(CfmStreamMarkers))]
    [KnownType(typeof(CfmStreamSnapshots))]
    [KnownType(typeof(CfmStreamScoringEvent))]
    [KnownType(typeof(CfmStreamManualBpcEvent))]
    [KnownType(typeof(CfmStreamManualSeizureEvent))]
    [KnownType(typeof(CfmStreamExportRegion))]
    [KnownType(typeof(CfmStreamDetectorNSZ))]
    [KnownType(typeof(CfmStreamDetectorIBI))]
    [KnownType(typeof(CfmStreamCompoundBPC))]
    public abstract class CfmStream
    {
        protected CfmStream(string streamId)
        {
            StreamId = streamId;
        }

        [DataMember]
        public string StreamId { get; set; }

        /// <summary>Number of items (samples, slices, values) the buffer holds.</summary>
        public abstract int Count { get; }

        /// <summary>The span of time the buffer covers.</summary>
        public abstract TimeSpan BufferInterval { get; }
    }

    /// <summary>
    /// A stream whose buffer is an array of items of one type.
    /// </summary>
    [DataContract]
    public abstract class CfmStreamTemplate<T> : CfmStream
    {
        [DataMember]
        protected T[] data;

        protected CfmStreamTemplate(string streamId, T[] data)
            : base(streamId)
        {
            this.data = data ?? new T[0];
        }

        public override int Count
        {
            get { return data == null ? 0 : data.Length; }
        }

        public T this[int index]
        {
            get { return data[index]; }
        }

        /// <summary>The buffer itself when it holds items of type TItem, else null.</summary>
        public TItem[] GetInternalData<TItem>()
        {
            return data as TItem[];
        }
    }
}
