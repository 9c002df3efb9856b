/*
 * Gives envelopes typed access to their wrapped element. Data casts DataRoot to T and throws
 * InvalidCastException if DataRoot holds another type; its setter rejects null.
 */
using System;
using CfmShared.Data;

namespace CfmUI.DataModel
{
    /// <summary>
    /// Typed access to the wrapped discrete stream element.
    /// </summary>
    public abstract class CfmDiscreteStreamElementEnvelopeTemplate<T> : CfmDiscreteStreamElementEnvelopeTimeline
        where T : CfmStreamDiscrete
    {
        public CfmDiscreteStreamElementEnvelopeTemplate(T element, CfmTimelineSliceEnvelope timelineSliceEnvelope)
            : base(element, timelineSliceEnvelope)
        {
        }

        public T Data
        {
            get
            {
                return (T)DataRoot;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                DataRoot = value;
            }
        }
    }
}
