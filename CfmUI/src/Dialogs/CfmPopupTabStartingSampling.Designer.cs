namespace CfmUI.Dialogs
{
    partial class CfmPopupTabStartingSampling
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabStartingSampling));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.alarmFlag = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.imageListSound = new System.Windows.Forms.ImageList(this.components);
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.label1 = new System.Windows.Forms.Label();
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
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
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
            resources.ApplyResources(this.alarmFlag, "alarmFlag");
            this.alarmFlag.ImageList = this.imageListSound;
            this.alarmFlag.ImageSize = new System.Drawing.Size(128, 128);
            this.alarmFlag.ImageSizePressed = new System.Drawing.Size(128, 128);
            this.alarmFlag.Name = "alarmFlag";
            this.alarmFlag.TextMaximumFontSize = ((byte)(70));
            this.alarmFlag.TextMinimumFontSize = ((byte)(2));
            this.alarmFlag.UseVisualStyleBackColor = true;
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
            this.alarmTimer.Enabled = true;
            this.alarmTimer.Interval = 1000;
            this.alarmTimer.Tick += new System.EventHandler(this.alarmTimer_Tick);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.progressBar1);
            this.grouper1.Controls.Add(this.label1);
            this.grouper1.Controls.Add(this.alarmFlag);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Name = "grouper1";
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 2;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = true;
            this.grouper1.ShadowThickness = 3;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseMnemonic = false;
            // 
            // CfmPopupTabStartingSampling
            // 
            resources.ApplyResources(this, "$this");
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabStartingSampling";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        protected CfmUI.CustomControls.CfmRecordingWizardButton alarmFlag;
        private System.Windows.Forms.ImageList imageListSound;
        private System.Windows.Forms.Timer alarmTimer;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
        private System.Windows.Forms.Label label1;
    }
}
