namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceUpdate));
            this.label1 = new System.Windows.Forms.Label();
            this.listBoxUpdatePackage = new System.Windows.Forms.ListBox();
            this.buttonInstallUpdate = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listBoxUpdatePackage
            // 
            resources.ApplyResources(this.listBoxUpdatePackage, "listBoxUpdatePackage");
            this.listBoxUpdatePackage.BackColor = System.Drawing.Color.GhostWhite;
            this.listBoxUpdatePackage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxUpdatePackage.FormattingEnabled = true;
            this.listBoxUpdatePackage.Name = "listBoxUpdatePackage";
            this.listBoxUpdatePackage.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxUpdatePackage_DrawItem);
            // 
            // buttonInstallUpdate
            // 
            resources.ApplyResources(this.buttonInstallUpdate, "buttonInstallUpdate");
            this.buttonInstallUpdate.BackColor = System.Drawing.Color.Transparent;
            this.buttonInstallUpdate.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonInstallUpdate.BackColorOverlay = System.Drawing.Color.White;
            this.buttonInstallUpdate.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonInstallUpdate.FlatAppearance.BorderSize = 0;
            this.buttonInstallUpdate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonInstallUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonInstallUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonInstallUpdate.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonInstallUpdate.Name = "buttonInstallUpdate";
            this.buttonInstallUpdate.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonInstallUpdate.TextMaximumFontSize = ((byte)(70));
            this.buttonInstallUpdate.TextMinimumFontSize = ((byte)(2));
            this.buttonInstallUpdate.UseVisualStyleBackColor = true;
            this.buttonInstallUpdate.Click += new System.EventHandler(this.buttonInstallUpdate_Click);
            // 
            // CfmMaintenanceUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonInstallUpdate);
            this.Controls.Add(this.listBoxUpdatePackage);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceUpdate";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CustomControls.CfmMaintanceUIButton buttonInstallUpdate;
        private System.Windows.Forms.ListBox listBoxUpdatePackage;
    }
}
