namespace CfmUI.Dialogs
{
	partial class CfmFirmwareUpdateTabDo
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmFirmwareUpdateTabDo));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
			this.labelInfo = new System.Windows.Forms.Label();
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
			// contentPanel
			// 
			this.contentPanel.BackColor = System.Drawing.SystemColors.Control;
			this.contentPanel.Controls.Add(this.grouper1);
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.BackColor = System.Drawing.Color.Silver;
			this.progressBar.Name = "progressBar";
			// 
			// grouper1
			// 
			resources.ApplyResources(this.grouper1, "grouper1");
			this.grouper1.BackgroundColor = System.Drawing.Color.White;
			this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
			this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.Vertical;
			this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
			this.grouper1.BorderThickness = 1F;
			this.grouper1.Controls.Add(this.labelInfo);
			this.grouper1.Controls.Add(this.progressBar);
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
			// labelInfo
			// 
			resources.ApplyResources(this.labelInfo, "labelInfo");
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.UseMnemonic = false;
			// 
			// CfmFirmwareUpdateTabDo
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Header = this.headerLabel.Text;
			this.Name = "CfmFirmwareUpdateTabDo";
			this.Load += new System.EventHandler(this.CfmFirmwareUpdateTabDo_Load);
			this.buttonsPanel.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			this.grouper1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ProgressBar progressBar;
		private RENTAVIA.WinForms.Grouper.Grouper grouper1;
		private System.Windows.Forms.Label labelInfo;


	}
}
