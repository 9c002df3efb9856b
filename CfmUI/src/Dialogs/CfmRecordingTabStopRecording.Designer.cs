namespace CfmUI.Dialogs
{
    partial class CfmRecordingTabStopRecording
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmRecordingTabStopRecording));
            this.stopRecordingButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.label1 = new System.Windows.Forms.Label();
            this.shutdownButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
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
            this.buttonsPanel.Controls.Add(this.stopRecordingButton);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.stopRecordingButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.shutdownButton, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // stopRecordingButton
            // 
            this.stopRecordingButton.BackColor = System.Drawing.Color.Transparent;
            this.stopRecordingButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.stopRecordingButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.stopRecordingButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.stopRecordingButton.FlatAppearance.BorderSize = 0;
            this.stopRecordingButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.stopRecordingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.stopRecordingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stopRecordingButton, "stopRecordingButton");
            this.stopRecordingButton.Name = "stopRecordingButton";
            this.stopRecordingButton.TextMaximumFontSize = ((byte)(70));
            this.stopRecordingButton.TextMinimumFontSize = ((byte)(2));
            this.stopRecordingButton.UseVisualStyleBackColor = true;
            this.stopRecordingButton.Click += new System.EventHandler(this.stopRecordingButton_Click);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseMnemonic = false;
            // 
            // shutdownButton
            // 
            this.shutdownButton.BackColor = System.Drawing.Color.Transparent;
            this.shutdownButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.shutdownButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.shutdownButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.shutdownButton.FlatAppearance.BorderSize = 0;
            this.shutdownButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.shutdownButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.shutdownButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.shutdownButton, "shutdownButton");
            this.shutdownButton.ForeColorPressed = System.Drawing.Color.Black;
            this.shutdownButton.Name = "shutdownButton";
            this.shutdownButton.TextMaximumFontSize = ((byte)(70));
            this.shutdownButton.TextMinimumFontSize = ((byte)(2));
            this.shutdownButton.UseVisualStyleBackColor = true;
            this.shutdownButton.Click += new System.EventHandler(this.shutdownButton_Click);
            // 
            // CfmRecordingTabStopRecording
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmRecordingTabStopRecording";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CfmUI.CustomControls.CfmRecordingWizardButton stopRecordingButton;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
        private System.Windows.Forms.Label label1;
        private CfmUI.CustomControls.CfmRecordingWizardButton shutdownButton;

    }
}
