namespace CfmUI.Dialogs
{
    partial class CfmPopupTabImportExportProgress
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabImportExportProgress));
            this.progressStudy = new System.Windows.Forms.ProgressBar();
            this.progressStream = new System.Windows.Forms.ProgressBar();
            this.progressFile = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStudy = new System.Windows.Forms.Label();
            this.labelStream = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.cancellSubstitute = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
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
            this.buttonsPanel.Controls.Add(this.cancellSubstitute);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.cancellSubstitute, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // progressStudy
            // 
            resources.ApplyResources(this.progressStudy, "progressStudy");
            this.progressStudy.Name = "progressStudy";
            // 
            // progressStream
            // 
            resources.ApplyResources(this.progressStream, "progressStream");
            this.progressStream.Name = "progressStream";
            // 
            // progressFile
            // 
            resources.ApplyResources(this.progressFile, "progressFile");
            this.progressFile.Name = "progressFile";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelStudy
            // 
            resources.ApplyResources(this.labelStudy, "labelStudy");
            this.labelStudy.Name = "labelStudy";
            // 
            // labelStream
            // 
            resources.ApplyResources(this.labelStream, "labelStream");
            this.labelStream.Name = "labelStream";
            // 
            // labelFile
            // 
            resources.ApplyResources(this.labelFile, "labelFile");
            this.labelFile.Name = "labelFile";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // cancellSubstitute
            // 
            this.cancellSubstitute.BackColor = System.Drawing.Color.Transparent;
            this.cancellSubstitute.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.cancellSubstitute.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.cancellSubstitute.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.cancellSubstitute.FlatAppearance.BorderSize = 0;
            this.cancellSubstitute.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cancellSubstitute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cancellSubstitute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cancellSubstitute, "cancellSubstitute");
            this.cancellSubstitute.Name = "cancellSubstitute";
            this.cancellSubstitute.TextMaximumFontSize = ((byte)(70));
            this.cancellSubstitute.TextMinimumFontSize = ((byte)(2));
            this.cancellSubstitute.UseVisualStyleBackColor = true;
            this.cancellSubstitute.Click += new System.EventHandler(this.cancellSubstitute_Click);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.labelStudy);
            this.grouper1.Controls.Add(this.labelFile);
            this.grouper1.Controls.Add(this.progressStudy);
            this.grouper1.Controls.Add(this.labelStream);
            this.grouper1.Controls.Add(this.progressFile);
            this.grouper1.Controls.Add(this.label1);
            this.grouper1.Controls.Add(this.progressStream);
            this.grouper1.Controls.Add(this.label3);
            this.grouper1.Controls.Add(this.label2);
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
            // CfmPopupTabImportExportProgress
            // 
            resources.ApplyResources(this, "$this");
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabImportExportProgress";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelStream;
        private System.Windows.Forms.Label labelStudy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressFile;
        private System.Windows.Forms.ProgressBar progressStream;
        private System.Windows.Forms.ProgressBar progressStudy;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        protected CfmUI.CustomControls.CfmRecordingWizardButton cancellSubstitute;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
    }
}
