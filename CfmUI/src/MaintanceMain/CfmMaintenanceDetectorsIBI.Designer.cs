namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceDetectorsIBI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceDetectorsIBI));
            this.labelDetectorUsage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxInvalidActivationKey = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalidProductKey = new System.Windows.Forms.PictureBox();
            this.pictureBoxIBIDeactivated = new System.Windows.Forms.PictureBox();
            this.pictureBoxIBIActivated = new System.Windows.Forms.PictureBox();
            this.pictureBoxIBITrialMode = new System.Windows.Forms.PictureBox();
            this.buttonIBIRefresh = new System.Windows.Forms.Button();
            this.labelIBIActivationInfo = new System.Windows.Forms.Label();
            this.buttonActivateIBI = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxActivationKey = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxMachineID = new System.Windows.Forms.TextBox();
            this.textBoxIBIProductKey = new CfmUI.CustomControls.CfmTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.resetIBISettings = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.minBurstDuration = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.minBurstAmp = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.maxIbiAmp = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.ibiDuration = new System.Windows.Forms.NumericUpDown();
            this.buttonCancel = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAccept = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.checkBoxDetectPoorImpedance = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableIBIDetector = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.onscreenKeyboardDetectors = new ZalrorioUIControls.Keyboard.OnscreenKeyboard();
            this.radioButton60Hz = new System.Windows.Forms.RadioButton();
            this.radioButton50Hz = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidActivationKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidProductKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIBIDeactivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIBIActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIBITrialMode)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minBurstDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minBurstAmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxIbiAmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibiDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDetectorUsage
            // 
            resources.ApplyResources(this.labelDetectorUsage, "labelDetectorUsage");
            this.labelDetectorUsage.BackColor = System.Drawing.Color.Transparent;
            this.labelDetectorUsage.Name = "labelDetectorUsage";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::CfmUI.Properties.Resources.info_48X48;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pictureBoxInvalidActivationKey);
            this.groupBox1.Controls.Add(this.pictureBoxInvalidProductKey);
            this.groupBox1.Controls.Add(this.pictureBoxIBIDeactivated);
            this.groupBox1.Controls.Add(this.pictureBoxIBIActivated);
            this.groupBox1.Controls.Add(this.pictureBoxIBITrialMode);
            this.groupBox1.Controls.Add(this.buttonIBIRefresh);
            this.groupBox1.Controls.Add(this.labelIBIActivationInfo);
            this.groupBox1.Controls.Add(this.buttonActivateIBI);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxActivationKey);
            this.groupBox1.Controls.Add(this.textBoxMachineID);
            this.groupBox1.Controls.Add(this.textBoxIBIProductKey);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pictureBoxInvalidActivationKey
            // 
            resources.ApplyResources(this.pictureBoxInvalidActivationKey, "pictureBoxInvalidActivationKey");
            this.pictureBoxInvalidActivationKey.BackgroundImage = global::CfmUI.Properties.Resources.record_on;
            this.pictureBoxInvalidActivationKey.Name = "pictureBoxInvalidActivationKey";
            this.pictureBoxInvalidActivationKey.TabStop = false;
            // 
            // pictureBoxInvalidProductKey
            // 
            resources.ApplyResources(this.pictureBoxInvalidProductKey, "pictureBoxInvalidProductKey");
            this.pictureBoxInvalidProductKey.BackgroundImage = global::CfmUI.Properties.Resources.record_on;
            this.pictureBoxInvalidProductKey.Name = "pictureBoxInvalidProductKey";
            this.pictureBoxInvalidProductKey.TabStop = false;
            // 
            // pictureBoxIBIDeactivated
            // 
            this.pictureBoxIBIDeactivated.BackgroundImage = global::CfmUI.Properties.Resources.warning_48X48;
            resources.ApplyResources(this.pictureBoxIBIDeactivated, "pictureBoxIBIDeactivated");
            this.pictureBoxIBIDeactivated.InitialImage = null;
            this.pictureBoxIBIDeactivated.Name = "pictureBoxIBIDeactivated";
            this.pictureBoxIBIDeactivated.TabStop = false;
            // 
            // pictureBoxIBIActivated
            // 
            this.pictureBoxIBIActivated.BackgroundImage = global::CfmUI.Properties.Resources.IBI_Logo;
            resources.ApplyResources(this.pictureBoxIBIActivated, "pictureBoxIBIActivated");
            this.pictureBoxIBIActivated.InitialImage = null;
            this.pictureBoxIBIActivated.Name = "pictureBoxIBIActivated";
            this.pictureBoxIBIActivated.TabStop = false;
            // 
            // pictureBoxIBITrialMode
            // 
            this.pictureBoxIBITrialMode.BackgroundImage = global::CfmUI.Properties.Resources.IBI_Logo_Trial;
            resources.ApplyResources(this.pictureBoxIBITrialMode, "pictureBoxIBITrialMode");
            this.pictureBoxIBITrialMode.InitialImage = null;
            this.pictureBoxIBITrialMode.Name = "pictureBoxIBITrialMode";
            this.pictureBoxIBITrialMode.TabStop = false;
            // 
            // buttonIBIRefresh
            // 
            this.buttonIBIRefresh.Image = global::CfmUI.Properties.Resources.session_filter_reset;
            resources.ApplyResources(this.buttonIBIRefresh, "buttonIBIRefresh");
            this.buttonIBIRefresh.Name = "buttonIBIRefresh";
            this.buttonIBIRefresh.UseVisualStyleBackColor = true;
            this.buttonIBIRefresh.Click += new System.EventHandler(this.buttonIBIRefresh_Click);
            // 
            // labelIBIActivationInfo
            // 
            resources.ApplyResources(this.labelIBIActivationInfo, "labelIBIActivationInfo");
            this.labelIBIActivationInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelIBIActivationInfo.Name = "labelIBIActivationInfo";
            // 
            // buttonActivateIBI
            // 
            resources.ApplyResources(this.buttonActivateIBI, "buttonActivateIBI");
            this.buttonActivateIBI.BackColor = System.Drawing.Color.Transparent;
            this.buttonActivateIBI.FlatAppearance.BorderSize = 0;
            this.buttonActivateIBI.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateIBI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateIBI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateIBI.Name = "buttonActivateIBI";
            this.buttonActivateIBI.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonActivateIBI.TextMaximumFontSize = ((byte)(70));
            this.buttonActivateIBI.TextMinimumFontSize = ((byte)(2));
            this.buttonActivateIBI.UseVisualStyleBackColor = true;
            this.buttonActivateIBI.Click += new System.EventHandler(this.buttonActivateIBI_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxActivationKey
            // 
            this.textBoxActivationKey.AllowSpace = false;
            resources.ApplyResources(this.textBoxActivationKey, "textBoxActivationKey");
            this.textBoxActivationKey.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxActivationKey.Name = "textBoxActivationKey";
            this.textBoxActivationKey.WatermarkText = null;
            this.textBoxActivationKey.TextChanged += new System.EventHandler(this.textBoxActivationKey_OnTextChangedEvent);
            this.textBoxActivationKey.OnTextChangedEvent += new System.EventHandler(this.textBoxActivationKey_OnTextChangedEvent);
            // 
            // textBoxMachineID
            // 
            resources.ApplyResources(this.textBoxMachineID, "textBoxMachineID");
            this.textBoxMachineID.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxMachineID.Name = "textBoxMachineID";
            this.textBoxMachineID.ReadOnly = true;
            // 
            // textBoxIBIProductKey
            // 
            this.textBoxIBIProductKey.AllowSpace = false;
            resources.ApplyResources(this.textBoxIBIProductKey, "textBoxIBIProductKey");
            this.textBoxIBIProductKey.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxIBIProductKey.Name = "textBoxIBIProductKey";
            this.textBoxIBIProductKey.WatermarkText = null;
            this.textBoxIBIProductKey.TextChanged += new System.EventHandler(this.textBoxIBIProductKey_OnTextChangedEvent);
            this.textBoxIBIProductKey.OnTextChangedEvent += new System.EventHandler(this.textBoxIBIProductKey_OnTextChangedEvent);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.resetIBISettings);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.minBurstDuration);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.minBurstAmp);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.maxIbiAmp);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.ibiDuration);
            this.groupBox2.Controls.Add(this.buttonCancel);
            this.groupBox2.Controls.Add(this.buttonAccept);
            this.groupBox2.Controls.Add(this.checkBoxDetectPoorImpedance);
            this.groupBox2.Controls.Add(this.checkBoxEnableIBIDetector);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // resetIBISettings
            // 
            resources.ApplyResources(this.resetIBISettings, "resetIBISettings");
            this.resetIBISettings.Name = "resetIBISettings";
            this.resetIBISettings.UseVisualStyleBackColor = true;
            this.resetIBISettings.Click += new System.EventHandler(this.resetIBISettings_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // minBurstDuration
            // 
            this.minBurstDuration.DecimalPlaces = 1;
            resources.ApplyResources(this.minBurstDuration, "minBurstDuration");
            this.minBurstDuration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.minBurstDuration.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.minBurstDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.minBurstDuration.Name = "minBurstDuration";
            this.minBurstDuration.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.minBurstDuration.ValueChanged += new System.EventHandler(this.minBurstDuration_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // minBurstAmp
            // 
            resources.ApplyResources(this.minBurstAmp, "minBurstAmp");
            this.minBurstAmp.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.minBurstAmp.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.minBurstAmp.Name = "minBurstAmp";
            this.minBurstAmp.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.minBurstAmp.ValueChanged += new System.EventHandler(this.minBurstAmp_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // maxIbiAmp
            // 
            resources.ApplyResources(this.maxIbiAmp, "maxIbiAmp");
            this.maxIbiAmp.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.maxIbiAmp.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.maxIbiAmp.Name = "maxIbiAmp";
            this.maxIbiAmp.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.maxIbiAmp.ValueChanged += new System.EventHandler(this.maxIbiAmp_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ibiDuration
            // 
            resources.ApplyResources(this.ibiDuration, "ibiDuration");
            this.ibiDuration.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ibiDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ibiDuration.Name = "ibiDuration";
            this.ibiDuration.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.ibiDuration.ValueChanged += new System.EventHandler(this.ibiDuration_ValueChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonCancel.TextMaximumFontSize = ((byte)(70));
            this.buttonCancel.TextMinimumFontSize = ((byte)(2));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAccept
            // 
            this.buttonAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonAccept, "buttonAccept");
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonAccept.TextMaximumFontSize = ((byte)(70));
            this.buttonAccept.TextMinimumFontSize = ((byte)(2));
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // checkBoxDetectPoorImpedance
            // 
            resources.ApplyResources(this.checkBoxDetectPoorImpedance, "checkBoxDetectPoorImpedance");
            this.checkBoxDetectPoorImpedance.Name = "checkBoxDetectPoorImpedance";
            this.checkBoxDetectPoorImpedance.UseVisualStyleBackColor = true;
            this.checkBoxDetectPoorImpedance.CheckedChanged += new System.EventHandler(this.checkBoxEnableIBIDetector_CheckedChanged);
            // 
            // checkBoxEnableIBIDetector
            // 
            resources.ApplyResources(this.checkBoxEnableIBIDetector, "checkBoxEnableIBIDetector");
            this.checkBoxEnableIBIDetector.Name = "checkBoxEnableIBIDetector";
            this.checkBoxEnableIBIDetector.UseVisualStyleBackColor = true;
            this.checkBoxEnableIBIDetector.CheckedChanged += new System.EventHandler(this.checkBoxEnableIBIDetector_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // onscreenKeyboardDetectors
            // 
            resources.ApplyResources(this.onscreenKeyboardDetectors, "onscreenKeyboardDetectors");
            this.onscreenKeyboardDetectors.BackColor = System.Drawing.Color.Transparent;
            this.onscreenKeyboardDetectors.KeyBackColor = System.Drawing.Color.SlateGray;
            this.onscreenKeyboardDetectors.KeyForeColor = System.Drawing.Color.White;
            this.onscreenKeyboardDetectors.Name = "onscreenKeyboardDetectors";
            // 
            // radioButton60Hz
            // 
            resources.ApplyResources(this.radioButton60Hz, "radioButton60Hz");
            this.radioButton60Hz.Name = "radioButton60Hz";
            this.radioButton60Hz.TabStop = true;
            this.radioButton60Hz.UseVisualStyleBackColor = true;
            this.radioButton60Hz.CheckedChanged += new System.EventHandler(this.radioButton60Hz_CheckedChanged);
            // 
            // radioButton50Hz
            // 
            resources.ApplyResources(this.radioButton50Hz, "radioButton50Hz");
            this.radioButton50Hz.Name = "radioButton50Hz";
            this.radioButton50Hz.TabStop = true;
            this.radioButton50Hz.UseVisualStyleBackColor = true;
            this.radioButton50Hz.CheckedChanged += new System.EventHandler(this.radioButton50Hz_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // CfmMaintenanceDetectorsIBI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.radioButton50Hz);
            this.Controls.Add(this.radioButton60Hz);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.onscreenKeyboardDetectors);
            this.Controls.Add(this.labelDetectorUsage);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceDetectorsIBI";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidActivationKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidProductKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIBIDeactivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIBIActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIBITrialMode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minBurstDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minBurstAmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxIbiAmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibiDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
