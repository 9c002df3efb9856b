/*
 * Draws the panel's text turned a quarter turn so it reads from bottom to top, centred in the
 * panel. The drawing transform swaps the axes, so the layout rectangle is built with height and
 * width exchanged.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CfmControls
{
    public partial class CfmVerticalLabel : Panel
    {
        public CfmVerticalLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the label text rotated to run vertically.
        /// </summary>
        /// <param name="pe">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Rotate applies before translate, so a drawing point (x, y) lands at device (y,
            // Height - x) and drawing x runs up from the bottom edge.
            pe.Graphics.TranslateTransform(0, Height);
            pe.Graphics.RotateTransform(270);

            var stringFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            var labelRect = new Rectangle(0, 0, Height, Width);

            using (Brush b = new SolidBrush(ForeColor))
            {
                pe.Graphics.DrawString(Text, Font, b, labelRect, stringFormat);
            }
        }
    }
}
