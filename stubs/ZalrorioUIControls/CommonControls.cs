// Stand-in for the outside UI-controls library's common controls: a flat button and a label that
// fit their text to their size, a flat vertical scroll bar, and a picture box that shows an image
// at its width and scrolls it vertically. Only the members the project calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalrorioUIControls.CommonControls
{
    public enum VisualEffect { None, Shadow }

    /// <summary>Draws text into a rectangle, as large as fits the filling factor of it.</summary>
    public class TextPainter
    {
        public SizeF TextFillingFactor = new SizeF(0.9f, 0.5f);
        public VisualEffect TextEffect = VisualEffect.Shadow;

        internal static StringFormat Format(ContentAlignment a)
        {
            var f = new StringFormat();
            int v = (int)a;
            f.Alignment = (v & 0x111) != 0 ? StringAlignment.Near : (v & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
            f.LineAlignment = v < 0x10 ? StringAlignment.Near : v >= 0x100 ? StringAlignment.Far : StringAlignment.Center;
            return f;
        }

        public void Draw(Graphics g, string text, Font font, Color color, Rectangle r, ContentAlignment align, bool fit)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
            float size = font.Size;
            if (fit)
            {
                var limit = new SizeF(r.Width * TextFillingFactor.Width, r.Height * TextFillingFactor.Height);
                size = Math.Max(4, limit.Height);
                while (size > 4)
                {
                    using (var f = new Font(font.FontFamily, size, font.Style, GraphicsUnit.Pixel))
                    {
                        SizeF m = g.MeasureString(text, f, (int)Math.Max(1, limit.Width));
                        if (m.Width <= limit.Width + 1 && m.Height <= limit.Height + 1) break;
                    }
                    size -= 1;
                }
            }
            using (var f = fit ? new Font(font.FontFamily, size, font.Style, GraphicsUnit.Pixel) : new Font(font, font.Style))
            using (var format = Format(align))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                if (TextEffect == VisualEffect.Shadow)
                    using (var shadow = new SolidBrush(Color.FromArgb(80, Color.Black)))
                        g.DrawString(text, f, shadow, new Rectangle(r.X + 1, r.Y + 1, r.Width, r.Height), format);
                using (var brush = new SolidBrush(color)) g.DrawString(text, f, brush, r, format);
            }
        }
    }

    public class SimpleButton : Control
    {
        protected TextPainter myPainter = new TextPainter();
        /// <summary>Vertical filling factor for one line of text and for several lines.</summary>
        protected float singleLineFillingFactorV = 0.5f, multipleLineFillingFactorV = 0.8f;
        private bool pressed;
        private Image image;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;

        public SimpleButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BorderColor = Color.DimGray;
            BorderWidth = 1;
        }

        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public ContentAlignment TextAlign { get { return textAlign; } set { textAlign = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            Color back = pressed ? ControlPaint.Dark(BackColor) : BackColor;
            if (back.A > 0) using (var b = new SolidBrush(Enabled ? back : ControlPaint.LightLight(back))) g.FillRectangle(b, r);
            if (image != null) g.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2);
            bool multi = Text.Contains("\n");
            myPainter.TextFillingFactor = new SizeF(myPainter.TextFillingFactor.Width, multi ? multipleLineFillingFactorV : singleLineFillingFactorV);
            myPainter.Draw(g, Text, Font, Enabled ? ForeColor : Color.Gray, r, textAlign, true);
            if (BorderWidth > 0) using (var pen = new Pen(BorderColor, BorderWidth) { Alignment = PenAlignment.Inset }) g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }

    public class LabelControl : Control
    {
        private readonly TextPainter painter = new TextPainter { TextEffect = VisualEffect.None, TextFillingFactor = new SizeF(1f, 0.8f) };
        private bool fitTextToSize = true;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private Image image;

        public LabelControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>When set, the text is drawn as large as the label allows; otherwise in Font.</summary>
        public bool FitTextToSize { get { return fitTextToSize; } set { fitTextToSize = value; Invalidate(); } }
        public ContentAlignment TextAlign { get { return textAlign; } set { textAlign = value; Invalidate(); } }
        public Image Image { get { return image; } set { image = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null) e.Graphics.DrawImage(image, 0, (Height - image.Height) / 2);
            painter.Draw(e.Graphics, Text, Font, Enabled ? ForeColor : Color.Gray, ClientRectangle, textAlign, fitTextToSize);
        }
    }

    /// <summary>Flat vertical scroll bar: arrow areas at both ends, a thumb that can be dragged,
    /// and paging by clicking the track.</summary>
    public class ScrollBarControlFlatV : Control
    {
        private int minimum, maximum = 100, value, smallChange = 1, largeChange = 10;
        private int dragOffset = -1;

        public event EventHandler ValueChanged;

        public ScrollBarControlFlatV()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Width = 20;
        }

        /// <summary>Like a Windows scroll bar, the largest value reached is Maximum - LargeChange + 1.</summary>
        public bool MimicWindowsScrollBar { get; set; }
        public int Minimum { get { return minimum; } set { minimum = value; Value = this.value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Value = this.value; Invalidate(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; Value = this.value; Invalidate(); } }

        private int Top_ { get { return MimicWindowsScrollBar ? Math.Max(minimum, maximum - largeChange + 1) : maximum; } }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(Top_, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private int Arrow { get { return Math.Min(Width, Height / 3); } }
        private int TrackLength { get { return Math.Max(1, Height - 2 * Arrow); } }
        private int ThumbLength
        {
            get
            {
                int range = maximum - minimum + 1;
                return Math.Max(10, Math.Min(TrackLength, MimicWindowsScrollBar && range > 0 ? TrackLength * largeChange / range : TrackLength / 5));
            }
        }
        private int ThumbTop
        {
            get
            {
                int span = Top_ - minimum;
                return Arrow + (span <= 0 ? 0 : (TrackLength - ThumbLength) * (value - minimum) / span);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Y < Arrow) Value -= smallChange;
            else if (e.Y >= Height - Arrow) Value += smallChange;
            else if (e.Y < ThumbTop) Value -= largeChange;
            else if (e.Y >= ThumbTop + ThumbLength) Value += largeChange;
            else { dragOffset = e.Y - ThumbTop; Capture = true; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragOffset < 0) return;
            int free = Math.Max(1, TrackLength - ThumbLength);
            Value = minimum + (int)Math.Round((double)(e.Y - dragOffset - Arrow) * (Top_ - minimum) / free);
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragOffset = -1; Capture = false; }

        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Value += e.Delta > 0 ? -smallChange * 3 : smallChange * 3; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (var track = new SolidBrush(Color.FromArgb(60, Color.Gray))) g.FillRectangle(track, 0, Arrow, Width, TrackLength);
            using (var thumb = new SolidBrush(Color.DimGray)) g.FillRectangle(thumb, 2, ThumbTop, Width - 4, ThumbLength);
            using (var arrow = new SolidBrush(Color.Gray))
            {
                int a = Arrow, w = Width;
                g.FillPolygon(arrow, new[] { new Point(w / 2, a / 4), new Point(w / 5, a * 3 / 4), new Point(w * 4 / 5, a * 3 / 4) });
                g.FillPolygon(arrow, new[] { new Point(w / 2, Height - a / 4), new Point(w / 5, Height - a * 3 / 4), new Point(w * 4 / 5, Height - a * 3 / 4) });
            }
        }
    }

    /// <summary>Shows an image scaled to the control's width; Position is how many pixels of it
    /// are scrolled above the top edge. It can be dragged or wheeled up and down.</summary>
    public class PictureBoxControl : Control
    {
        private Image image;
        private int position, dragY = -1, dragStart;

        public PictureBoxControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Image { get { return image; } set { image = value; Position = position; Invalidate(); } }

        private int ScaledHeight { get { return image == null || image.Width == 0 ? 0 : (int)((long)image.Height * Width / image.Width); } }

        public int Position
        {
            get { return position; }
            set { position = Math.Max(0, Math.Min(Math.Max(0, ScaledHeight - Height), value)); Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); dragY = e.Y; dragStart = position; Capture = true; }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (dragY >= 0) Position = dragStart - (e.Y - dragY); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragY = -1; Capture = false; }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Position -= e.Delta / 4; }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Position = position; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image == null) return;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(image, new Rectangle(0, -position, Width, ScaledHeight));
        }
    }
}
