namespace CfmUI.Containers
{
    partial class CfmListOfStudiesContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmListOfStudiesContainer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonEnableSessionFilter = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonConfigSessionFilter = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.selectedOfTotal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxSelectSessionFilter = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listOfStudies = new CfmUI.CustomControls.CfmListOfStudies();
            this.panel2 = new System.Windows.Forms.Panel();
            this.studyGUID = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.patientComment = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.clinicianInitials = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gestationalAge = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gender = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.currentWeight = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.birthDate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.studyID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.patientID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.buttonEnableSessionFilter);
            this.panel1.Controls.Add(this.buttonConfigSessionFilter);
            this.panel1.Controls.Add(this.selectedOfTotal);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBoxSelectSessionFilter);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonEnableSessionFilter
            // 
            resources.ApplyResources(this.buttonEnableSessionFilter, "buttonEnableSessionFilter");
            this.buttonEnableSessionFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableSessionFilter.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableSessionFilter.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableSessionFilter.FlatAppearance.BorderSize = 0;
            this.buttonEnableSessionFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableSessionFilter.Image = global::CfmUI.Properties.Resources.session_filter_disabled;
            this.buttonEnableSessionFilter.ImagePressed = global::CfmUI.Properties.Resources.session_filter_enabled;
            this.buttonEnableSessionFilter.Name = "buttonEnableSessionFilter";
            this.buttonEnableSessionFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableSessionFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableSessionFilter.UseVisualStyleBackColor = true;
            this.buttonEnableSessionFilter.CheckedChanged += new System.EventHandler(this.buttonEnableSessionFilter_CheckedChanged);
            // 
            // buttonConfigSessionFilter
            // 
            resources.ApplyResources(this.buttonConfigSessionFilter, "buttonConfigSessionFilter");
            this.buttonConfigSessionFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonConfigSessionFilter.BackColorOverlay = System.Drawing.Color.White;
            this.buttonConfigSessionFilter.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonConfigSessionFilter.FlatAppearance.BorderSize = 0;
            this.buttonConfigSessionFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonConfigSessionFilter.Image = global::CfmUI.Properties.Resources.session_filter_setup;
            this.buttonConfigSessionFilter.Name = "buttonConfigSessionFilter";
            this.buttonConfigSessionFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonConfigSessionFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonConfigSessionFilter.UseVisualStyleBackColor = true;
            this.buttonConfigSessionFilter.Click += new System.EventHandler(this.buttonConfigSessionFilter_Click);
            // 
            // selectedOfTotal
            // 
            resources.ApplyResources(this.selectedOfTotal, "selectedOfTotal");
            this.selectedOfTotal.Name = "selectedOfTotal";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxSelectSessionFilter
            // 
            resources.ApplyResources(this.comboBoxSelectSessionFilter, "comboBoxSelectSessionFilter");
            this.comboBoxSelectSessionFilter.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxSelectSessionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectSessionFilter.FormattingEnabled = true;
            this.comboBoxSelectSessionFilter.Name = "comboBoxSelectSessionFilter";
            this.comboBoxSelectSessionFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectSessionFilter_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.SplitterWidth = 10;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listOfStudies);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
            // 
            // listOfStudies
            // 
            resources.ApplyResources(this.listOfStudies, "listOfStudies");
            this.listOfStudies.FullRowSelect = true;
            this.listOfStudies.HideSelection = false;
            this.listOfStudies.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.listOfStudies.MultiSelect = false;
            this.listOfStudies.Name = "listOfStudies";
            this.listOfStudies.OwnerDraw = true;
            this.listOfStudies.SessionFilterEnabled = false;
            this.listOfStudies.ShowArchivingState = false;
            this.listOfStudies.SortedColumn = -1;
            this.listOfStudies.UseCompatibleStateImageBehavior = false;
            this.listOfStudies.View = System.Windows.Forms.View.Details;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.studyGUID);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.patientComment);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.clinicianInitials);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.gestationalAge);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.gender);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.currentWeight);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.birthDate);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.studyID);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.patientID);
            this.panel2.Controls.Add(this.label2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // studyGUID
            // 
            resources.ApplyResources(this.studyGUID, "studyGUID");
            this.studyGUID.Name = "studyGUID";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // patientComment
            // 
            resources.ApplyResources(this.patientComment, "patientComment");
            this.patientComment.Name = "patientComment";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // clinicianInitials
            // 
            resources.ApplyResources(this.clinicianInitials, "clinicianInitials");
            this.clinicianInitials.Name = "clinicianInitials";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label9.Name = "label9";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label3.Name = "label3";
            // 
            // gestationalAge
            // 
            resources.ApplyResources(this.gestationalAge, "gestationalAge");
            this.gestationalAge.Name = "gestationalAge";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // gender
            // 
            resources.ApplyResources(this.gender, "gender");
            this.gender.Name = "gender";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // currentWeight
            // 
            resources.ApplyResources(this.currentWeight, "currentWeight");
            this.currentWeight.Name = "currentWeight";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // birthDate
            // 
            resources.ApplyResources(this.birthDate, "birthDate");
            this.birthDate.Name = "birthDate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // studyID
            // 
            resources.ApplyResources(this.studyID, "studyID");
            this.studyID.Name = "studyID";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // patientID
            // 
            resources.ApplyResources(this.patientID, "patientID");
            this.patientID.Name = "patientID";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CfmListOfStudiesContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.Name = "CfmListOfStudiesContainer";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label selectedOfTotal;
        private System.Windows.Forms.Label label1;
        private CfmUI.CustomControls.CfmListOfStudies listOfStudies;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonConfigSessionFilter;
        private CfmUI.CustomControls.CfmDetailsFormCheckButton buttonEnableSessionFilter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label birthDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label studyID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label patientID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label gestationalAge;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label gender;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label currentWeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label patientComment;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label clinicianInitials;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label studyGUID;
        private System.Windows.Forms.ComboBox comboBoxSelectSessionFilter;
    }
}
