// Stand-in for the outside WinForms controls library's WaitingBar: an endless progress bar whose
// gradient block runs across it on a timer. Only the members the project calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.WaitingBar
{
    public class WaitingBar : Control
    {
        public enum SCROLLGRADIENTALIGN { Left, Right }

        private readonly Timer timer = new Timer();
        private Color gradientColor1 = Color.White, gradientColor2 = Color.SteelBlue;
        private int speed = 4, position;
        private SCROLLGRADIENTALIGN scrollWay = SCROLLGRADIENTALIGN.Left;

        public WaitingBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            timer.Interval = 50;
            timer.Tick += (s, e) => { position = (position + speed) % Math.Max(1, Width * 2); Invalidate(); };
        }

        public Color GradientColor1 { get { return gradientColor1; } set { gradientColor1 = value; Invalidate(); } }
        public Color GradientColor2 { get { return gradientColor2; } set { gradientColor2 = value; Invalidate(); } }
        /// <summary>Milliseconds between steps.</summary>
        public int Interval { get { return timer.Interval; } set { timer.Interval = Math.Max(1, value); } }
        /// <summary>Pixels moved per step.</summary>
        public int Speed { get { return speed; } set { speed = value; } }
        public SCROLLGRADIENTALIGN ScrollWAY { get { return scrollWay; } set { scrollWay = value; Invalidate(); } }

        /// <summary>Runs while the bar is shown.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Enabled = Visible;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); timer.Enabled = Visible; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0 || Height <= 0) return;
            int block = Math.Max(1, Width / 2);
            int x = (scrollWay == SCROLLGRADIENTALIGN.Left ? position : Width * 2 - position) - block;
            var r = new Rectangle(x, 0, block, Height);
            using (var brush = new LinearGradientBrush(new Rectangle(x, 0, block + 1, Height), gradientColor1, gradientColor2, LinearGradientMode.Horizontal))
            {
                brush.SetBlendTriangularShape(0.5f);
                e.Graphics.FillRectangle(brush, r);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, gradientColor2, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
