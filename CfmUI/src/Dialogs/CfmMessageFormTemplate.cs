/*
 * A modal dialog that shows one or more text items beside an icon, with one or two buttons, and
 * sizes itself to its text within limits taken from its owner. The constructor records the
 * designer's spacing around the label area and buttons, then creates one item per string through
 * itemType's parameterless constructor. Each layout pass runs LayoutForm. It measures the items
 * through CalculateLabelSize and CalculateItemTextBounds, turns on the scroll bar when the text is
 * too tall, resizes and centres the form, then places the buttons and stores each one's
 * DialogResult in its Tag for the click handlers. OnPaint draws the items inside the label area,
 * shifted by the scroll value. Subclasses can add a state column through StateColumnWidth,
 * MinimumItemHeight, CalculateItemStateBounds and DrawStateColumn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.WinForms;
using CfmUI.CustomControls;

namespace CfmUI.Dialogs {
    
    #region Design Notes

    // Window Layout:
    // ---------------------------------------------
    // |                                           |
    // |   ------------------------------    ---   |
    // |   |                            |    | |   |
    // |   |         Label              |    | |   |
    // |   |                            |    ---   |
    // |   ------------------------------          |
    // |                                           |
    // |     ---------        ---------            |
    // |     | Button|        | Button|            |
    // |     ---------        ---------            |
    // |                                           |
    // |                                           |
    // ---------------------------------------------

    // Element Positioning and Sizing Algorithm:

    // 1. Label width maximum = form width
    //    Label height maximum = form height - button height - 20 px(distance from label bottom to buttons top)

    // 2. Horizontal line wrap: 10 px extra padding in border

    // 3. If maximum form height is reached and still can't fit in all the text, a scroll viewer is enabled inside
    //    the message area to accomodate these text

    #endregion

    // Win form does not give a way to setting button text either in VS or in code, instead, they suggest users use
    // predefined functions to create message box with different button combinations

    public class CfmMessageFormTemplate : CfmMessageFormBase {
        
        // UI layout parameters
        protected const int messageAreaPaddingH = 10;
        protected const int messageAreaPaddingV = 10;
        /// <summary>
        /// Added under every item's measured height, so items sit this far apart and the total
        /// includes it after the last item too.
        /// </summary>
        protected const int itemExtraSpace = 10;
        /// <summary>
        /// Everything in the client area outside the label, captured once in the constructor.
        /// LayoutForm does nothing while either value is zero, as after the parameterless
        /// constructor.
        /// </summary>
        protected int formWidthExcludeLabel;                        // form properties classified and computed 
        protected int formHeightExcludeLabel;
        protected int buttonTopAndFormBottomDistance;
        protected int buttonRightAndFormRightDistance;
        /// <summary>
        /// Horizontal gap between the two buttons as laid out in the designer.
        /// </summary>
        protected int buttonPitch;
        
        protected MessageBoxButtons messageBoxButtons;
        /// <summary>
        /// Width kept to the right of the text for a subclass's state column; zero here means no
        /// column.
        /// </summary>
        protected virtual int StateColumnWidth { get { return 0; } }
        /// <summary>
        /// Smallest height an item may take before itemExtraSpace is added.
        /// </summary>
        protected virtual int MinimumItemHeight { get { return 0; } }
        /// <summary>
        /// The designer size, used by LayoutForm as the smallest size the form may shrink to.
        /// </summary>
        protected Size initialFormSize = Size.Empty;
        protected List<MessageFormItem> itemList = new List<MessageFormItem>();
        
        /// <summary>
        /// Leaves the layout fields at zero and the item list empty, so LayoutForm returns early.
        /// </summary>
        public CfmMessageFormTemplate() {
            InitializeComponent();
        }

        /// <summary>
        /// itemType needs a public parameterless constructor. Without one, GetConstructor returns
        /// null and Invoke throws. A type that is not a MessageFormItem makes the cast null, and
        /// setting ItemText throws.
        /// </summary>
        public CfmMessageFormTemplate(string caption, string[] messageStrings,
            MessageBoxButtons button, MessageBoxIcon icon, Form parent, Type itemType)
            : base(parent) {
            InitializeComponent();
            // These readings come straight after InitializeComponent, before any layout resizes
            // the form, so they describe the designer layout.
            initialFormSize = this.Size;
            formWidthExcludeLabel = this.ClientSize.Width - labelPlaceHolder.Size.Width;
            formHeightExcludeLabel = this.ClientSize.Height - labelPlaceHolder.Height;
            buttonTopAndFormBottomDistance = this.ClientSize.Height - buttonOK.Top;
            buttonRightAndFormRightDistance = this.ClientSize.Width - buttonCancel.Right;
            // Abs keeps the gap positive whichever button lies to the left.
            buttonPitch = Math.Abs(buttonCancel.Left - buttonOK.Right);
            foreach (string str in messageStrings) {
                System.Reflection.ConstructorInfo ctor = itemType.GetConstructor(new Type[0]);
                MessageFormItem item = ctor.Invoke(null) as MessageFormItem;
                item.ItemText = str;
                itemList.Add(item);
            }
            Text = caption;
            messageBoxButtons = button;
            SetIcon(icon);
        }

        #region Event handlers
        
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Text is painted by hand after the base paint rather than through the label's own
            // Text.
            DrawMessageStrings(e.Graphics);
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            LayoutForm();
        }

        private void cfmScrollBar_ValueChanged(object sender, EventArgs e) {
            // The painted text is offset by the scroll value, so a full repaint is needed whenever
            // it changes.
            this.Invalidate();
        }
        
        private void buttonOK_Click(object sender, EventArgs e) {
            // LayoutButtons sets the Tag. None marks a button that should be hidden, so clicking
            // one trips the assert.
            System.Diagnostics.Trace.Assert((DialogResult)buttonOK.Tag != DialogResult.None);
            CloseForm((DialogResult)buttonOK.Tag);
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            System.Diagnostics.Trace.Assert((DialogResult)buttonCancel.Tag != DialogResult.None);
            CloseForm((DialogResult)buttonCancel.Tag);
        }
        
        #endregion

        protected void CloseForm(DialogResult retValue) {
            DialogResult = retValue;
            Close();
        }

        /// <summary>
        /// Asterisk, Question, Hand and Exclamation also cover Information, Error/Stop and Warning,
        /// which share their enum values. Any other value, such as None, clears the picture.
        /// </summary>
        private void SetIcon(MessageBoxIcon icon) {
            Image image = null;
            switch (icon) {
                case MessageBoxIcon.Asterisk:
                    image = Properties.Resources.info_48X48; break;
                case MessageBoxIcon.Question:
                    image = Properties.Resources.question_48X48; break;
                case MessageBoxIcon.Hand:
                    image = Properties.Resources.error_48X48; break;
                case MessageBoxIcon.Exclamation:
                    image = Properties.Resources.warning_48X48; break;
            }
            pictureBoxIcon.Image = image;
        }

        #region Form Layout Calculations

        private void LayoutForm() {                
            // Needs an owner to size against, and the values captured by the constructor.
            if (Owner == null || formWidthExcludeLabel == 0 || formHeightExcludeLabel == 0)
                return;

            // Calculate the form total size: client size + border size.
            Size ownerSize = Owner.Size;
            // The form may take 80% of the owner's width and all of its height. An owner of
            // 1000×700 gives a limit of 800×700.
            Size formBounds = new Size((int)Math.Ceiling(ownerSize.Width * 0.8), ownerSize.Height);

            // Converts the non-label client space into full window size, borders and caption
            // included, so the label's largest size is the bounds minus this.
            Size formHoriontalPadding = this.SizeFromClientSize(
                new Size(formWidthExcludeLabel, formHeightExcludeLabel));

            int maxFormWidthAvailable = formBounds.Width - formHoriontalPadding.Width;
            int maxFormHeightAvailable = formBounds.Height - formHoriontalPadding.Height;
            
            Size labelSize = CalculateLabelSize(maxFormWidthAvailable, maxFormHeightAvailable);

            // The form doesn't resize itself lower than the initial size.
            Size minSize = new Size(Math.Min(initialFormSize.Width, formBounds.Width), Math.Min(initialFormSize.Height, formBounds.Height));

            int formWidth = labelSize.Width + formHoriontalPadding.Width;
            // When the text needs less than the minimum, the label grows to fill. Label 200 plus
            // padding 150 gives 350. Against a minimum of 400 the form becomes 400 and the label
            // 250.
            if (formWidth < minSize.Width)
            {
                formWidth = minSize.Width;
                labelSize.Width = formWidth - formHoriontalPadding.Width;
            }

            int formHeight = labelSize.Height + formHoriontalPadding.Height;
            if (formHeight < minSize.Height)
            {
                formHeight = minSize.Height;
                labelSize.Height = formHeight - formHoriontalPadding.Height;
            }

            this.Size = new Size(formWidth, formHeight);
            CenterToParent();   // place it in the middle of the owner

            labelPlaceHolder.Size = labelSize;

            // Fixed to the inside right edge of the label area, at its top.
            if (cfmScrollBar.Visible) {
                cfmScrollBar.Location = new Point(
                    labelPlaceHolder.Location.X + labelPlaceHolder.Width - cfmScrollBar.Width,
                    labelPlaceHolder.Location.Y);
            }

            pictureBoxIcon.Top = labelPlaceHolder.Top + messageAreaPaddingV;   // Always aligned with label.Top

            // Runs after the new Size is set, since button positions come from ClientSize.
            LayoutButtons();
            
            #region Sanity Check

            Size deltaSize = this.Size;
            // Both sides must again equal label plus padding. A window size clamped by the system
            // would break this and trip the assert.
            if (deltaSize.Height - labelPlaceHolder.Height != formHoriontalPadding.Height
                || this.Size.Width - labelPlaceHolder.Width != formHoriontalPadding.Width) {
                System.Diagnostics.Trace.Assert(false);
            }

            #endregion
        }

        private void LayoutButtons() {
            int buttonLocY, buttonLocXOK, buttonLocXNo;
            // Keeps the designer's distance from the button tops to the bottom of the client area.
            buttonLocY = this.ClientSize.Height - buttonTopAndFormBottomDistance;

            #region Calculate button location

            if (messageBoxButtons == MessageBoxButtons.OK) {
                buttonLocXOK = ClientSize.Width / 2 - this.buttonOK.Width / 2; // center it horizontally

                buttonOK.Location = new Point(buttonLocXOK, buttonLocY);
                buttonOK.Text = Properties.Resources.MessageBoxButtonTextClose;
                buttonOK.Visible = true;
                buttonCancel.Visible = false;
                buttonOK.Tag = DialogResult.OK;
                buttonCancel.Tag = DialogResult.None;
            }
            else if (messageBoxButtons == MessageBoxButtons.YesNo
                || messageBoxButtons == MessageBoxButtons.OKCancel
                || messageBoxButtons == MessageBoxButtons.RetryCancel) {
                // Centres the pair around the middle of the client area. Width 400, button 80 and
                // pitch 20 put OK at 110 to 190 and Cancel at 210.
                buttonLocXOK = ClientSize.Width / 2 - this.buttonOK.Width - buttonPitch / 2;
                buttonOK.Location = new Point(buttonLocXOK, buttonLocY);
                buttonOK.Text = Properties.Resources.MessageBoxButtonTextYes;
                // A default only; the branch below replaces it for each button set.
                buttonOK.Tag = DialogResult.OK;

                buttonLocXNo = buttonOK.Right + buttonPitch;
                buttonCancel.Location = new Point(buttonLocXNo, buttonLocY);
                buttonCancel.Text = Properties.Resources.MessageBoxButtonTextNo;

                buttonOK.Visible = true;
                buttonCancel.Visible = true;

                if (messageBoxButtons == MessageBoxButtons.YesNo) {
                    buttonOK.Tag = DialogResult.Yes;
                    buttonCancel.Tag = DialogResult.No;
                }
                else if (messageBoxButtons == MessageBoxButtons.OKCancel) {
                    buttonOK.Tag = DialogResult.OK;
                    buttonCancel.Tag = DialogResult.Cancel;
                }
                else if (messageBoxButtons == MessageBoxButtons.RetryCancel) {
                    buttonOK.Tag = DialogResult.Retry;
                    buttonCancel.Tag = DialogResult.Cancel;
                }
            }
            else {  // MessageBoxButtons.AbortRetryIgnore and MessageBoxButtons.YesNoCancel
                // Other button sets assert, then fall back to a single right-aligned Close button
                // that returns OK.
                System.Diagnostics.Trace.Assert(false);
                
                buttonLocXOK = ClientSize.Width - buttonRightAndFormRightDistance - this.buttonOK.Width;
                buttonOK.Location = new Point(buttonLocXOK, buttonLocY);
                buttonOK.Text = Properties.Resources.MessageBoxButtonTextClose;

                buttonOK.Visible = true;
                buttonCancel.Visible = false;
                buttonOK.Tag = DialogResult.OK;
                buttonCancel.Tag = DialogResult.None;
            }

            #endregion
        }
        
        /// <summary>
        /// Also sets the scroll bar's visibility and range, and calls CalculateItemStateBounds, as
        /// side effects. Returns Size.Empty when there is no room at all.
        /// </summary>
        private Size CalculateLabelSize(int maxAvailableWidth, int maxAvialableHeight) {
            if (maxAvailableWidth <= 0 || maxAvialableHeight <= 0) {
                System.Diagnostics.Trace.Assert(false);
                return Size.Empty;
            }

            int labelWidth = 0, labelHeight = 0;
            Font font = this.Font;

            using (Graphics graphics = this.CreateGraphics()) {
                // Room for the text alone: both side paddings and the state column are taken off.
                int maxWidth = maxAvailableWidth - (2 * messageAreaPaddingH + StateColumnWidth);
                int maxHeight = maxAvialableHeight - 2 * messageAreaPaddingV;

                Size labelTextSize = CalculateItemTextBounds(
                    graphics, font, maxWidth, MinimumItemHeight);

                bool showScrollBar = false;
                if (labelTextSize.Height > maxHeight) {     // need scroll bar
                    showScrollBar = true;
                    maxWidth -= cfmScrollBar.Width;
                    // Measured again because the narrower width can rewrap lines and change the
                    // height.
                    labelTextSize = CalculateItemTextBounds(graphics, font, maxWidth, MinimumItemHeight);
                }

                // The state column starts just right of the widest text.
                CalculateItemStateBounds(messageAreaPaddingH + labelTextSize.Width);

                int labelTextWithPaddingWidth = 2 * messageAreaPaddingH + labelTextSize.Width + StateColumnWidth;
                if (showScrollBar) {    // reset scroll bar range and size
                    cfmScrollBar.Visible = true;

                    int fontHeight = (int)font.Height;
                    int smallChange = fontHeight;
                    int largeChange = 2 * fontHeight;

                    cfmScrollBar.Minimum = 0;
                    // Scrolling covers the height that does not fit, plus one large step. For
                    // example, text 500 high, room 300 and font height 15 give 200 + 30 = 230.
                    cfmScrollBar.Maximum = labelTextSize.Height - maxHeight + largeChange;
                    cfmScrollBar.LargeChange = largeChange;
                    cfmScrollBar.SmallChange = smallChange;
                    // With scrolling, the label takes all the available height, padding included.
                    cfmScrollBar.Height = maxAvialableHeight;

                    labelWidth = labelTextWithPaddingWidth + cfmScrollBar.Width;
                    labelHeight = cfmScrollBar.Height;
                }
                else {
                    cfmScrollBar.Visible = false;
                    labelWidth = labelTextWithPaddingWidth;
                    // Without scrolling, the label is the text height plus top and bottom padding.
                    labelHeight = labelTextSize.Height + 2 * messageAreaPaddingV;
                }
            }

            return new Size(labelWidth, labelHeight);
        }

        // items are single-line strings or multi-line wrapped strings based on distance between matrix vertical representation
        private Size CalculateItemTextBounds(Graphics graphics, Font font, int maxAvailableWidth, int minLineHeight) {
            if (maxAvailableWidth <= 0) {
                System.Diagnostics.Trace.Assert(false);
                return Size.Empty;
            }

            int vertPos = 0;
            int itemWidth = 0;
            foreach (MessageFormItem item in itemList) {
                // Passing a width makes MeasureString wrap at it, so long items grow taller rather
                // than wider.
                SizeF sizeText = graphics.MeasureString(item.ItemText, font, maxAvailableWidth);
                // A measured height of 31.2 rounds up to 32, then 42 with the extra space, when
                // MinimumItemHeight is 0.
                int itemHeight = Math.Max((int)Math.Ceiling(sizeText.Height), minLineHeight)
                    + itemExtraSpace;

                // Stored relative to the label's origin and stacked downwards. OnPaint adds the
                // label position and the scroll offset.
                item.TextBounds = new Rectangle(
                    messageAreaPaddingH, messageAreaPaddingV + vertPos,
                    (int)Math.Ceiling(sizeText.Width), itemHeight);

                itemWidth = Math.Max(itemWidth, (int)Math.Ceiling(sizeText.Width));
                vertPos += itemHeight;
            }

            // The widest item's width, and the stacked height of all items including each one's
            // extra space.
            return new Size(itemWidth, vertPos);
        }
        
        #endregion
        
        // Seperate item text and state to allow centered vertical placement of state image as oppose to first row placement
        protected virtual void DrawMessageStrings(Graphics graphics) {
            // Draw a thin rectangle around the text to allow clear definition
            // of the area where text is displayed in relation with the scroll bars.
            if (cfmScrollBar.Visible) {
                // The outline is drawn only when scrolling, to mark the edge the text scrolls
                // past.
                using (Pen pen = new Pen(Color.FromArgb(180, Color.DimGray), 0.5f)) {
                    graphics.DrawRectangle(pen, new Rectangle(labelPlaceHolder.Location, labelPlaceHolder.Size));
                }
            }

            Rectangle textClipRect = labelPlaceHolder.Bounds;
            // Shrunk one pixel on every side so scrolled text never paints over the label's
            // border.
            textClipRect.Inflate(-1, -1);

            graphics.SetClip(textClipRect);

            using (Brush foreBrush = new SolidBrush(ForeColor)) {
                Font font = this.Font;

                int horizontalPos = labelPlaceHolder.Location.X;
                // Subtracting the scroll value moves all items up together as the user scrolls.
                int verticalPos = labelPlaceHolder.Location.Y -
                    (cfmScrollBar.Visible ? cfmScrollBar.Value : 0);

                foreach (MessageFormItem item in itemList) {
                    Rectangle mainRect = item.TextBounds;
                    // Each item's label-relative bounds are turned into form coordinates.
                    mainRect.Offset(horizontalPos, verticalPos);
                    graphics.DrawString(item.ItemText, font, foreBrush, mainRect);
                    DrawStateColumn(graphics, item, horizontalPos, verticalPos);
                }
            }
        }

        /// <summary>
        /// Hook for subclasses to place state images from the given left edge; nothing here.
        /// </summary>
        protected virtual void CalculateItemStateBounds(int left) {
            return;
        }

        /// <summary>
        /// Hook for subclasses to draw each item's state; nothing here.
        /// </summary>
        protected virtual void DrawStateColumn(Graphics graphics, MessageFormItem item, int xOffset, int yOffset) {
            return;
        }
        
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most sizes and positions come from the form's resources. The constructor then reads them
        /// to derive the spacing fields.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMessageFormTemplate));
            this.buttonOK = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.labelPlaceHolder = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.cfmScrollBar = new CfmUI.CustomControls.CfmScrollBarV();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonOK.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonOK.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TextMaximumFontSize = ((byte)(70));
            this.buttonOK.TextMinimumFontSize = ((byte)(2));
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelPlaceHolder
            // 
            this.labelPlaceHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.labelPlaceHolder, "labelPlaceHolder");
            this.labelPlaceHolder.Name = "labelPlaceHolder";
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Image = global::CfmUI.Properties.Resources.info_48X48;
            resources.ApplyResources(this.pictureBoxIcon, "pictureBoxIcon");
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonCancel.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonCancel.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TextMaximumFontSize = ((byte)(70));
            this.buttonCancel.TextMinimumFontSize = ((byte)(2));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // cfmScrollBar
            // 
            this.cfmScrollBar.BackColor = System.Drawing.Color.Transparent;
            this.cfmScrollBar.LargeChange = 10;
            resources.ApplyResources(this.cfmScrollBar, "cfmScrollBar");
            this.cfmScrollBar.Maximum = 100;
            this.cfmScrollBar.MimicWindowsScrollBar = true;
            this.cfmScrollBar.Minimum = 0;
            this.cfmScrollBar.MinimumSize = new System.Drawing.Size(20, 20);
            this.cfmScrollBar.Name = "cfmScrollBar";
            this.cfmScrollBar.SmallChange = 1;
            this.cfmScrollBar.Value = 0;
            this.cfmScrollBar.ValueChanged += new System.EventHandler(this.cfmScrollBar_ValueChanged);
            // 
            // CfmMessageFormTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cfmScrollBar);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.labelPlaceHolder);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CfmMessageFormTemplate";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        protected RENTAVIA.WinForms.VistaButton.VistaButton buttonOK;
        protected System.Windows.Forms.Label labelPlaceHolder;
        protected System.Windows.Forms.PictureBox pictureBoxIcon;
        /// <summary>
        /// Hidden unless CalculateLabelSize finds the text too tall for the available height.
        /// </summary>
        protected CfmScrollBarV cfmScrollBar;
        protected RENTAVIA.WinForms.VistaButton.VistaButton buttonCancel;

    }
}
