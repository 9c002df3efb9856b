/*
 * Describes one data stream chosen for a report export. Its id, type and description are fixed at
 * construction, while bookkeeping such as size, item count and file details is left for callers to
 * fill. The continuous subclass reads frequency, units and source range from a one-sample stream
 * object of the matching type, EEG or impedance, instead of storing them separately.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using CfmShared.Data;
using CfmShared.Streams;

namespace CfmUI.DataModel
{
    public class CfmReportDataStream
    {
        public string StreamId { get; private set; }
        public ECfmReportDataType StreamType { get; private set; }
        public string Description { get; private set; }

        public long? SpaceRequired { get; set; }
        public int NumberOfItems { get; set; }
        public string FilePath { get; set; }
        public DateTime FileStartTime { get; set; }
        public int NumberOfSamplePerDataRecord { get; set; }

        public CfmReportDataStream(string streamId, ECfmReportDataType type, string description)
        {
            // Empty strings are rejected too, with ArgumentNullException and no parameter name.
            if (String.IsNullOrEmpty(streamId) || String.IsNullOrEmpty(description))
            {
                throw new ArgumentNullException();
            }
            this.StreamId = streamId;
            this.StreamType = type;
            this.Description = description;
        }
    }

    public class CfmReportContinuousDataStream : CfmReportDataStream
    {
        /// <summary>
        /// Public field that starts null; callers must assign the list before adding to it.
        /// </summary>
        public List<CfmReportFileExportInfo> FileExportInfoList;
        
        public double Frequency { get; private set; }
        public CfmShared.Data.ECfmUnitsOfMeasure UnitsOfMeasure { get; private set; }
        public double SourceMin { get; private set; }
        public double SourceMax { get; private set; }

        public CfmReportContinuousDataStream(string streamId, ECfmReportDataType type, string description)
            : base(streamId, type, description)
        {
            CfmStreamDouble attributeHolder = null;
            // The one-element array exists only to construct the holder; its value is not read
            // here.
            double[] values = new double[1];
            switch (type)
            {
                case ECfmReportDataType.EEG:
                    attributeHolder = new CfmStreamEeg(streamId, values);                    
                    break;
                case ECfmReportDataType.IMPEDANCE:
                    attributeHolder = new CfmStreamImpedance(streamId, values);                    
                    break;
                // Any other report type fails the assertion and leaves Frequency, UnitsOfMeasure,
                // SourceMin and SourceMax at their defaults.
                default:
                    Trace.Assert(false);
                    break;
            }

            if (attributeHolder != null)
            {
                this.Frequency = attributeHolder.Frequency;
                this.UnitsOfMeasure = attributeHolder.UnitsOfMeasure;
                this.SourceMin = attributeHolder.SourceMin;
                this.SourceMax = attributeHolder.SourceMax;
            }
        }
    }
}
