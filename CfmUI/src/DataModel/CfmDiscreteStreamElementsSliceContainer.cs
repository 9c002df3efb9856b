/*
 * Groups the discrete-event envelopes attached to one slice by stream id. The indexer creates the
 * dictionary and a stream's list on first access, so a read always returns a live, mutable list;
 * IsEmpty answers without creating anything.
 */
using System.Collections.Generic;

namespace CfmUI.DataModel
{
    /// <summary>
    /// Добавлен для Hr, Discrete-элементы привязываются к слайсу, в котором они
    /// находятся. Для дальнейшей связи (действия) с элементами, которые находятся
    /// в соответствующей дорожке.
    /// </summary>
    public class CfmDiscreteStreamElementsSliceContainer
    {
        Dictionary<string, List<CfmDiscreteStreamElementEnvelope>> discreteStreams;
        /// <summary>
        /// Callers add to and remove from the returned list directly; it is the same instance kept
        /// in the dictionary, so their changes persist.
        /// </summary>
        public List<CfmDiscreteStreamElementEnvelope> this[string streamId]
        {
            get
            {
                if (discreteStreams == null)
                {
                    discreteStreams = new Dictionary<string, List<CfmDiscreteStreamElementEnvelope>>();
                }

                List<CfmDiscreteStreamElementEnvelope> discreteStreamEnvelopes;
                if (!discreteStreams.TryGetValue(streamId, out discreteStreamEnvelopes))
                {
                    discreteStreamEnvelopes = new List<CfmDiscreteStreamElementEnvelope>();
                    discreteStreams.Add(streamId, discreteStreamEnvelopes);
                }

                return discreteStreamEnvelopes;
            }
        }

        /// <summary>
        /// True when the stream was never requested or its list holds no envelopes; unlike the
        /// indexer, it never allocates.
        /// </summary>
        internal bool IsEmpty(string streamId)
        {
            return discreteStreams == null || !discreteStreams.ContainsKey(streamId) || 
                discreteStreams[streamId].Count == 0;
        }
    }
}
