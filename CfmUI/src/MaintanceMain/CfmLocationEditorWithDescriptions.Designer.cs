using CfmUI.CustomControls;
namespace CfmUI.MaintanceMain
{
	partial class CfmLocationEditorWithDescriptions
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLocationEditorWithDescriptions));
			this.description = new CfmTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.clientDescription = new CfmTextBox();
			this.SuspendLayout();
			// 
			// description
			// 
			resources.ApplyResources(this.description, "description");
			this.description.Name = "description";
			this.description.ReadOnly = true;
			this.description.TabStop = false;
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
			// clientDescription
			// 
			resources.ApplyResources(this.clientDescription, "clientDescription");
			this.clientDescription.Name = "clientDescription";
			this.clientDescription.ReadOnly = true;
			this.clientDescription.TabStop = false;
			// 
			// CfmLocationEditorWithDescriptions
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.clientDescription);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.description);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			resources.ApplyResources(this, "$this");
			this.Name = "CfmLocationEditorWithDescriptions";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected CfmTextBox description;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		protected CfmTextBox clientDescription;
	}
}
