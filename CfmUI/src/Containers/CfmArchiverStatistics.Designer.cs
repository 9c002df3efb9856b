using System.ComponentModel;
using System.Windows.Forms;
namespace CfmUI.Containers {
	partial class CfmArchiverStatistics {
		private IContainer components = null;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmArchiverStatistics));
			this.panelNoCurrent = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panelProgress = new System.Windows.Forms.Panel();
			this.studyId = new System.Windows.Forms.Label();
			this.cfmProgressContainer2 = new CfmUI.CfmProgressContainer();
			this.cfmProgressContainer1 = new CfmUI.CfmProgressContainer();
			this.label2 = new System.Windows.Forms.Label();
			this.panelNoCurrent.SuspendLayout();
			this.panelProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelNoCurrent
			// 
			resources.ApplyResources(this.panelNoCurrent, "panelNoCurrent");
			this.panelNoCurrent.Controls.Add(this.label1);
			this.panelNoCurrent.Name = "panelNoCurrent";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panelProgress
			// 
			resources.ApplyResources(this.panelProgress, "panelProgress");
			this.panelProgress.Controls.Add(this.studyId);
			this.panelProgress.Controls.Add(this.cfmProgressContainer2);
			this.panelProgress.Controls.Add(this.cfmProgressContainer1);
			this.panelProgress.Controls.Add(this.label2);
			this.panelProgress.Name = "panelProgress";
			// 
			// studyId
			// 
			resources.ApplyResources(this.studyId, "studyId");
			this.studyId.Name = "studyId";
			// 
			// cfmProgressContainer2
			// 
			resources.ApplyResources(this.cfmProgressContainer2, "cfmProgressContainer2");
			this.cfmProgressContainer2.Name = "cfmProgressContainer2";
			this.cfmProgressContainer2.ProgressText = "Files";
			// 
			// cfmProgressContainer1
			// 
			resources.ApplyResources(this.cfmProgressContainer1, "cfmProgressContainer1");
			this.cfmProgressContainer1.Name = "cfmProgressContainer1";
			this.cfmProgressContainer1.ProgressText = "Streams";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// CfmArchiverStatistics
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelNoCurrent);
			this.Controls.Add(this.panelProgress);
			this.Name = "CfmArchiverStatistics";
			this.panelNoCurrent.ResumeLayout(false);
			this.panelProgress.ResumeLayout(false);
			this.panelProgress.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panelNoCurrent;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelProgress;
		private CfmProgressContainer cfmProgressContainer2;
		private CfmProgressContainer cfmProgressContainer1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label studyId;
	}
}
