using CfmUI.CustomControls;
namespace CfmUI.MaintanceMain
{
	partial class CfmLocationEditorUSB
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
			this.SuspendLayout();
			// 
			// description
			// 
			this.description.Enabled = true;
			this.description.Location = new System.Drawing.Point(217, 47);
			this.description.ReadOnly = false;
			this.description.Size = new System.Drawing.Size(294, 24);
			this.description.TabIndex = 2;
			this.description.TabStop = true;
			this.description.ModifiedChanged += new System.EventHandler(this.Modified_Changed);
			// 
			// clientDescription
			// 
			this.clientDescription.Enabled = true;
			this.clientDescription.Location = new System.Drawing.Point(217, 12);
			this.clientDescription.ReadOnly = false;
			this.clientDescription.Size = new System.Drawing.Size(294, 24);
			this.clientDescription.TabIndex = 1;
			this.clientDescription.TabStop = true;
			this.clientDescription.ModifiedChanged += new System.EventHandler(this.Modified_Changed);
			// 
			// CfmLocationEditorUSB
			// 
			this.DoubleBuffered = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "CfmLocationEditorUSB";
			this.Size = new System.Drawing.Size(529, 184);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
