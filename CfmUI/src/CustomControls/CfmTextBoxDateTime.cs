/*
 * Draws a focusable single-line box that shows its Text at the left and adds a blinking caret and
 * a clear button on a separate background while it has focus. OnSizeChanged sets the inner
 * rectangle inside the sunken border and empties the button rectangle, and DrawButton rebuilds
 * that rectangle on the next paint. OnEnter starts a timer whose ticks repaint the box, and each
 * focused paint flips drawCaret, so the caret alternates between shown and hidden. The first click
 * only gives focus; a later click inside the button rectangle empties Text and raises ButtonClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Allows you to enter a date and time into a single cell.
    /// </summary>
    public class CfmTextBoxDateTime : Control
    {
        #region Members

        /// <summary>
        /// Started and stopped by OnEnter and OnLeave; each tick only invalidates, and the blinking
        /// comes from DrawCaret toggling drawCaret.
        /// </summary>
        private Timer caretTimer = new Timer();
        private bool drawCaret = true;
        /// <summary>
        /// Stays empty until the first size change, so nothing is filled or written inside the
        /// border before then.
        /// </summary>
        private Rectangle innerBounds = Rectangle.Empty;
        /// <summary>
        /// Rectangle.Empty means the button square must be recomputed by DrawButton on its next
        /// call.
        /// </summary>
        private Rectangle buttonBounds = Rectangle.Empty;

        #endregion

        /// <summary>
        /// The event fired when the user clicks the button.
        /// </summary>
        [Browsable(true)]
        public event EventHandler ButtonClick;

        /// <summary>
        /// Gets or sets the background color when the item is in focus.
        /// </summary>
        [Browsable(true),
        DefaultValue(typeof(Color), "Ivory")]
        public Color BackColorActive { get; set; }

        private Image buttonImage = null;
        /// <summary>
        /// Gets or sets the image of the button.
        /// </summary>
        [Browsable(true),
        DefaultValue(typeof(Image), "null")]
        public Image ButtonImage
        {
            get { return this.buttonImage; }
            // Repaints at once so the new image is visible without waiting for another paint.
            set { this.buttonImage = value; Refresh(); }
        }

        /// <summary>
        /// Creates a <see cref="CfmTextBoxDateTime"/>.
        /// </summary>
        public CfmTextBoxDateTime()
        {
            // ResizeRedraw repaints the whole control on every resize, and the double-buffering
            // styles stop the border and caret from flickering between paints.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Needed so that Select in OnClick can give the control focus.
            SetStyle(ControlStyles.Selectable, true);

            this.caretTimer.Interval = SystemInformation.CaretBlinkTime;
            this.caretTimer.Tick += new EventHandler(caretTimer_Tick);

            BackColor = Color.White;
            BackColorActive = Color.Ivory;
        }

        /// <summary>
        /// Clears the text.
        /// </summary>
        public void Clear()
        {
            Text = string.Empty;
            Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Repaint
            this.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Calculate inner bounds
            this.innerBounds = ClientRectangle;
            // Shrinks the client area on every side by the 3D border size, e.g. a 100x20 client
            // with a 2x2 border gives an inner rectangle at (2,2) of size 96x16.
            this.innerBounds.Inflate(-1 * SystemInformation.Border3DSize.Width, -1 * SystemInformation.Border3DSize.Height);

            // Recalculate button
            this.buttonBounds = Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Fill background
            using (var brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);

            // Draw border
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);

            // Fill inner if we're focused
            if (Focused)
            {
                // Fills only the inner rectangle, so the sunken border drawn above stays visible.
                using (var brush = new SolidBrush(BackColorActive))
                    e.Graphics.FillRectangle(brush, this.innerBounds);
            }

            // Draw string
            if (!string.IsNullOrEmpty(Text))
            {
                using (var brush = new SolidBrush(ForeColor))
                {
                    // Near and Center place the text at the left and centre it vertically within
                    // the inner rectangle.
                    var format = new StringFormat();

                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString(Text, Font, brush, this.innerBounds, format);
                }
            }

            // Draw caret (again, only if focused)
            if (Focused)
            {
                // The caret always sits at the left edge of the inner rectangle, whatever the text
                // length.
                DrawCaret(e.Graphics);
            }

            // Draw button if we're focused!
            if (DesignMode || (!string.IsNullOrEmpty(Text) && Focused))
            {
                // In the designer the button is always shown; at run time only when the control
                // has focus and Text is not empty.
                DrawButton(e.Graphics);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // A click on an unfocused control only takes focus and never counts as a button press.
            if (!Focused)
            {
                Select();
                return;
            }

            // Test the button press
            var location = PointToClient(MousePosition);

            // Clicks outside the button rectangle do nothing further.
            if (this.buttonBounds.Contains(location))
                OnButtonClicked();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            caretTimer.Start();
            // Set to true so the first paint after gaining focus shows the caret.
            drawCaret = true;

            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            caretTimer.Stop();
            drawCaret = false;

            Invalidate();
        }

        #region Extra Methods

        private void caretTimer_Tick(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void DrawCaret(Graphics graphics)
        {
            if (drawCaret)
            {
                // Draw the caret within the inner bounds
                int caretHeight = (int)Math.Ceiling(Font.GetHeight());

                // Centres the caret vertically, e.g. inner top 2, height 16 and a caret 13 high
                // give top = 2 + (16 - 13) / 2 = 3.
                int top = this.innerBounds.Top + (this.innerBounds.Height - caretHeight) / 2;
                int left = this.innerBounds.Left;

                // Draw caret
                graphics.DrawLine(Pens.Black, new Point(left, top), new Point(left, top + caretHeight));
                graphics.DrawLine(Pens.LightGray, new Point(left + 1, top), new Point(left + 1, top + caretHeight));
            }

            // Flipping on every focused paint means any repaint, not only a timer tick, advances
            // the blink.
            drawCaret = !drawCaret;
        }

        private void DrawButton(Graphics graphics)
        {
            if (graphics == null)
                return;

            // Draw button image inside the bounds
            var image = ButtonImage != null ? ButtonImage : Properties.Resources.datetime_clear;

            // Calculate button bounds if they haven't been set yet
            if (this.buttonBounds.IsEmpty)
            {
                // The button is a square as tall as the inner rectangle, placed at its right edge,
                // e.g. inner (2,2,96,16) gives (82,2,16,16).
                var buttonSize = new Size(innerBounds.Height, innerBounds.Height);

                this.buttonBounds = new Rectangle(this.innerBounds.Right - buttonSize.Width, this.innerBounds.Top, buttonSize.Width, buttonSize.Height);
            }

            // Draw border
            ControlPaint.DrawBorder3D(graphics, this.buttonBounds, Border3DStyle.Raised);

            // Calculate inner bounds
            var buttonInnerBounds = this.buttonBounds;
            // After this inset, a smaller image is centred in each axis, e.g. a 12x12 space and an
            // 8x8 image give an offset of 2. A larger image is drawn scaled to fit the space.
            buttonInnerBounds.Inflate(-1 * SystemInformation.Border3DSize.Width, -1 * SystemInformation.Border3DSize.Height);

            // Calculate draw bounds
            var buttonDrawBounds = new Rectangle(
                buttonInnerBounds.Width <= image.Width ? buttonInnerBounds.Left : buttonInnerBounds.Left + (buttonInnerBounds.Width - image.Width) / 2,
                buttonInnerBounds.Height <= image.Height ? buttonInnerBounds.Top : buttonInnerBounds.Top + (buttonInnerBounds.Height - image.Height) / 2,
                buttonInnerBounds.Width <= image.Width ? buttonInnerBounds.Width : image.Width,
                buttonInnerBounds.Height <= image.Height ? buttonInnerBounds.Height : image.Height);

            // Draw image inside bounds
            graphics.DrawImage(image, buttonDrawBounds);
        }

        /// <summary>
        /// Called when the button is clicked.
        /// </summary>
        protected virtual void OnButtonClicked()
        {
            // Text is emptied before the event is raised, so handlers already see the empty text,
            // and the change repaints through OnTextChanged.
            Text = string.Empty;

            // The event is raised only when at least one handler is attached.
            if (ButtonClick != null)
                ButtonClick(this, EventArgs.Empty);
        }

        #endregion
    }
}
