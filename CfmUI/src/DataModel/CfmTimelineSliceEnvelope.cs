using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.Graphs;
using RENTAVIA.Utilities.Histogram;

namespace CfmUI.DataModel
{
    /// <summary>
    /// A container class that stores a CfmTimelineSlice, a CfmImpedanceSlice,
    /// and information about their association.
    /// </summary>
    public abstract class CfmTimelineSliceEnvelope
    {
        /// <summary>
        /// The width of the border around each histogram, in pixels.
        /// </summary>
        public const int BORDER_SIZE = 2;

        /// <summary>
        /// Vertical offset of the zero level from the top the IBI graph, in pixels.
        /// </summary>
        public const int IBI_ZERO_OFFSET = 4;

        /// <summary>
        /// The width, in pixels, of the pen that draws any histogram.
        /// </summary>
        public const int PEN_SIZE = 1;

        /// <summary>
        /// The number of pixels to allocate strictly for HIStudyGap objects.
        /// </summary>
        public const int PIXELS_PER_GAP = 30;

        /// <summary>
        /// The size, in pixels, of the grayscale used to represent the smaller
        /// histogram.
        /// </summary>
        public const int RED_BUCKETS_NUM = 4;

        /// <summary>
        /// Width of the IBI graph in pixels
        /// </summary>
        public const int TRENDING_SIZE = 100;

        /// <summary>
        /// Each histogram buffer holds four bytes (BGRA) per bucket and is reused on every paint,
        /// so its size must match the bucket count of the data drawn into it.
        /// </summary>
        private byte[] CFMgreyscaleBuffer;
        private byte[] IMPgreyscaleBuffer;
        /// <summary>
        /// The red stripe always uses RED_BUCKETS_NUM buckets, which means 4 buckets times 4 bytes.
        /// </summary>
        private byte[] REDgreyscaleBuffer = new byte[4 * 4];

        //contrast factor offset param (the contrast factor for the maximum contrast setting
        //is 2.9)
        private double contrastFactorOffset = 1.2;
        private int brightnessOffset = 30;
        private double brightnessShiftContrastMultiplier = 3;

        /// <summary>
        /// Stores a reference to the data slice associated with this envelope.
        /// </summary>
        public readonly CfmTimelineSlice Data;

        private CfmImpedanceSlice mImpedance;

        private CfmIBITrending mIBITrending;

        /// <summary>
        /// Constructor. The class is abstract because its use without a derived
        /// class is invalid, since this base class can not determine what the
        /// pixel width of the corresponding slice is. Its derived class is the
        /// sole source of this definition.
        /// </summary>
        public CfmTimelineSliceEnvelope(CfmTimelineSlice data, int pixelPosition, int indexInStudy, Graphics controlCanvas)
        {
            this.Data = data;
            this.PixelPosition = pixelPosition;
            this.IndexInStudy = indexInStudy;

            //Create the backbuffer for the CFM slice.
            CFMgreyscaleBuffer = new byte[Data.HistogramSize * 4];
        }

        /// <summary>
        /// Two envelopes with the same pixel position hash the same, but Equals is not overridden.
        /// </summary>
        public override int GetHashCode()
        {
            return this.PixelPosition;
        }

        /// <summary>
        /// Returns whether the envelope can accomodate the caret being placed
        /// at the pixel position specified. As of this writing, the only
        /// implementation of this method that returns true is
        /// CFMTimelineSliceEnvelopeFirstAfterGap, whenever the pixel position
        /// given is equal to the last pixel position that the implementation
        /// represents.
        /// See CFMTimelineSliceEnvelopeFirstAfterGap for more information.
        /// </summary>
        public abstract bool CanSetCaret(int pixelPosition);

        /// <summary>
        /// The width of the representation, in pixels, of this slice, in the
        /// control related to the study time line.
        /// </summary>
        public abstract int Width { get; }

        /// <summary>
        /// The offset from the left side of the slice where the area for the
        /// histograms (as opposed to a "gap" area) begins. All subclasses make
        /// some mention of this.
        /// </summary>
        protected abstract int HistogramOffset { get; }

        /// <summary>
        /// The horizontal position of the left hand side of the slice, in
        /// pixel units.
        /// </summary>
        public int PixelPosition { get; private set; }

        /// <summary>
        /// The HSIndex that represents the position of this slice in the study.
        /// </summary>
        public int IndexInStudy { get; private set; }

