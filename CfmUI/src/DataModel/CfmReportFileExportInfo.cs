/*
 * Holds export counters for one file beside its fixed CfmDataStreamFileInfo; StartIndex,
 * NumberOfSamples and NumberOfSamplesToFill start at zero and StartIndexTime at null until callers
 * set them.
 */
using System;

using CfmShared.Data;

namespace CfmUI.DataModel
{
    public class CfmReportFileExportInfo
    {
        public CfmDataStreamFileInfo FileInfo { get; private set; }
        public int StartIndex { get; set; }
        public int NumberOfSamples { get; set; }
        public int NumberOfSamplesToFill { get; set; }

        public DateTime? StartIndexTime { get; set; }

        public CfmReportFileExportInfo(CfmDataStreamFileInfo fileInfo)
        {
            this.FileInfo = fileInfo;
            this.StartIndex = 0;
            this.NumberOfSamples = 0;
            this.NumberOfSamplesToFill = 0;
        }
    }
}
