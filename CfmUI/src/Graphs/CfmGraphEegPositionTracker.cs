/*
 * Paints a horizontal strip of timeline slices centred on the caret slice and overlays a
 * translucent gradient band marking the span the EEG graph shows. It repaints whenever the
 * attached state controller's data model raises one of its change events. Assigning
 * StateController hooks those events. OnPaint then scales seconds to pixels, asks GetVisibleSlices
 * for the neighbours on each side, draws them outward from the caret slice with DrawSlice and
 * finishes with DrawViewport. The viewport brush and slice border pen are cached across paints and
 * cleared by OnResize so they are rebuilt for the new size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using CfmUI.StateMachine;
using CfmUI.DataModel;
using CfmUI.GraphicsHelpers;

namespace CfmUI.Graphs
{
    public class CfmGraphEegPositionTracker : Control, ICfmUIStateControllerHolder
    {
        /// <summary>
        /// Cached gradient for the viewport band, built on the first paint after construction or a
        /// resize and reused until OnResize clears it.
        /// </summary>
        private LinearGradientBrush viewportBrush;
        private IContainer components;

        public CfmGraphEegPositionTracker()
        {
            ViewportAlpha = 65;
            ViewportStartColor = Color.FromArgb(0, 0, 65);
            ViewportEndColor = Color.FromArgb(0, 0, 255);

            SliceStartColor = Color.FromArgb(210, 210, 210);
            SliceEndColor = Color.FromArgb(233, 233, 233);

            CaretReferingColor = Color.Red;

            ForeColor = Color.Gray;

            InitializeComponent();

            // User painting, all painting in WM_PAINT and optimised double buffering keep the
            // frequent event-driven repaints from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnResize(EventArgs e)
        {
            // Dropping both cached drawing objects makes the next paint recreate them; the
            // viewport brush was shaped by the old client height.
            viewportBrush = null;
            sliceBorderPen = null;
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (pe.Graphics != null)
            {
                pe.Graphics.Clear(BackColor);

                // Only the background is drawn until a controller with non-empty data and a caret
                // slice is attached.
                if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty && StateController.Data.CaretSliceEnvelope != null)
                {
                    // The strip spans five caret-slice periods, e.g. a 30 s slice gives a 150 s
                    // grid.
                    int zoomX = 5;
                    double gridSizeInSeconds = StateController.Data.CaretSliceEnvelope.Data.TimeFrame.Period.TotalSeconds * zoomX;
                    // Dot pitch times the EEG graph's pixel width divided by the tape speed gives
                    // the duration the viewport band represents, compared in the same seconds as
                    // the grid.
                    double zoomedLabelsSize = StateController.Data.DisplayDotPitchMmPixel * StateController.Data.MainFrameControl.GetEegGraphControl().Width
                        / (int)StateController.Data.EegTapeSpeed;
                    // If the grid is not wider than that duration it is widened fivefold once,
                    // e.g. a 150 s grid against a 200 s span becomes 750 s; no second check
                    // follows.
                    if (gridSizeInSeconds <= zoomedLabelsSize)
                        gridSizeInSeconds = gridSizeInSeconds * 5;

                    // With a 300 px wide control and a 750 s grid this is 0.4 px per second, so a
                    // 200 s span gives an 80 px band starting at (300 - 80) / 2 = 110, always
                    // centred.
                    double pixelsPerSecond = ClientRectangle.Width / gridSizeInSeconds;
                    int viewportWidth = (int)(pixelsPerSecond * zoomedLabelsSize);
                    int viewportStart = (ClientRectangle.Width - viewportWidth) / 2;

                    // The caret slice is shifted left of the band by the EEG offset, e.g. a 50 s
                    // offset at 0.4 px/s puts it at 110 - 20 = 90.
                    int sliceStart = viewportStart - (int)(StateController.Data.EegOffset.TotalSeconds * pixelsPerSecond);

                    List<CfmTimelineSliceEnvelope> visibleLeft, visibleRight;
                    // Passing twice the grid makes GetVisibleSlices search one full grid width
                    // beyond each edge of the caret slice.
                    GetVisibleSlices(gridSizeInSeconds * 2, out visibleLeft, out visibleRight);

                    CfmDiscreteStreamElementsTimelineContainer newbornSeizures = null;
                    // When no stream has that key the container stays null and DrawSlice skips the
                    // seizure overlay.
                    stateController.Data.Timeline.DiscreteStreams.TryGetValue("DetectorNSZ", out newbornSeizures);

                    int nextSliceX = sliceStart;
                    // visibleLeft is ordered nearest first, so each slice is placed immediately
                    // left of the previous one by subtracting its own width.
                    for (int i = 0; i < visibleLeft.Count; i++)
                    {
                        int sliceWidth = (int)(visibleLeft[i].Data.TimeFrame.Period.TotalSeconds * pixelsPerSecond);
                        DrawSlice(pe, nextSliceX - sliceWidth, sliceWidth, pixelsPerSecond, visibleLeft[i], newbornSeizures);
                        nextSliceX -= sliceWidth;
                    }

                    int referingSliceWidth = (int)(StateController.Data.CaretSliceEnvelope.Data.TimeFrame.Period.TotalSeconds * pixelsPerSecond);
                    DrawSlice(pe, sliceStart, referingSliceWidth, pixelsPerSecond, StateController.Data.CaretSliceEnvelope, newbornSeizures);
                    nextSliceX = sliceStart + referingSliceWidth;

                    // Right neighbours start at the caret slice's right edge and advance by each
                    // slice's width.
                    for (int i = 0; i < visibleRight.Count; i++)
                    {
                        int sliceWidth = (int)(visibleRight[i].Data.TimeFrame.Period.TotalSeconds * pixelsPerSecond);
                        DrawSlice(pe, nextSliceX, sliceWidth, pixelsPerSecond, visibleRight[i], newbornSeizures);
                        nextSliceX += sliceWidth;
                    }

                    // Drawn last so the translucent band lies over the slices.
                    DrawViewport(pe, viewportStart, viewportWidth);
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public Color ViewportStartColor { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public Color ViewportEndColor { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public int ViewportAlpha { get; set; }

        /// <summary>
        /// Only the first rectangle seen after a resize shapes the cached brush; later calls with a
        /// different start or width reuse it unchanged.
        /// </summary>
        private void DrawViewport(PaintEventArgs pe, int viewportStart, int viewportWidth)
        {
            Rectangle viewportRect = new Rectangle(viewportStart, 0, viewportWidth, ClientRectangle.Height);
            if(viewportBrush == null)
                viewportBrush = CreateBrush(viewportRect, ViewportAlpha, ViewportStartColor, ViewportEndColor);
            pe.Graphics.FillRectangle(viewportBrush, viewportRect);
        }

        /// <summary>
        /// Builds a top-to-bottom gradient (angle 90) between the two colours, both given the same
        /// alpha, with a blend curve from CfmGradientsHelper called with 10; the caller owns the
        /// returned brush.
        /// </summary>
        private LinearGradientBrush CreateBrush(Rectangle rectangle, int alpha, Color start, Color end)
        {
            float[] factors, positions;
            CfmGradientsHelper.SinGradientCalculateFactorsAndPositions(10, out factors, out positions);
            Blend blend = new Blend();
            blend.Factors = factors;
            blend.Positions = positions;

            LinearGradientBrush brush = new LinearGradientBrush(rectangle,
                Color.FromArgb(alpha, start),
                Color.FromArgb(alpha, end), 90.0f) { Blend = blend };
            return brush;
        }

        [Category("Appearance")]
        [Browsable(true)]
        public Color SliceStartColor { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public Color SliceEndColor { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public Color CaretReferingColor { get; set; }

        /// <summary>
        /// Border pen created from ForeColor on first use and kept until OnResize clears it.
        /// </summary>
        private Pen sliceBorderPen;
        private void DrawSlice(PaintEventArgs pe, int x, int width, double timeScaleFactor, CfmTimelineSliceEnvelope envelope, CfmDiscreteStreamElementsTimelineContainer newbornSeizures)
        {
            // The slice rectangle leaves one pixel above and two below, so its height is the
            // client height minus three.
            Rectangle sliceRect = new Rectangle(x, 1, width, ClientRectangle.Height - 1 - 2);
            bool isSeizured = false;
            if (newbornSeizures != null)
            {
                // A slice is marked when the detector stream reports at least one slice
                // intersecting its events for this envelope.
                isSeizured = newbornSeizures.GetSlicesIntersectingEvents(envelope).Count > 0;
            }
            
            // Each slice gets its own fully opaque gradient, disposed once the slice has been
            // filled and bordered.
            using (LinearGradientBrush brush = CreateBrush(sliceRect, 255, SliceStartColor, SliceEndColor))
            {
                if (sliceBorderPen == null)
                    sliceBorderPen = new Pen(ForeColor);
                pe.Graphics.FillRectangle(brush, sliceRect);

                if (isSeizured)
                {
                    // The overlay uses the detector event type's configured background colour at
                    // alpha 64 and is inset 3 pixels top and bottom so the gradient shows at its
                    // edges.
                    using (SolidBrush receneSliceBrush = new SolidBrush(Color.FromArgb(64, CfmScoringEventSettings.Default[CfmShared.Data.ECfmScoringEventType.DetectorNsz].BackColor)))
                        pe.Graphics.FillRectangle(receneSliceBrush, sliceRect.X, sliceRect.Y + 3, sliceRect.Width, sliceRect.Height - 3*2);
                }

                // Adjacent slices share an x coordinate, so one slice's right border coincides
                // with the next slice's left border.
                pe.Graphics.DrawLine(sliceBorderPen, sliceRect.X, sliceRect.Y, sliceRect.X, sliceRect.Bottom - 1);
                pe.Graphics.DrawLine(sliceBorderPen, sliceRect.Right, sliceRect.Y, sliceRect.Right, sliceRect.Bottom - 1);
            }

            // The caret slice is recognised by reference equality and its label drawn in
            // CaretReferingColor.
            Color textColor = envelope == StateController.Data.CaretSliceEnvelope ? CaretReferingColor : ForeColor;
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            // The label is the slice start converted to local time, centred both ways in the slice
            // rectangle.
            using (SolidBrush textBrush = new SolidBrush(textColor))
                pe.Graphics.DrawString(envelope.Data.TimeFrame.Start.ToLocalTime().ToLongTimeString(), Font, textBrush, sliceRect, stringFormat);
        }

        /// <summary>
        /// Walks outward from CurrentSliceId through Timeline.ByIndex, filling each list nearest
        /// first and stopping at the first slice that fails its test. With widthSec 1500, left
        /// slices are taken while their start is later than 750 s before the caret slice's start.
        /// Right slices are taken while their end is earlier than 750 s after its end.
        /// </summary>
        private void GetVisibleSlices(double widthSec, out List<CfmTimelineSliceEnvelope> visibleLeft, out List<CfmTimelineSliceEnvelope> visibleRight)
        {
            DateTime contentGridLeft = StateController.Data.CaretSliceEnvelope.Data.TimeFrame.Start.Subtract(TimeSpan.FromSeconds(widthSec / 2));
            visibleLeft = new List<CfmTimelineSliceEnvelope>();
            visibleRight = new List<CfmTimelineSliceEnvelope>();

            // find the slices, laying on left of the caret
            int nextSliceIndex = 1;
            // The left walk continues only while the index stays above zero.
            while (StateController.Data.CurrentSliceId - nextSliceIndex > 0
                && StateController.Data.Timeline.ByIndex[StateController.Data.CurrentSliceId - nextSliceIndex].Data.TimeFrame.Start > contentGridLeft)
            {
                visibleLeft.Add(StateController.Data.Timeline.ByIndex[StateController.Data.CurrentSliceId - nextSliceIndex]);
                nextSliceIndex++;
            }

            DateTime contentGridRight = StateController.Data.CaretSliceEnvelope.Data.TimeFrame.End.Add(TimeSpan.FromSeconds(widthSec / 2));
            nextSliceIndex = 1;
            // The right walk is bounded by the number of indexed slices.
            while (StateController.Data.CurrentSliceId + nextSliceIndex < StateController.Data.Timeline.ByIndex.Count 
                    && StateController.Data.Timeline.ByIndex[StateController.Data.CurrentSliceId + nextSliceIndex].Data.TimeFrame.End < contentGridRight)
            {
                visibleRight.Add(StateController.Data.Timeline.ByIndex[StateController.Data.CurrentSliceId + nextSliceIndex]);
                nextSliceIndex++;
            }

        }

        /// <summary>
        /// Repaints at once on the raising thread, unlike the state-changed and slice-appended
        /// handlers, which marshal first.
        /// </summary>
        private void dataModel_EegOffsetChanged(object sender, CfmShared.Helpers.CfmTwoParametersEventArgs<TimeSpan, TimeSpan> e)
        {
            Refresh();
        }

        private void dataModel_CaretPositionChangded(object sender, CfmShared.Helpers.CfmTwoParametersEventArgs<int, int> e)
        {
            Refresh();
        }

        private void dataModel_EegTapeSpeedChanged(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec> e)
        {
            Refresh();
        }

        private void dataModel_DataModelStateChanged(object sender, CfmUIDataModelStateChangedEventArgs e)
        {
            // Calls from another thread are posted to the UI thread, where the same handler runs
            // again and repaints.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmUIDataModelStateChangedEventArgs>(dataModel_DataModelStateChanged), sender, e);
                return;
            }

            Refresh();
        }

        private void dataModel_CfmSliceAppended(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(dataModel_CfmSliceAppended), sender, e);
                return;
            }

            Refresh();
        }

        private CfmUIStateController stateController;
        
        /// <summary>
        /// Assigning a non-null controller subscribes all five repaint handlers to its data model;
        /// the setter removes no earlier subscriptions.
        /// </summary>
        public CfmUIStateController StateController
        {
            get { return stateController; }
            set 
            {
                stateController = value;
                if (stateController != null)
                {
                    stateController.Data.DataModelStateChanged += new EventHandler<CfmUIDataModelStateChangedEventArgs>(dataModel_DataModelStateChanged);
                    stateController.Data.CaretPositionChangded += new EventHandler<CfmShared.Helpers.CfmTwoParametersEventArgs<int, int>>(dataModel_CaretPositionChangded);
                    stateController.Data.EegOffsetChanged += new EventHandler<CfmShared.Helpers.CfmTwoParametersEventArgs<TimeSpan, TimeSpan>>(dataModel_EegOffsetChanged);
                    stateController.Data.EegTapeSpeedChanged += new EventHandler<CfmShared.Helpers.CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec>>(dataModel_EegTapeSpeedChanged);
                    stateController.Data.CfmSliceAppended += new EventHandler(dataModel_CfmSliceAppended);
                }
            }
        }

        /// <summary>
        /// Disposes the component container created in InitializeComponent before the base control
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
