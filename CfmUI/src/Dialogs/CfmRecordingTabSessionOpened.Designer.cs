namespace CfmUI.Dialogs
{
    partial class CfmRecordingTabSessionOpened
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmRecordingTabSessionOpened));
            this.resumeRecordingButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.createNewSessionButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.progressBarCountDown = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.shutdownButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.timerResumeRecording = new System.Windows.Forms.Timer(this.components);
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
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.shutdownButton);
            this.buttonsPanel.Controls.Add(this.createNewSessionButton);
            this.buttonsPanel.Controls.Add(this.resumeRecordingButton);
            this.buttonsPanel.Controls.SetChildIndex(this.resumeRecordingButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.createNewSessionButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.shutdownButton, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // resumeRecordingButton
            // 
            this.resumeRecordingButton.BackColor = System.Drawing.Color.Transparent;
            this.resumeRecordingButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.resumeRecordingButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.resumeRecordingButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.resumeRecordingButton.FlatAppearance.BorderSize = 0;
            this.resumeRecordingButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.resumeRecordingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.resumeRecordingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.resumeRecordingButton, "resumeRecordingButton");
            this.resumeRecordingButton.Name = "resumeRecordingButton";
            this.resumeRecordingButton.TextMaximumFontSize = ((byte)(70));
            this.resumeRecordingButton.TextMinimumFontSize = ((byte)(2));
            this.resumeRecordingButton.UseVisualStyleBackColor = true;
            this.resumeRecordingButton.Click += new System.EventHandler(this.resumeRecordingButton_Click);
            // 
            // createNewSessionButton
            // 
            this.createNewSessionButton.BackColor = System.Drawing.Color.Transparent;
            this.createNewSessionButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.createNewSessionButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.createNewSessionButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.createNewSessionButton.FlatAppearance.BorderSize = 0;
            this.createNewSessionButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.createNewSessionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.createNewSessionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.createNewSessionButton, "createNewSessionButton");
            this.createNewSessionButton.Name = "createNewSessionButton";
            this.createNewSessionButton.TextMaximumFontSize = ((byte)(70));
            this.createNewSessionButton.TextMinimumFontSize = ((byte)(2));
            this.createNewSessionButton.UseVisualStyleBackColor = true;
            this.createNewSessionButton.Click += new System.EventHandler(this.createNewSessionButton_Click);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.progressBarCountDown);
            this.grouper1.Controls.Add(this.label1);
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
            // progressBarCountDown
            // 
            resources.ApplyResources(this.progressBarCountDown, "progressBarCountDown");
            this.progressBarCountDown.Name = "progressBarCountDown";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseMnemonic = false;
            // 
            // shutdownButton
            // 
            this.shutdownButton.BackColor = System.Drawing.Color.Transparent;
            this.shutdownButton.BackColorBaseline = System.Drawing.Color.Chocolate;
            this.shutdownButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.shutdownButton.BackColorOverlayPressed = System.Drawing.Color.Red;
            this.shutdownButton.FlatAppearance.BorderSize = 0;
            this.shutdownButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shutdownButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.shutdownButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.shutdownButton, "shutdownButton");
            this.shutdownButton.Name = "shutdownButton";
            this.shutdownButton.TextMaximumFontSize = ((byte)(70));
            this.shutdownButton.TextMinimumFontSize = ((byte)(2));
            this.shutdownButton.UseVisualStyleBackColor = true;
            this.shutdownButton.Click += new System.EventHandler(this.shutdownButton_Click);
            // 
            // timerResumeRecording
            // 
            this.timerResumeRecording.Interval = 1000;
            this.timerResumeRecording.Tick += new System.EventHandler(this.timerResumeRecording_Tick);
            // 
            // CfmRecordingTabSessionOpened
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmRecordingTabSessionOpened";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CfmUI.CustomControls.CfmRecordingWizardButton resumeRecordingButton;
        private CfmUI.CustomControls.CfmRecordingWizardButton createNewSessionButton;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
        private System.Windows.Forms.Label label1;
        private CfmUI.CustomControls.CfmRecordingWizardButton shutdownButton;
        private System.Windows.Forms.Timer timerResumeRecording;
        private System.Windows.Forms.ProgressBar progressBarCountDown;
    }
}
