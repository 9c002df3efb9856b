// Stand-in for the outside WinForms controls library's UserControlEx: a user control with a
// gradient background and a styled border. Only the members the project calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RENTAVIA.WinForms.PanelEx;

namespace RENTAVIA.WinForms.UserControlEx
{
    public class UserControlEx : UserControl
    {
        private bool border = true;
        private Color borderColor = Color.Gray, colorGradientBegin = Color.Transparent, colorGradientEnd = Color.Transparent;
        private RENTAVIA.WinForms.PanelEx.BorderStyle borderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
        private int borderWidth = 1;
        private LinearGradientMode gradientDirection = LinearGradientMode.Horizontal;

        public UserControlEx()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool Border { get { return border; } set { border = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public RENTAVIA.WinForms.PanelEx.BorderStyle BorderStyleEx { get { return borderStyleEx; } set { borderStyleEx = value; Invalidate(); } }
        public int BorderWidth { get { return borderWidth; } set { borderWidth = value; Invalidate(); } }
        public Color ColorGradientBegin { get { return colorGradientBegin; } set { colorGradientBegin = value; Invalidate(); } }
        public Color ColorGradientEnd { get { return colorGradientEnd; } set { colorGradientEnd = value; Invalidate(); } }
        public LinearGradientMode GradientDirection { get { return gradientDirection; } set { gradientDirection = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelPainter.PaintBody(e.Graphics, ClientRectangle, colorGradientBegin, colorGradientEnd, gradientDirection);
            if (border) PanelPainter.PaintBorder(e.Graphics, ClientRectangle, borderStyleEx, borderColor, borderWidth);
        }
    }
}
