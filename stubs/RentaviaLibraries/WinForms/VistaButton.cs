// Stand-in for the outside WinForms controls library's Vista-style buttons (VistaButton,
// VistaCheckButton, VistaRadioButton): plain WinForms buttons painted as rounded, gradient-filled
// glass buttons, with only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.VistaButton
{
    /// <summary>Colours, sizes and painting shared by the three Vista-style buttons.</summary>
    internal class VistaLook
    {
        public Color BackColorBaseline = Color.Black;
        public Color BackColorOverlay = Color.FromArgb(120, 153, 231);
        public Color BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
        public Color BackColorHighlight = Color.White;
        public Color BackColorGlow = Color.FromArgb(141, 189, 255);
        public Color ForeColorPressed = Color.White;
        public Color ForeColorDisabled = Color.Gray;
        public int DisabledColorDesaturateLevel = 128;
        public bool GlowOnFocus = true;
        public int CornerRadius = 8;
        public SizeF TextFillingFactor = new SizeF(0.9f, 0.5f);
        public byte TextMaximumFontSize;
        public byte TextMinimumFontSize = 6;
        public Image ImagePressed;
        public Size ImageSize = Size.Empty;
        public Size ImageSizePressed = Size.Empty;

        public const ControlStyles Styles = ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor;

        private Color Desaturate(Color c)
        {
            int grey = (c.R * 30 + c.G * 59 + c.B * 11) / 100;
            float k = Math.Max(0, Math.Min(255, DisabledColorDesaturateLevel)) / 255f;
            return Color.FromArgb(c.A, (int)(c.R + (grey - c.R) * k), (int)(c.G + (grey - c.G) * k), (int)(c.B + (grey - c.B) * k));
        }

        private static GraphicsPath RoundRect(Rectangle r, int radius)
        {
            var path = new GraphicsPath();
            int d = Math.Max(1, Math.Min(radius * 2, Math.Min(r.Width, r.Height)));
            if (radius <= 0) { path.AddRectangle(r); return path; }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>Paints the button: the baseline and overlay (pressed overlay when pressed),
        /// the highlight on the upper half, the glow when hovered, then the image and the text
        /// fitted to the filling factor.</summary>
        public void Paint(ButtonBase b, Graphics g, bool pressed, bool hovered)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var rect = new Rectangle(0, 0, b.Width - 1, b.Height - 1);
            if (rect.Width < 2 || rect.Height < 2) return;
            Func<Color, Color> col = c => b.Enabled ? c : Desaturate(c);
            using (var path = RoundRect(rect, CornerRadius))
            {
                using (var brush = new SolidBrush(col(BackColorBaseline))) g.FillPath(brush, path);
                using (var brush = new LinearGradientBrush(rect, Color.FromArgb(200, col(pressed ? BackColorOverlayPressed : BackColorOverlay)),
                    col(pressed ? BackColorOverlayPressed : BackColorOverlay), LinearGradientMode.Vertical))
                    g.FillPath(brush, path);
                if ((hovered || (GlowOnFocus && b.Focused)) && b.Enabled && !pressed)
                    using (var brush = new SolidBrush(Color.FromArgb(90, BackColorGlow))) g.FillPath(brush, path);
                var upper = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 2, Math.Max(1, rect.Height / 2));
                using (var upperPath = RoundRect(upper, CornerRadius))
                using (var brush = new LinearGradientBrush(upper, Color.FromArgb(pressed ? 60 : 150, BackColorHighlight), Color.FromArgb(pressed ? 10 : 40, BackColorHighlight), LinearGradientMode.Vertical))
                    g.FillPath(brush, upperPath);
                using (var pen = new Pen(Color.FromArgb(160, Color.Black))) g.DrawPath(pen, path);
            }

            Rectangle content = Rectangle.Inflate(rect, -Math.Max(2, CornerRadius / 2), -2);
            Image image = pressed && ImagePressed != null ? ImagePressed : b.Image;
            if (image != null)
            {
                Size size = pressed && !ImageSizePressed.IsEmpty ? ImageSizePressed : (!ImageSize.IsEmpty ? ImageSize : image.Size);
                Rectangle imageRect = Align(content, size, b.ImageAlign);
                if (b.Enabled) g.DrawImage(image, imageRect);
                else ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, Color.Transparent);
            }
            if (!string.IsNullOrEmpty(b.Text))
            {
                Color fore = !b.Enabled ? ForeColorDisabled : (pressed ? ForeColorPressed : b.ForeColor);
                using (Font font = FitFont(g, b.Text, b.Font, content.Size))
                using (var brush = new SolidBrush(fore))
                using (var format = new StringFormat { Alignment = H(b.TextAlign), LineAlignment = V(b.TextAlign) })
                {
                    if (!b.UseMnemonic) format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
                    g.DrawString(b.Text, font, brush, content, format);
                }
            }
        }

        private Font FitFont(Graphics g, string text, Font font, Size area)
        {
            if (TextMaximumFontSize == 0) return new Font(font, font.Style);
            var limit = new SizeF(area.Width * TextFillingFactor.Width, area.Height * TextFillingFactor.Height);
            // text scales with the font: one measure at the largest size gives the size that fits
            // (a font made and freed per half point was a heap of native fonts on each paint)
            float size = TextMaximumFontSize;
            using (var f = new Font(font.FontFamily, size, font.Style))
            {
                SizeF measured = g.MeasureString(text, f);
                float k = Math.Min(limit.Width / measured.Width, limit.Height / measured.Height);
                if (k < 1)
                    size = Math.Max((float)Math.Floor(size * k * 2) / 2, Math.Max((byte)1, TextMinimumFontSize));
            }
            return new Font(font.FontFamily, size, font.Style);
        }

        private static Rectangle Align(Rectangle area, Size size, ContentAlignment a)
        {
            int x = H(a) == StringAlignment.Near ? area.X : H(a) == StringAlignment.Far ? area.Right - size.Width : area.X + (area.Width - size.Width) / 2;
            int y = V(a) == StringAlignment.Near ? area.Y : V(a) == StringAlignment.Far ? area.Bottom - size.Height : area.Y + (area.Height - size.Height) / 2;
            return new Rectangle(x, y, size.Width, size.Height);
        }

        private static StringAlignment H(ContentAlignment a)
        {
            if ((a & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0) return StringAlignment.Near;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) return StringAlignment.Far;
            return StringAlignment.Center;
        }

        private static StringAlignment V(ContentAlignment a)
        {
            if ((a & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0) return StringAlignment.Near;
            if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) return StringAlignment.Far;
            return StringAlignment.Center;
        }
    }

    /// <summary>Push button with the Vista look; ButtonState tells whether it is pressed.</summary>
    public class VistaButton : Button
    {
        public enum State { None, Hover, Pressed }

        internal readonly VistaLook look = new VistaLook();
        private State state = State.None;

        public VistaButton() { SetStyle(VistaLook.Styles, true); }

        [Browsable(false)]
        public State ButtonState { get { return state; } }

        public Color BackColorBaseline { get { return look.BackColorBaseline; } set { look.BackColorBaseline = value; Invalidate(); } }
        public Color BackColorOverlay { get { return look.BackColorOverlay; } set { look.BackColorOverlay = value; Invalidate(); } }
        public Color BackColorOverlayPressed { get { return look.BackColorOverlayPressed; } set { look.BackColorOverlayPressed = value; Invalidate(); } }
        public Color BackColorHighlight { get { return look.BackColorHighlight; } set { look.BackColorHighlight = value; Invalidate(); } }
        public Color BackColorGlow { get { return look.BackColorGlow; } set { look.BackColorGlow = value; Invalidate(); } }
        public Color ForeColorPressed { get { return look.ForeColorPressed; } set { look.ForeColorPressed = value; Invalidate(); } }
        public Color ForeColorDisabled { get { return look.ForeColorDisabled; } set { look.ForeColorDisabled = value; Invalidate(); } }
        public int DisabledColorDesaturateLevel { get { return look.DisabledColorDesaturateLevel; } set { look.DisabledColorDesaturateLevel = value; Invalidate(); } }
        public bool GlowOnFocus { get { return look.GlowOnFocus; } set { look.GlowOnFocus = value; Invalidate(); } }
        public int CornerRadius { get { return look.CornerRadius; } set { look.CornerRadius = value; Invalidate(); } }
        public SizeF TextFillingFactor { get { return look.TextFillingFactor; } set { look.TextFillingFactor = value; Invalidate(); } }
        public byte TextMaximumFontSize { get { return look.TextMaximumFontSize; } set { look.TextMaximumFontSize = value; Invalidate(); } }
        public byte TextMinimumFontSize { get { return look.TextMinimumFontSize; } set { look.TextMinimumFontSize = value; Invalidate(); } }
        public Image ImagePressed { get { return look.ImagePressed; } set { look.ImagePressed = value; Invalidate(); } }
        public Size ImageSize { get { return look.ImageSize; } set { look.ImageSize = value; Invalidate(); } }
        public Size ImageSizePressed { get { return look.ImageSizePressed; } set { look.ImageSizePressed = value; Invalidate(); } }

        private void SetState(State s) { if (state != s) { state = s; Invalidate(); } }
        protected override void OnMouseEnter(EventArgs e) { SetState(State.Hover); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { SetState(State.None); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) SetState(State.Pressed); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetState(ClientRectangle.Contains(e.Location) ? State.Hover : State.None);
            base.OnMouseUp(e);
        }
        protected override void OnPaint(PaintEventArgs pe) { look.Paint(this, pe.Graphics, state == State.Pressed, state == State.Hover); }
    }

    /// <summary>Check box drawn as a Vista button; the checked state is drawn pressed.</summary>
    public class VistaCheckButton : CheckBox
    {
        internal readonly VistaLook look = new VistaLook();
        private bool hovered, pressed;

        public VistaCheckButton() { SetStyle(VistaLook.Styles, true); Appearance = Appearance.Button; }

        public Color BackColorBaseline { get { return look.BackColorBaseline; } set { look.BackColorBaseline = value; Invalidate(); } }
        public Color BackColorOverlay { get { return look.BackColorOverlay; } set { look.BackColorOverlay = value; Invalidate(); } }
        public Color BackColorOverlayPressed { get { return look.BackColorOverlayPressed; } set { look.BackColorOverlayPressed = value; Invalidate(); } }
        public Color BackColorHighlight { get { return look.BackColorHighlight; } set { look.BackColorHighlight = value; Invalidate(); } }
        public Color BackColorGlow { get { return look.BackColorGlow; } set { look.BackColorGlow = value; Invalidate(); } }
        public Color ForeColorPressed { get { return look.ForeColorPressed; } set { look.ForeColorPressed = value; Invalidate(); } }
        public Color ForeColorDisabled { get { return look.ForeColorDisabled; } set { look.ForeColorDisabled = value; Invalidate(); } }
        public int DisabledColorDesaturateLevel { get { return look.DisabledColorDesaturateLevel; } set { look.DisabledColorDesaturateLevel = value; Invalidate(); } }
        public bool GlowOnFocus { get { return look.GlowOnFocus; } set { look.GlowOnFocus = value; Invalidate(); } }
        public int CornerRadius { get { return look.CornerRadius; } set { look.CornerRadius = value; Invalidate(); } }
        public SizeF TextFillingFactor { get { return look.TextFillingFactor; } set { look.TextFillingFactor = value; Invalidate(); } }
        public byte TextMaximumFontSize { get { return look.TextMaximumFontSize; } set { look.TextMaximumFontSize = value; Invalidate(); } }
        public byte TextMinimumFontSize { get { return look.TextMinimumFontSize; } set { look.TextMinimumFontSize = value; Invalidate(); } }
        public Image ImagePressed { get { return look.ImagePressed; } set { look.ImagePressed = value; Invalidate(); } }
        public Size ImageSize { get { return look.ImageSize; } set { look.ImageSize = value; Invalidate(); } }
        public Size ImageSizePressed { get { return look.ImageSizePressed; } set { look.ImageSizePressed = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hovered = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnPaint(PaintEventArgs pe) { look.Paint(this, pe.Graphics, pressed || Checked, hovered); }
    }

    /// <summary>Radio button drawn as a Vista button; the checked one is drawn pressed.</summary>
    public class VistaRadioButton : RadioButton
    {
        internal readonly VistaLook look = new VistaLook();
        private bool hovered, pressed;

        public VistaRadioButton() { SetStyle(VistaLook.Styles, true); Appearance = Appearance.Button; }

        public Color BackColorBaseline { get { return look.BackColorBaseline; } set { look.BackColorBaseline = value; Invalidate(); } }
        public Color BackColorOverlay { get { return look.BackColorOverlay; } set { look.BackColorOverlay = value; Invalidate(); } }
        public Color BackColorOverlayPressed { get { return look.BackColorOverlayPressed; } set { look.BackColorOverlayPressed = value; Invalidate(); } }
        public Color BackColorHighlight { get { return look.BackColorHighlight; } set { look.BackColorHighlight = value; Invalidate(); } }
        public Color BackColorGlow { get { return look.BackColorGlow; } set { look.BackColorGlow = value; Invalidate(); } }
        public Color ForeColorPressed { get { return look.ForeColorPressed; } set { look.ForeColorPressed = value; Invalidate(); } }
        public Color ForeColorDisabled { get { return look.ForeColorDisabled; } set { look.ForeColorDisabled = value; Invalidate(); } }
        public int DisabledColorDesaturateLevel { get { return look.DisabledColorDesaturateLevel; } set { look.DisabledColorDesaturateLevel = value; Invalidate(); } }
        public bool GlowOnFocus { get { return look.GlowOnFocus; } set { look.GlowOnFocus = value; Invalidate(); } }
        public int CornerRadius { get { return look.CornerRadius; } set { look.CornerRadius = value; Invalidate(); } }
        public SizeF TextFillingFactor { get { return look.TextFillingFactor; } set { look.TextFillingFactor = value; Invalidate(); } }
        public byte TextMaximumFontSize { get { return look.TextMaximumFontSize; } set { look.TextMaximumFontSize = value; Invalidate(); } }
        public byte TextMinimumFontSize { get { return look.TextMinimumFontSize; } set { look.TextMinimumFontSize = value; Invalidate(); } }
        public Image ImagePressed { get { return look.ImagePressed; } set { look.ImagePressed = value; Invalidate(); } }
        public Size ImageSize { get { return look.ImageSize; } set { look.ImageSize = value; Invalidate(); } }
        public Size ImageSizePressed { get { return look.ImageSizePressed; } set { look.ImageSizePressed = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hovered = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pressed = e.Button == MouseButtons.Left; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnPaint(PaintEventArgs pe) { look.Paint(this, pe.Graphics, pressed || Checked, hovered); }
    }
}
