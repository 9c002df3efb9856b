/*
 * A text box that adds an edit session with Accept and Cancel, a focus background colour, a
 * watermark shown while it is empty and unfocused, optional per-key numeric filtering and
 * culture-dependent IME settings. The controlActivated flag links key input to change
 * notification: a key press turns it on, OnTextChanged raises OnTextChangedEvent only while it is
 * on, and Accept or Cancel turn it off. beforeText holds the last accepted text that Cancel
 * returns to. The watermark is drawn in WndProc after the base WM_PAINT handling, using
 * WatermarkText and WatermarkColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    public class CfmTextBox : System.Windows.Forms.TextBox
    {
        private IContainer components;

        #region Properties
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Ivory")]
        public Color BackOnFocusColor { get; set; }

        [DefaultValue("")]
        [Localizable(true)]
        [Category("Appearance")]
        public string WatermarkText
        {
            get { return watermarkText; }
            set
            {
                watermarkText = value;
                this.Invalidate();
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Gray")]
        public Color WatermarkColor
        {
            get { return watermarkColor; }
            set
            {
                watermarkColor = value;
                this.Invalidate();
            } 
        }

        [Category("Behavior")]
        [DefaultValue(typeof(Boolean), "true")]
        public Boolean AllowSpace
        {
            get { return allowSpace; }
            set
            {
                allowSpace = value;
            }
        }

        [Category("Behavior")]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean NumericText
        {
            get { return numericText; }
            set
            {
                numericText = value;
            }
        }

        /// <summary>
        /// Starts empty, so Cancel before any Accept clears the box.
        /// </summary>
        private String beforeText = "";
        /// <summary>
        /// Holds the colour from before focus so OnLeave can restore it.
        /// </summary>
        private Color textBoxBackColor = Color.Empty;
        private Color watermarkColor = Color.Gray;
        #endregion

        #region Constructor
        public CfmTextBox() 
            : base()
        {
            InitializeComponent();
            this.BackColor = Color.LightGray;
            // With these defaults, entering the box saves LightGray and shows Ivory, and leaving
            // it restores LightGray.
            BackOnFocusColor = Color.Ivory;
            WatermarkColor = Color.Gray;
        }

        #endregion

        #region Public Method
        public void Cancel()
        {
            // Setting Text raises OnTextChanged while controlActivated is still true, so
            // OnTextChangedEvent fires for the restore before the flag is cleared.
            this.Text = beforeText;
            controlActivated = false;
        }

        public void Accept()
        {
            beforeText = this.Text;
            controlActivated = false;
        }
        #endregion

        #region  Override Event Handler
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.KeyCode == Keys.OemClear)  // clear key of the numeric keypad
            {
                this.Clear();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Raised before the base, so OnTextChangedEvent handlers run ahead of TextChanged
            // handlers; text set in code before any key press raises no OnTextChangedEvent.
            if (controlActivated)
                if (OnTextChangedEvent != null)
                    OnTextChangedEvent(this, e);

            base.OnTextChanged(e);            
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Set for every key, even one the numeric filter rejects below.
            controlActivated = true;
            if (numericText) 
            {
                // Separators come from the current culture, e.g. de-DE allows ',' as decimal and
                // '.' as group separator; each is compared as a whole string with the one typed
                // character, and position is not checked, so the text can still fail to parse
                // later.
                System.Globalization.NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
                string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
                string groupSeparator = numberFormatInfo.NumberGroupSeparator;
                string negativeSign = numberFormatInfo.NegativeSign;

                string keyInput = e.KeyChar.ToString();

                if (Char.IsDigit(e.KeyChar))
                {
                    // Digits are OK
                }
                else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator) || keyInput.Equals(negativeSign))
                {
                    // Decimal separator is OK
                    //Group separator (Thousands separator) is OK
                
                }
                else if (e.KeyChar == '\b')
                {
                    // Backspace key is OK
                }
                else if (allowSpace && e.KeyChar == ' ')
                {
                    // Space key is OK
                }
                else
                {
                    // Swallow this invalid key and beep
                    e.Handled = true;
                    Console.Beep(200, 50);
                }
            }

        }

        

        public Int32 IntValue
        {
            get
            {
                // Int32.Parse uses the current culture with integer style, so empty text or text
                // with a decimal or group separator throws FormatException, e.g. 1,234 in en-US.
                return Int32.Parse(this.Text);
            }
        }

        public decimal DecimalValue
        {
            get
            {
                // Accepts the sign, decimal and group separators of the current culture, e.g.
                // 1,234.5 in en-US; empty or malformed text throws FormatException.
                return decimal.Parse(this.Text);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
           textBoxBackColor = this.BackColor;
           this.BackColor = BackOnFocusColor ;

            base.OnEnter(e);

        }

        protected override void OnLeave(EventArgs e)
        {
            this.BackColor = textBoxBackColor;
            base.OnLeave(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            // Switches the keyboard input language to the one matching the current UI culture
            // before the IME mode is chosen.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(System.Threading.Thread.CurrentThread.CurrentUICulture);

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
            {
                if (!this.NumericText)
                {
                    // Chosen by the control's Name, so renaming one of these boxes changes whether
                    // the IME is turned on for it.
                    switch (this.Name)
                    {
                        case ("textBoxActivationKey"):
                        case ("textBoxRecogniZeProductKey"):
                        case ("textBoxBPCProductKey"):
                        case ("textBoxIBIProductKey"):
                        case ("address"):
                        case ("rootPath"):
                            this.ImeMode = ImeMode.Disable;
                            break;
                        default:
                            this.ImeMode = ImeMode.On;
                            break;
                    }
                }
                else
                {
                    this.ImeMode = ImeMode.Disable;
                }
            }
            else
            {
                this.ImeMode = ImeMode.Disable;
            }

            base.OnGotFocus(e);
        }
        #endregion

        #region OnPaint
        const int WM_PAINT = 0x000F;
        private bool controlActivated = false;
        protected override void WndProc(ref Message m)
        {
            Boolean paint = false;
            switch (m.Msg)
            {
                case WM_PAINT:
                    // Decided before the base handles the message, and the drawing comes after it,
                    // so the watermark lands on top of what the text box paints.
                    if (!this.Focused && String.IsNullOrEmpty(this.Text) && !String.IsNullOrEmpty(WatermarkText))
                        paint = true;
                    break;
            }

            base.WndProc(ref m);

            if (paint)
            {
                using (Graphics graphics = this.CreateGraphics())
                    DrawWatermarkText(graphics);
            }
        }

        private void DrawWatermarkText(Graphics graphics)
        {
            if (graphics == null)
                throw new ArgumentNullException();

            // Draws in an italic copy of the control's font, centred vertically in the client area
            // and at the near edge horizontally.
            using (Font font = new Font(this.Font, FontStyle.Italic))
            using (Brush brush = new SolidBrush(WatermarkColor))
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;

                graphics.DrawString(WatermarkText, font, brush, this.ClientRectangle, stringFormat);
            }
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Raised from OnTextChanged only after a key press since the last Accept or Cancel.
        /// </summary>
        public event EventHandler OnTextChangedEvent;
        private String watermarkText;
        private Boolean allowSpace;
        private Boolean numericText;

    }
}
