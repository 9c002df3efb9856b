using CfmUI.CustomControls;
namespace CfmUI.MaintanceMain
{
	partial class CfmLocationEditorDefault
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
			this.description.ReadOnly = false;
			this.description.TabIndex = 2;
			this.description.TabStop = true;
			this.description.ModifiedChanged += new System.EventHandler(this.Modified_Changed);
			// 
			// clientDescription
			// 
			this.clientDescription.Enabled = true;
			this.clientDescription.ReadOnly = false;
			this.clientDescription.TabIndex = 1;
			this.clientDescription.TabStop = true;
			this.clientDescription.ModifiedChanged += new System.EventHandler(this.Modified_Changed);
			// 
			// CfmLocationEditorDefault
			// 
			this.DoubleBuffered = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "CfmLocationEditorDefault";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
