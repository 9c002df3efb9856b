/*
 * Adds to the base envelope the timeline slice it was built for. The slice is fixed at
 * construction, and its caret position is exposed directly, which throws NullReferenceException if
 * the slice was null.
 */
using CfmShared.Data;

namespace CfmUI.DataModel
{
    /// <summary>
    /// Discrete stream envelope that knows the timeline slice it belongs to.
    /// </summary>
    public abstract class CfmDiscreteStreamElementEnvelopeTimeline : CfmDiscreteStreamElementEnvelope
    {
        public CfmDiscreteStreamElementEnvelopeTimeline(CfmStreamDiscrete element, CfmTimelineSliceEnvelope timelineSliceEnvelope)
            : base(element)
        {
            CorrespondingSlice = timelineSliceEnvelope;
        }

        public CfmTimelineSliceEnvelope CorrespondingSlice { get; private set; }

        public int CorrespondingCaretPosition
        {
            get
            {
                return CorrespondingSlice.CorrespondingCaretPosition;
            }
        }
    }
}
