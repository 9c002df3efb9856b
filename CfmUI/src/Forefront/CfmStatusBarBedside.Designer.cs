namespace CfmUI.Forefront
{
	partial class CfmStatusBarBedside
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmStatusBarBedside));
			this.SuspendLayout();
			// 
			// operationModeImages
			// 
			this.operationModeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("operationModeImages.ImageStream")));
			this.operationModeImages.Images.SetKeyName(0, "operational_mode_initializing.png");
			this.operationModeImages.Images.SetKeyName(1, "operational_mode_review.png");
			this.operationModeImages.Images.SetKeyName(2, "operational_mode_live.png");
			this.operationModeImages.Images.SetKeyName(3, "operational_mode_unknown.png");
			this.operationModeImages.Images.SetKeyName(4, "operational_mode_initializing_remote.png");
			this.operationModeImages.Images.SetKeyName(5, "operational_mode_review_remote.png");
			this.operationModeImages.Images.SetKeyName(6, "operational_mode_live_remote.png");
			this.operationModeImages.Images.SetKeyName(7, "operational_mode_unknown_remote.png");
			// 
			// CfmStatusBarBedside
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.Name = "CfmStatusBarBedside";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
