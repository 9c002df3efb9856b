using CfmUI.CustomControls;
namespace CfmUI.MaintanceMain
{
	partial class CfmLocationEditorServer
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLocationEditorServer));
			this.label1 = new System.Windows.Forms.Label();
			this.address = new CfmTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.port = new CfmTextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.clientDescription = new CfmTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonBrowseForPath = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// address
			// 
			resources.ApplyResources(this.address, "address");
			this.address.Name = "address";
			this.address.ModifiedChanged += new System.EventHandler(this.clientDescription_ModifiedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// port
			// 
			resources.ApplyResources(this.port, "port");
			this.port.Name = "port";
			this.port.ModifiedChanged += new System.EventHandler(this.clientDescription_ModifiedChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// clientDescription
			// 
			resources.ApplyResources(this.clientDescription, "clientDescription");
			this.clientDescription.Name = "clientDescription";
			this.clientDescription.ModifiedChanged += new System.EventHandler(this.clientDescription_ModifiedChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonBrowseForPath
			// 
			resources.ApplyResources(this.buttonBrowseForPath, "buttonBrowseForPath");
			this.buttonBrowseForPath.Name = "buttonBrowseForPath";
			this.buttonBrowseForPath.TabStop = false;
			this.buttonBrowseForPath.UseVisualStyleBackColor = true;
			this.buttonBrowseForPath.Click += new System.EventHandler(this.buttonBrowseForPath_Click);
			// 
			// CfmLocationEditorServer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.buttonBrowseForPath);
			this.Controls.Add(this.clientDescription);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.address);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.port);
			this.DoubleBuffered = true;
			resources.ApplyResources(this, "$this");
			this.Name = "CfmLocationEditorServer";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label label1;
		private CfmTextBox address;
		private System.Windows.Forms.Label label3;
		private CfmTextBox port;
		private System.Windows.Forms.ErrorProvider errorProvider;
		protected CfmTextBox clientDescription;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonBrowseForPath;
	}
}
