// Stand-in for the outside WinForms controls library's ColorSlider: a slider (or scroll bar) with a
// rounded, coloured bar and thumb, moved by dragging, clicking, the wheel and the keyboard. Only the
// members the project calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.ColorSlider
{
    public class ColorSlider : Control
    {
        private int minimum, maximum = 100, value = 50, smallChange = 1, largeChange = 5, wheelPartitions = 10, thumbSize = 15;
        private Orientation orientation = Orientation.Horizontal;
        private bool dragging;

        public event EventHandler ValueChanged;
        public event ScrollEventHandler Scroll;
        /// <summary>Raised when the bar is clicked below/before the thumb and ScrollToTouchPosition is off.</summary>
        public event EventHandler PageLowerValue;
        /// <summary>Raised when the bar is clicked above/after the thumb and ScrollToTouchPosition is off.</summary>
        public event EventHandler PageHigherValue;

        public ColorSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(200, 30);
            ThumbRoundRectSize = new Size(8, 8);
            BorderRoundRectSize = new Size(8, 8);
            ScrollToTouchPosition = true;
            ThumbInnerColor = Color.Silver; ThumbOuterColor = Color.White; ThumbPenColor = Color.DimGray;
            BarInnerColor = Color.DarkSlateBlue; BarOuterColor = Color.SkyBlue; BarPenColor = Color.Gray;
            ElapsedInnerColor = Color.Chartreuse; ElapsedOuterColor = Color.DarkGreen;
        }

        public int Minimum { get { return minimum; } set { minimum = value; if (maximum < value) maximum = value; Clamp(); Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; if (minimum > value) minimum = value; Clamp(); Invalidate(); } }
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }
        public int SmallChange { get { return smallChange; } set { smallChange = value; } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; } }
        /// <summary>How many wheel steps span the whole range.</summary>
        public int MouseWheelBarPartitions { get { return wheelPartitions; } set { wheelPartitions = Math.Max(1, value); } }
        public Orientation Orientation { get { return orientation; } set { orientation = value; Invalidate(); } }
        public int ThumbSize { get { return thumbSize; } set { thumbSize = Math.Max(1, value); Invalidate(); } }
        public Size ThumbRoundRectSize { get; set; }
        public Size BorderRoundRectSize { get; set; }
        /// <summary>When set, a click on the bar moves the thumb there; otherwise it pages.</summary>
        public bool ScrollToTouchPosition { get; set; }
        public bool DrawFocusRectangle { get; set; }
        public bool AlwaysDrawFocusRectangle { get; set; }
        public Color ThumbInnerColor { get; set; }
        public Color ThumbOuterColor { get; set; }
        public Color ThumbPenColor { get; set; }
        public Color BarInnerColor { get; set; }
        public Color BarOuterColor { get; set; }
        public Color BarPenColor { get; set; }
        public Color ElapsedInnerColor { get; set; }
        public Color ElapsedOuterColor { get; set; }

        private void Clamp() { Value = value; }

        private bool Vertical { get { return orientation == Orientation.Vertical; } }
        private int Track { get { return Math.Max(1, (Vertical ? Height : Width) - thumbSize); } }

        /// <summary>Pixel offset of the thumb along the bar (minimum at the left or top).</summary>
        private int ThumbOffset { get { return maximum == minimum ? 0 : (int)((long)(value - minimum) * Track / (maximum - minimum)); } }

        private Rectangle ThumbRect
        {
            get { return Vertical ? new Rectangle(0, ThumbOffset, Width - 1, thumbSize) : new Rectangle(ThumbOffset, 0, thumbSize, Height - 1); }
        }

        private int ValueAt(Point p)
        {
            int pos = (Vertical ? p.Y : p.X) - thumbSize / 2;
            return minimum + (int)Math.Round((double)Math.Max(0, Math.Min(Track, pos)) * (maximum - minimum) / Track);
        }

        private void UserSet(int v, ScrollEventType type)
        {
            Value = v;
            if (Scroll != null) Scroll(this, new ScrollEventArgs(type, Value, Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left) return;
            Focus();
            if (ThumbRect.Contains(e.Location)) { dragging = true; Capture = true; return; }
            if (ScrollToTouchPosition) { dragging = true; Capture = true; UserSet(ValueAt(e.Location), ScrollEventType.ThumbTrack); return; }
            bool lower = (Vertical ? e.Y : e.X) < ThumbOffset;
            UserSet(lower ? value - largeChange : value + largeChange, lower ? ScrollEventType.LargeDecrement : ScrollEventType.LargeIncrement);
            EventHandler page = lower ? PageLowerValue : PageHigherValue;
            if (page != null) page(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) UserSet(ValueAt(e.Location), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging) return;
            dragging = false;
            Capture = false;
            UserSet(value, ScrollEventType.EndScroll);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (maximum - minimum) / wheelPartitions);
            UserSet(value + (e.Delta > 0 ? -step : step) * (Vertical ? 1 : -1), ScrollEventType.ThumbPosition);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left: case Keys.Up: UserSet(value - smallChange, ScrollEventType.SmallDecrement); break;
                case Keys.Right: case Keys.Down: UserSet(value + smallChange, ScrollEventType.SmallIncrement); break;
                case Keys.PageUp: UserSet(value - largeChange, ScrollEventType.LargeDecrement); break;
                case Keys.PageDown: UserSet(value + largeChange, ScrollEventType.LargeIncrement); break;
                case Keys.Home: UserSet(minimum, ScrollEventType.First); break;
                case Keys.End: UserSet(maximum, ScrollEventType.Last); break;
            }
        }

        private static GraphicsPath Rounded(Rectangle r, Size corner)
        {
            var path = new GraphicsPath();
            int w = Math.Min(corner.Width, r.Width), h = Math.Min(corner.Height, r.Height);
            if (w < 1 || h < 1 || r.Width < 2 || r.Height < 2) { path.AddRectangle(r); return path; }
            path.AddArc(r.X, r.Y, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Y, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }

        private static void Fill(Graphics g, Rectangle r, Size corner, Color inner, Color outer, Color? pen, bool vertical)
        {
            if (r.Width < 1 || r.Height < 1) return;
            using (var path = Rounded(r, corner))
            {
                using (var brush = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width + 1, r.Height + 1), outer, inner, vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                {
                    brush.SetBlendTriangularShape(0.5f);
                    g.FillPath(brush, path);
                }
                if (pen.HasValue) using (var p = new Pen(pen.Value)) g.DrawPath(p, path);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Func<Color, Color> c = col => Enabled ? col : ControlPaint.Light(Color.FromArgb(col.R, col.R, col.R));
            int thickness = Math.Max(4, (Vertical ? Width : Height) / 3);
            int half = thumbSize / 2;
            Rectangle bar = Vertical ? new Rectangle((Width - thickness) / 2, half, thickness, Math.Max(1, Height - thumbSize))
                                     : new Rectangle(half, (Height - thickness) / 2, Math.Max(1, Width - thumbSize), thickness);
            Fill(g, bar, BorderRoundRectSize, c(BarInnerColor), c(BarOuterColor), c(BarPenColor), Vertical);
            Rectangle elapsed = Vertical ? new Rectangle(bar.X, bar.Y, bar.Width, ThumbOffset) : new Rectangle(bar.X, bar.Y, ThumbOffset, bar.Height);
            Fill(g, elapsed, BorderRoundRectSize, c(ElapsedInnerColor), c(ElapsedOuterColor), null, Vertical);
            Fill(g, ThumbRect, ThumbRoundRectSize, c(ThumbInnerColor), c(ThumbOuterColor), c(ThumbPenColor), Vertical);
            if (DrawFocusRectangle && (Focused || AlwaysDrawFocusRectangle))
                ControlPaint.DrawFocusRectangle(g, new Rectangle(0, 0, Width - 1, Height - 1));
        }
    }
}
