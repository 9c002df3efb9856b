/*
 * Represents one regular timeline slice as an envelope one pixel wide with no histogram offset.
 * The caret may sit only on that pixel, and no gap is drawn.
 */
namespace CfmUI.DataModel
{
    using System.Drawing;
    using System.Windows.Forms;
    using CfmShared.Data;
    using CfmUI.Graphs;

    internal class CfmTimelineSliceEnvelopeRegular : CfmTimelineSliceEnvelope
    {
        #region Constructors

        public CfmTimelineSliceEnvelopeRegular(CfmTimelineSlice data, int pixelPosition, int indexInStudy, Graphics controlCanvas)
            : base(data, pixelPosition, indexInStudy, controlCanvas)
        {
        }

        #endregion

        #region Properties

        public override int Width
        {
            get { return 1; }
        }

        protected override int HistogramOffset
        {
            get { return 0; }
        }

        #endregion

        #region Methods

        public override bool CanSetCaret(int pixelPosition)
        {
            // With Width fixed at 1 this reduces to pixelPosition == PixelPosition, so an envelope
            // at pixel 120 accepts the caret only at 120.
            return ((pixelPosition == (PixelPosition + Width - 1)));
        }

        protected override void DrawGap(string streamId, PaintEventArgs pe, CfmGraph graphControl)
        {
        }

        #endregion
    }
}
