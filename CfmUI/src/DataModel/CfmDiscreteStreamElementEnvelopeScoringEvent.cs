/*
 * Wraps a scoring event and maps its start and end times to caret pixel positions on the timeline.
 * The start comes straight from the slice the envelope was built with. The end is looked up by
 * time in the shared timeline storage, stepping back frame by frame to the nearest stored slice
 * that is not before the event start. List box measuring and drawing do nothing here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Streams;
using NLog;

namespace CfmUI.DataModel
{
    public class CfmDiscreteStreamElementEnvelopeScoringEvent : CfmDiscreteStreamElementEnvelopeTemplate<CfmStreamScoringEvent>
    {
        private static readonly Logger log  = LogManager.GetCurrentClassLogger();
        #region Fields

        /// <summary>
        /// Slice lookup keyed by aligned frame start time, used only by EndPixelPosition.
        /// </summary>
        private CfmTimelineDataStorage timelineDataStorage;

        #endregion
        
        #region Construction

        public CfmDiscreteStreamElementEnvelopeScoringEvent(CfmStreamScoringEvent scoringEvent, CfmTimelineSliceEnvelope timelineSliceEnvelope,
                                                            CfmTimelineDataStorage timelineStorage)
            : base(scoringEvent, timelineSliceEnvelope)
        {
            this.timelineDataStorage = timelineStorage;

        }

        #endregion


        #region Getters

        public int StartPixelPosition
        {
            get
            {
                return CorrespondingSlice.CorrespondingCaretPosition;
            }
        }

        //Currently we know only start pixel position. There is no guarantee that time value of
        //EndTime has a corresponding time in the slices collection
        public int EndPixelPosition
        {
            get
            {
                const string timeFormat = "yyyy-MM-dd HH:mm:ss";
                // With no storage or no slices, the end falls back to the start position.
                if (timelineDataStorage == null || timelineDataStorage.ByTime.Count == 0)
                {
                    log.Warn("This should not happen.timelineDataStorage is null or empty");
                    return StartPixelPosition;
                }
                // Tries the frame containing the end time first, then the frame before it.
                var sliceInQuestion = CfmWellKnownData.GetAlignedFrameStart(DataRoot.EndTime);

                if (!timelineDataStorage.ByTime.ContainsKey(sliceInQuestion))
                {
                    sliceInQuestion = CfmWellKnownData.GetPreviousAlignedFrameStart(DataRoot.EndTime);
                }

                List<CfmTimelineSliceEnvelope> sliceEnvelopes;

                if (!timelineDataStorage.ByTime.ContainsKey(sliceInQuestion))
                {
                    // Walks back one frame at a time. Once the candidate is earlier than the event
                    // start, it gives up and reports the start position.
                    while (!timelineDataStorage.ByTime.ContainsKey(sliceInQuestion))
                    {//now this is an improbable case, but in theory one could write an event so short 
                        //that the one which fit into 1/10  fraction of second time slice. For safety I want to check that we are
                        //not going behind the event start time
                        sliceInQuestion = CfmWellKnownData.GetPreviousAlignedFrameStart(sliceInQuestion);
                        if(sliceInQuestion < DataRoot.StartTime)
                        {
                            log.Warn("Can't find the associated timeline slice for event end time: {0}, event type: {1}, start time: {2}",
                                DataRoot.EndTime.ToString(timeFormat), this.Data.EventData.EventType, DataRoot.StartTime.ToString(timeFormat));
                            return StartPixelPosition;
                        }
                    }
                    log.Trace("Can't find the previous timeline slice, event end Time: {0}, the most recent slice time: {1}, event type: {2}, start time: {3}",
                                DataRoot.EndTime.ToString(timeFormat), sliceInQuestion.ToString(timeFormat), this.Data.EventData.EventType, DataRoot.StartTime.ToString(timeFormat));
                }
                // Uses the first envelope stored for that time. A null or empty list falls back to
                // the start position.
                if (timelineDataStorage.ByTime.ContainsKey(sliceInQuestion))
                {
                    sliceEnvelopes = timelineDataStorage.ByTime[sliceInQuestion];
                    if (sliceEnvelopes != null && sliceEnvelopes.Count > 0)
                    {
                        return sliceEnvelopes[0].CorrespondingCaretPosition;
                    }
                  }
                log.Warn("This should not happen.");
                return StartPixelPosition;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Leaves the measure and draw event arguments unchanged.
        /// </summary>
        public override void MeasureListboxItem(MeasureItemEventArgs e, ListBox control)
        {
        }

        public override void DrawListboxItem(DrawItemEventArgs e, ListBox control)
        {
        }

        #endregion
    }
}
