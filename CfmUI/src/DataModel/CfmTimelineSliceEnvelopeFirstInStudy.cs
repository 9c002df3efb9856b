using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.Graphs;

namespace CfmUI.DataModel
{
    /// <summary>
    /// A subclass of CFMTimelineSliceEnvelope that specifically represents
    /// the first HIStudySlice in a timeline.
    /// </summary>
    internal class CfmTimelineSliceEnvelopeFirstInStudy : CfmTimelineSliceEnvelope
    {
        /// <summary>
        /// Constructor. Simply passes the arguments to its supperclass.
        /// </summary>
        public CfmTimelineSliceEnvelopeFirstInStudy(CfmTimelineSlice data, int pixelPosition, int indexInStudy, Graphics controlCanvas)
            : base(data, pixelPosition, indexInStudy, controlCanvas)
        {
        }
        /// <summary>
        /// The width is 31 because the left-most 30 pixels are reserved
        /// for the HIStudyGap object. See HIStudyGap for more information.
        /// To state it explicitly, the caret can be placed anywhere within
        /// the space that's occupied by both this objects' width, as well
        /// as the width of its associated CFMTimelinesliceEnvelopeGap.
        /// </summary>
        public override int Width
        {
            get
            {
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
        /// 
        /// still true as of this writing
        /// </summary>
        public override bool CanSetCaret(int pixelPosition)
        {
            return pixelPosition == (this.PixelPosition + this.Width - 1);
        }

        /// <summary>
        /// The offset from the left side of the slice where the area for the
        /// histograms (as opposed to a "gap" area) begins. All subclasses make
        /// some mention of this.
        /// </summary>
        protected override int HistogramOffset
        {
            get
            {
                // Thirty gap pixels, which leaves the last of the 31 pixels for the histogram.
                return 31 - 1;
            }
        }

        protected override void DrawGap(string streamId, PaintEventArgs pe, CfmUI.Graphs.CfmGraph graphControl)
        {
            base.DrawGap(streamId, pe, graphControl);
            // The extra line is drawn one pixel left of the histogram column, at the right edge of
            // the gap strip.
            pe.Graphics.DrawLine(graphControl.FirstSliceLinePen, PixelPosition + HistogramOffset - 1, 2, PixelPosition + HistogramOffset - 1, graphControl.Size.Height - 2);
        }

        protected override void DrawBackground(string streamId, PaintEventArgs pe, CfmUI.Graphs.CfmGraph graphControl, int histogramOffset, bool hasData)
        {
            var expCorrection = PixelPosition + histogramOffset;
            base.DrawBackground(streamId, pe, graphControl, histogramOffset, hasData);
            pe.Graphics.DrawLine(graphControl.FirstSliceLinePen, expCorrection, 2, expCorrection, graphControl.Size.Height - 2);
        }
    }
}
