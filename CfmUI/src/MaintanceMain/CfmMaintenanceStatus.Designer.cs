namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceStatus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceStatus));
            this.labelInfo = new System.Windows.Forms.Label();
            this.waitingBar = new RENTAVIA.WinForms.WaitingBar.WaitingBar();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // waitingBar
            // 
            resources.ApplyResources(this.waitingBar, "waitingBar");
            this.waitingBar.BackColor = System.Drawing.Color.White;
            this.waitingBar.GradientColor1 = System.Drawing.Color.White;
            this.waitingBar.GradientColor2 = System.Drawing.Color.SlateGray;
            this.waitingBar.Interval = 20;
            this.waitingBar.Name = "waitingBar";
            this.waitingBar.ScrollWAY = RENTAVIA.WinForms.WaitingBar.WaitingBar.SCROLLGRADIENTALIGN.Left;
            this.waitingBar.Speed = 4;
            // 
            // CfmMaintenanceStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.waitingBar);
            this.Controls.Add(this.labelInfo);
            this.Name = "CfmMaintenanceStatus";
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelInfo;
        private RENTAVIA.WinForms.WaitingBar.WaitingBar waitingBar;

    }
}
