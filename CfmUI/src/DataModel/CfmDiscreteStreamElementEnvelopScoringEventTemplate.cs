/*
 * Exposes the scoring event held by the base discrete envelope as the concrete stream type
 * TStream. The getter casts base.Data, so a stored value of another type throws
 * InvalidCastException.
 */
namespace CfmUI.DataModel
{
    public class CfmDiscreteStreamElementEnvelopScoringEventTemplate<TStream> : CfmDiscreteStreamElementEnvelopeScoringEvent
        where TStream : CfmShared.Streams.CfmStreamScoringEvent
    {
        public new TStream Data { get { return (TStream)base.Data; } set { base.Data = value; } }

        public CfmDiscreteStreamElementEnvelopScoringEventTemplate(TStream scoringEvent, CfmTimelineSliceEnvelope timelineSliceEnvelope, CfmTimelineDataStorage timelineStorage)
            : base(scoringEvent, timelineSliceEnvelope, timelineStorage)
        {
        }
    }
}
