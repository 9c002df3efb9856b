// Stand-in for the outside WinForms controls library's PanelEx: a panel with a gradient body, an
// optional gradient caption (text and image) and a border of one of several styles, plus the
// BorderStyle enum its callers name. Only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.PanelEx
{
    /// <summary>Border styles of PanelEx, MultiPanePage and UserControlEx.</summary>
    public enum BorderStyle { None, Flat, FlatNone, FlatT, Solid, RectangleBorderRounded, Etched, RaisedOuter, Sunken, Packaged }

    /// <summary>Draws a panel's gradient body, border and caption.</summary>
    internal static class PanelPainter
    {
        public static void PaintBody(Graphics g, Rectangle r, Color begin, Color end, LinearGradientMode mode)
        {
            if (r.Width <= 0 || r.Height <= 0 || (begin.A == 0 && end.A == 0)) return;
            using (var brush = new LinearGradientBrush(r, begin, end, mode)) g.FillRectangle(brush, r);
        }

        public static void PaintBorder(Graphics g, Rectangle r, BorderStyle style, Color color, int width)
        {
            if (style == BorderStyle.None || style == BorderStyle.FlatNone || width <= 0) return;
            r = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
            switch (style)
            {
                case BorderStyle.Etched: ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched); return;
                case BorderStyle.RaisedOuter: ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedOuter); return;
                case BorderStyle.Sunken: ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken); return;
            }
            using (var pen = new Pen(color, width) { Alignment = PenAlignment.Inset })
            {
                if (style == BorderStyle.FlatT) { g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top); return; }
                if (style == BorderStyle.RectangleBorderRounded)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    int d = Math.Min(12, Math.Min(r.Width, r.Height));
                    using (var path = new GraphicsPath())
                    {
                        path.AddArc(r.X, r.Y, d, d, 180, 90); path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
                        path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
                        path.CloseFigure();
                        g.DrawPath(pen, path);
                    }
                    return;
                }
                g.DrawRectangle(pen, r);
                if (style == BorderStyle.Packaged) g.DrawRectangle(pen, Rectangle.Inflate(r, -width - 1, -width - 1));
            }
        }

        public static void PaintCaption(Graphics g, Rectangle r, string text, Font font, Color textColor, StringAlignment alignment,
            Color begin, Color end, LinearGradientMode mode, Image image, Size imageSize, bool showImage, bool antialias)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var brush = new LinearGradientBrush(r, begin, end, mode)) g.FillRectangle(brush, r);
            var textRect = Rectangle.Inflate(r, -4, 0);
            if (showImage && image != null)
            {
                Size size = imageSize.IsEmpty ? new Size(Math.Min(r.Height - 2, image.Width), Math.Min(r.Height - 2, image.Height)) : imageSize;
                g.DrawImage(image, new Rectangle(r.X + 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height));
                textRect = new Rectangle(textRect.X + size.Width + 4, textRect.Y, Math.Max(0, textRect.Width - size.Width - 4), textRect.Height);
            }
            g.TextRenderingHint = antialias ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
            using (var brush = new SolidBrush(textColor))
            using (var format = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                g.DrawString(text ?? string.Empty, font, brush, textRect, format);
        }
    }

    /// <summary>Panel with a gradient body, an optional caption band and a styled border.</summary>
    public class PanelEx : Panel
    {
        private bool border = true, caption = true, imageShow, textAntialias = true;
        private Color borderColor = Color.Gray, captionTextColor = Color.Black;
        private Color colorCaptionGradientBegin = Color.White, colorCaptionGradientEnd = Color.SlateGray;
        private Color colorGradientBegin = Color.Transparent, colorGradientEnd = Color.Transparent;
        private int borderWidth = 1, captionHeight = 24;
        private string captionText = "Panel Caption";
        private StringAlignment captionTextAlignment = StringAlignment.Near;
        private LinearGradientMode captionGradientDirection = LinearGradientMode.Vertical, gradientDirection = LinearGradientMode.Horizontal;
        private Image imageInCaption;
        private Size imageSize = Size.Empty;
        private BorderStyle borderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;

        public PanelEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool Border { get { return border; } set { border = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public BorderStyle BorderStyleEx { get { return borderStyleEx; } set { borderStyleEx = value; Invalidate(); } }
        public int BorderWidth { get { return borderWidth; } set { borderWidth = value; Invalidate(); } }
        public bool Caption { get { return caption; } set { caption = value; PerformLayout(); Invalidate(); } }
        public int CaptionHeight { get { return captionHeight; } set { captionHeight = value; PerformLayout(); Invalidate(); } }
        public string CaptionText { get { return captionText; } set { captionText = value; Invalidate(); } }
        public StringAlignment CaptionTextAlignment { get { return captionTextAlignment; } set { captionTextAlignment = value; Invalidate(); } }
        public Color CaptionTextColor { get { return captionTextColor; } set { captionTextColor = value; Invalidate(); } }
        public LinearGradientMode CaptionGradientDirection { get { return captionGradientDirection; } set { captionGradientDirection = value; Invalidate(); } }
        public Color ColorCaptionGradientBegin { get { return colorCaptionGradientBegin; } set { colorCaptionGradientBegin = value; Invalidate(); } }
        public Color ColorCaptionGradientEnd { get { return colorCaptionGradientEnd; } set { colorCaptionGradientEnd = value; Invalidate(); } }
        public Color ColorGradientBegin { get { return colorGradientBegin; } set { colorGradientBegin = value; Invalidate(); } }
        public Color ColorGradientEnd { get { return colorGradientEnd; } set { colorGradientEnd = value; Invalidate(); } }
        public LinearGradientMode GradientDirection { get { return gradientDirection; } set { gradientDirection = value; Invalidate(); } }
        public Image ImageInCaption { get { return imageInCaption; } set { imageInCaption = value; Invalidate(); } }
        /// <summary>Size the caption image is drawn at (its own size, within the caption, when empty).</summary>
        public Size ImageSize { get { return imageSize; } set { imageSize = value; Invalidate(); } }
        public bool ImageShow { get { return imageShow; } set { imageShow = value; Invalidate(); } }
        public bool TextAntialias { get { return textAntialias; } set { textAntialias = value; Invalidate(); } }

        /// <summary>Children are laid out below the caption band.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (caption) { r.Y += captionHeight; r.Height = Math.Max(0, r.Height - captionHeight); }
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelPainter.PaintBody(e.Graphics, ClientRectangle, colorGradientBegin, colorGradientEnd, gradientDirection);
            if (caption)
                PanelPainter.PaintCaption(e.Graphics, new Rectangle(0, 0, Width, captionHeight), captionText, Font, captionTextColor,
                    captionTextAlignment, colorCaptionGradientBegin, colorCaptionGradientEnd, captionGradientDirection, imageInCaption, imageSize, imageShow, textAntialias);
            if (border) PanelPainter.PaintBorder(e.Graphics, ClientRectangle, borderStyleEx, borderColor, borderWidth);
        }
    }
}
