using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>One channel's histogram in a slice: the grey level of each amplitude bucket.</summary>
    [DataContract]
    public class CfmHistogramData
    {
        public CfmHistogramData(byte[] grayscaleData)
        {
            GrayscaleData = grayscaleData;
        }

        [DataMember]
        public byte[] GrayscaleData { get; set; }
    }

    /// <summary>
    /// A slice of a trend: per channel (e.g. "CrossCfmHistogram", "LeftCfmHistogram") a histogram of
    /// HistogramSize buckets over the slice's time frame.
    /// </summary>
    [DataContract]
    public abstract class CfmHistogramSlice
    {
        [DataMember]
        private Dictionary<string, CfmHistogramData> channels = new Dictionary<string, CfmHistogramData>();

        protected CfmHistogramSlice(CfmTimeInterval timeFrame, ushort greyscaleMin, int histogramSize)
        {
            TimeFrame = timeFrame;
            GreyscaleMin = greyscaleMin;
            HistogramSize = histogramSize;
        }

        [DataMember]
        public CfmTimeInterval TimeFrame { get; set; }

        /// <summary>The grey level drawn for an empty bucket.</summary>
        [DataMember]
        public ushort GreyscaleMin { get; set; }

        [DataMember]
        public int HistogramSize { get; set; }

        /// <summary>The channel's histogram, null when the slice has none for it.</summary>
        public CfmHistogramData this[string channelId]
        {
            get
            {
                CfmHistogramData item;
                return channelId != null && channels.TryGetValue(channelId, out item) ? item : null;
            }
            set { channels[channelId] = value; }
        }
    }

    /// <summary>A slice of the CFM (amplitude) trend.</summary>
    [DataContract]
    public class CfmTimelineSlice : CfmHistogramSlice
    {
        public CfmTimelineSlice(CfmTimeInterval timeFrame, ushort greyscaleMin, int histogramSize, byte montageId, bool isFirstSlice)
            : base(timeFrame, greyscaleMin, histogramSize)
        {
            MontageId = montageId;
            IsFirstSlice = isFirstSlice;
        }

        /// <summary>The electrode configuration sampled (an index of DATAPATH_CONFIGURATIONS).</summary>
        [DataMember]
        public byte MontageId { get; set; }

        /// <summary>True for the first slice after sampling started (a gap before it).</summary>
        [DataMember]
        public bool IsFirstSlice { get; set; }
    }

    /// <summary>A slice of the impedance trend.</summary>
    [DataContract]
    public class CfmImpedanceSlice : CfmHistogramSlice
    {
        public CfmImpedanceSlice(CfmTimeInterval timeFrame, ushort greyscaleMin, int histogramSize)
            : base(timeFrame, greyscaleMin, histogramSize)
        {
        }
    }

    /// <summary>The latest value of a processing unit (StreamId) for the graph showing ViewId.</summary>
    [DataContract]
    public class CfmLivePenData
    {
        public CfmLivePenData(string streamId, string viewId, double value)
        {
            StreamId = streamId;
            ViewId = viewId;
            Value = value;
        }

        [DataMember] public string StreamId { get; set; }
        [DataMember] public string ViewId { get; set; }
        [DataMember] public double Value { get; set; }
    }

    /// <summary>The latest impedance (ohms) of one electrode (e.g. "LogicalImpedanceC3").</summary>
    [DataContract]
    public class CfmLiveImpedanceData
    {
        public CfmLiveImpedanceData(string streamId, double value)
        {
            StreamId = streamId;
            Value = value;
        }

        [DataMember] public string StreamId { get; set; }
        [DataMember] public double Value { get; set; }
    }
}
