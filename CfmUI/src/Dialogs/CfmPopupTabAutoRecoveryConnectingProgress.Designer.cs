namespace CfmUI.Dialogs
{
    partial class CfmPopupTabAutoRecoveryConnectingProgress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabAutoRecoveryConnectingProgress));
            this.cfmLocationRefreshProgress = new CfmUI.Containers.CfmLocationRefreshProgress();
            this.labelConnectionFailed = new System.Windows.Forms.Label();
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
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // cfmLocationRefreshProgress
            // 
            this.cfmLocationRefreshProgress.BackColor = System.Drawing.Color.DarkGray;
            this.cfmLocationRefreshProgress.DisplayState = CfmUI.Containers.CfmLocationRefreshProgress.EStateToRepresent.Connecting;
            resources.ApplyResources(this.cfmLocationRefreshProgress, "cfmLocationRefreshProgress");
            this.cfmLocationRefreshProgress.Name = "cfmLocationRefreshProgress";
            this.cfmLocationRefreshProgress.TargetAddress = "target address";
            // 
            // labelConnectionFailed
            // 
            resources.ApplyResources(this.labelConnectionFailed, "labelConnectionFailed");
            this.labelConnectionFailed.Name = "labelConnectionFailed";
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.Vertical;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.labelConnectionFailed);
            this.grouper1.Controls.Add(this.cfmLocationRefreshProgress);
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
            // CfmPopupTabAutoRecoveryConnectingProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabAutoRecoveryConnectingProgress";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CfmUI.Containers.CfmLocationRefreshProgress cfmLocationRefreshProgress;
        private System.Windows.Forms.Label labelConnectionFailed;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
    }
}
