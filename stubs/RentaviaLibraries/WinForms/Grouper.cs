// Stand-in for the outside WinForms controls library's Grouper: a group box drawn with a rounded,
// gradient-filled body, an optional shadow and a title tab with an image. Only the members the
// project calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.Grouper
{
    public class Grouper : UserControl
    {
        public enum GroupBoxGradientMode { None, Vertical, BackwardDiagonal, DiagonalLeft }

        private Color backgroundColor = Color.White, backgroundGradientColor = Color.White, borderColor = Color.Black;
        private Color customGroupBoxColor = Color.White, shadowColor = Color.DarkGray;
        private GroupBoxGradientMode backgroundGradientMode = GroupBoxGradientMode.None;
        private float borderThickness = 1;
        private Image groupImage;
        private string groupTitle = string.Empty;
        private bool paintGroupBox, shadowControl;
        private int roundCorners = 10, shadowThickness = 3;

        public Grouper()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }
        public Color BackgroundGradientColor { get { return backgroundGradientColor; } set { backgroundGradientColor = value; Invalidate(); } }
        public GroupBoxGradientMode BackgroundGradientMode { get { return backgroundGradientMode; } set { backgroundGradientMode = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public float BorderThickness { get { return borderThickness; } set { borderThickness = value; Invalidate(); } }
        public Color CustomGroupBoxColor { get { return customGroupBoxColor; } set { customGroupBoxColor = value; Invalidate(); } }
        public Image GroupImage { get { return groupImage; } set { groupImage = value; Invalidate(); } }
        public string GroupTitle { get { return groupTitle; } set { groupTitle = value ?? string.Empty; Invalidate(); } }
        public bool PaintGroupBox { get { return paintGroupBox; } set { paintGroupBox = value; Invalidate(); } }
        public int RoundCorners { get { return roundCorners; } set { roundCorners = value; Invalidate(); } }
        public Color ShadowColor { get { return shadowColor; } set { shadowColor = value; Invalidate(); } }
        public bool ShadowControl { get { return shadowControl; } set { shadowControl = value; Invalidate(); } }
        public int ShadowThickness { get { return shadowThickness; } set { shadowThickness = value; Invalidate(); } }

        private static GraphicsPath Rounded(RectangleF r, float radius)
        {
            var path = new GraphicsPath();
            float d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            if (d <= 1) { path.AddRectangle(r); return path; }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int shadow = shadowControl ? shadowThickness : 0;
            float inset = borderThickness / 2 + 1;
            var body = new RectangleF(inset, inset, Width - 2 * inset - shadow, Height - 2 * inset - shadow);
            if (body.Width <= 1 || body.Height <= 1) return;

            if (shadow > 0)
                using (var path = Rounded(new RectangleF(body.X + shadow, body.Y + shadow, body.Width, body.Height), roundCorners))
                using (var brush = new SolidBrush(shadowColor)) g.FillPath(brush, path);

            using (var path = Rounded(body, roundCorners))
            {
                Brush brush;
                switch (backgroundGradientMode)
                {
                    case GroupBoxGradientMode.Vertical: brush = new LinearGradientBrush(body, backgroundColor, backgroundGradientColor, LinearGradientMode.Vertical); break;
                    case GroupBoxGradientMode.BackwardDiagonal: brush = new LinearGradientBrush(body, backgroundColor, backgroundGradientColor, LinearGradientMode.BackwardDiagonal); break;
                    case GroupBoxGradientMode.DiagonalLeft: brush = new LinearGradientBrush(body, backgroundColor, backgroundGradientColor, LinearGradientMode.ForwardDiagonal); break;
                    default: brush = new SolidBrush(backgroundColor); break;
                }
                using (brush) g.FillPath(brush, path);
                if (borderThickness > 0) using (var pen = new Pen(borderColor, borderThickness)) g.DrawPath(pen, path);
            }

            if (groupTitle.Length == 0 && groupImage == null) return;
            SizeF text = g.MeasureString(groupTitle, Font);
            float imageSize = groupImage != null ? Math.Min(16, text.Height) : 0;
            var tab = new RectangleF(body.X + roundCorners, body.Y + 2, text.Width + imageSize + 8, Math.Max(text.Height, imageSize) + 2);
            if (paintGroupBox)
                using (var path = Rounded(tab, 4))
                using (var brush = new SolidBrush(customGroupBoxColor)) g.FillPath(brush, path);
            if (groupImage != null) g.DrawImage(groupImage, tab.X + 2, tab.Y + 1, imageSize, imageSize);
            using (var brush = new SolidBrush(ForeColor)) g.DrawString(groupTitle, Font, brush, tab.X + imageSize + 4, tab.Y + 1);
        }
    }
}
