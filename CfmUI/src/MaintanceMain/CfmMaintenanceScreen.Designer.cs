namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceScreen));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonStartTouchScreenApplication = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.customCfmScreenCalibration = new CfmUI.CustomControls.CfmScreenCalibration();
            this.buttonAcceptDPI = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonCancelDPI = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.buttonStartTouchScreenApplication);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.customCfmScreenCalibration);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.buttonAcceptDPI);
            this.groupBox1.Controls.Add(this.buttonCancelDPI);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            resources.ApplyResources(this.buttonStartTouchScreenApplication, "buttonStartTouchScreenApplication");
            this.buttonStartTouchScreenApplication.BackColor = System.Drawing.Color.Transparent;
            this.buttonStartTouchScreenApplication.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonStartTouchScreenApplication.BackColorOverlay = System.Drawing.Color.White;
            this.buttonStartTouchScreenApplication.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonStartTouchScreenApplication.FlatAppearance.BorderSize = 0;
            this.buttonStartTouchScreenApplication.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonStartTouchScreenApplication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonStartTouchScreenApplication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonStartTouchScreenApplication.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonStartTouchScreenApplication.Name = "buttonStartTouchScreenApplication";
            this.buttonStartTouchScreenApplication.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonStartTouchScreenApplication.TextMaximumFontSize = ((byte)(70));
            this.buttonStartTouchScreenApplication.TextMinimumFontSize = ((byte)(2));
            this.buttonStartTouchScreenApplication.UseVisualStyleBackColor = true;
            this.buttonStartTouchScreenApplication.Click += new System.EventHandler(this.buttonStartTouchScreenApplication_Click);
            // 
            resources.ApplyResources(this.customCfmScreenCalibration, "customCfmScreenCalibration");
            this.customCfmScreenCalibration.DotPitch = 0.19211438052017762;
            this.customCfmScreenCalibration.Name = "customCfmScreenCalibration";
            this.customCfmScreenCalibration.RulerPosition = 0;
            this.customCfmScreenCalibration.RulerUnits = "Inches";
            // 
            resources.ApplyResources(this.buttonAcceptDPI, "buttonAcceptDPI");
            this.buttonAcceptDPI.BackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDPI.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAcceptDPI.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAcceptDPI.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonAcceptDPI.FlatAppearance.BorderSize = 0;
            this.buttonAcceptDPI.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDPI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDPI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDPI.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAcceptDPI.Name = "buttonAcceptDPI";
            this.buttonAcceptDPI.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonAcceptDPI.TextMaximumFontSize = ((byte)(70));
            this.buttonAcceptDPI.TextMinimumFontSize = ((byte)(2));
            this.buttonAcceptDPI.UseVisualStyleBackColor = true;
            this.buttonAcceptDPI.Click += new System.EventHandler(this.buttonDPIAccept_Click);
            // 
            resources.ApplyResources(this.buttonCancelDPI, "buttonCancelDPI");
            this.buttonCancelDPI.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDPI.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCancelDPI.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCancelDPI.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonCancelDPI.FlatAppearance.BorderSize = 0;
            this.buttonCancelDPI.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDPI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDPI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDPI.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCancelDPI.Name = "buttonCancelDPI";
            this.buttonCancelDPI.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonCancelDPI.TextMaximumFontSize = ((byte)(70));
            this.buttonCancelDPI.TextMinimumFontSize = ((byte)(2));
            this.buttonCancelDPI.UseVisualStyleBackColor = true;
            this.buttonCancelDPI.Click += new System.EventHandler(this.buttonDPICancel_Click);
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceScreen";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private CustomControls.CfmMaintanceUIButton buttonStartTouchScreenApplication;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomControls.CfmScreenCalibration customCfmScreenCalibration;
        private System.Windows.Forms.Label label2;
        private CustomControls.CfmMaintanceUIButton buttonAcceptDPI;
        private CustomControls.CfmMaintanceUIButton buttonCancelDPI;
    }
}
