namespace CfmUI.Containers
{
    partial class CfmEegNavigationBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.TableLayoutPanel tableLayout;
        public CfmUI.Graphs.CfmGraphEegPositionTracker eegPositionTracker;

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

        private void InitializeComponent()
        {
            this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.eegPositionTracker = new CfmUI.Graphs.CfmGraphEegPositionTracker();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.BackColor = System.Drawing.Color.Transparent;
            this.tableLayout.ColumnCount = 1;
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout.Controls.Add(this.eegPositionTracker, 0, 0);
            this.tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout.Location = new System.Drawing.Point(0, 0);
            this.tableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.Padding = new System.Windows.Forms.Padding(34, 2, 12, 2);
            this.tableLayout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayout.RowCount = 1;
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout.Size = new System.Drawing.Size(792, 30);
            this.tableLayout.TabIndex = 5;
            // 
            // eegPositionTracker
            // 
            this.eegPositionTracker.BackColor = System.Drawing.Color.WhiteSmoke;
            this.eegPositionTracker.CaretReferingColor = System.Drawing.Color.Red;
            this.eegPositionTracker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eegPositionTracker.ForeColor = System.Drawing.Color.DimGray;
            this.eegPositionTracker.Location = new System.Drawing.Point(37, 5);
            this.eegPositionTracker.Name = "eegPositionTracker";
            this.eegPositionTracker.Size = new System.Drawing.Size(740, 20);
            this.eegPositionTracker.SliceEndColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.eegPositionTracker.SliceStartColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.eegPositionTracker.StateController = null;
            this.eegPositionTracker.TabIndex = 0;
            this.eegPositionTracker.ViewportAlpha = 65;
            this.eegPositionTracker.ViewportEndColor = System.Drawing.Color.FromArgb(71, 105, 220);
            this.eegPositionTracker.ViewportStartColor = System.Drawing.Color.FromArgb(15, 29, 77);
            // 
            // CfmEegNavigationBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ColorGradientBegin = System.Drawing.Color.Gainsboro;
            this.ColorGradientEnd = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.tableLayout);
            this.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Name = "CfmEegNavigationBar";
            this.Size = new System.Drawing.Size(792, 30);
            this.tableLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
