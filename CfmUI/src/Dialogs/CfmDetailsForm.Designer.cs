namespace CfmUI.Dialogs
{
    partial class CfmDetailsForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZalrorioUIControls.Keyboard.OnscreenKeyboard onscreenKeyboard;
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnMenu4;
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnMenu3;
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnMenu1;
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnMenu2;

        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageBlank;

        protected RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnMenu1;
        protected RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnMenu2;
        protected RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnMenu3;
        protected RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnMenu4;

        private RENTAVIA.WinForms.PanelEx.PanelEx panelHeader;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlKeyboard;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePagePreview;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageKeyboard;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageDatePicker;
        private ZalrorioUIControls.CommonControls.PictureBoxControl customCfmPictureBox;
        protected ZalrorioUIControls.DateTimePicker.DatePicker datePicker;
        protected ZalrorioUIControls.DateTimePicker.TimePicker timePicker;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageTimePicker;
        protected RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlMenu;

        #region For Dialog Extending
        
        private int HDW = 160;    // header width
        private int HDX = 8;      // header start x
        private int HDY = 8;      // header start y
        private int mMainPanelExtendedSize = 306;

        public int MainPanelExtendedSize
        {
            get
            {
                return mMainPanelExtendedSize;
            }
            set
            {
                mMainPanelExtendedSize = value;
            }
        }
        protected RENTAVIA.WinForms.MultiPanel.MultiPaneControl MultiPaneControlMenu
        {
            get
            {
                return multiPaneControlMenu;
            }
        }

        protected System.Drawing.Point expandedLeftTopPositionMainPanel = new System.Drawing.Point(0, 0);
        protected System.Drawing.Point expandedRightBottomPositionMainPanel = new System.Drawing.Point(1020, 300);
        protected System.Drawing.Point collapsedLeftTopPositionMainPanel = new System.Drawing.Point(0, 44);
        protected System.Drawing.Point collapsedRightBottomPositionMainPanel = new System.Drawing.Point(1020, 300);

        protected System.Drawing.Point expandedLeftTopPositionKeybPanel = new System.Drawing.Point(0, 0);
        protected System.Drawing.Point expandedRightBottomPositionKeybPanel = new System.Drawing.Point(1020, 245);
        protected System.Drawing.Point collapsedLeftTopPositionKeybPanel = new System.Drawing.Point(0, 0);

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.multiPaneControlKeyboard = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.multiPanePageKeyboard = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.onscreenKeyboard = new ZalrorioUIControls.Keyboard.OnscreenKeyboard();
            this.multiPanePageTimePicker = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.timePicker = new ZalrorioUIControls.DateTimePicker.TimePicker();
            this.multiPanePageDatePicker = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.datePicker = new ZalrorioUIControls.DateTimePicker.DatePicker();
            this.multiPanePagePreview = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.customCfmPictureBox = new ZalrorioUIControls.CommonControls.PictureBoxControl();
            this.multiPanePageBlank = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.panelHeader = new RENTAVIA.WinForms.PanelEx.PanelEx();
            this.btnMenu4 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnMenu3 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnMenu1 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnMenu2 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.multiPaneControlMenu = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnMenu1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.panelbtnMenu2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.panelbtnMenu3 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.panelbtnMenu4 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.multiPaneControlKeyboard.SuspendLayout();
            this.multiPanePageKeyboard.SuspendLayout();
            this.multiPanePageTimePicker.SuspendLayout();
            this.multiPanePageDatePicker.SuspendLayout();
            this.multiPanePagePreview.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.multiPaneControlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // multiPaneControlKeyboard
            // 
            this.multiPaneControlKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiPaneControlKeyboard.Controls.Add(this.multiPanePageKeyboard);
            this.multiPaneControlKeyboard.Controls.Add(this.multiPanePageTimePicker);
            this.multiPaneControlKeyboard.Controls.Add(this.multiPanePageDatePicker);
            this.multiPaneControlKeyboard.Controls.Add(this.multiPanePagePreview);
            this.multiPaneControlKeyboard.Controls.Add(this.multiPanePageBlank);
            this.multiPaneControlKeyboard.Location = new System.Drawing.Point(8, 232);
            this.multiPaneControlKeyboard.Name = "multiPaneControlKeyboard";
            this.multiPaneControlKeyboard.SelectedIndex = 0;
            this.multiPaneControlKeyboard.SelectedPage = this.multiPanePageKeyboard;
            this.multiPaneControlKeyboard.SelectedTab = this.multiPanePageKeyboard;
            this.multiPaneControlKeyboard.Size = new System.Drawing.Size(990, 376);
            this.multiPaneControlKeyboard.TabIndex = 1;
            this.multiPaneControlKeyboard.TabStop = false;
            // 
            // multiPanePageKeyboard
            // 
            this.multiPanePageKeyboard.Border = true;
            this.multiPanePageKeyboard.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageKeyboard.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.multiPanePageKeyboard.BorderWidth = 1;
            this.multiPanePageKeyboard.Caption = false;
            this.multiPanePageKeyboard.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageKeyboard.CaptionHeight = 24;
            this.multiPanePageKeyboard.CaptionText = "Panel";
            this.multiPanePageKeyboard.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageKeyboard.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageKeyboard.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageKeyboard.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageKeyboard.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageKeyboard.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageKeyboard.Controls.Add(this.onscreenKeyboard);
            this.multiPanePageKeyboard.Font = new System.Drawing.Font("Verdana", 12F);
            this.multiPanePageKeyboard.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageKeyboard.ImageInCaption = null;
            this.multiPanePageKeyboard.ImageShow = false;
            this.multiPanePageKeyboard.Name = "multiPanePageKeyboard";
            this.multiPanePageKeyboard.Padding = new System.Windows.Forms.Padding(10);
            this.multiPanePageKeyboard.Size = new System.Drawing.Size(990, 376);
            this.multiPanePageKeyboard.TabIndex = 0;
            this.multiPanePageKeyboard.TextAntialias = true;
            // 
            // onscreenKeyboard
            // 
            this.onscreenKeyboard.BackColor = System.Drawing.Color.DarkGray;
            this.onscreenKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onscreenKeyboard.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onscreenKeyboard.ForeColor = System.Drawing.Color.Black;
            this.onscreenKeyboard.KeyBackColor = System.Drawing.Color.SlateGray;
            this.onscreenKeyboard.KeyForeColor = System.Drawing.Color.White;
            this.onscreenKeyboard.Location = new System.Drawing.Point(10, 10);
            this.onscreenKeyboard.Margin = new System.Windows.Forms.Padding(0);
            this.onscreenKeyboard.Name = "onscreenKeyboard";
            this.onscreenKeyboard.Size = new System.Drawing.Size(970, 356);
            this.onscreenKeyboard.TabIndex = 0;
            this.onscreenKeyboard.TabStop = false;
            // 
            // multiPanePageTimePicker
            // 
            this.multiPanePageTimePicker.Border = true;
            this.multiPanePageTimePicker.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageTimePicker.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.multiPanePageTimePicker.BorderWidth = 1;
            this.multiPanePageTimePicker.Caption = false;
            this.multiPanePageTimePicker.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageTimePicker.CaptionHeight = 24;
            this.multiPanePageTimePicker.CaptionText = "Panel";
            this.multiPanePageTimePicker.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageTimePicker.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageTimePicker.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageTimePicker.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.multiPanePageTimePicker.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageTimePicker.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageTimePicker.Controls.Add(this.timePicker);
            this.multiPanePageTimePicker.Font = new System.Drawing.Font("Verdana", 12F);
            this.multiPanePageTimePicker.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageTimePicker.ImageInCaption = null;
            this.multiPanePageTimePicker.ImageShow = false;
            this.multiPanePageTimePicker.Name = "multiPanePageTimePicker";
            this.multiPanePageTimePicker.Size = new System.Drawing.Size(990, 376);
            this.multiPanePageTimePicker.TabIndex = 3;
            this.multiPanePageTimePicker.TextAntialias = true;
            // 
            // timePicker
            // 
            this.timePicker.BackColor = System.Drawing.Color.DarkGray;
            this.timePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timePicker.Location = new System.Drawing.Point(0, 0);
            this.timePicker.Margin = new System.Windows.Forms.Padding(0);
            this.timePicker.MinimumSize = new System.Drawing.Size(0, 0);
            this.timePicker.Name = "timePicker";
            this.timePicker.Padding = new System.Windows.Forms.Padding(200, 60, 200, 60);
            this.timePicker.SelectedTime = new System.Nullable<System.DateTime>(new System.DateTime(2009, 5, 1, 0, 0, 0, 0));
            this.timePicker.Size = new System.Drawing.Size(990, 376);
            this.timePicker.TabIndex = 0;
            this.timePicker.TabStop = false;
            // 
            // multiPanePageDatePicker
            // 
            this.multiPanePageDatePicker.Border = true;
            this.multiPanePageDatePicker.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageDatePicker.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.multiPanePageDatePicker.BorderWidth = 1;
            this.multiPanePageDatePicker.Caption = false;
            this.multiPanePageDatePicker.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageDatePicker.CaptionHeight = 24;
            this.multiPanePageDatePicker.CaptionText = "Panel";
            this.multiPanePageDatePicker.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageDatePicker.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageDatePicker.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageDatePicker.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.multiPanePageDatePicker.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageDatePicker.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageDatePicker.Controls.Add(this.datePicker);
            this.multiPanePageDatePicker.Font = new System.Drawing.Font("Verdana", 12F);
            this.multiPanePageDatePicker.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageDatePicker.ImageInCaption = null;
            this.multiPanePageDatePicker.ImageShow = false;
            this.multiPanePageDatePicker.Name = "multiPanePageDatePicker";
            this.multiPanePageDatePicker.Padding = new System.Windows.Forms.Padding(10);
            this.multiPanePageDatePicker.Size = new System.Drawing.Size(990, 376);
            this.multiPanePageDatePicker.TabIndex = 2;
            this.multiPanePageDatePicker.TextAntialias = true;
            // 
            // datePicker
            // 
            this.datePicker.BackColor = System.Drawing.Color.DarkGray;
            this.datePicker.BackgroundColor = System.Drawing.Color.Empty;
            this.datePicker.BorderColor = System.Drawing.Color.Transparent;
            this.datePicker.DayButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePicker.DayButtonForeColor = System.Drawing.Color.White;
            this.datePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datePicker.GridLineColor = System.Drawing.Color.Transparent;
            this.datePicker.Location = new System.Drawing.Point(10, 10);
            this.datePicker.Margin = new System.Windows.Forms.Padding(0);
            this.datePicker.MinimumSize = new System.Drawing.Size(0, 0);
            this.datePicker.Name = "datePicker";
            this.datePicker.SelectedDate = null;
            this.datePicker.Size = new System.Drawing.Size(970, 356);
            this.datePicker.TabIndex = 0;
            this.datePicker.WeekdayRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePicker.YearMonthButtonBackColor = System.Drawing.Color.LightSlateGray;
            // 
            // multiPanePagePreview
            // 
            this.multiPanePagePreview.Border = true;
            this.multiPanePagePreview.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePagePreview.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.multiPanePagePreview.BorderWidth = 1;
            this.multiPanePagePreview.Caption = false;
            this.multiPanePagePreview.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePagePreview.CaptionHeight = 24;
            this.multiPanePagePreview.CaptionText = "Panel Caption";
            this.multiPanePagePreview.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePagePreview.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePagePreview.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePagePreview.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.multiPanePagePreview.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePagePreview.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePagePreview.Controls.Add(this.customCfmPictureBox);
            this.multiPanePagePreview.Font = new System.Drawing.Font("Verdana", 12F);
            this.multiPanePagePreview.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePagePreview.ImageInCaption = null;
            this.multiPanePagePreview.ImageShow = false;
            this.multiPanePagePreview.Name = "multiPanePagePreview";
            this.multiPanePagePreview.Padding = new System.Windows.Forms.Padding(10);
            this.multiPanePagePreview.Size = new System.Drawing.Size(990, 376);
            this.multiPanePagePreview.TabIndex = 4;
            this.multiPanePagePreview.TextAntialias = true;
            // 
            // customCfmPictureBox
            // 
            this.customCfmPictureBox.BackColor = System.Drawing.Color.DarkGray;
            this.customCfmPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customCfmPictureBox.Image = null;
            this.customCfmPictureBox.Location = new System.Drawing.Point(10, 10);
            this.customCfmPictureBox.Name = "customCfmPictureBox";
            this.customCfmPictureBox.Position = 0;
            this.customCfmPictureBox.Size = new System.Drawing.Size(970, 356);
            this.customCfmPictureBox.TabIndex = 0;
            this.customCfmPictureBox.TabStop = false;
            // 
            // multiPanePageBlank
            // 
            this.multiPanePageBlank.Border = true;
            this.multiPanePageBlank.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageBlank.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.multiPanePageBlank.BorderWidth = 1;
            this.multiPanePageBlank.Caption = false;
            this.multiPanePageBlank.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageBlank.CaptionHeight = 24;
            this.multiPanePageBlank.CaptionText = "Panel Caption";
            this.multiPanePageBlank.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageBlank.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageBlank.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageBlank.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.multiPanePageBlank.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageBlank.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageBlank.Font = new System.Drawing.Font("Verdana", 12F);
            this.multiPanePageBlank.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageBlank.ImageInCaption = null;
            this.multiPanePageBlank.ImageShow = false;
            this.multiPanePageBlank.Name = "multiPanePageBlank";
            this.multiPanePageBlank.Size = new System.Drawing.Size(990, 376);
            this.multiPanePageBlank.TabIndex = 5;
            this.multiPanePageBlank.TextAntialias = true;
            // 
            // panelHeader
            // 
            this.panelHeader.Border = true;
            this.panelHeader.BorderColor = System.Drawing.Color.DimGray;
            this.panelHeader.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.panelHeader.BorderWidth = 1;
            this.panelHeader.Caption = false;
            this.panelHeader.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelHeader.CaptionHeight = 24;
            this.panelHeader.CaptionText = "Panel";
            this.panelHeader.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelHeader.CaptionTextColor = System.Drawing.Color.Black;
            this.panelHeader.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelHeader.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelHeader.ColorGradientBegin = System.Drawing.Color.LightGray;
            this.panelHeader.ColorGradientEnd = System.Drawing.Color.Gray;
            this.panelHeader.Controls.Add(this.btnMenu4);
            this.panelHeader.Controls.Add(this.btnMenu3);
            this.panelHeader.Controls.Add(this.btnMenu1);
            this.panelHeader.Controls.Add(this.btnMenu2);
            this.panelHeader.Font = new System.Drawing.Font("Verdana", 12F);
            this.panelHeader.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelHeader.ImageInCaption = null;
            this.panelHeader.ImageShow = false;
            this.panelHeader.Location = new System.Drawing.Point(8, 8);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(160, 220);
            this.panelHeader.TabIndex = 5;
            this.panelHeader.TextAntialias = true;
            // 
            // btnMenu4
            // 
            this.btnMenu4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu4.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMenu4.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.BackColorGlow = System.Drawing.Color.PaleGoldenrod;
            this.btnMenu4.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnMenu4.FlatAppearance.BorderSize = 0;
            this.btnMenu4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu4.Location = new System.Drawing.Point(5, 157);
            this.btnMenu4.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenu4.Name = "btnMenu4";
            this.btnMenu4.Size = new System.Drawing.Size(144, 48);
            this.btnMenu4.TabIndex = 7;
            this.btnMenu4.Text = "4";
            this.btnMenu4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMenu4.TextMaximumFontSize = ((byte)(70));
            this.btnMenu4.TextMinimumFontSize = ((byte)(2));
            this.btnMenu4.UseVisualStyleBackColor = true;
            this.btnMenu4.Click += new System.EventHandler(this.MainMenuCheckedChanged);
            this.btnMenu4.CheckedChanged += new System.EventHandler(this.MainMenuCheckedChanged);
            // 
            // btnMenu3
            // 
            this.btnMenu3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu3.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMenu3.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.BackColorGlow = System.Drawing.Color.PaleGoldenrod;
            this.btnMenu3.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnMenu3.FlatAppearance.BorderSize = 0;
            this.btnMenu3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu3.Location = new System.Drawing.Point(5, 106);
            this.btnMenu3.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Size = new System.Drawing.Size(144, 48);
            this.btnMenu3.TabIndex = 6;
            this.btnMenu3.Text = "3";
            this.btnMenu3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMenu3.TextMaximumFontSize = ((byte)(70));
            this.btnMenu3.TextMinimumFontSize = ((byte)(2));
            this.btnMenu3.UseVisualStyleBackColor = true;
            this.btnMenu3.Click += new System.EventHandler(this.MainMenuCheckedChanged);
            this.btnMenu3.CheckedChanged += new System.EventHandler(this.MainMenuCheckedChanged);
            // 
            // btnMenu1
            // 
            this.btnMenu1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMenu1.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.BackColorGlow = System.Drawing.Color.PaleGoldenrod;
            this.btnMenu1.DisabledColorDesaturateLevel = ((byte)(255));
            this.btnMenu1.FlatAppearance.BorderSize = 0;
            this.btnMenu1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu1.Location = new System.Drawing.Point(5, 4);
            this.btnMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenu1.Name = "btnMenu1";
            this.btnMenu1.Size = new System.Drawing.Size(144, 48);
            this.btnMenu1.TabIndex = 4;
            this.btnMenu1.Text = "1";
            this.btnMenu1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMenu1.TextMaximumFontSize = ((byte)(70));
            this.btnMenu1.TextMinimumFontSize = ((byte)(2));
            this.btnMenu1.UseVisualStyleBackColor = true;
            this.btnMenu1.Click += new System.EventHandler(this.MainMenuCheckedChanged);
            this.btnMenu1.CheckedChanged += new System.EventHandler(this.MainMenuCheckedChanged);
            // 
            // btnMenu2
            // 
            this.btnMenu2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnMenu2.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.BackColorGlow = System.Drawing.Color.PaleGoldenrod;
            this.btnMenu2.DisabledColorDesaturateLevel = ((byte)(255));
            this.btnMenu2.FlatAppearance.BorderSize = 0;
            this.btnMenu2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu2.Location = new System.Drawing.Point(5, 55);
            this.btnMenu2.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenu2.Name = "btnMenu2";
            this.btnMenu2.Size = new System.Drawing.Size(144, 48);
            this.btnMenu2.TabIndex = 5;
            this.btnMenu2.Text = "2";
            this.btnMenu2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMenu2.TextMaximumFontSize = ((byte)(70));
            this.btnMenu2.TextMinimumFontSize = ((byte)(2));
            this.btnMenu2.UseVisualStyleBackColor = true;
            this.btnMenu2.Click += new System.EventHandler(this.MainMenuCheckedChanged);
            this.btnMenu2.CheckedChanged += new System.EventHandler(this.MainMenuCheckedChanged);
            // 
            // multiPaneControlMenu
            // 
            this.multiPaneControlMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiPaneControlMenu.Controls.Add(this.panelbtnMenu1);
            this.multiPaneControlMenu.Controls.Add(this.panelbtnMenu2);
            this.multiPaneControlMenu.Controls.Add(this.panelbtnMenu3);
            this.multiPaneControlMenu.Controls.Add(this.panelbtnMenu4);
            this.multiPaneControlMenu.Location = new System.Drawing.Point(174, 8);
            this.multiPaneControlMenu.Name = "multiPaneControlMenu";
            this.multiPaneControlMenu.SelectedIndex = 0;
            this.multiPaneControlMenu.SelectedPage = this.panelbtnMenu1;
            this.multiPaneControlMenu.SelectedTab = this.panelbtnMenu1;
            this.multiPaneControlMenu.Size = new System.Drawing.Size(822, 220);
            this.multiPaneControlMenu.TabIndex = 0;
            this.multiPaneControlMenu.Text = "multiPaneControlMenu";
            // 
            // panelbtnMenu1
            // 
            this.panelbtnMenu1.Border = true;
            this.panelbtnMenu1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnMenu1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.panelbtnMenu1.BorderWidth = 1;
            this.panelbtnMenu1.Caption = false;
            this.panelbtnMenu1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnMenu1.CaptionHeight = 24;
            this.panelbtnMenu1.CaptionText = "Panel Caption";
            this.panelbtnMenu1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnMenu1.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnMenu1.ColorCaptionGradientBegin = System.Drawing.Color.WhiteSmoke;
            this.panelbtnMenu1.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbtnMenu1.ColorGradientBegin = System.Drawing.Color.WhiteSmoke;
            this.panelbtnMenu1.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnMenu1.Font = new System.Drawing.Font("Verdana", 12F);
            this.panelbtnMenu1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelbtnMenu1.ImageInCaption = null;
            this.panelbtnMenu1.ImageShow = false;
            this.panelbtnMenu1.Name = "panelbtnMenu1";
            this.panelbtnMenu1.Size = new System.Drawing.Size(822, 220);
            this.panelbtnMenu1.TabIndex = 0;
            this.panelbtnMenu1.TextAntialias = true;
            // 
            // panelbtnMenu2
            // 
            this.panelbtnMenu2.Border = true;
            this.panelbtnMenu2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnMenu2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.panelbtnMenu2.BorderWidth = 1;
            this.panelbtnMenu2.Caption = false;
            this.panelbtnMenu2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnMenu2.CaptionHeight = 24;
            this.panelbtnMenu2.CaptionText = "Panel Caption";
            this.panelbtnMenu2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnMenu2.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnMenu2.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnMenu2.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbtnMenu2.ColorGradientBegin = System.Drawing.Color.WhiteSmoke;
            this.panelbtnMenu2.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnMenu2.Font = new System.Drawing.Font("Verdana", 12F);
            this.panelbtnMenu2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelbtnMenu2.ImageInCaption = null;
            this.panelbtnMenu2.ImageShow = false;
            this.panelbtnMenu2.Name = "panelbtnMenu2";
            this.panelbtnMenu2.Size = new System.Drawing.Size(822, 220);
            this.panelbtnMenu2.TabIndex = 1;
            this.panelbtnMenu2.TextAntialias = true;
            // 
            // panelbtnMenu3
            // 
            this.panelbtnMenu3.Border = true;
            this.panelbtnMenu3.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnMenu3.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.panelbtnMenu3.BorderWidth = 1;
            this.panelbtnMenu3.Caption = false;
            this.panelbtnMenu3.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnMenu3.CaptionHeight = 24;
            this.panelbtnMenu3.CaptionText = "Panel Caption";
            this.panelbtnMenu3.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnMenu3.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnMenu3.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnMenu3.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbtnMenu3.ColorGradientBegin = System.Drawing.Color.WhiteSmoke;
            this.panelbtnMenu3.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnMenu3.Font = new System.Drawing.Font("Verdana", 12F);
            this.panelbtnMenu3.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelbtnMenu3.ImageInCaption = null;
            this.panelbtnMenu3.ImageShow = false;
            this.panelbtnMenu3.Name = "panelbtnMenu3";
            this.panelbtnMenu3.Size = new System.Drawing.Size(822, 220);
            this.panelbtnMenu3.TabIndex = 2;
            this.panelbtnMenu3.TextAntialias = true;
            // 
            // panelbtnMenu4
            // 
            this.panelbtnMenu4.Border = true;
            this.panelbtnMenu4.BorderColor = System.Drawing.Color.DimGray;
            this.panelbtnMenu4.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Flat;
            this.panelbtnMenu4.BorderWidth = 1;
            this.panelbtnMenu4.Caption = false;
            this.panelbtnMenu4.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnMenu4.CaptionHeight = 24;
            this.panelbtnMenu4.CaptionText = "Panel Caption";
            this.panelbtnMenu4.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnMenu4.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnMenu4.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnMenu4.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbtnMenu4.ColorGradientBegin = System.Drawing.Color.WhiteSmoke;
            this.panelbtnMenu4.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnMenu4.Font = new System.Drawing.Font("Verdana", 12F);
            this.panelbtnMenu4.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelbtnMenu4.ImageInCaption = null;
            this.panelbtnMenu4.ImageShow = false;
            this.panelbtnMenu4.Name = "panelbtnMenu4";
            this.panelbtnMenu4.Size = new System.Drawing.Size(822, 220);
            this.panelbtnMenu4.TabIndex = 3;
            this.panelbtnMenu4.TextAntialias = true;
            // 
            // CfmDetailsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1010, 614);
            this.Controls.Add(this.multiPaneControlMenu);
            this.Controls.Add(this.multiPaneControlKeyboard);
            this.Controls.Add(this.panelHeader);
            this.Name = "CfmDetailsForm";
            this.Text = "CfmDetailsForm";
            this.Click += new System.EventHandler(this.MainMenuCheckedChanged);
            this.multiPaneControlKeyboard.ResumeLayout(false);
            this.multiPanePageKeyboard.ResumeLayout(false);
            this.multiPanePageTimePicker.ResumeLayout(false);
            this.multiPanePageDatePicker.ResumeLayout(false);
            this.multiPanePagePreview.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.multiPaneControlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
