/*
 * Lays out and draws a snapshot as a list box row: local date and time in a fixed-width column,
 * followed by the snapshot description. CalculateItemLayout is shared by measuring and drawing. It
 * sizes the column from a fixed sample date-time and decides whether the description fits beside
 * the column or wraps onto a second, indented row. Measuring also grows the list box's horizontal
 * extent when a row is wider than the client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Streams;

namespace CfmUI.DataModel
{
    class CfmDiscreteStreamElementEnvelopeSnapshot : CfmDiscreteStreamElementEnvelopeTemplate<CfmStreamSnapshots>
    {
        public CfmDiscreteStreamElementEnvelopeSnapshot(CfmStreamSnapshots snapshot, CfmTimelineSliceEnvelope timelineSliceEnvelope)
            : base(snapshot, timelineSliceEnvelope)
        {
        }

        /// <summary>
        /// Single-row items are at least this tall. The column pitch is the gap after the date-time
        /// column. The second-row indent is the description's left offset when it wraps below.
        /// </summary>
        private const int minItemHeight = 30;
        private const int columnPitch = 10;
        private const int secondRowIndent = 30;
        
        /// <summary>
        /// A fixed sample is measured instead of each item's own time, so every row gets the same
        /// column width.
        /// </summary>
        private DateTime fakeDateTime = new DateTime(2000, 12, 30, 12, 59, 59);


        public override void MeasureListboxItem(MeasureItemEventArgs e, ListBox control)
        {
            var clientRect = control.ClientRectangle;

            int dateTimeColumnWidth = 0;
            int dateTimeColumnHeight = 0;
            bool singleRow = true;

            CalculateItemLayout(e.Graphics, control.Font, clientRect,out dateTimeColumnWidth, out dateTimeColumnHeight, out singleRow);

            SizeF descriptionTextExtent = Size.Empty;

            // An empty description leaves the extent at zero, so a single row is then the column
            // height but at least minItemHeight.
            if (!string.IsNullOrEmpty(Data.Description))
            {
                // With a horizontal scrollbar the description is measured on one line. Otherwise
                // it wraps to the width left beside the column, or to the indented second row.
                if (control.HorizontalScrollbar)
                {
                    descriptionTextExtent = e.Graphics.MeasureString(Data.Description, control.Font);
                }
                else
                {
                    int maxDescWidth = singleRow ? clientRect.Width - dateTimeColumnWidth : clientRect.Width - secondRowIndent;
                    descriptionTextExtent = e.Graphics.MeasureString(Data.Description, control.Font, maxDescWidth);
                }
            }

            // There's very probably a much better way to accomplish this figuring of "best height". Don't . Don't know it.

            if (singleRow)
            {
                e.ItemWidth = (int)Math.Ceiling((dateTimeColumnWidth + descriptionTextExtent.Width));
                float descriptionHeight = Math.Max(dateTimeColumnHeight, descriptionTextExtent.Height);
                e.ItemHeight = (int)Math.Ceiling(Math.Max(descriptionHeight, minItemHeight)); 
            }
            else
            {
                // Two rows: the width is the wider of the column and the indented description, and
                // the height is both stacked.
                e.ItemWidth = (int)Math.Ceiling(Math.Max(dateTimeColumnWidth, descriptionTextExtent.Width + secondRowIndent));
                e.ItemHeight = (int)Math.Ceiling(dateTimeColumnHeight + descriptionTextExtent.Height);
                
            }

            // HorizontalExtent only grows here, so the scroll range fits the widest item measured.
            if (e.ItemWidth > clientRect.Width)
            {
                control.HorizontalExtent = Math.Max(control.HorizontalExtent, e.ItemWidth);
            }
        }

        public override void DrawListboxItem(DrawItemEventArgs e, ListBox control)
        {
            using (Brush forecolorBrush = new SolidBrush(control.ForeColor))
            {
                var clientRect = control.ClientRectangle;
                int dateTimeColumnWidth = 0;
                int dateTimeColumnHeight = 0;
                bool singleRow = true;

                // Recomputes the same layout as MeasureListboxItem, so the drawn text lines up
                // with the measured height.
                CalculateItemLayout(e.Graphics, control.Font, clientRect, out dateTimeColumnWidth, out dateTimeColumnHeight, out singleRow);
                
                DateTime time = DataRoot.TimeInterval.Start.ToLocalTime();

                string timeLabel = string.Format("{0} {1}", time.ToShortDateString(), time.ToShortTimeString());
                
                var dateTimeLabelRect = e.Bounds;
                dateTimeLabelRect.Width = dateTimeColumnWidth;
                var stringFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = singleRow ? StringAlignment.Center : StringAlignment.Near };
                e.Graphics.DrawString(timeLabel, control.Font, forecolorBrush, dateTimeLabelRect, stringFormat);

                if (!string.IsNullOrEmpty(Data.Description))
                {
                    var valueRect = e.Bounds;
                    // The description starts after the column on one row, or one column height
                    // down and indented on two.
                    valueRect.X += singleRow ? dateTimeColumnWidth : secondRowIndent;
                    valueRect.Width = e.Bounds.Right - valueRect.X;
                    valueRect.Y += singleRow ? 0 : dateTimeColumnHeight;
                    valueRect.Height = e.Bounds.Bottom - valueRect.Y;
                    e.Graphics.DrawString(Data.Description, control.Font, forecolorBrush, valueRect, stringFormat);
                }

            }
        }


        /// <summary>
        /// Defines whether to display value on a second row, calculates dimensions based on the given bounds.
        /// All out parameters are measures by actual pixels unless indicated otherwise.
        /// </summary>
        private void CalculateItemLayout(Graphics graphics, Font font, Rectangle bounds, out int dateTimeColumnWidth, out int dateTimeColumnHeight, out bool singleRow)
        {
            // An empty client rectangle, for example when the control is collapsed to zero size,
            // still gets a layout.
            if (graphics == null || font == null) throw new ArgumentNullException();

            string fakeTimeString = string.Format("{0} {1}", fakeDateTime.ToShortDateString(), fakeDateTime.ToShortTimeString());
            SizeF fakeSize = graphics.MeasureString(fakeTimeString, font);

            dateTimeColumnWidth = (int)Math.Ceiling(fakeSize.Width) + columnPitch;
            dateTimeColumnHeight = (int)Math.Ceiling(fakeSize.Height);
            
            singleRow = true;

            int restOfTheClientWidth = bounds.Width - dateTimeColumnWidth;

            // Two rows are used when less than half the width remains beside the column. Example:
            // a 130-pixel column in 300 leaves 170, which is at least 150, so one row; in 250 it
            // leaves 120, under 125, so two rows.
            if (restOfTheClientWidth < (bounds.Width / 2))
            {
                singleRow = false;
            }
        }
    }
}
