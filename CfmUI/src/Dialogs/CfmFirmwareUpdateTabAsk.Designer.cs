namespace CfmUI.Dialogs
{
	partial class CfmFirmwareUpdateTabAsk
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmFirmwareUpdateTabAsk));
			this.accepFirmwareButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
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
			resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
			// 
			// headerLabel
			// 
			resources.ApplyResources(this.headerLabel, "headerLabel");
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.accepFirmwareButton);
			this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
			this.buttonsPanel.Controls.SetChildIndex(this.accepFirmwareButton, 0);
			// 
			// contentPanel
			// 
			this.contentPanel.Controls.Add(this.grouper1);
			// 
			// accepFirmwareButton
			// 
			this.accepFirmwareButton.BackColor = System.Drawing.Color.Transparent;
			this.accepFirmwareButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
			this.accepFirmwareButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
			this.accepFirmwareButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
			this.accepFirmwareButton.FlatAppearance.BorderSize = 0;
			this.accepFirmwareButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.accepFirmwareButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.accepFirmwareButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.accepFirmwareButton, "accepFirmwareButton");
			this.accepFirmwareButton.Name = "accepFirmwareButton";
			this.accepFirmwareButton.TextMaximumFontSize = ((byte)(70));
			this.accepFirmwareButton.TextMinimumFontSize = ((byte)(2));
			this.accepFirmwareButton.UseVisualStyleBackColor = true;
			this.accepFirmwareButton.Click += new System.EventHandler(this.accepFirmwareButton_Click);
			// 
			// grouper1
			// 
			resources.ApplyResources(this.grouper1, "grouper1");
			this.grouper1.BackgroundColor = System.Drawing.Color.White;
			this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
			this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.Vertical;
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
			// CfmFirmwareUpdateTabAsk
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Header = this.headerLabel.Text;
			this.Name = "CfmFirmwareUpdateTabAsk";
			this.buttonsPanel.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			this.grouper1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private CustomControls.CfmRecordingWizardButton accepFirmwareButton;

		#endregion

		private RENTAVIA.WinForms.Grouper.Grouper grouper1;
		private System.Windows.Forms.Label label1;

	}
}
