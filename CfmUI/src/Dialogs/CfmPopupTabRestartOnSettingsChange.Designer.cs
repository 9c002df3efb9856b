namespace CfmUI.Dialogs
{
    partial class CfmPopupTabRestartOnSettingsChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabRestartOnSettingsChange));
            this.continueButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.popupText = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            // 
            // System.Windows.Forms.Button
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.continueButton);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.continueButton, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // continueButton
            // 
            this.continueButton.BackColor = System.Drawing.Color.Transparent;
            this.continueButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.continueButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.continueButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            // 
            // System.Windows.Forms.Button
            // 
            this.continueButton.FlatAppearance.BorderSize = 0;
            this.continueButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.continueButton, "continueButton");
            this.continueButton.Name = "continueButton";
            // 
            // CfmRecordingWizardButton
            // 
            this.continueButton.TextMaximumFontSize = ((byte)(70));
            this.continueButton.TextMinimumFontSize = ((byte)(2));
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.popupText);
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
            // popupText
            // 
            resources.ApplyResources(this.popupText, "popupText");
            this.popupText.Name = "popupText";
            this.popupText.UseMnemonic = false;
            // 
            // CfmPopupTabRestartOnSettingsChange
            // 
            this.Name = "CfmPopupTabRestartOnSettingsChange";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected CfmUI.CustomControls.CfmRecordingWizardButton continueButton;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
        private System.Windows.Forms.Label popupText;



    }
}
