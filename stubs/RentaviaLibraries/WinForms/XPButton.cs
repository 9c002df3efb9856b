// Stand-in for the outside WinForms controls library's XPButton: a radio button drawn as a
// coloured XP-style button of a chosen shape; the checked one is drawn pressed. Only the members
// the project calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.XPButton
{
    /// <summary>The shape and colour scheme choices of XPButton.</summary>
    public class emunType
    {
        public enum BtnShape { Rectangle, Ellipse, SEMIROUND }
        public enum XPStyle { Standard, StandardWithSemiRound, Blue, OliveGreen }
    }

    public class XPButton : RadioButton
    {
        private emunType.BtnShape btnShape = emunType.BtnShape.Rectangle;
        private emunType.XPStyle btnStyle = emunType.XPStyle.Standard;

        public XPButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Appearance = Appearance.Button;
        }

        public emunType.BtnShape BtnShape { get { return btnShape; } set { btnShape = value; Invalidate(); } }
        public emunType.XPStyle BtnStyle { get { return btnStyle; } set { btnStyle = value; Invalidate(); } }
        /// <summary>Offset of the image from its centred place.</summary>
        public Point AdjustImageLocation { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (r.Width < 2 || r.Height < 2) return;
            Color light, dark;
            switch (btnStyle)
            {
                case emunType.XPStyle.Blue: light = Color.FromArgb(200, 220, 255); dark = Color.FromArgb(40, 90, 200); break;
                case emunType.XPStyle.OliveGreen: light = Color.FromArgb(220, 230, 180); dark = Color.FromArgb(110, 130, 50); break;
                case emunType.XPStyle.StandardWithSemiRound: light = Color.White; dark = Color.SteelBlue; break;
                default: light = Color.White; dark = Color.Silver; break;
            }
            if (Checked) { Color t = light; light = dark; dark = t; }
            using (var path = new GraphicsPath())
            {
                if (btnShape == emunType.BtnShape.Ellipse) path.AddEllipse(r);
                else if (btnShape == emunType.BtnShape.SEMIROUND || btnStyle == emunType.XPStyle.StandardWithSemiRound)
                {
                    int d = System.Math.Min(r.Height, r.Width);
                    path.AddArc(r.X, r.Y, d, d, 90, 180);
                    path.AddArc(r.Right - d, r.Y, d, d, 270, 180);
                    path.CloseFigure();
                }
                else path.AddRectangle(r);
                using (var brush = new LinearGradientBrush(r, light, dark, LinearGradientMode.Vertical)) g.FillPath(brush, path);
                using (var pen = new Pen(Enabled ? Color.FromArgb(0, 60, 116) : Color.Gray)) g.DrawPath(pen, path);
            }
            if (Image != null)
                g.DrawImage(Image, (Width - Image.Width) / 2 + AdjustImageLocation.X, (Height - Image.Height) / 2 + AdjustImageLocation.Y);
            TextRenderer.DrawText(g, Text, Font, r, Enabled ? (Checked ? Color.White : ForeColor) : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
