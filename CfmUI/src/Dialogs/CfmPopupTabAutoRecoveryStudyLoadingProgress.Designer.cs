namespace CfmUI.Dialogs
{
    partial class CfmPopupTabAutoRecoveryStudyLoadingProgress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabAutoRecoveryStudyLoadingProgress));
            this.labelOpenSessionFailed = new System.Windows.Forms.Label();
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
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
            // buttonsPanel
            // 
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            // 
            // labelOpenSessionFailed
            // 
            resources.ApplyResources(this.labelOpenSessionFailed, "labelOpenSessionFailed");
            this.labelOpenSessionFailed.Name = "labelOpenSessionFailed";
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.labelOpenSessionFailed);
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
            // CfmPopupTabAutoRecoveryStudyLoadingProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabAutoRecoveryStudyLoadingProgress";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelOpenSessionFailed;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
    }
}
