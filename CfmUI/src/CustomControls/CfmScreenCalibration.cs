using System;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// On-screen ruler for calibrating the display's dot pitch. The ruler is drawn from
    /// <see cref="RulerPosition"/> in the chosen units using the current <see cref="DotPitch"/>;
    /// the user drags the ruler's marks until they match a real ruler held to the screen, which
    /// changes the dot pitch. A double click switches between inches and centimeters.
    /// </summary>
    public class CfmScreenCalibration : Control
    {
        public const string Inches = "Inches";
        public const string Centimeters = "Centimeters";

        private int rulerPosition;
        private string rulerUnits = Inches;
        private double dotPitch = 0.25;
        private int dragStartX = -1;
        private double dragStartDotPitch;

        /// <summary>
        /// Raised when the dot pitch, the ruler position or the units change through the user.
        /// </summary>
        public event EventHandler ScreenPitchChanged;

        public CfmScreenCalibration()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// Pixel offset of the ruler's zero from the left edge.
        /// </summary>
        public int RulerPosition
        {
            get { return rulerPosition; }
            set { rulerPosition = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>
        /// "Inches" or "Centimeters".
        /// </summary>
        public string RulerUnits
        {
            get { return rulerUnits; }
            set { rulerUnits = value == Centimeters ? Centimeters : Inches; Invalidate(); }
        }

        /// <summary>
        /// Millimeters per screen pixel.
        /// </summary>
        public double DotPitch
        {
            get { return dotPitch; }
            set
            {
                if (value > 0)
                {
                    dotPitch = value;
                    Invalidate();
                }
            }
        }

        private double UnitMillimeters
        {
            get { return rulerUnits == Centimeters ? 10.0 : 25.4; }
        }

        private double PixelsPerUnit
        {
            get { return UnitMillimeters / dotPitch; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            double pixelsPerUnit = PixelsPerUnit;
            int subdivisions = rulerUnits == Centimeters ? 10 : 8;
            int baseline = Height - 1;

            using (Pen pen = new Pen(ForeColor))
            using (Brush brush = new SolidBrush(ForeColor))
            {
                g.DrawLine(pen, rulerPosition, baseline, Width, baseline);
                for (int tick = 0; ; tick++)
                {
                    float x = (float)(rulerPosition + tick * pixelsPerUnit / subdivisions);
                    if (x > Width)
                        break;
                    bool whole = tick % subdivisions == 0;
                    float length = whole ? Height * 0.6f : (tick % (subdivisions / 2) == 0 ? Height * 0.4f : Height * 0.25f);
                    g.DrawLine(pen, x, baseline, x, baseline - length);
                    if (whole)
                        g.DrawString((tick / subdivisions).ToString(), Font, brush, x + 2, 2);
                }
                string caption = string.Format("{0} ({1:0.0000} mm)", rulerUnits, dotPitch);
                SizeF captionSize = g.MeasureString(caption, Font);
                g.DrawString(caption, Font, brush, Width - captionSize.Width - 2, 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.X > rulerPosition)
            {
                dragStartX = e.X;
                dragStartDotPitch = dotPitch;
                Capture = true;
            }
        }

        /// <summary>
        /// The point grabbed stays under the pointer: its distance from the ruler's zero stands
        /// for the same length, so the pixels per unit scale with the drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStartX < 0 || e.X <= rulerPosition)
                return;
            DotPitch = dragStartDotPitch * (dragStartX - rulerPosition) / (e.X - rulerPosition);
            OnScreenPitchChanged();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragStartX = -1;
            Capture = false;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            RulerUnits = rulerUnits == Inches ? Centimeters : Inches;
            OnScreenPitchChanged();
        }

        private void OnScreenPitchChanged()
        {
            if (ScreenPitchChanged != null)
                ScreenPitchChanged(this, EventArgs.Empty);
        }
    }
}
