using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmUI.StateMachine;

namespace CfmUI.Graphs {
    /// <summary>
    /// This class perforerms common operations in all graphs.
    /// It holds the overall form of gragh: borders, it's characterictics
    /// like default colors, visibility colors etc.
    /// Also it declares some common drawings behaviors.
    /// </summary>
    public class CfmGraph : Control, ICfmUIStateControllerHolder {

        #region Constants

        /// <summary>
        /// The border size. Don't recomends to change it.
        /// </summary>
        public const int BORDER_SIZE = 2;

        #endregion

        #region Colors of Graph appearance

        private Color graphBorderColor = Color.FromArgb(24, 48, 126);
        /// <summary>
        /// Gets or sets the color of graph border.
        /// </summary>
        /// <value>The color of the graph border.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public Color GraphBorderColor {
            get { return graphBorderColor; }
            set {
                graphBorderColor = value;
                // Each colour setter rebuilds the pen derived from it, then calls Refresh to
                // repaint at once.
                GraphBorderPen = new Pen(graphBorderColor, BORDER_SIZE);
                Refresh();
            }
        }

        private Color darkLinesColor = Color.FromArgb(150, 169, 235);
        /// <summary>
        /// Gets or sets the color of the dark lines.
        /// </summary>
        /// <value>The color of the dark lines.</value>
        [Browsable(true)]
        [Category("Appearance")]
        public Color DarkLinesColor {
            get { return darkLinesColor; }
            set {
                darkLinesColor = value;
                // Width 1 here, the same as the pen built in SetDefaultAppearance.
                DarkLinesPen = new Pen(darkLinesColor);
                Refresh();
            }
        }

