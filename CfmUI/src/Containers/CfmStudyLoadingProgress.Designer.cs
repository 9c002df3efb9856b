namespace CfmUI.Containers
{
	partial class CfmStudyLoadingProgress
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cfmProgressContainer1 = new CfmProgressContainer();
			this.cfmProgressContainer2 = new CfmProgressContainer();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.cfmProgressContainer1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cfmProgressContainer2, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(526, 83);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// cfmProgressContainer1
			// 
			this.cfmProgressContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cfmProgressContainer1.Location = new System.Drawing.Point(3, 3);
			this.cfmProgressContainer1.Name = "cfmProgressContainer1";
			this.cfmProgressContainer1.Size = new System.Drawing.Size(520, 35);
			this.cfmProgressContainer1.TabIndex = 0;
			// 
			// cfmProgressContainer2
			// 
			this.cfmProgressContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cfmProgressContainer2.Location = new System.Drawing.Point(3, 44);
			this.cfmProgressContainer2.Name = "cfmProgressContainer2";
			this.cfmProgressContainer2.Size = new System.Drawing.Size(520, 36);
			this.cfmProgressContainer2.TabIndex = 1;
			// 
			// CfmStudyLoadingProgress
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CfmStudyLoadingProgress";
			this.Size = new System.Drawing.Size(526, 83);
			this.Load += new System.EventHandler(this.CfmStudyLoadingProgress_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private CfmProgressContainer cfmProgressContainer1;
		private CfmProgressContainer cfmProgressContainer2;
	}
}
