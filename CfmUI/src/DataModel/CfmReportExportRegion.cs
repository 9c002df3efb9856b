/*
 * Holds the first and last timeline slice envelopes that bound an export; the constructor sets
 * both once and stores them without checks, so either may be null.
 */
using CfmShared.Data;

namespace CfmUI.DataModel
{
    public class CfmReportExportRegion
    {
        public CfmTimelineSliceEnvelope StartTimelineSlice { get; private set; }
        public CfmTimelineSliceEnvelope EndTimelineSlice { get; private set; }
        public CfmReportExportRegion(CfmTimelineSliceEnvelope start, CfmTimelineSliceEnvelope end)
        {
            this.StartTimelineSlice = start;
            this.EndTimelineSlice = end;
        }
    }
}
