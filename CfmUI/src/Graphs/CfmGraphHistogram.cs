/*
 * Draws a horizontally scrolling histogram graph whose content is laid out in timeline pixel
 * coordinates from the state controller's data model, showing only the window of Width pixels that
 * ends at RightmostVisiblePixel. Assigning StateController subscribes the control to data model
 * events, and their handlers refresh, invalidate or scroll the control. OnPaint then layers the
 * background, grid lines, decorations, the visible slices through DrawFullStream, the caret, the
 * watermark and the border lines. A mouse press sets the caret, and dragging past the system drag
 * box pans the view through MoveToPixel. Derived classes must override DrawHistogram to draw each
 * slice and may override the other virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CfmUI.StateMachine;
using ZalrorioWinApiHelpers;
using CfmUI.Graphs;
using CfmUI.DataModel;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Helpers;

namespace CfmUI.Graphs
{
    public partial class CfmGraphHistogram : CfmGraph, ICfmUIStateControllerHolder, ICfmSnapshot
    {
        /// <summary>
        /// Amplitudes for the thin grid lines, passed through the same height formula as DarkLines
        /// in DrawGridLines.
        /// </summary>
        protected double[] LightLines = new double[] { 0.8, 0.6, 0.4, 0.2, -0.2, -0.4, -0.6, -0.8 };
        protected double[] DarkLines = new double[] { 1.0, -1.0 };

        /// <summary>
        /// Pixels reserved above and below the plotting area; both are subtracted from the strip
        /// height before any grid line position is computed.
        /// </summary>
        protected int TopOffset = 0;
        protected int BottomOffset = 0;

        /// <summary>
        /// Set only while TakeSnapshot runs, so paint code can tell a snapshot render from a normal
        /// one.
        /// </summary>
        protected bool paintSnapshot;


        [Category("Appearance")]
        [Browsable(true)]
        public string StreamId { get; set; }


        #region User Settings
        /// <summary>
        /// These defaults are overwritten from the shared user settings in the constructor and
        /// later by the settings-changed event handlers.
        /// </summary>
        private bool enableInsight = true;
        private bool blindaEEGDisplay = true;
        private int histogramContrast = 15;

        // Read-Only
        public bool EnableInsight { get { return enableInsight; } }
        public bool BlindaEEGDisplay { get { return blindaEEGDisplay; } }
        public int HistogramContrast { get { return histogramContrast; } }

        #endregion

        #region Mouse state


        /// <summary>
        /// Box of SystemInformation.DragSize centred on the mouse-down point; Rectangle.Empty means
        /// no button press is being tracked.
        /// </summary>
        private Rectangle dragBoxFromMouseDown = Rectangle.Empty;
        /// <summary>
        /// Last pointer position seen during a drag; Point.Empty doubles as the marker for no drag
        /// in progress, which OnMouseUp uses to tell a click from a drag.
        /// </summary>
        private Point lastDragPoint = Point.Empty;

        #endregion

        #region Initialization


        public CfmGraphHistogram()
        {
            InitializeComponent();

            SetDefaultAppearance();
            // Runs after SetDefaultAppearance so the values from the shared user settings are in
            // place before the first paint.
            GetUserSettings();
        }

        protected void GetUserSettings()
        {
            enableInsight = SharedSettings.CommonUserSettings.EnableInsight;
            blindaEEGDisplay = SharedSettings.CommonUserSettings.BlindaEEGDisplay;
            histogramContrast = SharedSettings.CommonUserSettings.HistogramContrast;
        }


        protected override void SetDefaultAppearance()
        {
            base.SetDefaultAppearance();
        }

        #endregion

        #region Repaint behavior

        protected override void OnSizeChanged(EventArgs e)
        {
            // Runs before the base handler, so the background is already rebuilt for the new size
            // when any resize-driven repaint happens.
            ReinitializeBackground();
            base.OnSizeChanged(e);
       }

        #endregion

        #region Mouse behavior


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Set the caret, as long as we are not dealing with an empty graph.
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty)
            {
                Point point = e.Location;
                // Converts a screen X into a timeline pixel: with RightmostVisiblePixel 999 and
                // Width 300 the leftmost visible pixel is 700, so a click at X 50 puts the caret
                // on pixel 750.
                int leftmostVisiblePixel = StateController.Data.RightmostVisiblePixel - this.Width + 1;
                int pixelPosition = leftmostVisiblePixel + point.X;
                StateController.TryToSetCaret(true, pixelPosition);
            }

            // Compute the drag rectangle, it defines the move boundary so that
            // a drag operation is not considered to be happening.
            // Only perform this task if there is data in the graph.
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty)
            {
                // Movement that stays inside this box counts as jitter, not a drag; OnMouseMove
                // starts a drag only after the pointer leaves it.
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                    e.Y - (dragSize.Height / 2)), dragSize);
            }

        }




        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (StateController != null && StateController.Data != null && !StateController.Data.IsEmpty)
            {
                // No drag point was recorded between press and release, so the gesture is treated
                // as a plain click and handed to OnMouseClickNoMove.
                if (lastDragPoint == Point.Empty)
                {
                    // no drag, click only
                    OnMouseClickNoMove(e);
                }

                // Both values are cleared on every release that has data, so the next press starts
                // a new gesture.
                dragBoxFromMouseDown = Rectangle.Empty;
                lastDragPoint = Point.Empty;
            }
        }



        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Panning happens only with the left button held and with non-empty data loaded.
            if (StateController == null || StateController.Data == null || StateController.Data.IsEmpty || (e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            // Initiate the drag operation, if not done so yet
            if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y) &&
                lastDragPoint == Point.Empty)
            {
                // The first move outside the drag box only records the start point; panning begins
                // on the next move.
                lastDragPoint = new Point(e.X, e.Y);
            }

            if (lastDragPoint != Point.Empty)
            {
                // Update the drag operation
                int moveVector = lastDragPoint.X - e.X;
                // A pointer moving left gives a positive vector and moves the view toward later
                // pixels, like dragging paper: moving from X 120 to X 100 adds 20 to
                // RightmostVisiblePixel.
                int putativeRightmostPixel = StateController.Data.RightmostVisiblePixel + moveVector;
                if (moveVector > 0)
                {
                    // Clamps to the last timeline pixel; reaching it ends the drag and passes true
                    // as the third MoveToPixel argument.
                    putativeRightmostPixel = Math.Min(putativeRightmostPixel, StateController.Data.Timeline.PixelWidth - 1);
                    if (putativeRightmostPixel == StateController.Data.Timeline.PixelWidth - 1)
                    {
                        // kill dragging
                        dragBoxFromMouseDown = Rectangle.Empty;
                        lastDragPoint = Point.Empty;
                    }
                    StateController.MoveToPixel(true, putativeRightmostPixel, putativeRightmostPixel == StateController.Data.Timeline.PixelWidth - 1);

                }
                else if (moveVector < 0)
                {
                    // If the new right edge minus the graph control width is below zero, the view
                    // would start before pixel 0, so the drag ends and the view is not moved.
                    if (putativeRightmostPixel - StateController.Data.MainFrameControl.GetCfmGraphControl().Width < 0)
                    {
                        // kill dragging
                        dragBoxFromMouseDown = Rectangle.Empty;
                        lastDragPoint = Point.Empty;
                    }
                    else
                        StateController.MoveToPixel(true, putativeRightmostPixel, false);
                }
                // Stored after each step so the next move yields only the increment since this
                // event, not since the drag began.
                lastDragPoint = new Point(e.X, e.Y);

            }

        }

        /// <summary>
        /// Hook for a press and release with no drag; the base version does nothing.
        /// </summary>
        protected virtual void OnMouseClickNoMove(MouseEventArgs e)
        {
        }

        #endregion

        #region Painting behavior

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The strip keeps the clip's horizontal extent but always spans the full control
            // height, because every layer is drawn in full vertical columns.
            Rectangle verticalStrip = pe.ClipRectangle;
            verticalStrip.Y = 0;
            verticalStrip.Height = Height;

            // Brushes may not exist yet if no resize has happened, so they are built on demand
            // before use.
            if (BackgroundBrush == null || GapBackgroundBrush == null)
                ReinitializeBackground();

            // blank state, just fill entire strip with white color and work the other way
            if (StateController == null || StateController.Data.IsEmpty)
            {
                // Without data the strip gets the gap brush and the control's Text in the centre
                // in place of histogram slices.
                DrawBackground(pe, verticalStrip, GapBackgroundBrush);
                DrawGridLines(pe, verticalStrip);
                DrawAdditionalDecorations(pe);
                DrawWatermark(pe);
                DrawBorderLines(pe, verticalStrip);
                DrawEmptyDataText(pe);
            }
            else
            {
                // Layers are painted back to front: background, grid, decorations, slices,
                // watermark, and border lines last so they sit on top.
                DrawBackground(pe, verticalStrip, BackgroundBrush);
                DrawGridLines(pe, verticalStrip);
                DrawAdditionalDecorations(pe);
                DrawAdditionalGridlinesForCfm(pe, verticalStrip);

                DrawFullStream(StreamId, pe);
                DrawWatermark(pe);
                DrawBorderLines(pe, verticalStrip);
            }
        }


        /// <summary>
        /// Hook for extra grid lines drawn only when data exists, after the shared decorations and
        /// before the slices.
        /// </summary>
        protected virtual void DrawAdditionalGridlinesForCfm(PaintEventArgs pe, Rectangle verticalStrip)
        {
            // Default implementation does nothing.
        }

        /// <summary>
        /// Hook called in both the empty and data cases, after the grid lines.
        /// </summary>
        protected virtual void DrawAdditionalDecorations(PaintEventArgs pe)
        {
            // Default implementation does nothing.
        }

        private void DrawEmptyDataText(PaintEventArgs pe)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            using (Brush brush = new SolidBrush(ForeColor))
            {
                // Centres the control's Text both ways in the client area using the current
                // ForeColor.
                pe.Graphics.DrawString(Text, base.Font, brush, ClientRectangle, format);
            }
        }

        public void DrawFullStream(string streamId, PaintEventArgs pe)
        {
            // The container scopes the translation below, so EndContainer restores the original
            // transform for later layers such as the watermark.
            GraphicsContainer containter = pe.Graphics.BeginContainer();

            // Offset between screen and timeline coordinates; it is negative when the timeline is
            // narrower than the control, e.g. RightmostVisiblePixel 199 with Width 300 gives -100.
            float onScreenOffset = StateController.Data.RightmostVisiblePixel - this.Width + 1;

            // After this shift, drawing at timeline pixel p lands on screen at p minus the offset,
            // so slices and the caret can use timeline pixels directly.
            pe.Graphics.TranslateTransform(-onScreenOffset, 0);

            // The clip is moved into timeline coordinates: with offset 700 a screen clip from 0 to
            // 300 covers timeline pixels 700 to 1000.
            Rectangle clipUpdateRectangle = new Rectangle(pe.ClipRectangle.Location, pe.ClipRectangle.Size);
            clipUpdateRectangle.Offset((int)onScreenOffset, 0);

            CfmTimelineSliceEnvelope leftSlice = null;
            CfmTimelineSliceEnvelope rightSlice = null;

            // the passed clip rectangle always represent on-screen values,
            // so the leftmost element is always 0, but the right one is of
            // importance
            Rectangle gapUpdateRectangle = Rectangle.Empty;
            // Both edges before pixel 0 means the clip lies entirely in the empty area to the left
            // of the timeline.
            if (clipUpdateRectangle.Left < 0 && clipUpdateRectangle.Right < 0)
            {
                // there is no data on the curve domain, all is gap, complete update
                gapUpdateRectangle = clipUpdateRectangle;
            }
            else if (clipUpdateRectangle.Left < 0 && clipUpdateRectangle.Right >= 0)
            {
                // non-empty initial gap, calculate left gap update rectangle
                leftSlice = StateController.Data.Timeline.ByPixel[0];
                // With offset -100 a clip of 0 to 300 becomes -100 to 200, so slices run from
                // pixel 0 to 199 and the gap covers -100 up to the first slice's PixelPosition.
                rightSlice = StateController.Data.Timeline.ByPixel[clipUpdateRectangle.Right - 1];
                gapUpdateRectangle = new Rectangle(clipUpdateRectangle.Left, clipUpdateRectangle.Top, leftSlice.PixelPosition - clipUpdateRectangle.Left, clipUpdateRectangle.Bottom);
            }
            else
            {
                // complete update comes from slices
                leftSlice = StateController.Data.Timeline.ByPixel[clipUpdateRectangle.X];
                // Right is exclusive, so Right - 1 is the last pixel that needs a slice.
                rightSlice = StateController.Data.Timeline.ByPixel[clipUpdateRectangle.Right - 1];
            }

            // First, draw borders for studs and gaps on screen
            if (gapUpdateRectangle != Rectangle.Empty)
            {
                // There is always a gap to be filled with default color
                DrawGridLines(pe, gapUpdateRectangle);
                // Grid lines are drawn before the gap fill here, the reverse of the order used in
                // OnPaint.
                DrawBackground(pe, gapUpdateRectangle, GapBackgroundBrush);
                DrawBorderLines(pe, gapUpdateRectangle);
            }

            // Second, draw other elements within the bounds
            if (leftSlice != null && rightSlice != null)
            {
                // Walks slices by study index from the left slice and stops after the one that is
                // the same object as rightSlice, so only slices touching the clip are drawn.
                for (int i = leftSlice.IndexInStudy; i < StateController.Data.Timeline.ByIndex.Count; i++)
                {
                    DrawHistogram(streamId, pe, i);
                    if (StateController.Data.Timeline.ByIndex[i] == rightSlice)
                        // this is the last slice to draw
                        break;
                }
            }

            // Drawn inside the translated container, so the caret rectangle stays in timeline
            // pixels.
            DrawCaret(pe.Graphics, clipUpdateRectangle);

            pe.Graphics.EndContainer(containter);
        }


        /// <summary>
        /// Derived classes must override this; the base version throws so a missing override is not
        /// silently skipped.
        /// </summary>
        protected virtual void DrawHistogram(string streamId, PaintEventArgs pe, int idx)
        {
            throw new ApplicationException("Must be implemented in derived class");
        }

        private void DrawBackground(PaintEventArgs pe, Rectangle verticalStrip, Brush fillBrush)
        {
            // Paint the background
            pe.Graphics.FillRectangle(fillBrush, verticalStrip);
        }

        /// <summary>
        /// Public route for callers to fill a strip with the gap brush used for areas without data.
        /// </summary>
        public void DrawBackgroundNoData(PaintEventArgs pe, Rectangle verticalStrip)
        {
            DrawBackground(pe, verticalStrip, GapBackgroundBrush);
        }

        private void DrawBorderLines(PaintEventArgs pe, Rectangle verticalStrip)
        {
            // The border lines sit one pixel inside the top and bottom edges of the strip.
            pe.Graphics.DrawLine(GraphBorderPen, verticalStrip.Left, verticalStrip.Top + 1, verticalStrip.Right, verticalStrip.Top + 1);
            pe.Graphics.DrawLine(GraphBorderPen, verticalStrip.Left, verticalStrip.Bottom - 1, verticalStrip.Right, verticalStrip.Bottom - 1);

        }

        /// <summary>
        /// Each line is placed at usable height minus amplitude times usable height over 200: with
        /// a usable height of 200, amplitude 1.0 gives y 199 and -1.0 gives y 201.
        /// </summary>
        private void DrawGridLines(PaintEventArgs pe, Rectangle verticalStrip)
        {
            // Paint the gridlines
            int usableGraphHeight = verticalStrip.Height - 4 - TopOffset - BottomOffset;
            int y;

            foreach (var amplitude in DarkLines)
            {
                y = (int)(usableGraphHeight - amplitude * usableGraphHeight / 200d);
                pe.Graphics.DrawLine(DarkLinesPen, pe.ClipRectangle.X, y, verticalStrip.Right, y);
            }

            foreach (var amplitude in LightLines)
            {
                y = (int)(usableGraphHeight - amplitude * usableGraphHeight / 200d);
                pe.Graphics.DrawLine(LightLinesPen, verticalStrip.X, y, verticalStrip.Right, y);
            }
        }

        /// <summary>
        /// Draws extra horizontal lines at the given values with the same height formula as
        /// DrawGridLines; a null array draws nothing and the pen is disposed after use.
        /// </summary>
        public void DrawGridLinesAtop(PaintEventArgs pe, Rectangle verticalStrip, Color penColor, float penWith, params double[] markValues)
        {
            int usableGraphHeight = verticalStrip.Height - 4 - TopOffset - BottomOffset;

            if (markValues != null)
            {
                using (Pen pen = new Pen(penColor, penWith))
                {
                    for (int i = 0; i < markValues.Length; i++)
                    {
                        int y = (int)(usableGraphHeight - markValues[i] * usableGraphHeight / 200d);

                        pe.Graphics.DrawLine(pen, 0, y, verticalStrip.Right, y);
                    }
                }
            }
        }


        /// <summary>
        /// A caret position of -1 means no caret is set, so nothing is drawn.
        /// </summary>
        private void DrawCaret(Graphics graphics, Rectangle adjustedClipRectangle)
        {
            if (StateController.Data.CaretPixelPosition != -1)
            {
                // The caret is a filled box with a line through its centre; with shoulder 3 and
                // caret pixel 750 the box starts at 747, is 7 wide, and the line is at 750.
                Rectangle caretRectangle = GetCaretRectangle();
                graphics.FillRectangle(caretBrush, caretRectangle);
                int middleVerticalLinePos = caretRectangle.X + caretRectangle.Width / 2;
                graphics.DrawLine(caretPen, middleVerticalLinePos, 2, middleVerticalLinePos, this.Height - 4);
            }
        }
        
        /// <summary>
        /// Returns the caret box in timeline pixels, for drawing inside the translated container in
        /// DrawFullStream.
        /// </summary>
        private Rectangle GetCaretRectangle()
        {	// pixel-based Rectangle here
            Rectangle caretRectangle =
                new Rectangle(
                    StateController.Data.CaretPixelPosition - caretRectangleShoulder,
                    2,
                    (caretRectangleShoulder * 2) + 1,
                    Height - 4);
            return caretRectangle;
        }

        /// <summary>
        /// Returns the box around any given pixel shifted into screen coordinates, as Invalidate
        /// needs: pixel 750 with leftmost visible pixel 700 starts at 47 when the shoulder is 3.
        /// </summary>
        private Rectangle GetCaretRectangle(int pixelPosition)
        {	// pixel-based Rectangle here
            int leftmostVisiblePixel = StateController.Data.RightmostVisiblePixel - Width + 1;

            Rectangle caretRectangle =
                new Rectangle(
                    pixelPosition - caretRectangleShoulder,
                    2,
                    (caretRectangleShoulder * 2) + 1,
                    Height - 4);
            caretRectangle.Offset(-leftmostVisiblePixel, 0);
            return caretRectangle;
        }



        #endregion

        #region Event handlers


        /// <summary>
        /// Each settings handler stores the new value and repaints at once so the change shows
        /// without waiting for other events.
        /// </summary>
        void DataModel_SettingsInsightChanged(object sender, CfmSingleParameterEventArgs<bool> e)
        {
            this.enableInsight = e.Parameter;
            Refresh();
        }
        void DataModel_SettingsBlindaEEGDisplayChanged(object sender, CfmSingleParameterEventArgs<bool> e)
        {
            this.blindaEEGDisplay = e.Parameter;
            Refresh();
        }
        void DataModel_SettingsHistogramContrastChanged(object sender, CfmSingleParameterEventArgs<int> e)
        {
            this.histogramContrast = e.Parameter;
            Refresh();
        }


        void DataModel_ViewportScollRequested(object sender, CfmSingleParameterEventArgs<int> e)
        {
            // Shifts the pixels already on screen horizontally by the requested amount, keeps the
            // watermark bounds in step, and Update paints the invalidated strip at once.
            WinApi.ScrollWindow(Handle, e.Parameter, 0, 0, 0);
            ScrollWatermarkBounds(e.Parameter);
            Update();
        }

        /// <summary>
        /// Parameter2 is the new caret pixel and Parameter1 the previous one, where -1 means there
        /// was no previous caret; both boxes are invalidated so the old one is erased.
        /// </summary>
        void DataModel_CaretPositionChangded(object sender, CfmTwoParametersEventArgs<int, int> e)
        {
            Rectangle caretRect = GetCaretRectangle(e.Parameter2);
            Invalidate(caretRect);
            if (e.Parameter1 != -1)
            {
                Rectangle previous = GetCaretRectangle(e.Parameter1);
                Invalidate(previous);
            }
            Update();
        }

        void DataModel_DataModelStateChanged(object sender, CfmUIDataModelStateChangedEventArgs e)
        {
            // The event can arrive from another thread, so the handler re-invokes itself on the UI
            // thread before touching the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<CfmUIDataModelStateChangedEventArgs>(DataModel_DataModelStateChanged), sender, e);
                return;
            }
            this.Refresh();
        }

        /// <summary>
        /// Setting a controller subscribes this control to its data model's caret, scroll, state,
        /// settings, discrete element and playback events, then calls OnStateControllerChanged.
        /// </summary>
        public override CfmUIStateController StateController
        {
            get
            {
                return base.StateController;
            }
            set
            {
                base.StateController = value;
                if (this.StateController != null)
                {
                    StateController.Data.CaretPositionChangded += new EventHandler<CfmTwoParametersEventArgs<int, int>>(DataModel_CaretPositionChangded);
                    StateController.Data.ViewportScrollRequested += new EventHandler<CfmSingleParameterEventArgs<int>>(DataModel_ViewportScollRequested);
                    StateController.Data.DataModelStateChanged += new EventHandler<CfmUIDataModelStateChangedEventArgs>(DataModel_DataModelStateChanged);
                    StateController.Data.SettingsInsightChanged += new EventHandler<CfmSingleParameterEventArgs<bool>>(DataModel_SettingsInsightChanged);
                    StateController.Data.SettingsBlindaEEGDisplayChanged += new EventHandler<CfmSingleParameterEventArgs<bool>>(DataModel_SettingsBlindaEEGDisplayChanged);
                    StateController.Data.SettingsHistogramContrastChanged += new EventHandler<CfmSingleParameterEventArgs<int>>(DataModel_SettingsHistogramContrastChanged);
                    StateController.Data.DiscreteStreamElementCreated += Data_RedrawOnDiscreteElement;
                    StateController.Data.DiscreteStreamElementChanged += Data_RedrawOnDiscreteElement;
                    StateController.Data.DiscreteStreamElementDeleted += Data_RedrawOnDiscreteElement;
                    StateController.Data.PlaybackStartedOrStopped += Data_CfmPlaybackStartedOrStopped;
                }
                OnStateControllerChanged();
            }
        }

        /// <summary>
        /// Playback start and stop both trigger a full repaint.
        /// </summary>
        private void Data_CfmPlaybackStartedOrStopped(object sender, CfmSingleParameterEventArgs<bool> e)
        {
            Refresh();
        }

        /// <summary>
        /// Creation, change and deletion of discrete stream elements all trigger a full repaint;
        /// the event data is not read.
        /// </summary>
        private void Data_RedrawOnDiscreteElement(object sender, CfmSingleParameterEventArgs<Dictionary<string, object>> e)
        {
            Refresh();
        }

        /// <summary>
        /// Hook for derived classes, called after the event subscriptions in the StateController
        /// setter.
        /// </summary>
        protected virtual void OnStateControllerChanged()
        {
            // Default implementation does nothing.
        }


        #endregion

        #region ICfmSnapshot Members

        /// <summary>
        /// The flag is raised only around DrawControlSelf, so any paint code that reads
        /// paintSnapshot sees it true only during the snapshot.
        /// </summary>
        public void TakeSnapshot(Bitmap canvas, Rectangle targetBounds, object param)
        {
            this.paintSnapshot = true;

            CfmSnapshot.DrawControlSelf(this, canvas, targetBounds);

            this.paintSnapshot = false;
        }

        /// <summary>
        /// The snapshot size is the control's current size; param is not read.
        /// </summary>
        public System.Drawing.Size MeasureSnapshot(object param)
        {
            return Size;
        }

        /// <summary>
        /// Snapshots need an existing window handle; param is not read.
        /// </summary>
        public bool CanTakeSnapshot(object param)
        {
            return this.IsHandleCreated;
        }

        #endregion
    }
}
