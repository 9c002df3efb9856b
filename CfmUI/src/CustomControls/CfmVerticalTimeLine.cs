/*
 * Paints a vertical strip beside a list box. Along the left are the start and end date-time
 * labels, turned to run vertically; next is a gradient bar for the whole study with a darker band
 * over the visible range. Translucent arrows run from each visible list item's slice position on
 * the bar to that item's row. UpdateView copies the range and dates from the data model, rebuilds
 * the arrow list from the list box rows now on screen and repaints at once. UpdateTimeline only
 * recopies the model and repaints the label and bar area. Model pixel positions are scaled to
 * control rows by Height / studyWidth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmUI.DataModel;
using CfmUI.GraphicsHelpers;

namespace CfmUI.CustomControls
{
    public class CfmVerticalTimeLine : Control
    {
        #region Constructors and fields

        /// <summary>
        /// Label-and-bar area, computed on the first paint and then kept. UpdateTimeline
        /// invalidates from x = 0 to its right edge.
        /// </summary>
        Rectangle cachedTimelineRectangle = Rectangle.Empty;
        
        public CfmVerticalTimeLine()
        {   
            TimelineStartColor = Color.FromArgb(16, 31, 82);
            TimelineEndColor = Color.FromArgb(172, 192, 240);

            ViewportStartColor = Color.FromArgb(24, 48, 126);
            ViewportEndColor = Color.FromArgb(90, 24, 48, 126);
            ArrowColor = Color.FromArgb(64, 0, 0, 0);

            TimelineWidth = 10;
            // Until the first model copy, with studyWidth 100, the viewport spans pixels 0 to 100,
            // which is the full control height.
            firstVisibleSlice = 0;
            lastVisibleSlice = 100;

            InitializeComponent();
            // Each paint clears and redraws the whole control, so painting goes through one buffer
            // to avoid flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            
        }

        /// <summary>
        /// This will provide a links between each discrete stream envelope and previously calculated factors
        /// that describe their location and range on the timeline. Also keeps a reference to directly
        /// calculated bounds for list box that displays annotations. This is needed because timeline is being
        /// rendered vertically wile listbox horizontally.
        /// </summary>
        private class DrawingData
        {
            public readonly CfmDiscreteStreamElementEnvelopeTimeline Envelope;
            public readonly Rectangle Bounds;

            public DrawingData(CfmDiscreteStreamElementEnvelopeTimeline envelope, Rectangle bounds)
            {
                Envelope = envelope;
                Bounds = bounds;
            }
        }

        /// <summary>
        /// List of data items that are decorated with pre calculated positions/rectangles. The will be used to
        /// directly drawn on the veritcal timeline.
        /// </summary>
        List<DrawingData> dataItems = new List<DrawingData>();


        #endregion

        #region Getters and Setters

        [Browsable(true)]
        [Category("Appearance")]
        public Color TimelineStartColor { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public Color TimelineEndColor { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public Color ViewportStartColor { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public Color ViewportEndColor { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public Color ArrowColor { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public int TimelineWidth { get; set; }

        /// <summary>
        /// Set by CopyModelData. Until then these hold their defaults, and the labels show the
        /// default DateTime.
        /// </summary>
        private DateTime firstSliceDateTime;
        private DateTime lastSliceDateTime;
        private int firstVisibleSlice;

        private int lastVisibleSlice = 100;
        /// <summary>
        /// Model pixel span (PixelWidth - 1) that maps to the full control height. At zero, scaling
        /// stays at 1 and no arrows are drawn.
        /// </summary>
        private float studyWidth = 100.0f;

        #endregion

        #region Public/internal methods
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.Clear(this.BackColor);
            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            
            var factor = 1.0f;
            // Maps model pixels to control rows. Example: Height 400 and PixelWidth 201 give
            // studyWidth 200 and factor 2, so visible pixels 50 to 100 become rows 100 to 200.
            if (dataItems != null && studyWidth != 0.0f)
            {
                factor = Height / studyWidth;
            }

            // Height of one text line in this font. Two such lines side by side set where the bar
            // starts.
            var textSize = pe.Graphics.MeasureString("Iyiw", Font);

            
            var container = pe.Graphics.BeginContainer();
            
            // Rotate applies before translate, so drawing (x, y) lands at device (y, Height - x).
            // Text runs upward, and drawing y moves to the right.
            pe.Graphics.TranslateTransform(0, Height);
            pe.Graphics.RotateTransform(270);

            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                // The last slice's date and time sit at drawing x = 0, the bottom of the control,
                // on two lines. The first slice's are far-aligned to x = Height, so they end at
                // the top.
                pe.Graphics.DrawString(lastSliceDateTime.ToShortDateString(), this.Font, textBrush, 0, 0);
                pe.Graphics.DrawString(lastSliceDateTime.ToShortTimeString(), this.Font, textBrush, 0, textSize.Height);

                var labelFormat = new StringFormat {Alignment = StringAlignment.Far};
                pe.Graphics.DrawString(firstSliceDateTime.ToShortDateString(), this.Font, textBrush, Height, 0,
                                       labelFormat);
                pe.Graphics.DrawString(firstSliceDateTime.ToShortTimeString(), this.Font, textBrush, Height, textSize.Height,
                                       labelFormat);

                pe.Graphics.EndContainer(container);
            }
            
            
            pe.Graphics.EndContainer(container);

            // Two label lines wide. The bar starts 2 pixels past them, and the viewport band
            // starts 1 pixel earlier and is 2 pixels wider, so it overhangs the bar on both sides.
            textSize.Height *= 2;

            var timelineRect = new Rectangle((int)(textSize.Height + 2), 0, TimelineWidth, Height);
            var viewportRect = new Rectangle((int)(textSize.Height + 1), (int)(factor * firstVisibleSlice),
                TimelineWidth + 2, (int)(factor * (lastVisibleSlice - firstVisibleSlice)));

            // Computed only once, so it reflects the font, width and height at the first paint.
            if (cachedTimelineRectangle == Rectangle.Empty)
                cachedTimelineRectangle = new Rectangle((int)(textSize.Height + 1), 0, TimelineWidth + 5, Height);

            float[] factors, positions;
            // Both brushes share this blend, so the bar and the viewport band shade alike across
            // their width.
            CfmGradientsHelper.SinGradientCalculateFactorsAndPositions(10, out factors, out positions);

            var blend = new Blend {Factors = factors, Positions = positions};
            using (var timelineBrush = new LinearGradientBrush(timelineRect, TimelineStartColor, TimelineEndColor, 0.0f))
            {
                timelineBrush.Blend = blend;
                
                pe.Graphics.FillRectangle(timelineBrush, timelineRect);

                // A collapsed or inverted visible range gives a zero or negative height, and the
                // band is then skipped.
                if (viewportRect.Height > 0 && viewportRect.Width > 0)
                {
                    using (var viewportBrush = new LinearGradientBrush(viewportRect, ViewportStartColor, ViewportEndColor, 0.0f))
                    {
                        viewportBrush.Blend = blend;

                        pe.Graphics.FillRectangle(viewportBrush, viewportRect);
                    }
                }
                if (dataItems != null && studyWidth != 0.0f)
                {
                    //draw arrows by themselves
                    float centralLinePos, topY, bottomY;
                    foreach (var item in dataItems)
                    {
                        // The arrow tip sits on the bar's right edge at the slice's scaled
                        // position. Its base spans the middle three fifths of the item's row at
                        // the control's right edge. Example: a row with Top 40 and Height 25 gives
                        // a base from 45 to 60.
                        centralLinePos = item.Envelope.CorrespondingSlice.PixelPosition * factor;
                        topY = item.Bounds.Top + item.Bounds.Height / 5;
                        bottomY = item.Bounds.Bottom - item.Bounds.Height / 5;
                        using (GraphicsPath arrowPath = new GraphicsPath())
                        {
                            arrowPath.AddLine(timelineRect.Right,  centralLinePos, Width ,topY);
                            arrowPath.AddLine(Width ,topY, Width, bottomY);
                            arrowPath.AddLine(Width, bottomY, timelineRect.Right,  centralLinePos);
                            pe.Graphics.FillPath(new SolidBrush(ArrowColor), arrowPath);
                        }
                    }
                    
                }
                else
                {
                    base.OnPaint(pe);
                }
            }
        }

        /// <summary>
        /// Returns the first list item, in index order, whose row is at least partly inside the
        /// list box. It returns null when no row is, or when the model is null or empty; in that
        /// case dataItems and the display are left unchanged.
        /// </summary>
        internal CfmDiscreteStreamElementEnvelope UpdateView(ICfmUIDataModelAccess dataModel,
                                                             CfmDiscreteElementsListbox listbox)
        {
            CfmDiscreteStreamElementEnvelope mostRecentElement = null;

            if (dataModel != null && !dataModel.IsEmpty)
            {
                dataItems.Clear();

                CopyModelData(dataModel);

                Rectangle itemRect;

                for (int i = 0; i < listbox.Items.Count; ++i)
                {
                    itemRect = listbox.GetItemRectangle(i);
                    
                    // Keeps only rows that overlap the list box's visible height. Rows scrolled
                    // above or below get no arrow.
                    if ((itemRect.Y < listbox.Height) && (itemRect.Bottom > 0))
                    {
                        // Every list item must be a CfmDiscreteStreamElementEnvelopeTimeline, or
                        // this cast throws InvalidCastException.
                        var item = (CfmDiscreteStreamElementEnvelopeTimeline)listbox.Items[i];

                        dataItems.Add(new DrawingData(item, itemRect));

                        if (mostRecentElement == null)
                            mostRecentElement = item;
                    }
                }

                // Refresh repaints at once, so the arrows match the list box's current scroll
                // position.
                this.Refresh();
            }

            return mostRecentElement;
        }

        /// <summary>
        /// Unlike UpdateView, this copies without an IsEmpty check, so the model must hold at least
        /// one slice. It repaints only the label and bar area, and only after a first paint has set
        /// the cached rectangle. Update forces that paint now.
        /// </summary>
        internal void UpdateTimeline(ICfmUIDataModelAccess dataModel)
        {
            CopyModelData(dataModel);
            if (cachedTimelineRectangle != Rectangle.Empty )
            {
                this.Invalidate(new Rectangle(0, cachedTimelineRectangle.Top, cachedTimelineRectangle.Right, cachedTimelineRectangle.Height));
                this.Update();
            }
        }

        #endregion

        #region Private methods

        private void CopyModelData(ICfmUIDataModelAccess dataModel)
        {
            // Subtracting one makes the last pixel index map to the bottom row: pixel PixelWidth -
            // 1 times Height / (PixelWidth - 1) gives Height.
            studyWidth = dataModel.Timeline.PixelWidth - 1;
            // Label dates come from the first and last slice by index and are converted to local
            // time.
            firstSliceDateTime = dataModel.Timeline.ByIndex[0].Data.TimeFrame.Start.ToLocalTime();
            lastSliceDateTime = dataModel.Timeline.ByIndex[dataModel.Timeline.ByIndex.Count - 1].Data.TimeFrame.Start.ToLocalTime();
            firstVisibleSlice = dataModel.LeftmostVisiblePixel;
            lastVisibleSlice = dataModel.RightmostVisiblePixel;

        }

        #endregion

        #region IComponent implementation

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion
    }
}