        /// <summary>
        /// The position of the corresponding caret on the X side of the graph. For timeline test items this is right side start screen position,
        /// while for the real studies it is a right side start screen position - 30 px, because the slice width includes space reserved for
        /// gaps. This property is used to take this discrepancy into account, so that caret positions are not dislodged from start points of their
        /// corresponding slices.
        /// </summary>
        public int CorrespondingCaretPosition { get { return PixelPosition + Width - 1; } }

        /// <summary>
        /// The corresponding Impedance slice
        /// </summary>
        public CfmImpedanceSlice Impedance
        {
            get
            {
                return mImpedance;
            }

            set
            {
                mImpedance = value;
                // The impedance buffer is resized to fit the histogram size of the new slice.
                // Assigning null throws here.
                IMPgreyscaleBuffer = new byte[Impedance.HistogramSize * 4];
            }
        }

        public CfmIBITrending IBITrending
        {
            get
            {
                return mIBITrending;
            }

            set
            {
                mIBITrending = value;
            }
        }

        #region time-related information that's to be stored by the envelope
        public Rectangle? TimeLineStringBounds { get; set; }
        #endregion

        public virtual void DrawCfm(string streamId, PaintEventArgs pe, CfmGraphCfm graphControl)
        {
            DrawGap(streamId, pe, graphControl);
            // The null check on Data is undone by the unguarded indexer call on Data just below.
            var hasData = Data != null && Data[streamId] != null;

            DrawBackground(streamId, pe, graphControl, HistogramOffset, hasData);

            DrawDecorations(streamId, pe, graphControl, HistogramOffset);

            var item = Data[streamId];
            if (item != null && !graphControl.BlindaEEGDisplay)
                DrawHistogram(streamId, pe, graphControl, 
                    HistogramOffset, item.GrayscaleData, CFMgreyscaleBuffer, Data.GreyscaleMin, 
                    0, 0, graphControl.WarninArea1Color, graphControl.EnableInsight, graphControl.HistogramContrast);

            if (graphControl.DrawAdditionalGridlines)
                DrawLinesAtop(pe, graphControl, HistogramOffset, hasData, graphControl.AdditionalGridlinesColor, graphControl.AdditionalGridlinesWidth, OlyCFMHistogram.LinesAtop);
        }

        private void DrawLinesAtop(PaintEventArgs pe, CfmGraphCfm graphControl, int histogramOffset, bool hasData, Color penColor, float penWidth, double[] lineMarks)
        {
            if (!hasData) return;
            //Don't draw lines inside gaps or outside the history
            int expCorrection = PixelPosition + histogramOffset;
            var rect = new Rectangle(expCorrection, 0, graphControl.Width, graphControl.Height);
            graphControl.DrawGridLinesAtop(pe, rect, penColor, penWidth, lineMarks);
        }

        public virtual void DrawImpedance(string streamId, PaintEventArgs pe, CfmGraphImpedance graphControl)
        {
            DrawGap(streamId, pe, graphControl);
            var hasData = Impedance != null && Impedance[streamId] != null;

            DrawBackground(streamId, pe, graphControl, HistogramOffset, hasData);

            DrawDecorations(streamId, pe, graphControl, HistogramOffset);

            // small histogram
            var yPos = OlyIMPHistogram.IMP_ZERO_OFFSET + IBI_ZERO_OFFSET;
            if(hasData)
                DrawHistogram(streamId, pe, graphControl, HistogramOffset, Impedance[streamId].GrayscaleData, IMPgreyscaleBuffer, Impedance.GreyscaleMin, 0, yPos, graphControl.WarninArea2Color, graphControl.EnableInsight, 0); 

            // larger histogram @red stripe
            var redTop = graphControl.Size.Height - BORDER_SIZE - OlyIMPHistogram.IMP_ZERO_OFFSET;
            var redData = new byte[4];
            // Takes the 4 buckets just below the last one of the matching CFM histogram. For
            // example, with 20 buckets it uses indices 15 to 18.
            for (var i = 0; i < RED_BUCKETS_NUM; i++)
            {
                if(Data[graphControl.CorrespondingCfmStream] != null)
                    redData[i] = Data[graphControl.CorrespondingCfmStream].GrayscaleData[Data[graphControl.CorrespondingCfmStream].GrayscaleData.Length - RED_BUCKETS_NUM + i - 1];          
            }

            DrawHistogram(streamId, pe, graphControl, HistogramOffset, redData, 
                REDgreyscaleBuffer, Data.GreyscaleMin, redTop, 0, graphControl.WarninArea1Color, graphControl.EnableInsight, 0);
        }

