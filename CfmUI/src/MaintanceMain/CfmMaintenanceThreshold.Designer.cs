namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceThreshold
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceThreshold));
            this.labelDefaultThresholdSettings = new System.Windows.Forms.Label();
            this.groupBoxImpedance = new System.Windows.Forms.GroupBox();
            this.impedanceWarningDelay = new System.Windows.Forms.ComboBox();
            this.cfmDetailsFormLabel4 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.cfmDetailsFormLabel3 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.impedanceRedThreshold = new CfmUI.CustomControls.CfmTextBox();
            this.cfmDetailsFormLabel2 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.impedanceAmberThreshold = new CfmUI.CustomControls.CfmTextBox();
            this.snoozeTime = new CfmUI.CustomControls.CfmTextBox();
            this.cfmDetailsFormLabel1 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxaEEGThresholds = new System.Windows.Forms.GroupBox();
            this.checkBoxShowAdditionalGridlinesOnCross = new System.Windows.Forms.CheckBox();
            this.cfmKeyboard = new CfmUI.CustomControls.CfmKeyboard();
            this.buttonResetThresholds = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonThresholdPageCancel = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonThresholdPageAccept = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.groupBoxEnableAlertsDisable = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableAlertsDisable = new System.Windows.Forms.CheckBox();
            this.groupBoxImpedance.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxaEEGThresholds.SuspendLayout();
            this.groupBoxEnableAlertsDisable.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDefaultThresholdSettings
            // 
            this.labelDefaultThresholdSettings.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelDefaultThresholdSettings, "labelDefaultThresholdSettings");
            this.labelDefaultThresholdSettings.Name = "labelDefaultThresholdSettings";
            // 
            // groupBoxImpedance
            // 
            resources.ApplyResources(this.groupBoxImpedance, "groupBoxImpedance");
            this.groupBoxImpedance.Controls.Add(this.impedanceWarningDelay);
            this.groupBoxImpedance.Controls.Add(this.cfmDetailsFormLabel4);
            this.groupBoxImpedance.Controls.Add(this.cfmDetailsFormLabel3);
            this.groupBoxImpedance.Controls.Add(this.impedanceRedThreshold);
            this.groupBoxImpedance.Controls.Add(this.cfmDetailsFormLabel2);
            this.groupBoxImpedance.Controls.Add(this.impedanceAmberThreshold);
            this.groupBoxImpedance.Name = "groupBoxImpedance";
            this.groupBoxImpedance.TabStop = false;
            // 
            // impedanceWarningDelay
            // 
            this.impedanceWarningDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.impedanceWarningDelay.FormattingEnabled = true;
            this.impedanceWarningDelay.Items.AddRange(new object[] {
            resources.GetString("impedanceWarningDelay.Items"),
            resources.GetString("impedanceWarningDelay.Items1"),
            resources.GetString("impedanceWarningDelay.Items2"),
            resources.GetString("impedanceWarningDelay.Items3"),
            resources.GetString("impedanceWarningDelay.Items4"),
            resources.GetString("impedanceWarningDelay.Items5"),
            resources.GetString("impedanceWarningDelay.Items6"),
            resources.GetString("impedanceWarningDelay.Items7"),
            resources.GetString("impedanceWarningDelay.Items8"),
            resources.GetString("impedanceWarningDelay.Items9"),
            resources.GetString("impedanceWarningDelay.Items10")});
            resources.ApplyResources(this.impedanceWarningDelay, "impedanceWarningDelay");
            this.impedanceWarningDelay.Name = "impedanceWarningDelay";
            this.impedanceWarningDelay.TextChanged += new System.EventHandler(this.impedanceWarningDelay_TextChanged);
            // 
            // cfmDetailsFormLabel4
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel4, "cfmDetailsFormLabel4");
            this.cfmDetailsFormLabel4.Name = "cfmDetailsFormLabel4";
            // 
            // cfmDetailsFormLabel3
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel3, "cfmDetailsFormLabel3");
            this.cfmDetailsFormLabel3.Name = "cfmDetailsFormLabel3";
            // 
            // impedanceRedThreshold
            // 
            this.impedanceRedThreshold.AllowSpace = false;
            this.impedanceRedThreshold.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.impedanceRedThreshold, "impedanceRedThreshold");
            this.impedanceRedThreshold.Name = "impedanceRedThreshold";
            this.impedanceRedThreshold.NumericText = true;
            this.impedanceRedThreshold.WatermarkColor = System.Drawing.Color.DarkGray;
            this.impedanceRedThreshold.WatermarkText = null;
            this.impedanceRedThreshold.TextChanged += new System.EventHandler(this.impedanceRedThreshold_TextChanged);
            this.impedanceRedThreshold.Enter += new System.EventHandler(this.impedanceRedThreshold_Enter);
            // 
            // cfmDetailsFormLabel2
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel2, "cfmDetailsFormLabel2");
            this.cfmDetailsFormLabel2.Name = "cfmDetailsFormLabel2";
            // 
            // impedanceAmberThreshold
            // 
            this.impedanceAmberThreshold.AllowSpace = false;
            this.impedanceAmberThreshold.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.impedanceAmberThreshold, "impedanceAmberThreshold");
            this.impedanceAmberThreshold.Name = "impedanceAmberThreshold";
            this.impedanceAmberThreshold.NumericText = true;
            this.impedanceAmberThreshold.WatermarkColor = System.Drawing.Color.DarkGray;
            this.impedanceAmberThreshold.WatermarkText = null;
            this.impedanceAmberThreshold.TextChanged += new System.EventHandler(this.impedanceAmberThreshold_TextChanged);
            this.impedanceAmberThreshold.Enter += new System.EventHandler(this.impedanceAmberThreshold_Enter);
            // 
            // snoozeTime
            // 
            this.snoozeTime.AllowSpace = false;
            this.snoozeTime.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.snoozeTime, "snoozeTime");
            this.snoozeTime.Name = "snoozeTime";
            this.snoozeTime.NumericText = true;
            this.snoozeTime.WatermarkColor = System.Drawing.Color.DarkGray;
            this.snoozeTime.WatermarkText = null;
            this.snoozeTime.TextChanged += new System.EventHandler(this.impedanceSnooze_TextChanged);
            this.snoozeTime.Enter += new System.EventHandler(this.impedanceSnooze_Enter);
            // 
            // cfmDetailsFormLabel1
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel1, "cfmDetailsFormLabel1");
            this.cfmDetailsFormLabel1.Name = "cfmDetailsFormLabel1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cfmDetailsFormLabel1);
            this.groupBox1.Controls.Add(this.snoozeTime);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBoxaEEGThresholds
            // 
            resources.ApplyResources(this.groupBoxaEEGThresholds, "groupBoxaEEGThresholds");
            this.groupBoxaEEGThresholds.Controls.Add(this.checkBoxShowAdditionalGridlinesOnCross);
            this.groupBoxaEEGThresholds.Name = "groupBoxaEEGThresholds";
            this.groupBoxaEEGThresholds.TabStop = false;
            // 
            // checkBoxShowAdditionalGridlinesOnCross
            // 
            resources.ApplyResources(this.checkBoxShowAdditionalGridlinesOnCross, "checkBoxShowAdditionalGridlinesOnCross");
            this.checkBoxShowAdditionalGridlinesOnCross.Name = "checkBoxShowAdditionalGridlinesOnCross";
            this.checkBoxShowAdditionalGridlinesOnCross.UseVisualStyleBackColor = true;
            this.checkBoxShowAdditionalGridlinesOnCross.CheckStateChanged += new System.EventHandler(this.CheckboxStateChanged_aEEG_Threshold_Indicators);
            // 
            // cfmKeyboard
            // 
            resources.ApplyResources(this.cfmKeyboard, "cfmKeyboard");
            this.cfmKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.cfmKeyboard.KeyBackColor = System.Drawing.Color.SlateGray;
            this.cfmKeyboard.KeyForeColor = System.Drawing.Color.White;
            this.cfmKeyboard.Name = "cfmKeyboard";
            // 
            // buttonResetThresholds
            // 
            resources.ApplyResources(this.buttonResetThresholds, "buttonResetThresholds");
            this.buttonResetThresholds.BackColor = System.Drawing.Color.Transparent;
            this.buttonResetThresholds.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonResetThresholds.BackColorOverlay = System.Drawing.Color.White;
            this.buttonResetThresholds.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonResetThresholds.FlatAppearance.BorderSize = 0;
            this.buttonResetThresholds.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonResetThresholds.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonResetThresholds.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonResetThresholds.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonResetThresholds.Name = "buttonResetThresholds";
            this.buttonResetThresholds.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonResetThresholds.TextMaximumFontSize = ((byte)(70));
            this.buttonResetThresholds.TextMinimumFontSize = ((byte)(2));
            this.buttonResetThresholds.UseVisualStyleBackColor = true;
            this.buttonResetThresholds.Click += new System.EventHandler(this.buttonResetThresholds_Click);
            // 
            // buttonThresholdPageCancel
            // 
            this.buttonThresholdPageCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonThresholdPageCancel.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonThresholdPageCancel.BackColorOverlay = System.Drawing.Color.White;
            this.buttonThresholdPageCancel.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonThresholdPageCancel.FlatAppearance.BorderSize = 0;
            this.buttonThresholdPageCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonThresholdPageCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonThresholdPageCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonThresholdPageCancel, "buttonThresholdPageCancel");
            this.buttonThresholdPageCancel.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonThresholdPageCancel.Name = "buttonThresholdPageCancel";
            this.buttonThresholdPageCancel.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonThresholdPageCancel.TextMaximumFontSize = ((byte)(70));
            this.buttonThresholdPageCancel.TextMinimumFontSize = ((byte)(2));
            this.buttonThresholdPageCancel.UseVisualStyleBackColor = true;
            this.buttonThresholdPageCancel.Click += new System.EventHandler(this.buttonThresholdPageCancel_Click);
            // 
            // buttonThresholdPageAccept
            // 
            this.buttonThresholdPageAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonThresholdPageAccept.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonThresholdPageAccept.BackColorOverlay = System.Drawing.Color.White;
            this.buttonThresholdPageAccept.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonThresholdPageAccept.FlatAppearance.BorderSize = 0;
            this.buttonThresholdPageAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonThresholdPageAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonThresholdPageAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonThresholdPageAccept, "buttonThresholdPageAccept");
            this.buttonThresholdPageAccept.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonThresholdPageAccept.Name = "buttonThresholdPageAccept";
            this.buttonThresholdPageAccept.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonThresholdPageAccept.TextMaximumFontSize = ((byte)(70));
            this.buttonThresholdPageAccept.TextMinimumFontSize = ((byte)(2));
            this.buttonThresholdPageAccept.UseVisualStyleBackColor = true;
            this.buttonThresholdPageAccept.Click += new System.EventHandler(this.buttonThresholdPageAccept_Click);
            // 
            // groupBoxEnableAlertsDisable
            // 
            resources.ApplyResources(this.groupBoxEnableAlertsDisable, "groupBoxEnableAlertsDisable");
            this.groupBoxEnableAlertsDisable.Controls.Add(this.checkBoxEnableAlertsDisable);
            this.groupBoxEnableAlertsDisable.Name = "groupBoxEnableAlertsDisable";
            this.groupBoxEnableAlertsDisable.TabStop = false;
            // 
            // checkBoxEnableAlertsDisable
            // 
            resources.ApplyResources(this.checkBoxEnableAlertsDisable, "checkBoxEnableAlertsDisable");
            this.checkBoxEnableAlertsDisable.Name = "checkBoxEnableAlertsDisable";
            this.checkBoxEnableAlertsDisable.UseVisualStyleBackColor = true;
            this.checkBoxEnableAlertsDisable.CheckStateChanged += new System.EventHandler(this.checkBoxEnableAlertsDisable_CheckStateChanged);
            // 
            // CfmMaintenanceThreshold
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxEnableAlertsDisable);
            this.Controls.Add(this.buttonResetThresholds);
            this.Controls.Add(this.groupBoxaEEGThresholds);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxImpedance);
            this.Controls.Add(this.cfmKeyboard);
            this.Controls.Add(this.labelDefaultThresholdSettings);
            this.Controls.Add(this.buttonThresholdPageCancel);
            this.Controls.Add(this.buttonThresholdPageAccept);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceThreshold";
            this.groupBoxImpedance.ResumeLayout(false);
            this.groupBoxImpedance.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxaEEGThresholds.ResumeLayout(false);
            this.groupBoxaEEGThresholds.PerformLayout();
            this.groupBoxEnableAlertsDisable.ResumeLayout(false);
            this.groupBoxEnableAlertsDisable.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CfmUI.CustomControls.CfmKeyboard cfmKeyboard;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonThresholdPageCancel;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonThresholdPageAccept;
        private System.Windows.Forms.Label labelDefaultThresholdSettings;
        private System.Windows.Forms.GroupBox groupBoxImpedance;
        private CfmUI.CustomControls.CfmTextBox impedanceAmberThreshold;
        private CfmUI.CustomControls.CfmTextBox snoozeTime;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel2;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel1;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel3;
        private CfmUI.CustomControls.CfmTextBox impedanceRedThreshold;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxaEEGThresholds;
        private System.Windows.Forms.CheckBox checkBoxShowAdditionalGridlinesOnCross;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonResetThresholds;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel4;
        private System.Windows.Forms.ComboBox impedanceWarningDelay;
        private System.Windows.Forms.GroupBox groupBoxEnableAlertsDisable;
        private System.Windows.Forms.CheckBox checkBoxEnableAlertsDisable;
    }
}
