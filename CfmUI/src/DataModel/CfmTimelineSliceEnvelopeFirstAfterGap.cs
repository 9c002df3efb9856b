using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.Graphs;

namespace CfmUI.DataModel
{
    internal class CfmTimelineSliceEnvelopeFirstAfterGap : CfmTimelineSliceEnvelope
    {
        public CfmTimelineSliceEnvelopeFirstAfterGap(CfmTimelineSlice data, int pixelPosition, int indexInStudy, Graphics controlCanvas)
            : base(data, pixelPosition, indexInStudy, controlCanvas)
        {
        }

        /* The width is 31 because the left-most 30 pixels are reserved
         * for the HIStudyGap object. See HIStudyGap for more information.
         * To state it explicitly, the caret can be placed anywhere within
         * the space that's occupied by both this objects' width, as well
         * as the width of its associated CFMTimelinesliceEnvelopeGap.
         */
        public override int Width
        {
            get
            {
                // Thirty gap pixels plus one histogram column.
                return 31;
            }
        }

        /// <summary>
        /// Returns whether the envelope can accomodate the caret being placed
        /// at the pixel position specified. As of this writing, the only
        /// implementation of this method that returns true is
        /// CFMTimelineSliceEnvelopeFirstAfterGap, whenever the pixel position
        /// given is equal to the last pixel position that the implementation
        /// represents. See CFMTimelineSliceEnvelopeFirstAfterGap for an
        /// extended explanation of this
        /// still true as of this writing
        /// </summary>
        public override bool CanSetCaret(int pixelPosition)
        {
            // Only the histogram column accepts the caret, not the 30 gap pixels.
            return pixelPosition == (this.PixelPosition + this.Width - 1);
        }

        protected override int HistogramOffset
        {
            get
            {
                return 30;
            }
        }

        protected override void DrawBackground(string streamId, PaintEventArgs pe, CfmUI.Graphs.CfmGraph graphControl, int histogramOffset, bool hasData)
        {
            var expCorrection = PixelPosition + histogramOffset;
            base.DrawBackground(streamId, pe, graphControl, histogramOffset, hasData);
            // Marks the start of the data after the gap with a vertical line at the histogram
            // column.
            pe.Graphics.DrawLine(graphControl.FirstSliceLinePen, expCorrection, 2, expCorrection, graphControl.Size.Height - 2);
        }
    }
}