        private Color lightLinesColor = Color.FromArgb(220, 226, 248);
        /// <summary>
        /// Gets or sets the color of the light lines.
        /// </summary>
        /// <value>The color of the light lines.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public Color LightLinesColor {
            get { return lightLinesColor; }
            set {
                lightLinesColor = value;
                LightLinesPen = new Pen(lightLinesColor);
                Refresh();
            }
        }

        private Color warninArea1Color = Color.Red;
        /// <summary>
        /// Gets or sets the color of the warnin area1.
        /// </summary>
        /// <value>The color of the warnin area1.</value>
        [Browsable(true)]
        [Category("Appearance")]
        public Color WarninArea1Color {
            get { return warninArea1Color; }
            set {
                warninArea1Color = value;
                // No pen or brush is cached for this colour, so only a repaint is needed.
                Refresh();
            }
        }

        private Color warninArea2Color = Color.DarkViolet;
        /// <summary>
        /// Gets or sets the color of the warnin area2.
        /// </summary>
        /// <value>The color of the warnin area2.</value>
        [Browsable(true)]
        [Category("Appearance")]
        public Color WarninArea2Color {
            get { return warninArea2Color; }
            set {
                warninArea2Color = value;
                Refresh();
            }
        }

        private Color firstSliceLineColor = Color.FromArgb(24, 48, 126);
        /// <summary>
        /// Gets or sets the color of the first slice line.
        /// </summary>
        /// <value>The color of the first slice line.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public Color FirstSliceLineColor {
            get { return firstSliceLineColor; }
            set {
                firstSliceLineColor = value;
                Refresh();
            }
        }

        private int gapAlpha = 127;
        /// <summary>
        /// Gets or sets the gap alpha.
        /// </summary>
        /// <value>The gap alpha.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public int GapAlpha {
            get { return gapAlpha; }
            set {
                gapAlpha = value;
                // Color.FromArgb throws ArgumentException for alpha outside 0..255, so this setter
                // fails on such a value. The stored field is already changed when it throws.
                GapBackgroundBrush = CreateLinearBrush(GapStartColor, GapStopColor, GapAlpha);
                Refresh();
            }
        }

        private Color gapStartColor = Color.FromArgb(247, 240, 196);
        /// <summary>
        /// Gets or sets the color of the gap start.
        /// </summary>
        /// <value>The color of the gap start.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public Color GapStartColor {
            get { return gapStartColor; }
            set {
                gapStartColor = value;
                GapBackgroundBrush = CreateLinearBrush(GapStartColor, GapStopColor, GapAlpha);
                Refresh();
            }
        }

        private Color gapStopColor = Color.FromArgb(239, 227, 146);
        /// <summary>
        /// Gets or sets the color of the gap stop.
        /// </summary>
        /// <value>The color of the gap stop.</value>
        [Browsable(true)]
        [Category("Appearance")]
        public Color GapStopColor {
            get { return gapStopColor; }
            set {
                gapStopColor = value;
                GapBackgroundBrush = CreateLinearBrush(GapStartColor, GapStopColor, GapAlpha);
                Refresh();
            }
        }

        /// <summary>
        /// Color for painting backund of gaps
        /// </summary>
        /// <value>The gap background brush.</value>
        [Browsable(false)]
        public Brush GapBackgroundBrush { get; protected set; }

        /// <summary>
        /// Gets the graph border pen.
        /// </summary>
        /// <value>The graph border pen.</value>
        [Browsable(false)]
        public Pen GraphBorderPen { get; protected set; }

        protected Color caretColor = Color.Red;
        [Browsable(true)]
        [Category("Appearance")]
        /// <summary>
        /// Gets or sets the color of the caret.
        /// </summary>
        /// <value>The color of the caret.</value>
        public Color CaretColor {
            get { return caretColor; }
            set {
                caretColor = value;
                // The caret line uses caretAlpha and the caret rectangle uses caretRectangleAlpha.
                // A colour change rebuilds both so they stay in the same hue.
                caretPen = new Pen(Color.FromArgb(caretAlpha, caretColor));
                caretBrush = new SolidBrush(Color.FromArgb(caretRectangleAlpha, caretColor));
                Refresh();
            }
        }

        protected int caretAlpha = 180;
        [Category("Appearance")]
        [Browsable(true)]
        /// <summary>
        /// Gets or sets the caret trough alpha.
        /// </summary>
        /// <value>The caret trough alpha.</value>
        public int CaretAlpha {
            get { return caretAlpha; }
            set {
                caretAlpha = value;
                // Only the pen depends on caretAlpha, so the brush is left as it is.
                caretPen = new Pen(Color.FromArgb(caretAlpha, caretColor));
                Refresh();
            }
        }

        protected int caretRectangleAlpha = 80;
        [Category("Appearance")]
        [Browsable(true)]
        /// <summary>
        /// Gets or sets the caret rectangle alpha.
        /// </summary>
        /// <value>The caret rectangle alpha.</value>
        public int CaretRectangleAlpha {
            get { return caretRectangleAlpha; }
            set {
                caretRectangleAlpha = value;
                // Only the brush depends on caretRectangleAlpha, so the pen is left as it is.
                caretBrush = new SolidBrush(Color.FromArgb(caretRectangleAlpha, caretColor));
                Refresh();
            }
        }

        protected int caretRectangleShoulder = 2;
        [Category("Appearance")]
        [Browsable(true)]
        /// <summary>
        /// Gets or sets the width of the caret rectangle shoulder, which is ploted above and under the caret trough.
        /// </summary>
        /// <value>The width of the caret rectangle shoulder.</value>
        public int CaretRectangleShoulder {
            get { return caretRectangleShoulder; }
            set {
                caretRectangleShoulder = value;
                // The shoulder is read while drawing, so it needs a repaint but no rebuilt brush.
                Refresh();
            }
        }
        #endregion

        #region Graph Customizing Methods

        /// <summary>
        /// Reinitializes the background.
        /// </summary>
        protected virtual void ReinitializeBackground() {
            // Rebuilds both gradient brushes from the current ClientRectangle. It is needed after
            // a size change, because each gradient is fixed to the bounds it was created with.
            BackgroundBrush = CreateLinearBrush(BackColor, BackStopColor, 255);
            GapBackgroundBrush = CreateLinearBrush(GapStartColor, GapStopColor, GapAlpha);
        }

        /// <summary>
        /// Gets or sets the watermark string format.
        /// </summary>
        /// <value>The watermark string format.</value>
        public StringFormat WatermarkStringFormat { get; set; }

        /// <summary>
        /// Gets or sets the watermark font.
        /// </summary>
        /// <value>The watermark font.</value>
        public Font WatermarkFont { get; set; }

        /// <summary>
        /// Gets or sets the watermark brush.
        /// </summary>
        /// <value>The watermark brush.</value>
        public Brush WatermarkBrush { get; set; }

        /// <summary>
        /// Sets the full default look. Pens and brushes are built from the colour properties, so
        /// the colours are read first. BackColor is set before BackStopColor, and each setter
        /// rebuilds BackgroundBrush, so the final brush uses both new colours. Each setter here
        /// also calls Refresh.
        /// </summary>
        protected virtual void SetDefaultAppearance() {// Drawing is based on colors, so they should be set first
            ForeColor = LightLinesColor;
            Text = CfmUI.Properties.Resources.Watermark_NoSessionData;
            // This font belongs to the control's Text. The watermark has its own WatermarkFont,
            // set below.
            Font = new Font("Verdana", 24, FontStyle.Bold | FontStyle.Italic);
            GraphBorderPen = new Pen(GraphBorderColor, BORDER_SIZE);
            DarkLinesPen = new Pen(DarkLinesColor, 1);
            LightLinesPen = new Pen(LightLinesColor, 1);
            FirstSliceLinePen = new Pen(FirstSliceLineColor, 1);
            BackColor = Color.FromArgb(226, 231, 250);
            BackStopColor = Color.FromArgb(173, 188, 239);
            ForeColor = Color.FromArgb(250, 245, 216);
            caretPen = new Pen(Color.FromArgb(caretAlpha, caretColor));
            caretBrush = new SolidBrush(Color.FromArgb(caretRectangleAlpha, caretColor));
            WatermarkStringFormat = new StringFormat();
            // Far and Near place the watermark in the top right corner of the inner area.
            WatermarkStringFormat.Alignment = StringAlignment.Far;
            WatermarkStringFormat.LineAlignment = StringAlignment.Near;
            WatermarkBrush = Brushes.Gray;
            WatermarkFont = new Font("Verdana", 10, FontStyle.Italic);
        }

        /// <summary>
        /// Gets the dark lines pen.
        /// </summary>
        /// <value>The dark lines pen.</value>
        [Browsable(false)]
        public Pen DarkLinesPen { get; protected set; }

        /// <summary>
        /// Gets the light lines pen.
        /// </summary>
        /// <value>The light lines pen.</value>
        [Browsable(false)]
        public Pen LightLinesPen { get; protected set; }

        /// <summary>
        /// Gets the first slice line pen.
        /// </summary>
        /// <value>The first slice line pen.</value>
        [Browsable(false)]
        public Pen FirstSliceLinePen { get; protected set; }

        #endregion

        #region Markers Related Things

        protected Color drawColor = Color.Black;
        [Category("Appearance")]
        [Description("Used in CFM environment to keep draw pen color")]
        [Browsable(true)]
        public virtual Color DrawColor {
            get { return drawColor; }
            // Stores the value only. It neither repaints nor rebuilds any pen.
            set { drawColor = value; }
        }

        private Color markersColor = Color.Green;
        [Category("Appearance")]
        [Browsable(true)]
        /// <summary>
        /// Gets or sets the color of the markers.
        /// </summary>
        /// <value>The color of the markers.</value>
        public Color MarkersColor {
            get { return markersColor; }
            set {
                markersColor = value;
                ResetMarkersParameters();
                Refresh();
            }
        }

        private int markersLineAlpha = 200;
        [Browsable(true)]
        [Category("Appearance")]
        /// <summary>
        /// Gets or sets the markers line alpha.
        /// </summary>
        /// <value>The markers line alpha.</value>
        public int MarkersLineAlpha {
            get { return markersLineAlpha; }
            set {
                markersLineAlpha = value;
                ResetMarkersParameters();
                Refresh();
            }
        }

        private int markersBackgroundAlpha = 30;
        [Category("Appearance")]
        [Browsable(true)]
        /// <summary>
        /// Gets or sets the markers background alpha.
        /// </summary>
        /// <value>The markers background alpha.</value>
        public int MarkersBackgroundAlpha {
            get { return markersBackgroundAlpha; }
            set {
                markersBackgroundAlpha = value;
                ResetMarkersParameters();
                Refresh();
            }
        }

        private DashStyle markersDashStyle = DashStyle.Dash;
        /// <summary>
        /// Gets or sets the markers dash style.
        /// </summary>
        /// <value>The markers dash style.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public DashStyle MarkersDashStyle {
            get { return markersDashStyle; }
            set {
                markersDashStyle = value;
                ResetMarkersParameters();
                Refresh();
            }
        }

        protected Pen markersPen = null;
        /// <summary>
        /// Gets the markers pen.
        /// </summary>
        /// <value>The markers pen.</value>
        public Pen MarkersPen {
            // Null is never returned after construction, because the constructor calls
            // ResetMarkersParameters.
            get { return markersPen; }
        }

        protected Brush markersBackgroundBrush = null;
        /// <summary>
        /// Gets the markers background brush.
        /// </summary>
        /// <value>The markers background brush.</value>
        public Brush MarkersBackgroundBrush {
            get { return markersBackgroundBrush; }
        }

        private int markersBackgroundShoulder = 2;
        /// <summary>
        /// Gets or sets the width of the markers background shoulder.
        /// </summary>
        /// <value>The width of the markers background shoulder.</value>
        [Category("Appearance")]
        [Browsable(true)]
        public int MarkersBackgroundShoulder {
            get { return markersBackgroundShoulder; }
            set {
                // The shoulder is not part of the pen or brush, so the rebuild here only refreshes
                // them with the same values.
                markersBackgroundShoulder = value;
                ResetMarkersParameters();
                Refresh();
            }
        }

        /// <summary>
        /// Resets the markers parameters.
        /// </summary>
        private void ResetMarkersParameters() {
            // Pen and brush are built again together so they always share MarkersColor. Each alpha
            // must be within 0..255, or Color.FromArgb throws.
            markersPen = new Pen(Color.FromArgb(markersLineAlpha, MarkersColor));
            markersPen.DashStyle = MarkersDashStyle;
            markersBackgroundBrush = new SolidBrush(Color.FromArgb(markersBackgroundAlpha, markersColor));
        }
        #endregion

        #region Background Colors
        /// <summary>
        /// Gets the background brush.
        /// </summary>
        /// <value>The background brush.</value>
        [Browsable(false)]
        public Brush BackgroundBrush { get; protected set; }

        private Color backStopColor = Color.PaleGoldenrod;
        /// <summary>
        /// Gets or sets the color of the back gradient start point.
        /// </summary>
        /// <value>The color of the back start.</value>
        [Description("Use BackColor to reach the property programmaticaly")]
        [Category("Appearance")]
        [DisplayName("BackStartColor")]
        public override Color BackColor {
            get { return base.BackColor; }
            set {
                base.BackColor = value;
                // The brush is built from the new start colour and the current BackStopColor. It
                // is null while the control has no area.
                BackgroundBrush = CreateLinearBrush(BackColor, BackStopColor, 255);
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the color of the back gradient end point.
        /// </summary>
        /// <value>The color of the back stop.</value>
        [Browsable(true)]
        [Category("Appearance")]
        public Color BackStopColor {
            get { return backStopColor; }
            set {
                backStopColor = value;
                BackgroundBrush = CreateLinearBrush(BackColor, BackStopColor, 255);
                Refresh();
            }
        }


        #endregion
        #region Creation

        private IContainer components;

        /// <summary>
        /// Creates the graph.
        /// </summary>
        public CfmGraph() {
            InitializeComponent();
            // Double buffering together with AllPaintingInWmPaint and UserPaint makes all drawing
            // happen in OnPaint into a buffer. The separate background erase is skipped, which
            // keeps the gradient repaint from flickering.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // The marker and time bars are laid over their container with a transparent back colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // This goes through the overriding setter, which builds BackgroundBrush from the
            // current ClientRectangle. If the control has no area yet, the brush stays null.
            BackColor = Color.Cornsilk;
            // No marker property setter has run yet, so MarkersPen and MarkersBackgroundBrush
            // would be null without this call.
            ResetMarkersParameters();
            // foreBrush follows ForeColor. OnForeColorChanged keeps it up to date after later
            // changes.
            foreBrush = new SolidBrush(ForeColor);
        }

        protected override void OnForeColorChanged(EventArgs e) {
            // The brush is rebuilt before the base call raises ForeColorChanged, so handlers and
            // painting see the new colour.
            foreBrush = new SolidBrush(ForeColor);
            base.OnForeColorChanged(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                // components is created in InitializeComponent, so the null check guards only
                // against a failed construction.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }

        #endregion

        #region Drawing methods

        protected Pen caretPen = null;

        protected Brush caretBrush = null;

        protected Brush foreBrush = null;

        #region Text

        /// <summary>
        /// Gets or sets the text associated with this control. The setget accessors are
        /// just overriden to make them uses in CFM environment
        /// </summary>
        /// <returns>
        /// The text associated with this control.
        /// </returns>
        [Category("Appearance")]
        [Description("Used in CFM environment to keep main text of controls")]
        public override string Text {
            get {
                return base.Text;
            }
            set {
                // These overrides only carry the attributes. They add no behaviour of their own.
                base.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the font of the text displayed by the control. The setget accessors are
        /// just overriden to make them uses in CFM environment
        /// </summary>
        /// <returns>
        /// The <see cref="T:System.Drawing.Font"/> to apply to the text displayed by the control.
        /// The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultFont"/> property.
        /// </returns>
        [Category("Appearance")]
        [Description("Used in CFM environment to keep font of most frequently drawn strings")]
        public override Font Font {
            get {
                return base.Font;
            }
            set {
                base.Font = value;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the control. The setget accessors are
        /// just overriden to make them uses in CFM environment
        /// </summary>
        /// <returns>
        /// The foreground <see cref="T:System.Drawing.Color"/> of the control.
        /// The default is the value of the <see cref="P:System.Windows.Forms.Control.DefaultForeColor"/> property.
        /// </returns>
        [Description("Used in CFM environment to keep font color of most frequently drawn strings")]
        [Category("Appearance")]
        public override Color ForeColor {
            get {
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
            }
        }

        #endregion

        #region Watermark

        /// <summary>
        /// The measured bounds of the current watermark
        /// </summary>
        protected Rectangle watermarkBounds = Rectangle.Empty;
        
        /// <summary>
        /// The bounding rectangle of all drawings performed
        /// With consideration of border size
        /// </summary>
        protected Rectangle ClientRectangleExcludeBorders {
            get {
                Rectangle excludeBorders = ClientRectangle;
                // The rectangle is built again from the same values as ClientRectangle. The
                // inflate below removes 4 pixels from each side, twice BORDER_SIZE. Example: a 200
                // x 100 client area gives (4,4,192,92).
                excludeBorders = new Rectangle(excludeBorders.Left, ClientRectangle.Top, ClientRectangle.Width, ClientRectangle.Height);
                excludeBorders.Inflate(-(BORDER_SIZE * 2), -(BORDER_SIZE * 2));
                return excludeBorders;
            }
        }
        /// <summary>
        /// Draws the watermark if it is not empty
        /// </summary>
        /// <param name="pe">The pe.</param>
        protected virtual void DrawWatermark(PaintEventArgs pe) {
            string text = GetWatermarkText();
            if (string.IsNullOrEmpty(text))
                return;
            // The bounds are measured again only when the whole client area is repainted. Partial
            // invalidations reuse the last bounds, so a change of text, font or size shows in the
            // watermark position only after a full Refresh or Invalidate.
            if (pe.ClipRectangle == ClientRectangle) { // If someone refreshes all the client area
                // we recalculate watermark's bounds 
                watermarkBounds = CalculateStringBounds(
                    pe.Graphics, text, WatermarkFont, ClientRectangleExcludeBorders, WatermarkStringFormat);
            }
            // Empty bounds intersect nothing, so no watermark is drawn until a full repaint has
            // measured it. Clipped repaints draw the text only when they touch its cached
            // rectangle.
            if (watermarkBounds.IntersectsWith(pe.ClipRectangle) && WatermarkFont != null && WatermarkBrush!=null) // alse we will draw watermark
                // if it is within current drawing scope
                pe.Graphics.DrawString(
                    text, WatermarkFont, WatermarkBrush, watermarkBounds);
        }

        /// <summary>
        /// Returns the rectangle the text would occupy inside layoutRectangle under the given
        /// alignments. It returns Rectangle.Empty when graphics, text, font or stringFormat is null
        /// or empty, or when the layout rectangle is empty. The text is measured wrapped to the
        /// layout width, and the size is rounded up so the glyphs are never clipped. Example:
        /// layout (4,4,192,92) and a measured size of 50.3 x 16.2 give a size of 51 x 17. With Far
        /// alignment x = 196 - 51 = 145, and with Near line alignment y = 4, so the result is
        /// (145,4,51,17).
        /// </summary>
        protected Rectangle CalculateStringBounds(Graphics graphics, string text, Font font, Rectangle layoutRectangle, StringFormat stringFormat) {
            if (graphics == null || string.IsNullOrEmpty(text) || font == null || layoutRectangle.IsEmpty || stringFormat == null) {
                return Rectangle.Empty;
            }
            SizeF size = graphics.MeasureString(text, font, layoutRectangle.Width);
            Size rectangleSize = new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
            int rectangleX = 0;
            if (stringFormat.Alignment == StringAlignment.Far) {
                rectangleX = layoutRectangle.Right - rectangleSize.Width;
            } else if (stringFormat.Alignment == StringAlignment.Near) {
                rectangleX = layoutRectangle.Left;
            } else {
                // Center, or any alignment other than Near or Far, splits the free space evenly.
                // Integer division drops the odd pixel, so (192 - 51) / 2 + 4 = 74.
                rectangleX = (layoutRectangle.Width - rectangleSize.Width) / 2 + layoutRectangle.Left;
            }
            int rectangleY = 0;
            if (stringFormat.LineAlignment == StringAlignment.Far) {
                rectangleY = layoutRectangle.Bottom - rectangleSize.Height;
            }else if (stringFormat.LineAlignment == StringAlignment.Near) {
                rectangleY = layoutRectangle.Top;
            }else {
                rectangleY = (layoutRectangle.Height - rectangleSize.Height) / 2 + layoutRectangle.Top;
            }
            Rectangle rectangle = Rectangle.Empty;
            rectangle.Location = new Point(rectangleX, rectangleY);
            rectangle.Size = rectangleSize;
            return rectangle;
        }


        /// <summary>
        /// Moves the cached watermark bounds sideways by xScroll pixels and wraps them around the
        /// inner area when they pass an edge. A zero scroll or empty bounds leave everything as it
        /// is, so nothing moves before the first full repaint has measured the watermark.
        /// </summary>
        protected void ScrollWatermarkBounds(int xScroll) {
            if (xScroll == 0 || watermarkBounds.IsEmpty)
                return;
            watermarkBounds.Offset(xScroll,0);
            if (xScroll > 0) { // scrolls forward
                if (watermarkBounds.Right > ClientRectangleExcludeBorders.Right) {
                    // Forward wrap sets x = bounds.Right - inner.Right - bounds.Width. Example:
                    // with inner right 196 and width 51, bounds that reach right 206 after the
                    // offset get x = 206 - 196 - 51 = -41.
                    watermarkBounds.Location = new Point(watermarkBounds.Right - ClientRectangleExcludeBorders.Right - watermarkBounds.Width, watermarkBounds.Top);   
                }
            }else if (xScroll < 0) {
                // Backward wrap moves the part hanging past the left edge to the right edge.
                // Example: with inner left 4 and right 196, a left of -6 overshoots by 10, so the
                // new x is 196 - 10 = 186.
                if (watermarkBounds.Left < ClientRectangleExcludeBorders.Left) {
                    watermarkBounds.Location = new Point(
                        ClientRectangleExcludeBorders.Right - (ClientRectangleExcludeBorders.Left - watermarkBounds.Left), watermarkBounds.Top);
                }
            }
        }
        
        /// <summary>
        /// Gets the watermark text.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetWatermarkText() {
            // The base graph has no watermark, so DrawWatermark returns without drawing. Derived
            // graphs override this to show text.
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Creates the linear brush over the client rectangle.
        /// </summary>
        /// <param name="startColor">The color of the start.</param>
        /// <param name="endColor">The color of the end.</param>
        /// <param name="alpha">The alpha of both colors.</param>
        /// <returns></returns>
        protected Brush CreateLinearBrush(Color startColor, Color endColor, int alpha) {// alpha - 127 to not-hide something under the background
            Brush brush = null;
            if (ClientRectangle != Rectangle.Empty && ClientRectangle.Height!=0 && ClientRectangle.Width!=0) {
                Color start = Color.FromArgb(alpha, startColor);
                Color end = Color.FromArgb(alpha, endColor);
                brush = new LinearGradientBrush(ClientRectangle, start, end, LinearGradientMode.Vertical);
            }
            return brush;
        }
        #endregion

        #region Implementation of StateController interface

        /// <summary>
        /// Gets the state controller of holder.
        /// </summary>
        /// <value>The state controller of holder.</value>
        public virtual CfmUIStateController StateController { get; set; }

        #endregion
    }
}