        public unsafe virtual void DrawIBI(string streamId, PaintEventArgs pe, CfmGraphIBI graphControl)
        {
            DrawGap(streamId, pe, graphControl);

            DrawBackground(streamId, pe, graphControl, HistogramOffset, IBITrending != null);

            DrawDecorations(streamId, pe, graphControl, HistogramOffset);
            if (IBITrending != null)
            {
                var posX = PixelPosition + HistogramOffset;
                var height = graphControl.Size.Height - BORDER_SIZE - IBI_ZERO_OFFSET;

                var drawbuff = CfmIBITrending.GetTrendingSlice(IBITrending.TrendingValue, IBITrending.SliceType, TRENDING_SIZE);

                // The bitmap wraps the pinned array without copying it, so it must be drawn and
                // disposed before the fixed block ends.
                fixed (byte* ptr = &drawbuff[0])
                {
                    IntPtr data = (IntPtr)ptr;

                    using (Bitmap bmp = new Bitmap(1, TRENDING_SIZE, 4, System.Drawing.Imaging.PixelFormat.Format32bppArgb, data))
                        pe.Graphics.DrawImage(bmp, new Rectangle(posX, BORDER_SIZE, 1, height));
                }
            }
        }

        protected virtual void DrawGap(string streamId, PaintEventArgs pe, CfmGraph graphControl)
        {
            // Fills the reserved gap strip to the left of the histogram column. The width is 0 for
            // regular slices, whose offset is 0, and 30 for gap slices.
            pe.Graphics.FillRectangle(graphControl.GapBackgroundBrush, new Rectangle(PixelPosition, 0, HistogramOffset, graphControl.Size.Height));
        }

        protected virtual void DrawBackground(string streamId, PaintEventArgs pe, CfmGraph graphControl, int histogramOffset, bool hasData)
        {
            var expCorrection = PixelPosition + histogramOffset;
            if (!hasData)
            {
                var graphHistogramControl = graphControl as CfmGraphHistogram;
                if(graphHistogramControl != null)
                {
                    var rect = new Rectangle(expCorrection, BORDER_SIZE, 1, graphControl.Size.Height - 4);
                    graphHistogramControl.DrawBackgroundNoData(pe, rect);
                }
            }
            if (VerticalGridlineType == CfmVerticalGridlineType.DarkGridline)
            {
                pe.Graphics.DrawLine(graphControl.DarkLinesPen, expCorrection, BORDER_SIZE, expCorrection, graphControl.Size.Height - 4);
            }
            else if (VerticalGridlineType == CfmVerticalGridlineType.LightGridline)
            {
                pe.Graphics.DrawLine(graphControl.LightLinesPen, expCorrection, BORDER_SIZE, expCorrection, graphControl.Size.Height - 4);
            }
        }

        protected virtual void DrawDecorations(string streamId, PaintEventArgs pe, CfmGraph graphControl, int histogramOffset)
        {
            var expCorrection = PixelPosition + histogramOffset;
            if (DiscreteStream != null && !DiscreteStream.IsEmpty("StudyMarkers"))
            {
                // The band is 2×shoulder+1 pixels wide and centred on the column. For example, a
                // shoulder of 2 gives a band 5 pixels wide.
                pe.Graphics.FillRectangle(graphControl.MarkersBackgroundBrush, new Rectangle(expCorrection - graphControl.MarkersBackgroundShoulder, 2, graphControl.MarkersBackgroundShoulder * 2 + 1, graphControl.Size.Height - 4));
                pe.Graphics.DrawLine(graphControl.MarkersPen, expCorrection, 2, expCorrection, graphControl.Size.Height - 4);
            }
        }

        protected virtual void DrawHistogram(string streamId, PaintEventArgs pe, CfmGraph graphControl, int histogramOffset, byte[] greyscaleData, byte[] greyscaleBuffer, ushort grayscaleMinValue, int topOffset, int bottomOffset, Color colorWarn, bool enableInsight, int histogramContrast)
        {
            var posX = PixelPosition + histogramOffset;
            // Height excludes both offsets, the top border, and 2 more pixels, so each column fits
            // between the borders.
            var height = graphControl.Size.Height - topOffset - bottomOffset - BORDER_SIZE - 2;

            using (Bitmap bmp = CreateStreamHistogram(greyscaleData, greyscaleBuffer, grayscaleMinValue, colorWarn, enableInsight, histogramContrast))
                pe.Graphics.DrawImage(bmp, new Rectangle(posX, BORDER_SIZE + topOffset, 1, height));
        }

