using System;
using System.Globalization;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmUI.DataModel;
using CfmUI.Properties;

namespace CfmUI.Graphs
{
    /// <summary>
    /// Represents a graphic control to display the time scale in the CFM workspace
    /// </summary>
    public class CfmGraphTime : CfmGraphCfmDriven
    {
        private IContainer components;
        private ToolTip toolTip;

        /// <summary>
        /// Gets or sets a value indicating whether or not to time at light lines
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public bool ShowTimeAtLightLines { get; set; }


        /// <summary>
        /// Initializes a new <see cref="CfmGraphTime"/> instance
        /// </summary>
        public CfmGraphTime()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // Set defaults
            ShowTimeAtLightLines = true;
        }

        protected override void DrawStreamClipRect(PaintEventArgs pe, Rectangle clipRectangle)
        {
            int offset = Math.Max(clipRectangle.X, 0);
            int end = Math.Min(clipRectangle.Right - 1, StateController.Data.Timeline.PixelWidth-1);

            while (offset < end)
            {
                // retrieve the item being drawn
                CfmTimelineSliceEnvelope currentEnvelope = StateController.Data.Timeline.ByPixel[offset];

                // Dark gridlines use the normal text brush; light gridlines are drawn only when
                // enabled and with a paler brush.
                if (currentEnvelope.VerticalGridlineType == CfmVerticalGridlineType.DarkGridline)
                    DrawTime(pe, offset, currentEnvelope, foreBrush);
                else if (currentEnvelope.VerticalGridlineType == CfmVerticalGridlineType.LightGridline && ShowTimeAtLightLines)
                    DrawTime(pe, offset, currentEnvelope, Brushes.RosyBrown);

                offset += currentEnvelope.Width;
            }
        }

        /// <summary>
        /// Remembers the widest time label drawn so far, which bounds how far back DrawTime looks
        /// for a label it could overlap.
        /// </summary>
        private int maxStringWidth = int.MinValue;

        /// <summary>
        /// Draws a time label to the right of the gridline and a date or weekday to the left,
        /// dropping either one that would run into the label of an earlier gridline.
        /// </summary>
        private void DrawTime(PaintEventArgs pe, int offset, CfmTimelineSliceEnvelope currentEnvelope, Brush displayBrush)
        {
            int offsetCaret = currentEnvelope.CorrespondingCaretPosition;

            // figure out how big the item to be drawn is
            var dateTime = currentEnvelope.Data.TimeFrame.Start.ToLocalTime();
            var text = dateTime.ToShortTimeString();

            CultureInfo info = Thread.CurrentThread.CurrentUICulture;
            // The second label alternates by hour, and by ten-minute block within the hour: 8:05
            // shows the date, 8:15 the weekday.
            var text2 = ((dateTime.Hour + dateTime.Minute / 10) % 2 == 0)
                            ? dateTime.ToShortDateString()
                            : info.DateTimeFormat.GetDayName(info.Calendar.GetDayOfWeek(dateTime));

            // measure them
            SizeF timeSize = pe.Graphics.MeasureString(text, Font);
            SizeF dateSize = pe.Graphics.MeasureString(text2, Font);

            // calculate floating point width
            int timeWidth = (int) Math.Ceiling(timeSize.Width);
            int dateWidth = (int) Math.Ceiling(dateSize.Width);
            int leftMargin = 2;

            // adjust if there is an image
            Rectangle importantEventIconPosition = Rectangle.Empty;
            // An icon centred on the gridline pushes both labels out by half its width so neither
            // covers it.
            if (ItemImage != null)
            {
                int halfWidthImage = ItemImage.Width/2;
                leftMargin += halfWidthImage;

                importantEventIconPosition = new Rectangle(offsetCaret - halfWidthImage,
                    LocationSpecific == CfmDrivenLocationSpecific.Upper ? Height - ItemImage.Height : 0,
                    ItemImage.Width, ItemImage.Height);
            }

            // find space to draw dark elements
            Rectangle timeStringDrawPosition = new Rectangle(offsetCaret + leftMargin, 0, timeWidth, Height);
            Rectangle dateStringDrawPosition = new Rectangle(offsetCaret - leftMargin - dateWidth, 0, dateWidth, Height);

            // check whether we have an item flanking us that we cannot overlap
            Rectangle? t = null;
            if (StateController != null && StateController.Data != null)
                for (int deltaOffset = offsetCaret - currentEnvelope.Width;
                    deltaOffset >= 0 && offsetCaret - deltaOffset <= maxStringWidth + dateWidth;
                    deltaOffset -= currentEnvelope.Width)
                {
                    // retrieve the slice
                    CfmTimelineSliceEnvelope slice = 
                        StateController.Data.Timeline.ByPixel[deltaOffset];

                    if (slice == null)
                        continue;

                    t = slice.TimeLineStringBounds;

                    if (t.HasValue && t.Value.Width > 0)
                        break;
                }
            if (t.HasValue && t.Value.Width > 0)
            {
                // if we are overlapping with an important event, draw those
                // normally as we have no room
                if (!importantEventIconPosition.IsEmpty 
                    && t.Value.Right > importantEventIconPosition.Left)
                {
                    importantEventIconPosition = Rectangle.Empty;

                    timeStringDrawPosition = Rectangle.Empty;
                    dateStringDrawPosition = Rectangle.Empty;
                }

                // if we need more space for the time string, turn it off
                if (!timeStringDrawPosition.IsEmpty
                    && t.Value.Right > timeStringDrawPosition.Left)
                {
                    timeStringDrawPosition = Rectangle.Empty;
                }

                // if we need more space for the date string, turn it off
                if (!dateStringDrawPosition.IsEmpty
                    && t.Value.Right > dateStringDrawPosition.Left)
                {
                    dateStringDrawPosition = Rectangle.Empty;
                }
            }

            // time to start drawing (first the important event picture).
            if (!importantEventIconPosition.IsEmpty)
                pe.Graphics.DrawImage(ItemImage, importantEventIconPosition.Left, importantEventIconPosition.Top);

            if (!timeStringDrawPosition.IsEmpty)
                pe.Graphics.DrawString(text, Font, displayBrush, timeStringDrawPosition);

            if (!dateStringDrawPosition.IsEmpty)
                pe.Graphics.DrawString(text2, Font, displayBrush, dateStringDrawPosition);

            // save the string's drawing position so the event image can break away
            currentEnvelope.TimeLineStringBounds = timeStringDrawPosition;

            // calculate maximum string width so we don't draw ahead farther than needed 
            int currentTimeStringWidth = currentEnvelope.TimeLineStringBounds.HasValue
                                             ? (currentEnvelope.TimeLineStringBounds.Value.Right - offsetCaret)
                                             : 0;

            // save maximum string width
            if (currentTimeStringWidth > maxStringWidth)
                maxStringWidth = currentTimeStringWidth;
        }

        /// <summary>
        /// Clean up any resources being used.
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
            toolTip = new ToolTip(components);
            SuspendLayout();
            toolTip.AutomaticDelay = 0;
            toolTip.IsBalloon = true;
            ResumeLayout(false);
        }
    }
}
