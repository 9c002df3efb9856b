namespace CfmUI.Dialogs {
    partial class CfmStudyInfoEditExtended {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmStudyInfoEditExtended));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cfmDetailsFormLabel4 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.buttonAccept = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonGenderFemale = new RENTAVIA.WinForms.VistaButton.VistaRadioButton();
            this.cfmDetailsFormLabel1 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.buttonGenderMale = new RENTAVIA.WinForms.VistaButton.VistaRadioButton();
            this.cfmDetailsFormLabel3 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.cfmDetailsFormLabel8 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.cfmDetailsFormLabel9 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.cfmDetailsFormLabel5 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.cfmDetailsFormLabel7 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.studyId = new CfmUI.CustomControls.CfmTextBox();
            this.clinicianInitials = new CfmUI.CustomControls.CfmTextBox();
            this.recordId = new CfmUI.CustomControls.CfmTextBox();
            this.cfmDetailsFormLabel2 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.lastName = new CfmUI.CustomControls.CfmTextBox();
            this.cfmDetailsFormLabel6 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.firstName = new CfmUI.CustomControls.CfmTextBox();
            this.buttonCopyWeight = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.birthDate = new CfmUI.CustomControls.CfmTextBox();
            this.weightCurrent = new CfmUI.CustomControls.CfmTextBox();
            this.birthTime = new CfmUI.CustomControls.CfmTextBox();
            this.weightBirth = new CfmUI.CustomControls.CfmTextBox();
            this.gestationalAge = new CfmUI.CustomControls.CfmTextBox();
            this.cfmDetailsFormLabel10 = new CfmUI.CustomControls.CfmDetailsFormLabel();
            this.comment = new CfmUI.CustomControls.CfmTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.label4, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.label3, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel4, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonAccept, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.buttonGenderFemale, 3, 4);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonGenderMale, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel3, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel8, 6, 4);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel9, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel5, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel7, 4, 4);
            this.tableLayoutPanelMain.Controls.Add(this.studyId, 5, 0);
            this.tableLayoutPanelMain.Controls.Add(this.clinicianInitials, 2, 5);
            this.tableLayoutPanelMain.Controls.Add(this.recordId, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel2, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.lastName, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel6, 6, 3);
            this.tableLayoutPanelMain.Controls.Add(this.firstName, 5, 1);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCopyWeight, 4, 3);
            this.tableLayoutPanelMain.Controls.Add(this.birthDate, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.weightCurrent, 5, 3);
            this.tableLayoutPanelMain.Controls.Add(this.birthTime, 5, 2);
            this.tableLayoutPanelMain.Controls.Add(this.weightBirth, 2, 3);
            this.tableLayoutPanelMain.Controls.Add(this.gestationalAge, 5, 4);
            this.tableLayoutPanelMain.Controls.Add(this.cfmDetailsFormLabel10, 4, 5);
            this.tableLayoutPanelMain.Controls.Add(this.comment, 5, 5);
            this.tableLayoutPanelMain.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCancel, 2, 6);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Name = "label2";
            // 
            // cfmDetailsFormLabel4
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel4, "cfmDetailsFormLabel4");
            this.cfmDetailsFormLabel4.Name = "cfmDetailsFormLabel4";
            // 
            // buttonAccept
            // 
            resources.ApplyResources(this.buttonAccept, "buttonAccept");
            this.buttonAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAccept.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAccept.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonAccept, 2);
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.TextMaximumFontSize = 70;
            this.buttonAccept.TextMinimumFontSize = 2;
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.OnButtonAccept_Click);
            // 
            // buttonGenderFemale
            // 
            resources.ApplyResources(this.buttonGenderFemale, "buttonGenderFemale");
            this.buttonGenderFemale.BackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.BackColorBaseline = System.Drawing.Color.AliceBlue;
            this.buttonGenderFemale.BackColorOverlay = System.Drawing.Color.Silver;
            this.buttonGenderFemale.BackColorOverlayPressed = System.Drawing.Color.DimGray;
            this.buttonGenderFemale.FlatAppearance.BorderSize = 0;
            this.buttonGenderFemale.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.ForeColor = System.Drawing.Color.Gray;
            this.buttonGenderFemale.ForeColorPressed = System.Drawing.Color.Lavender;
            this.buttonGenderFemale.ImagePressed = CfmUI.Properties.Resources.checkmark_selected;
            this.buttonGenderFemale.ImageSize = new System.Drawing.Size(22, 22);
            this.buttonGenderFemale.ImageSizePressed = new System.Drawing.Size(22, 22);
            this.buttonGenderFemale.Name = "buttonGenderFemale";
            this.buttonGenderFemale.TextMaximumFontSize = 70;
            this.buttonGenderFemale.TextMinimumFontSize = 2;
            this.buttonGenderFemale.UseVisualStyleBackColor = true;
            this.buttonGenderFemale.Click += new System.EventHandler(this.CfmTextBoxTextChangedEvent);
            // 
            // cfmDetailsFormLabel1
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel1, "cfmDetailsFormLabel1");
            this.cfmDetailsFormLabel1.Name = "cfmDetailsFormLabel1";
            // 
            // buttonGenderMale
            // 
            resources.ApplyResources(this.buttonGenderMale, "buttonGenderMale");
            this.buttonGenderMale.BackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.BackColorBaseline = System.Drawing.Color.AliceBlue;
            this.buttonGenderMale.BackColorOverlay = System.Drawing.Color.Silver;
            this.buttonGenderMale.BackColorOverlayPressed = System.Drawing.Color.DimGray;
            this.buttonGenderMale.FlatAppearance.BorderSize = 0;
            this.buttonGenderMale.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.ForeColor = System.Drawing.Color.Gray;
            this.buttonGenderMale.ForeColorPressed = System.Drawing.Color.Lavender;
            this.buttonGenderMale.ImagePressed = CfmUI.Properties.Resources.checkmark_selected;
            this.buttonGenderMale.ImageSize = new System.Drawing.Size(22, 22);
            this.buttonGenderMale.ImageSizePressed = new System.Drawing.Size(22, 22);
            this.buttonGenderMale.Name = "buttonGenderMale";
            this.buttonGenderMale.TextMaximumFontSize = 70;
            this.buttonGenderMale.TextMinimumFontSize = 2;
            this.buttonGenderMale.UseVisualStyleBackColor = true;
            this.buttonGenderMale.Click += new System.EventHandler(this.CfmTextBoxTextChangedEvent);
            // 
            // cfmDetailsFormLabel3
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel3, "cfmDetailsFormLabel3");
            this.cfmDetailsFormLabel3.Name = "cfmDetailsFormLabel3";
            // 
            // cfmDetailsFormLabel8
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel8, "cfmDetailsFormLabel8");
            this.cfmDetailsFormLabel8.ForeColor = System.Drawing.Color.DimGray;
            this.cfmDetailsFormLabel8.Name = "cfmDetailsFormLabel8";
            // 
            // cfmDetailsFormLabel9
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel9, "cfmDetailsFormLabel9");
            this.tableLayoutPanelMain.SetColumnSpan(this.cfmDetailsFormLabel9, 2);
            this.cfmDetailsFormLabel9.Name = "cfmDetailsFormLabel9";
            // 
            // cfmDetailsFormLabel5
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel5, "cfmDetailsFormLabel5");
            this.cfmDetailsFormLabel5.Name = "cfmDetailsFormLabel5";
            // 
            // cfmDetailsFormLabel7
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel7, "cfmDetailsFormLabel7");
            this.cfmDetailsFormLabel7.Name = "cfmDetailsFormLabel7";
            // 
            // studyId
            // 
            this.studyId.AllowSpace = false;
            resources.ApplyResources(this.studyId, "studyId");
            this.studyId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.studyId, 2);
            this.studyId.Name = "studyId";
            this.studyId.WatermarkColor = System.Drawing.Color.DarkGray;
            this.studyId.Enter += new System.EventHandler(this.patientStudyInfo_Enter);
            // 
            // clinicianInitials
            // 
            this.clinicianInitials.AllowSpace = false;
            resources.ApplyResources(this.clinicianInitials, "clinicianInitials");
            this.clinicianInitials.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.clinicianInitials, 2);
            this.clinicianInitials.Name = "clinicianInitials";
            this.clinicianInitials.WatermarkColor = System.Drawing.Color.DarkGray;
            this.clinicianInitials.WatermarkText = null;
            this.clinicianInitials.Enter += new System.EventHandler(this.patientClinicianInitials_Enter);
            // 
            // recordId
            // 
            this.recordId.AllowSpace = false;
            resources.ApplyResources(this.recordId, "recordId");
            this.recordId.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.recordId, 3);
            this.recordId.Name = "recordId";
            this.recordId.WatermarkColor = System.Drawing.Color.DarkGray;
            this.recordId.Enter += new System.EventHandler(this.patientRecordId_Enter);
            // 
            // cfmDetailsFormLabel2
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel2, "cfmDetailsFormLabel2");
            this.tableLayoutPanelMain.SetColumnSpan(this.cfmDetailsFormLabel2, 2);
            this.cfmDetailsFormLabel2.Name = "cfmDetailsFormLabel2";
            // 
            // lastName
            // 
            this.lastName.AllowSpace = false;
            resources.ApplyResources(this.lastName, "lastName");
            this.lastName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.lastName, 3);
            this.lastName.Name = "lastName";
            this.lastName.WatermarkColor = System.Drawing.Color.DarkGray;
            this.lastName.Enter += new System.EventHandler(this.patientLastName_Enter);
            // 
            // cfmDetailsFormLabel6
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel6, "cfmDetailsFormLabel6");
            this.cfmDetailsFormLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.cfmDetailsFormLabel6.Name = "cfmDetailsFormLabel6";
            // 
            // firstName
            // 
            this.firstName.AllowSpace = false;
            resources.ApplyResources(this.firstName, "firstName");
            this.firstName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.firstName, 2);
            this.firstName.Name = "firstName";
            this.firstName.WatermarkColor = System.Drawing.Color.DarkGray;
            this.firstName.Enter += new System.EventHandler(this.patientFirstName_Enter);
            // 
            // buttonCopyWeight
            // 
            resources.ApplyResources(this.buttonCopyWeight, "buttonCopyWeight");
            this.buttonCopyWeight.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopyWeight.BackColorBaseline = System.Drawing.Color.Gainsboro;
            this.buttonCopyWeight.BackColorOverlay = System.Drawing.Color.Silver;
            this.buttonCopyWeight.FlatAppearance.BorderSize = 0;
            this.buttonCopyWeight.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCopyWeight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCopyWeight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCopyWeight.Image = CfmUI.Properties.Resources.page_forward2;
            this.buttonCopyWeight.ImageSize = new System.Drawing.Size(22, 22);
            this.buttonCopyWeight.ImageSizePressed = new System.Drawing.Size(22, 22);
            this.buttonCopyWeight.Name = "buttonCopyWeight";
            this.buttonCopyWeight.TabStop = false;
            this.buttonCopyWeight.TextMaximumFontSize = 70;
            this.buttonCopyWeight.TextMinimumFontSize = 2;
            this.buttonCopyWeight.UseVisualStyleBackColor = true;
            this.buttonCopyWeight.Click += new System.EventHandler(this.buttonCopyWeight_Click);
            // 
            // birthDate
            // 
            this.birthDate.AllowSpace = false;
            resources.ApplyResources(this.birthDate, "birthDate");
            this.birthDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.birthDate, 3);
            this.birthDate.Name = "birthDate";
            this.birthDate.ReadOnly = true;
            this.birthDate.WatermarkColor = System.Drawing.Color.DarkGray;
            this.birthDate.Enter += new System.EventHandler(this.patientBirthDate_Enter);
            // 
            // weightCurrent
            // 
            this.weightCurrent.AllowSpace = false;
            resources.ApplyResources(this.weightCurrent, "weightCurrent");
            this.weightCurrent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.weightCurrent.Name = "weightCurrent";
            this.weightCurrent.NumericText = true;
            this.weightCurrent.WatermarkColor = System.Drawing.Color.DarkGray;
            this.weightCurrent.Enter += new System.EventHandler(this.patientWeightCurrent_Enter);
            // 
            // birthTime
            // 
            this.birthTime.AllowSpace = false;
            resources.ApplyResources(this.birthTime, "birthTime");
            this.birthTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.birthTime, 2);
            this.birthTime.Name = "birthTime";
            this.birthTime.ReadOnly = true;
            this.birthTime.WatermarkColor = System.Drawing.Color.DarkGray;
            this.birthTime.Enter += new System.EventHandler(this.patientBirthTime_Enter);
            // 
            // weightBirth
            // 
            this.weightBirth.AllowSpace = false;
            resources.ApplyResources(this.weightBirth, "weightBirth");
            this.weightBirth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.weightBirth, 2);
            this.weightBirth.Name = "weightBirth";
            this.weightBirth.NumericText = true;
            this.weightBirth.WatermarkColor = System.Drawing.Color.DarkGray;
            this.weightBirth.Enter += new System.EventHandler(this.patientWeightBirth_Enter);
            // 
            // gestationalAge
            // 
            this.gestationalAge.AllowSpace = false;
            resources.ApplyResources(this.gestationalAge, "gestationalAge");
            this.gestationalAge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gestationalAge.Name = "gestationalAge";
            this.gestationalAge.NumericText = true;
            this.gestationalAge.WatermarkColor = System.Drawing.Color.DarkGray;
            this.gestationalAge.WatermarkText = null;
            this.gestationalAge.Enter += new System.EventHandler(this.patientGestationalAge_Enter);
            // 
            // cfmDetailsFormLabel10
            // 
            resources.ApplyResources(this.cfmDetailsFormLabel10, "cfmDetailsFormLabel10");
            this.cfmDetailsFormLabel10.Name = "cfmDetailsFormLabel10";
            // 
            // comment
            // 
            this.comment.AllowSpace = false;
            resources.ApplyResources(this.comment, "comment");
            this.comment.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelMain.SetColumnSpan(this.comment, 2);
            this.comment.Name = "comment";
            this.tableLayoutPanelMain.SetRowSpan(this.comment, 2);
            this.comment.WatermarkColor = System.Drawing.Color.DarkGray;
            this.comment.WatermarkText = null;
            this.comment.Enter += new System.EventHandler(this.patientComment_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Name = "label1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCancel.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCancel.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.tableLayoutPanelMain.SetColumnSpan(this.buttonCancel, 2);
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TextMaximumFontSize = 70;
            this.buttonCancel.TextMinimumFontSize = 2;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnButtonCancel_Click);
            // 
            // CfmStudyInfoEditExtended
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "CfmStudyInfoEditExtended";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel1;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel3;
        private CfmUI.CustomControls.CfmTextBox lastName;
        private CfmUI.CustomControls.CfmTextBox firstName;
        private CfmUI.CustomControls.CfmTextBox recordId;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel4;
        private CfmUI.CustomControls.CfmTextBox birthDate;
        private CfmUI.CustomControls.CfmTextBox birthTime;
        private CfmUI.CustomControls.CfmTextBox weightBirth;
        private CfmUI.CustomControls.CfmTextBox studyId;
        private CfmUI.CustomControls.CfmTextBox weightCurrent;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel2;
        private CfmUI.CustomControls.CfmTextBox clinicianInitials;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel5;
        private RENTAVIA.WinForms.VistaButton.VistaButton buttonCopyWeight;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel6;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel7;
        private CfmUI.CustomControls.CfmTextBox gestationalAge;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel8;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel9;
        private RENTAVIA.WinForms.VistaButton.VistaRadioButton buttonGenderMale;
        private RENTAVIA.WinForms.VistaButton.VistaRadioButton buttonGenderFemale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private CfmUI.CustomControls.CfmDetailsFormLabel cfmDetailsFormLabel10;
        private CfmUI.CustomControls.CfmTextBox comment;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonCancel;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonAccept;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