        protected unsafe Bitmap CreateStreamHistogram(byte[] grayscaleData, byte[] greyscaleBuff, ushort grayscaleMinValue, Color colorWarn, bool enableInsight, int histogramContrast)
        {
            //[4,grayscaleData.Length][3,grayscaleData.Length][2,grayscaleData.Length][1,grayscaleData.Length][0,grayscaleData.Length][grayscaleData.Length - 1]...[0,1][0,0]
            var buffIndex = greyscaleBuff.Length - 1;

            //grayscale constants
            var GrayScaleLong = grayscaleData.Length - RED_BUCKETS_NUM;
            byte blue = 0, green = 0, red = 0;

            //constrast constants
            var workValue = histogramContrast > 26 ? 26 : histogramContrast < -26 ? -26 : histogramContrast;
            var alpha = 1 + (workValue / 26.0 * 0.7) + contrastFactorOffset;
            var beta = (int)(brightnessShiftContrastMultiplier * workValue) + brightnessOffset;

            for (var i = 0; i < grayscaleData.Length; i++)
            {
                red = blue = green = 0x00;
                //Greyscale rendering logic
                if (grayscaleData[i] > (byte)grayscaleMinValue)
                {
                    if(enableInsight)
                    {
                        //Contrast
                        var normalizedGrayscaleValue = (double)grayscaleData[i] - grayscaleMinValue;
                        var outVal = (int)(alpha * normalizedGrayscaleValue + grayscaleMinValue);
                        var tmp = outVal - beta;

                        blue = (byte)(255 - (tmp > 255 ? 255 : (tmp < 0 ? 0 : tmp)));
                    }
                    else
                    {
                        blue = 0x00;
                    }

                    red = 0xFF; //Opacity (fully opaque)

                    // The last RED_BUCKETS_NUM buckets are drawn in the warning colour rather than
                    // in red intensity.
                    if (i < GrayScaleLong)
                    {
                        //This code has been changed, because it seems that drawing
                        // with "Color.FromArgb()" instead of an immediate array
                        // is extremely slow. This improves performance noticeably
                        red = (byte)(0xFF - blue);
                        blue = 0;
                        greyscaleBuff[buffIndex--] = red;
                        greyscaleBuff[buffIndex--] = blue;
                        greyscaleBuff[buffIndex--] = blue;
                        greyscaleBuff[buffIndex--] = blue;
                    }
                    else
                    {
                        greyscaleBuff[buffIndex--] = red;
                        greyscaleBuff[buffIndex--] = colorWarn.R;
                        greyscaleBuff[buffIndex--] = colorWarn.G;
                        greyscaleBuff[buffIndex--] = colorWarn.B;
                    }
                }
                else
                {
                    greyscaleBuff[buffIndex--] = red;
                    greyscaleBuff[buffIndex--] = 0;
                    greyscaleBuff[buffIndex--] = 0;
                    greyscaleBuff[buffIndex--] = 0;
                }
            }

            Bitmap workBMP;
            // The bitmap that wraps the buffer is copied while the buffer is pinned, so the
            // returned bitmap owns its own pixel data.
            fixed (byte* ptr = &greyscaleBuff[0])
            {
                IntPtr data = (IntPtr)ptr;
                using (Bitmap wrapped = new Bitmap(1, grayscaleData.Length, 4, System.Drawing.Imaging.PixelFormat.Format32bppArgb, data))
                    workBMP = new Bitmap(wrapped);
            }
            return workBMP;
        }

        #region derived characteristics
        public CfmVerticalGridlineType VerticalGridlineType
        {
            get
            {
                // If this starts on an hour, draw a thick gridline
                // If this starts every 10 minutes, draw a normal gridline
                // Otherwise, draw nothing

                var vGridType = CfmVerticalGridlineType.NoGridline;

                // A slice counts as on the hour or on a ten-minute mark only when its start lies
                // within one period of that mark.
                if (this.Data.TimeFrame.Start.Minute == 0 && this.Data.TimeFrame.Start.Second < this.Data.TimeFrame.Period.TotalSeconds)
                    vGridType = CfmVerticalGridlineType.DarkGridline;
                else if (this.Data.TimeFrame.Start.Minute % 10 == 0 && this.Data.TimeFrame.Start.Second < this.Data.TimeFrame.Period.TotalSeconds)
                    vGridType = CfmVerticalGridlineType.LightGridline;

                return vGridType;
            }
        }

        private CfmDiscreteStreamElementsSliceContainer discreteStreams;
        
        public CfmDiscreteStreamElementsSliceContainer DiscreteStream
        {
            get
            {
                if (discreteStreams != null)
                    return discreteStreams;
                return discreteStreams = new CfmDiscreteStreamElementsSliceContainer();
            }
        }
        #endregion
    }
}
