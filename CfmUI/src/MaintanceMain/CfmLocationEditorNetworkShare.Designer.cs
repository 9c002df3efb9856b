using CfmUI.CustomControls;
namespace CfmUI.MaintanceMain
{
	partial class CfmLocationEditorNetworkShare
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLocationEditorNetworkShare));
			this.port = new CfmTextBox();
			this.rootPath = new CfmTextBox();
			this.Path = new System.Windows.Forms.Label();
			this.buttonBrowseForPath = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.isReadonly = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// description
			// 
			resources.ApplyResources(this.description, "description");
			this.description.ReadOnly = false;
			this.description.TabStop = true;
			this.description.ModifiedChanged += new System.EventHandler(this.clientDescription_ModifiedChanged);
			// 
			// clientDescription
			// 
			resources.ApplyResources(this.clientDescription, "clientDescription");
			this.clientDescription.ReadOnly = false;
			this.clientDescription.TabStop = true;
			this.clientDescription.ModifiedChanged += new System.EventHandler(this.clientDescription_ModifiedChanged);
			// 
			// port
			// 
			resources.ApplyResources(this.port, "port");
			this.port.Name = "port";
			this.port.ReadOnly = true;
			this.port.TabStop = false;
			// 
			// rootPath
			// 
			resources.ApplyResources(this.rootPath, "rootPath");
			this.rootPath.Name = "rootPath";
			this.rootPath.ModifiedChanged += new System.EventHandler(this.clientDescription_ModifiedChanged);
			// 
			// Path
			// 
			resources.ApplyResources(this.Path, "Path");
			this.Path.Name = "Path";
			// 
			// buttonBrowseForPath
			// 
			resources.ApplyResources(this.buttonBrowseForPath, "buttonBrowseForPath");
			this.buttonBrowseForPath.Name = "buttonBrowseForPath";
			this.buttonBrowseForPath.UseVisualStyleBackColor = true;
			this.buttonBrowseForPath.Click += new System.EventHandler(this.buttonBrowseForPath_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// isReadonly
			// 
			resources.ApplyResources(this.isReadonly, "isReadonly");
			this.isReadonly.Name = "isReadonly";
			this.isReadonly.UseVisualStyleBackColor = true;
			this.isReadonly.Click += new System.EventHandler(this.isReadonly_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// CfmLocationEditorNetworkShare
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.isReadonly);
			this.Controls.Add(this.port);
			this.Controls.Add(this.rootPath);
			this.Controls.Add(this.Path);
			this.Controls.Add(this.buttonBrowseForPath);
			this.Controls.Add(this.label4);
			this.DoubleBuffered = true;
			resources.ApplyResources(this, "$this");
			this.Name = "CfmLocationEditorNetworkShare";
			this.Controls.SetChildIndex(this.clientDescription, 0);
			this.Controls.SetChildIndex(this.description, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.buttonBrowseForPath, 0);
			this.Controls.SetChildIndex(this.Path, 0);
			this.Controls.SetChildIndex(this.rootPath, 0);
			this.Controls.SetChildIndex(this.port, 0);
			this.Controls.SetChildIndex(this.isReadonly, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private CfmTextBox rootPath;
		private System.Windows.Forms.Label Path;
		private System.Windows.Forms.Button buttonBrowseForPath;
		private System.Windows.Forms.Label label4;
		protected CfmTextBox port;
		private System.Windows.Forms.CheckBox isReadonly;
		private System.Windows.Forms.Label label3;
	}
}
