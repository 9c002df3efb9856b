namespace CfmUI.KeyGenerator
{
    partial class CfmKeyGeneratorIBI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmKeyGeneratorIBI));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxFullLicense = new System.Windows.Forms.PictureBox();
            this.pictureBoxTrialLicense = new System.Windows.Forms.PictureBox();
            this.pictureBoxMachineIDError = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxActivationKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxMachineID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxProductKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelFullCopyInfo = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.radioButton120Days = new System.Windows.Forms.RadioButton();
            this.radioButton90Days = new System.Windows.Forms.RadioButton();
            this.labelTrialCopyInfo = new System.Windows.Forms.Label();
            this.labelTrialInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxTrialDuration = new System.Windows.Forms.TextBox();
            this.buttonGenerateFullLicense = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonGenerateTrialLicense = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFullLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMachineIDError)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.pictureBoxFullLicense);
            this.groupBox1.Controls.Add(this.pictureBoxTrialLicense);
            this.groupBox1.Controls.Add(this.pictureBoxMachineIDError);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxActivationKey);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBoxMachineID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxProductKey);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxSerialNumber);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pictureBoxFullLicense
            // 
            this.pictureBoxFullLicense.BackgroundImage = global::CfmUI.Properties.Resources.IBI_Logo;
            resources.ApplyResources(this.pictureBoxFullLicense, "pictureBoxFullLicense");
            this.pictureBoxFullLicense.Name = "pictureBoxFullLicense";
            this.pictureBoxFullLicense.TabStop = false;
            // 
            // pictureBoxTrialLicense
            // 
            this.pictureBoxTrialLicense.BackgroundImage = global::CfmUI.Properties.Resources.IBI_Logo_Trial;
            resources.ApplyResources(this.pictureBoxTrialLicense, "pictureBoxTrialLicense");
            this.pictureBoxTrialLicense.Name = "pictureBoxTrialLicense";
            this.pictureBoxTrialLicense.TabStop = false;
            // 
            // pictureBoxMachineIDError
            // 
            resources.ApplyResources(this.pictureBoxMachineIDError, "pictureBoxMachineIDError");
            this.pictureBoxMachineIDError.BackgroundImage = global::CfmUI.Properties.Resources.record_on;
            this.pictureBoxMachineIDError.Name = "pictureBoxMachineIDError";
            this.pictureBoxMachineIDError.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxActivationKey
            // 
            resources.ApplyResources(this.textBoxActivationKey, "textBoxActivationKey");
            this.textBoxActivationKey.Name = "textBoxActivationKey";
            this.textBoxActivationKey.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxMachineID
            // 
            resources.ApplyResources(this.textBoxMachineID, "textBoxMachineID");
            this.textBoxMachineID.Name = "textBoxMachineID";
            this.textBoxMachineID.TextChanged += new System.EventHandler(this.textBoxMachineID_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxProductKey
            // 
            resources.ApplyResources(this.textBoxProductKey, "textBoxProductKey");
            this.textBoxProductKey.Name = "textBoxProductKey";
            this.textBoxProductKey.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxSerialNumber
            // 
            resources.ApplyResources(this.textBoxSerialNumber, "textBoxSerialNumber");
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.TextChanged += new System.EventHandler(this.textBoxSerialNumber_TextChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.labelFullCopyInfo);
            this.tabPage1.Controls.Add(this.buttonGenerateFullLicense);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // labelFullCopyInfo
            // 
            resources.ApplyResources(this.labelFullCopyInfo, "labelFullCopyInfo");
            this.labelFullCopyInfo.Name = "labelFullCopyInfo";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.radioButton120Days);
            this.tabPage2.Controls.Add(this.radioButton90Days);
            this.tabPage2.Controls.Add(this.labelTrialCopyInfo);
            this.tabPage2.Controls.Add(this.labelTrialInfo);
            this.tabPage2.Controls.Add(this.buttonGenerateTrialLicense);
            this.tabPage2.Controls.Add(this.textBoxTrialDuration);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // radioButton120Days
            // 
            resources.ApplyResources(this.radioButton120Days, "radioButton120Days");
            this.radioButton120Days.Name = "radioButton120Days";
            this.radioButton120Days.UseVisualStyleBackColor = true;
            this.radioButton120Days.CheckedChanged += new System.EventHandler(this.radioButton120Days_CheckedChanged);
            // 
            // radioButton90Days
            // 
            resources.ApplyResources(this.radioButton90Days, "radioButton90Days");
            this.radioButton90Days.Checked = true;
            this.radioButton90Days.Name = "radioButton90Days";
            this.radioButton90Days.TabStop = true;
            this.radioButton90Days.UseVisualStyleBackColor = true;
            this.radioButton90Days.CheckedChanged += new System.EventHandler(this.radioButton90Days_CheckedChanged);
            // 
            // labelTrialCopyInfo
            // 
            resources.ApplyResources(this.labelTrialCopyInfo, "labelTrialCopyInfo");
            this.labelTrialCopyInfo.Name = "labelTrialCopyInfo";
            // 
            // labelTrialInfo
            // 
            resources.ApplyResources(this.labelTrialInfo, "labelTrialInfo");
            this.labelTrialInfo.Name = "labelTrialInfo";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBoxTrialDuration
            // 
            resources.ApplyResources(this.textBoxTrialDuration, "textBoxTrialDuration");
            this.textBoxTrialDuration.Name = "textBoxTrialDuration";
            // 
            // buttonGenerateFullLicense
            // 
            resources.ApplyResources(this.buttonGenerateFullLicense, "buttonGenerateFullLicense");
            this.buttonGenerateFullLicense.BackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateFullLicense.BackColorOverlay = System.Drawing.Color.FromArgb(255, 192, 192);
            this.buttonGenerateFullLicense.FlatAppearance.BorderSize = 0;
            this.buttonGenerateFullLicense.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateFullLicense.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateFullLicense.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateFullLicense.Name = "buttonGenerateFullLicense";
            this.buttonGenerateFullLicense.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonGenerateFullLicense.TextMaximumFontSize = ((byte)(70));
            this.buttonGenerateFullLicense.TextMinimumFontSize = ((byte)(2));
            this.buttonGenerateFullLicense.UseVisualStyleBackColor = true;
            this.buttonGenerateFullLicense.Click += new System.EventHandler(this.buttonGenerateFullLicense_Click);
            // 
            // buttonGenerateTrialLicense
            // 
            resources.ApplyResources(this.buttonGenerateTrialLicense, "buttonGenerateTrialLicense");
            this.buttonGenerateTrialLicense.BackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateTrialLicense.BackColorOverlay = System.Drawing.Color.FromArgb(255, 192, 192);
            this.buttonGenerateTrialLicense.FlatAppearance.BorderSize = 0;
            this.buttonGenerateTrialLicense.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateTrialLicense.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateTrialLicense.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonGenerateTrialLicense.Name = "buttonGenerateTrialLicense";
            this.buttonGenerateTrialLicense.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonGenerateTrialLicense.TextMaximumFontSize = ((byte)(70));
            this.buttonGenerateTrialLicense.TextMinimumFontSize = ((byte)(2));
            this.buttonGenerateTrialLicense.UseVisualStyleBackColor = true;
            this.buttonGenerateTrialLicense.Click += new System.EventHandler(this.buttonGenerateTrialLicense_Click);
            // 
            // CfmKeyGeneratorIBI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Name = "CfmKeyGeneratorIBI";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFullLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMachineIDError)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxActivationKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxMachineID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxProductKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxMachineIDError;
        private System.Windows.Forms.Label label5;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonGenerateFullLicense;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonGenerateTrialLicense;
        private System.Windows.Forms.Label labelTrialInfo;
        private System.Windows.Forms.PictureBox pictureBoxTrialLicense;
        private System.Windows.Forms.PictureBox pictureBoxFullLicense;
        private System.Windows.Forms.Label labelFullCopyInfo;
        private System.Windows.Forms.Label labelTrialCopyInfo;
        private System.Windows.Forms.RadioButton radioButton120Days;
        private System.Windows.Forms.RadioButton radioButton90Days;
        private System.Windows.Forms.TextBox textBoxTrialDuration;
    }
}
