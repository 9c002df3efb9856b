/*
 * Draws one compound BPC scoring event as an owner-drawn list box row of fixed height. The list
 * box asks MeasureListboxItem for the row height and then calls DrawListboxItem. DrawListboxItem
 * reads the event's time interval, detector channels and event type from Data. It draws them as
 * four text columns at fixed pixel offsets from the row's left edge.
 */
namespace CfmUI.DataModel
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using CfmUI;
    using CfmShared;
    using CfmShared.Data;
    using CfmShared.Streams;

    internal class CfmDiscreteStreamElementEnvelopeCompoundBPC : CfmDiscreteStreamElementEnvelopScoringEventTemplate<CfmShared.Streams.CfmStreamCompoundBPC>
    {
        /// <summary>
        /// Row height in pixels, applied to every row of this type by MeasureListboxItem.
        /// </summary>
        private const int ITEMHEIGHT = 30;
        /// <summary>
        /// Pixel offsets from e.Bounds.X. The duration box spans 100 to 300, so the channel column
        /// starts at 320 and the event type at 440.
        /// </summary>
        private const int DTIME_XPOS = 100;
        private const int NAMES_XPOS = 320;
        private const int TYPES_XPOS = 440;

        public CfmDiscreteStreamElementEnvelopeCompoundBPC(CfmStreamCompoundBPC detect, CfmTimelineSliceEnvelope timelineSliceEnvelope, CfmTimelineDataStorage timelineStorage)
            : base(detect, timelineSliceEnvelope, timelineStorage)
        {
        }

        public override void MeasureListboxItem(MeasureItemEventArgs e, ListBox control)
        {
            e.ItemHeight = CfmDiscreteStreamElementEnvelopeCompoundBPC.ITEMHEIGHT;
        }

        public override void DrawListboxItem(DrawItemEventArgs e, ListBox control)
        {
            using (Brush foreground = new SolidBrush(control.ForeColor))
            {
                DateTime localTime = Data.TimeInterval.Start.ToLocalTime();
                TimeSpan duration = Data.TimeInterval.Period;

                Rectangle rect = e.Bounds;

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                // Center line alignment stays set for all four columns, so each text sits
                // vertically centered in the 30-pixel row.
                strFormat.LineAlignment = StringAlignment.Center;
                string srtTime = string.Format("{0,10}{1,9}",
                        localTime.ToShortDateString(),
                        localTime.ToLongTimeString());
                e.Graphics.DrawString(srtTime, control.Font, foreground, rect, strFormat);

                // Dividing milliseconds by 1000 keeps the fraction: 2500 ms gives 2.5, printed
                // right-aligned in 14 characters with one decimal and a " [s]" suffix.
                double seconds = (double)duration.TotalMilliseconds / 1000;
                string txtDurationSec = string.Format("{0,14:F1} [s]", seconds);
                // rect is reset from e.Bounds before each column so the X offsets don't add up.
                rect = e.Bounds;
                rect.X += DTIME_XPOS;
                rect.Width = 200;
                strFormat.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(txtDurationSec, control.Font, foreground, rect, strFormat);

                string values = "";
                for (int i = 0; i < Data.DetectorData.Channels.Length; i++)
                    values += string.Format("{0,-8} ", Data.DetectorData.Channels[i]);

                string txtChannels = string.Format(" {0,-27}", values);
                rect = e.Bounds;
                rect.X += NAMES_XPOS;
                strFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(txtChannels, control.Font, foreground, rect, strFormat);
                string txtEventType = string.Format("{0,-18}",
                    CfmScoringEventSettings.Default.GetEventText(Data.EventData.EventType));

                rect = e.Bounds;
                rect.X += TYPES_XPOS;
                e.Graphics.DrawString(txtEventType, control.Font, foreground, rect, strFormat);
            }
        }
    }
}
