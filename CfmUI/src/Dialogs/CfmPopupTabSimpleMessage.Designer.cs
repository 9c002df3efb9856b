namespace CfmUI.Dialogs
{
    partial class CfmPopupTabSimpleMessage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabSimpleMessage));
            this.messageBodyLabel = new System.Windows.Forms.Label();
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.progressBarCountDown = new System.Windows.Forms.ProgressBar();
            this.alarmFlag = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.imageListSound = new System.Windows.Forms.ImageList(this.components);
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            this.timerAutoClose = new System.Windows.Forms.Timer(this.components);
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.Text = "OK";
            // 
            // headerLabel
            // 
            this.headerLabel.Size = new System.Drawing.Size(782, 38);
            this.headerLabel.Text = "Message header goes here";
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Size = new System.Drawing.Size(203, 537);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // messageBodyLabel
            // 
            this.messageBodyLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageBodyLabel.Location = new System.Drawing.Point(17, 26);
            this.messageBodyLabel.Name = "messageBodyLabel";
            this.messageBodyLabel.Size = new System.Drawing.Size(534, 292);
            this.messageBodyLabel.TabIndex = 0;
            this.messageBodyLabel.Text = "Message body goes here";
            // 
            // grouper1
            // 
            this.grouper1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.DiagonalLeft;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.progressBarCountDown);
            this.grouper1.Controls.Add(this.alarmFlag);
            this.grouper1.Controls.Add(this.messageBodyLabel);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(1, 0);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 2;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = true;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(568, 544);
            this.grouper1.TabIndex = 4;
            // 
            // progressBarCountDown
            // 
            this.progressBarCountDown.Location = new System.Drawing.Point(20, 328);
            this.progressBarCountDown.Name = "progressBarCountDown";
            this.progressBarCountDown.Size = new System.Drawing.Size(525, 23);
            this.progressBarCountDown.TabIndex = 4;
            this.progressBarCountDown.Visible = false;
            // 
            // alarmFlag
            // 
            this.alarmFlag.BackColor = System.Drawing.Color.Transparent;
            this.alarmFlag.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.alarmFlag.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.alarmFlag.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.alarmFlag.FlatAppearance.BorderSize = 0;
            this.alarmFlag.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.alarmFlag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.alarmFlag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.alarmFlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.alarmFlag.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.alarmFlag.ImageIndex = 0;
            this.alarmFlag.ImageList = this.imageListSound;
            this.alarmFlag.ImageSize = new System.Drawing.Size(128, 128);
            this.alarmFlag.ImageSizePressed = new System.Drawing.Size(128, 128);
            this.alarmFlag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.alarmFlag.Location = new System.Drawing.Point(222, 360);
            this.alarmFlag.Name = "alarmFlag";
            this.alarmFlag.Size = new System.Drawing.Size(125, 130);
            this.alarmFlag.TabIndex = 3;
            this.alarmFlag.TextMaximumFontSize = ((byte)(70));
            this.alarmFlag.TextMinimumFontSize = ((byte)(2));
            this.alarmFlag.UseVisualStyleBackColor = true;
            this.alarmFlag.Visible = false;
            this.alarmFlag.Click += new System.EventHandler(this.alarmFlag_Click);
            // 
            // imageListSound
            // 
            this.imageListSound.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSound.ImageStream")));
            this.imageListSound.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSound.Images.SetKeyName(0, "soundOn.png");
            this.imageListSound.Images.SetKeyName(1, "soundOff.png");
            // 
            // alarmTimer
            // 
            this.alarmTimer.Interval = 1000;
            this.alarmTimer.Tick += new System.EventHandler(this.alarmTimer_Tick);
            // 
            // timerAutoClose
            // 
            this.timerAutoClose.Interval = 1000;
            this.timerAutoClose.Tick += new System.EventHandler(this.timerAutoClose_Tick);
            // 
            // CfmPopupTabSimpleMessage
            // 
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabSimpleMessage";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label messageBodyLabel;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
        private System.Windows.Forms.ImageList imageListSound;
        protected CfmUI.CustomControls.CfmRecordingWizardButton alarmFlag;
        private System.Windows.Forms.Timer alarmTimer;
        private System.Windows.Forms.Timer timerAutoClose;
        private System.Windows.Forms.ProgressBar progressBarCountDown;
    }
}
