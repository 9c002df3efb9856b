/*
 * Paints one EEG stream as a custom-drawn WinForms graph that follows a state controller's data
 * model. On each paint it asks the controller for a stream accessor sized to the control width,
 * where sample index i is drawn at pixel x = i. It then draws, in layers, a background with NaN
 * gaps shaded, horizontal gridlines, a watermark, the trace with its vertical markers, a
 * translucent NSZ stripe and the border lines. ScaleGraphics sets a transform that lets sample
 * values be drawn directly as y, and each caller wraps it in a graphics container. A left-button
 * drag sends horizontal pixel deltas to the controller, and data-model events trigger repaints,
 * sometimes setting forceRefresh or marking the watermark suffix dirty for the next paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmUI.DataModel;
using CfmUI.Properties;
using CfmUI.StateMachine;

using SmoothingMode = System.Drawing.Drawing2D.SmoothingMode;

namespace CfmUI.Graphs
{
    public class CfmGraphEeg : CfmGraph, ICfmUIStateControllerHolder
    {
        /// <summary>
        /// Subtracted twice from the control height in ScaleGraphics, once for the top and once for
        /// the bottom of the usable plot range.
        /// </summary>
        public const int RANGE_MARGIN = 7;
        /// <summary>
        /// Every NSZ stripe rectangle starts this many pixels below the top of the control.
        /// </summary>
        private const int NSZ_STRIPE_OFFSET_TOP_PIXELS = 6;
        private const int NSZ_STRIPE_HEIGHT_PIXELS = 12; // Have to double height to get a full 6 pixel high stripe because of DPI being non-square
        /// <summary>
        /// Alpha out of 255 applied to the NSZ colour, so the stripe stays translucent over the
        /// trace.
        /// </summary>
        private const byte NSZ_ALPHA = 64;
        /// <summary>
        /// Lower bound for the half-height used by vertical markers, so a zero or tiny maxY still
        /// gives the lines and rectangles a nonzero extent.
        /// </summary>
        private const float GDI_BUG_MIN_Y = 0.0006f;
        protected static readonly double DotPitch;
        private IContainer components;
        /// <summary>
        /// Starts true so the first watermark computes its filter suffix. It is set again by forced
        /// refreshes and UI state changes, and cleared once the suffix is rebuilt.
        /// </summary>
        private bool extendedWatermarkDirty = true;
        /// <summary>
        /// Cached filter suffix, such as " N50 LPF(35)", that is appended to the watermark text.
        /// </summary>
        private string extendedWatermarkDesc;
        /// <summary>
        /// True only while the UI state tag is SamplingLive; the " XB" watermark suffix depends on
        /// it.
        /// </summary>
        private bool samplingLive;
        /// <summary>
        /// Set by the notch-filter event and passed to GetEegAccessor on the next paint. Every
        /// OnPaint path clears it again.
        /// </summary>
        private bool forceRefresh;
        /// <summary>
        /// Drag threshold box centred on the mouse-down point; Empty means no drag is pending.
        /// </summary>
        private Rectangle dragBoxFromMouseDown = Rectangle.Empty;
        /// <summary>
        /// Last pointer position of an active drag; Empty means the pointer has not yet left the
        /// threshold box.
        /// </summary>
        private Point lastDragPoint = Point.Empty;
        /// <summary>
        /// Trace pen at alpha 200 of DrawColor. It is rebuilt whenever DrawColor is set, and
        /// DrawFullStream rewrites its transform on every paint.
        /// </summary>
        private Pen graphPen;

        public CfmGraphEeg()
        {
            // Default stream id. GetWatermarkText recognises only the three histogram ids, so a
            // graph left on "Left" shows no watermark text.
            StreamId = "Left";

            InitializeComponent();

            SetDefaultAppearance();
            // Built from whatever DrawColor SetDefaultAppearance left. Setting the DrawColor
            // property later replaces this pen.
            graphPen = new Pen(Color.FromArgb(200, DrawColor), -1);
            // These three styles together make OnPaint do all drawing into an off-screen buffer,
            // with no separate background erase, which avoids flicker during drags.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void SetDefaultAppearance()
        {
            base.SetDefaultAppearance();
        }

        [Description("Stream Id")]
        [Category("Appearance")]
        [Browsable(true)]
        public string StreamId
        {
            get;
            set;
        }

        [Description("Used as graph pen color in CFM")]
        [Category("Appearance")]
        [Browsable(true)]
        public override Color DrawColor
        {
            get { return base.DrawColor; }
            set
            { 
                base.DrawColor = value;
                // A new pen is needed because the trace colour is fixed when the pen is created.
                graphPen = new Pen(Color.FromArgb(200, DrawColor), -1);
                Refresh(); 
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Runs before the base handler, so the brushes are rebuilt before SizeChanged
            // subscribers or the next paint use them.
            ReinitializeBackground();
            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty)
            {
                var fromGraphXToCaretPosition = e.Location;
            }

            // The drag box is only armed when data is loaded. Example: a 4x4 drag size at a click
            // on (100,50) gives the box (98,48) to (102,52).
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty)
            {
                var dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty)
            {
                // Clearing both fields ends the drag, so the next drag must leave a fresh
                // threshold box before it moves anything.
                dragBoxFromMouseDown = Rectangle.Empty;
                lastDragPoint = Point.Empty;

                Refresh();                                          
            }           
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Dragging is handled only while the left button is held and data is loaded.
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty && (e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The first position outside the box becomes the anchor. No delta is sent on that
                // move, which stops small jitters from scrolling.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y) && lastDragPoint == Point.Empty)
                {
                    lastDragPoint = new Point(e.X, e.Y);
                }

                if (lastDragPoint != Point.Empty)
                {
                    // Previous minus current: moving the pointer 5 px to the right sends -5 to
                    // DragEeg, and the anchor then moves to the current point.
                    int graphDeltaX = lastDragPoint.X - e.X;
                    StateController.DragEeg(graphDeltaX);
                    lastDragPoint = new Point(e.X, e.Y);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (StateController != null && StateController.Data != null && StateController.Data.EegScaler != null)
            {
                // The strip keeps the invalidated columns but spans the full control height, so
                // background and borders are repainted top to bottom for those columns.
                var verticalStrip = pe.ClipRectangle;
                verticalStrip.Y = 0;
                verticalStrip.Height = Height;

                // The brushes can still be null if no size change has happened yet.
                if (BackgroundBrush == null || GapBackgroundBrush == null)
                {
                    ReinitializeBackground();
                }

                // With no data, only the placeholder layers and the control's Text are drawn.
                if (StateController == null || StateController.Data.IsEmpty)
                {
                    DrawEmptyData(pe, verticalStrip);
                    forceRefresh = false;
                    return;
                }

                // A forced refresh also invalidates the cached watermark suffix, because the
                // filter settings may have changed.
                if (forceRefresh)
                {
                    extendedWatermarkDirty = true;
                }

                // forceRefresh lets the controller rebuild the accessor rather than reuse it; the
                // accessor is disposed once drawing ends.
                using (var eegAccessor = StateController.GetEegAccessor(StreamId, this.Width, forceRefresh))
                {
                    if (eegAccessor != null)
                    {
                        // Layer order matters: the background first, then gridlines and watermark,
                        // the trace over them, the translucent stripe on top and the borders last.
                        DrawBackground(pe, verticalStrip, BackgroundBrush, GapBackgroundBrush, eegAccessor);
                        DrawGridLines(pe);
                        DrawWatermark(pe);
                        DrawFullStream(StreamId, pe, eegAccessor);
                        DrawNSZStripe(pe, eegAccessor);
                        DrawBorderLines(pe, verticalStrip);
                    }
                    else
                    {
                        DrawEmptyData(pe, verticalStrip);
                    }
                }
            }
            else
            {
                base.OnPaint(pe);
            }

            // Also cleared on the base-paint path, so a forced refresh never carries over to a
            // later paint.
            forceRefresh = false;
        }

        private void DrawNSZStripe(PaintEventArgs pe, CfmEegStreamAccessor eegAccessor)
        {
            // One rectangle per slice border at its x position. Its height is the stripe height
            // when the border is covered by an NSZ event, and 0 otherwise, which draws nothing.
            List<Rectangle> NSZBorders = new List<Rectangle>();
            foreach (var border in eegAccessor.SliceBorders)
            {
                // Only SliceBorder entries count; gridline markers stored in the same collection
                // are skipped.
                if (border.Value.LineType == CfmEegStreamVerticalLine.EVerticalLineType.SliceBorder)
                    NSZBorders.Add(new Rectangle(border.Key, NSZ_STRIPE_OFFSET_TOP_PIXELS, 0, border.Value.IsCoveredByNSZEvent? NSZ_STRIPE_HEIGHT_PIXELS : 0));
            }
            // Each rectangle is widened to reach the next border in list order. Example: borders
            // at x=10 and x=60 give the first rectangle a width of 50.
            for (int i = 1; i < NSZBorders.Count; i++)
            {
                var previousBorder = NSZBorders[i - 1];
                var currentBorder = NSZBorders[i];
                previousBorder.Width = currentBorder.X - NSZBorders[i - 1].X;
                NSZBorders[i - 1] = previousBorder;
            }
            if (NSZBorders.Count > 0)
            {
                var lastBorder = NSZBorders[NSZBorders.Count - 1];
                // The last rectangle runs to the accessor count, the right end of the data.
                // Example: Count 300 and last X 260 give a width of 40.
                lastBorder.Width = eegAccessor.Count - lastBorder.X;
                NSZBorders[NSZBorders.Count - 1] = lastBorder;
            }
            // The stripe uses the back colour configured for the DetectorNsz scoring event, at the
            // low alpha.
            Color NSZ = Color.FromArgb(NSZ_ALPHA, CfmScoringEventSettings.Default[CfmShared.Data.ECfmScoringEventType.DetectorNsz].BackColor);


            using (Brush NSZBrush = new SolidBrush(NSZ))
            {
                foreach (var border in NSZBorders)
                {
                    pe.Graphics.FillRectangle(NSZBrush, border);
                }
            }
        }

        private void DrawEmptyData(PaintEventArgs pe, Rectangle verticalStrip)
        {
            // A null accessor makes DrawBackground fill the whole strip with the gap brush.
            DrawBackground(pe, verticalStrip, BackgroundBrush, GapBackgroundBrush, null);
            DrawGridLines(pe);
            DrawWatermark(pe);
            DrawBorderLines(pe, verticalStrip);
            DrawEmptyDataText(pe);
        }

        private void DrawBackground(PaintEventArgs pe, Rectangle verticalStrip, Brush fillBrush, Brush gapBrush, CfmEegStreamAccessor eegAccessor)
        {
            if (eegAccessor == null)
            {
                // Without an accessor the whole strip is drawn in the gap colour.
                pe.Graphics.FillRectangle(gapBrush, verticalStrip);
                return;
            }
            pe.Graphics.FillRectangle(fillBrush, verticalStrip);
            bool inGap = false;
            List<Rectangle> gapRectangles = new List<Rectangle>();
            // Runs of NaN samples become full-height gap rectangles. Example: NaN at indices 5, 6
            // and 7 and a value at 8 give one rectangle at x=5 with width 3.
            for (int i = 0; i < eegAccessor.Count; i++)
            {
                if (Double.IsNaN(eegAccessor[i]) == true && !inGap)
                {
                    gapRectangles.Add(new Rectangle(i, 0, 1, Height));
                    inGap = true;
                }
                else if (Double.IsNaN(eegAccessor[i]) == true && inGap != false)
                {
                    var r = gapRectangles[gapRectangles.Count - 1];
                    r.Width++;
                    gapRectangles[gapRectangles.Count - 1] = r;
                }
                else if (Double.IsNaN(eegAccessor[i]) == false && inGap == true)
                    inGap = false;
            }
            foreach (var rect in gapRectangles)
            {
                pe.Graphics.FillRectangle(gapBrush, rect);
            }
        }

        protected override string GetWatermarkText()
        {
            string watermarkText;
            // Only the three histogram stream ids get a watermark; every other id returns an empty
            // string.
            switch (StreamId)
            {
                case "LeftCfmHistogram":
                    watermarkText = Resources.Watermark_Eegleft;
                    break;
                case "RightCfmHistogram":
                    watermarkText = Resources.Watermark_EegRight;
                    break;
                case "CrossCfmHistogram":
                    watermarkText = Resources.Watermark_EegCross;
                    break;
                default:
                    return String.Empty;
            }


            if (StateController != null && StateController.Data != null)
            {
                // The tape speed enum is cast to int and formatted into the watermark together
                // with the stream label.
                watermarkText = String.Format(Resources.Watermark_EegFormat, watermarkText, (int)StateController.Data.EegTapeSpeed);


                // The suffix is rebuilt only when marked dirty and is otherwise reused from
                // extendedWatermarkDesc.
                if (extendedWatermarkDirty)
                {
                    extendedWatermarkDirty = false;
                    extendedWatermarkDesc = "";
                    var LPF = Settings.Default.LowpassFrequencyEEG;
                    var notchFilter = Settings.Default.ApplyNotchFilter;
                    var lineFreq = Settings.Default.LineFrequency;
                    bool enableXB = false;
                    bool userFilterOverride = false;

                    // When users may control filtering, their settings replace the application
                    // defaults, and userFilterOverride forces the notch and LPF labels to appear.
                    if (CommonGlobalSettings.EnableUserControlOfFiltering)
                    {
                        notchFilter = CommonUserSettings.ApplyNotchFilter;
                        LPF = CommonUserSettings.LowpassFrequencyEEG;
                        lineFreq = CommonUserSettings.LineFrequency;
                        enableXB = 0 != CommonUserSettings.EegFilterAlgorithm;
                        userFilterOverride = true;
                    }

                    // The notch label appears only when the notch is on and either the override is
                    // active or the setting differs from the default. Example: line frequency 50
                    // gives " N50".
                    var notch = (userFilterOverride || notchFilter != Settings.Default.ApplyNotchFilter) && notchFilter ?
                        String.Format(" N{0}", lineFreq) : "";

                    // The LPF label appears when the override is active or the cutoff differs from
                    // the default. Example: 35 gives " LPF(35)".
                    var lpf = userFilterOverride || LPF != Settings.Default.LowpassFrequencyEEG ?
                        String.Format(" LPF({0})", LPF) : "";

                    // " XB" needs all three: the user override, a nonzero filter algorithm and
                    // live sampling.
                    var xb = userFilterOverride && enableXB && samplingLive ? " XB" : "";

                    // The parts are appended in a fixed order: notch, then LPF, then XB.
                    if (notch != String.Empty) extendedWatermarkDesc += notch;
                    if (lpf != String.Empty) extendedWatermarkDesc += lpf;
                    if (xb != String.Empty) extendedWatermarkDesc += xb;
                }
                if (extendedWatermarkDesc != String.Empty)
                {
                    watermarkText += extendedWatermarkDesc;
                }
            }
            return watermarkText;
        }

        // We need to scale graphics object drawing to match our micro volt scaling
        private double ScaleGraphics(PaintEventArgs pe, out double maxY)
        {
            // Use the middle of the control as our center line
            float yMiddlePixels = ClientRectangle.Height/2;

            // Use the entire control height unless there's a border (requires 2 lines and 2 pixels of space)
            float pixelHeight = ClientRectangle.Height - 4 - RANGE_MARGIN * 2;

            // Find our graphical max and min bounds (in µV)
            maxY = (int)(pixelHeight / 2 + 0.5d);

            // Get the value to scale the graphics object
            var scalingFactor = StateController.Data.EegScaler.GetScalingFactor(maxY);

            // Adjust the matrix ratio to match the current scaling factor
            var matrix = new Matrix(1, 0, 0, -(float) scalingFactor, 0, 0);
            // Assigning Transform replaces any earlier transform, so callers wrap this in a
            // graphics container. Example: height 200 gives a middle of 100, a usable height of
            // 200-4-14=182 and a maxY of 91 pixels; y is multiplied by -factor and then shifted
            // down 100 px.
            pe.Graphics.Transform = matrix;

            // Adjust for where we want to center vertically
            pe.Graphics.TranslateTransform(0, yMiddlePixels, MatrixOrder.Append);

            // Convert the range values so they're in terms of µV
            maxY = maxY/scalingFactor;

            // maxY is now half the usable pixel height in data units, for example 91 /
            // scalingFactor. Callers use it as the vertical reach of gridlines and markers.
            return scalingFactor;
        }

        public void DrawFullStream(string streamId, PaintEventArgs pe, CfmEegStreamAccessor eegAccessor)
        {
            // The container restores the caller's transform and smoothing mode at EndContainer.
            var gc = pe.Graphics.BeginContainer();
            // Smoothing comes from the data model, and a change to it triggers a repaint through
            // the data-model event handler.
            pe.Graphics.SmoothingMode = StateController.Data.EegSmoothingMode;

            if (eegAccessor != null)
            {
                // Scales the y-values of our graph based on microvolts
                double maxY;
                double scalingFactor = ScaleGraphics(pe, out maxY);
                // Mono's GDI+ widens even a thin (negative width) pen by the transform: the pen undoes the vertical scale.
                graphPen.ResetTransform();
                graphPen.ScaleTransform(1, (float)(1 / scalingFactor));

                // Now we can stream points to our graph
                for (var i = 1; i < eegAccessor.Count; i++)
                {
                    CfmEegStreamVerticalLine line;
                    // Markers are looked up by x index before the segment that ends at that index
                    // is drawn. Index 0 is never checked because the loop starts at 1.
                    if (eegAccessor.Count > 0 && eegAccessor.SliceBorders.TryGetValue(i, out line))
                    {
                        if (line.LineType == CfmEegStreamVerticalLine.EVerticalLineType.SliceBorder)
                        {
                            // Slice borders are drawn as caret-coloured bars spanning plus or
                            // minus maxY, which is the full usable height.
                            DrawBorderRectangle(pe, i, (float) maxY);
                        }
                        else
                        {
                            // Every non-border marker type is drawn as a vertical gridline.
                            DrawVerticalGridline(pe, i, (float) maxY, line.LineType);
                        }
                    }

                    // Only draws if there are data points on both sides of the current i-value
                    if (!Double.IsNaN(eegAccessor[i - 1]) && !Double.IsNaN(eegAccessor[i]))
                    {
                        // Coordinates are in data units and mapped to pixels by the transform from
                        // ScaleGraphics. A NaN on either end leaves a break in the trace that
                        // lines up with the shaded gap.
                        pe.Graphics.DrawLine(graphPen,
                            i - 1, (float) eegAccessor[i - 1],
                            i, (float) eegAccessor[i]);
                    }
                }
            }

            pe.Graphics.EndContainer(gc);
        }

        private void DrawVerticalGridline(PaintEventArgs pe, int i, float maxY, CfmEegStreamVerticalLine.EVerticalLineType lineType)
        {
            maxY = maxY > GDI_BUG_MIN_Y ? maxY : GDI_BUG_MIN_Y;
            // Major gridlines use the dark pen; every other line type uses the light pen.
            pe.Graphics.DrawLine(lineType == CfmEegStreamVerticalLine.EVerticalLineType.GridlineMajor? DarkLinesPen : LightLinesPen, i, -maxY, i, maxY);
        }

        private void DrawBorderRectangle(PaintEventArgs pe, int i, float maxY)
        {
            maxY = maxY > GDI_BUG_MIN_Y ? maxY : GDI_BUG_MIN_Y;
            // Create our rectangle and fill
            RectangleF rect = new RectangleF(i - 2, -maxY, 5, maxY * 2);
            pe.Graphics.FillRectangle(this.caretBrush, rect);
            // Draw a center line
            var lineX = rect.X + (rect.Width / 2);
            // The centre line sits at x = i + 0.5, the middle of the rectangle.
            pe.Graphics.DrawLine(this.caretPen, lineX, rect.Top, lineX, rect.Bottom);
        }

        private void DrawEmptyDataText(PaintEventArgs pe)
        {
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            using (Brush brush = new SolidBrush(ForeColor))
            {
                // The control's Text is centred both ways within the client area.
                pe.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
            }
        }

        private void DrawBorderLines(PaintEventArgs pe, Rectangle verticalStrip)
        {
            // The top and bottom lines sit one pixel inside the strip and cover only its
            // horizontal span.
            pe.Graphics.DrawLine(GraphBorderPen, 
                verticalStrip.Left, verticalStrip.Top + 1, verticalStrip.Right, verticalStrip.Top + 1);
            pe.Graphics.DrawLine(GraphBorderPen, 
                verticalStrip.Left, verticalStrip.Bottom - 1, verticalStrip.Right, verticalStrip.Bottom - 1);
        }

        private void DrawGridLines(PaintEventArgs pe)
        {
            // The container keeps the scaling transform from leaking into the watermark and trace
            // drawing.
            var gc = pe.Graphics.BeginContainer();

            // Scales the y-values of our graph based on microvolts
            double maxY;
            ScaleGraphics(pe, out maxY);

            double gridMajorX, gridMinorX;
            // The scaler works in maxY times 1e6, and every y value it returns is divided by 1e6
            // again before drawing. It returns false when no horizontal bars are wanted.
            var hasHorizontalBars = StateController.Data.EegScaler.GetGridlines(
                maxY*1000000, out gridMajorX, out gridMinorX);

            if (hasHorizontalBars)
            {
                // Light lines are mirrored above and below centre at each multiple of the minor
                // spacing. Example: a range of 100 and a spacing of 20 give lines at 0, ±20, ±40
                // and so on up to ±100.
                for (double i = 0; i <= maxY * 1000000; i += gridMinorX)
                {
                    pe.Graphics.DrawLine(LightLinesPen, 0, (float)(i / 1000000), ClientRectangle.Right, (float)(i / 1000000));
                    pe.Graphics.DrawLine(LightLinesPen, 0, -(float)(i / 1000000), ClientRectangle.Right, -(float)(i / 1000000));
                }

                // One dark pair marks plus and minus the major spacing.
                pe.Graphics.DrawLine(DarkLinesPen, 
                    0, (float)gridMajorX/1e6F, ClientRectangle.Right, (float)gridMajorX/1e6F);
                pe.Graphics.DrawLine(DarkLinesPen,
                    0, -(float)gridMajorX/1e6F, ClientRectangle.Width, -(float)gridMajorX/1e6F);
            }

            // Always draw the center line
            pe.Graphics.DrawLine(DarkLinesPen, 0, 0, ClientRectangle.Right, 0);

            pe.Graphics.EndContainer(gc);
        }

        private void DataModel_EegOffsetChanged(object sender, CfmTwoParametersEventArgs<TimeSpan, TimeSpan> e)
        {
            // Offset and caret changes only queue a repaint, while the tape speed and smoothing
            // handlers below repaint at once.
            Invalidate();
        }

        private void DataModel_EegTapeSpeedChanged(object sender, CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec> e)
        {
            Refresh();
        }

        private void DataModel_EegSmoothingModeChanged(object sender, CfmSingleParameterEventArgs<SmoothingMode> e)
        {
            Refresh();
        }

        private void DataModel_EegApplyNotchFilterChanged(object sender, CfmSingleParameterEventArgs<bool> e)
        {
            // A notch-filter change forces the next accessor to be rebuilt and the watermark
            // suffix to be recomputed.
            forceRefresh = true;
            Refresh();
        }

        private void DataModel_CaretPositionChangded(object sender, CfmTwoParametersEventArgs<int, int> e)
        {
            Invalidate();
        }

        private void DataModel_DataModelStateChanged(object sender, CfmUIDataModelStateChangedEventArgs e)
        {
            // Events raised off the UI thread are re-sent to the UI thread and wait there until
            // the handler finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<CfmUIDataModelStateChangedEventArgs>(this.DataModel_DataModelStateChanged), new object[]{ sender, e });
                return;
            }

            this.Refresh();
        }

        private void StateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            var tag = e.Parameter;
            // The watermark is marked dirty because the XB label depends on samplingLive.
            samplingLive = ECfmUIStateTag.SamplingLive == tag;
            extendedWatermarkDirty = true;
            Refresh();
        }

        private void Data_CfmPlaybackStartedOrStopped(object sender, CfmSingleParameterEventArgs<bool> e)
        {
            // A repaint happens only when the event parameter is false.
            if (!e.Parameter) Refresh();
        }

        public override CfmUIStateController StateController
        {
            get { return base.StateController; }
            set
            {
                // The base is set first, so the subscriptions below attach to the new controller.
                // Its Data must be non-null at this point.
                base.StateController = value;
                if (value != null)
                {
                    StateController.UIStateChanged += new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(StateController_UIStateChanged);

                    StateController.Data.DataModelStateChanged += new EventHandler<CfmUIDataModelStateChangedEventArgs>(DataModel_DataModelStateChanged);
                    StateController.Data.CaretPositionChangded += new EventHandler<CfmTwoParametersEventArgs<int, int>>(DataModel_CaretPositionChangded);
                    StateController.Data.EegTapeSpeedChanged += new EventHandler<CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec>>(DataModel_EegTapeSpeedChanged);
                    StateController.Data.EegSmoothingModeChanged += new EventHandler<CfmSingleParameterEventArgs<SmoothingMode>>(DataModel_EegSmoothingModeChanged);
                    StateController.Data.EegApplyNotchFilterChanged += new EventHandler<CfmSingleParameterEventArgs<bool>>(DataModel_EegApplyNotchFilterChanged);
                    StateController.Data.EegOffsetChanged += new EventHandler<CfmTwoParametersEventArgs<TimeSpan, TimeSpan>>(DataModel_EegOffsetChanged);
                    StateController.Data.PlaybackStartedOrStopped += new EventHandler<CfmSingleParameterEventArgs<bool>>(Data_CfmPlaybackStartedOrStopped);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
