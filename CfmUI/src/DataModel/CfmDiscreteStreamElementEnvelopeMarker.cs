/*
 * Lays out and draws a marker as a list box row. The date sits over the time in a left column one
 * fifth of the list box width wide, and the marker's name sits over its details to the right.
 * MeasureListboxItem sizes the row from the taller of the two stacks and the wider text line.
 * DrawListboxItem splits the row into top and bottom halves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Streams;

namespace CfmUI.DataModel
{
    public class CfmDiscreteStreamElementEnvelopeMarker : CfmDiscreteStreamElementEnvelopeTemplate<CfmStreamMarkers>
    {
        public Rectangle TopMarkerBarRectangle { get; set; }
        public Rectangle BottomMarkerBarRectangle { get; set; }
        public CfmDiscreteStreamElementEnvelopeMarker(CfmStreamMarkers marker, CfmTimelineSliceEnvelope timelineSliceEnvelope)
            : base(marker, timelineSliceEnvelope)
        {
        }

        public override void MeasureListboxItem(MeasureItemEventArgs e, ListBox control)
        {
            var graphics = e.Graphics;
            var dateSize = graphics.MeasureString(DataRoot.TimeInterval.Start.ToShortDateString(), control.Font);
            var timeSize = graphics.MeasureString(DataRoot.TimeInterval.Start.ToShortTimeString(), control.Font);
            var nameSize = e.Graphics.MeasureString(Data.MarkerData.Name, control.Font);
            var detailsSize = e.Graphics.MeasureString(Data.MarkerData.Details, control.Font);
            // The height fits whichever stack is taller: date plus time, or name plus details.
            e.ItemHeight = (int)Math.Max(dateSize.Height + timeSize.Height, nameSize.Height + detailsSize.Height);
            // The width is the first column plus the wider of name and details. For instance, a
            // 40-pixel column and a 100-pixel name give 140.
            e.ItemWidth = (int)(TextStart(control) + Math.Max(nameSize.Width, detailsSize.Width));
        }

        public override void DrawListboxItem(DrawItemEventArgs e, ListBox control)
        {
            using (Brush forecolorBrush = new SolidBrush(control.ForeColor))
            {
                e.Graphics.DrawString(DataRoot.TimeInterval.Start.ToLocalTime().ToShortDateString(),
                                      control.Font, forecolorBrush, e.Bounds.X, e.Bounds.Y);

                var stringFormat = new StringFormat {Alignment = StringAlignment.Far};
                var rect = e.Bounds;
                // The time goes in the lower half of the row, right-aligned within the first
                // column.
                rect.Y = rect.Y + e.Bounds.Height/2;
                rect.Height = e.Bounds.Height/2;
                rect.Width = (int) TextStart(control);
                e.Graphics.DrawString(DataRoot.TimeInterval.Start.ToLocalTime().ToShortTimeString(), control.Font, forecolorBrush,
                                      rect, stringFormat);
                e.Graphics.DrawString(Data.MarkerData.Name, control.Font, forecolorBrush,
                                      e.Bounds.X + TextStart(control), e.Bounds.Y);
                e.Graphics.DrawString(Data.MarkerData.Details, control.Font, forecolorBrush,
                                      e.Bounds.X + TextStart(control), e.Bounds.Y + e.Bounds.Height/2);
            }
        }

        public override string ToString()
        {
            // Guards Data so the description doesn't throw when DataRoot is null.
            if(Data == null)
            {
                return "Data is null";
            }
            return string.Format("marker name is {0}, start time is {1} ", Data.MarkerData.Name,DataRoot.TimeInterval.Start.ToLocalTime().ToString());
        }
        /// <summary>
        /// Integer division, so the column width is truncated. Example: a 203-pixel list box gives
        /// 40.
        /// </summary>
        private float TextStart(ListBox control)
        {
            return control.Width/5;
        }
    }
}
