namespace CfmUI.Dialogs
{
    partial class CfmPopupTabExportTask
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabExportTask));
            this.exportFormat = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.deidentify = new System.Windows.Forms.CheckBox();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // continueButton
            // 
            this.continueButton.FlatAppearance.BorderSize = 0;
            this.continueButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // listOfStudies
            // 
            this.listOfStudies.MultiSelect = true;
            // 
            // locationSelector
            // 
            this.locationSelector.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            //
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.deidentify);
            this.contentPanel.Controls.Add(this.exportFormat);
            this.contentPanel.Controls.Add(this.label3);
            this.contentPanel.Controls.SetChildIndex(this.listOfStudies, 0);
            this.contentPanel.Controls.SetChildIndex(this.locationSelector, 0);
            this.contentPanel.Controls.SetChildIndex(this.label3, 0);
            this.contentPanel.Controls.SetChildIndex(this.exportFormat, 0);
            this.contentPanel.Controls.SetChildIndex(this.deidentify, 0);
            // 
            // exportFormat
            // 
            this.exportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.exportFormat.FormattingEnabled = true;
            this.exportFormat.Items.AddRange(new object[] {
            resources.GetString("exportFormat.Items"),
            resources.GetString("exportFormat.Items1")});
            resources.ApplyResources(this.exportFormat, "exportFormat");
            this.exportFormat.Name = "exportFormat";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // deidentify
            // 
            resources.ApplyResources(this.deidentify, "deidentify");
            this.deidentify.Checked = true;
            this.deidentify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.deidentify.Name = "deidentify";
            this.deidentify.UseVisualStyleBackColor = true;
            // 
            // CfmPopupTabExportTask
            // 
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabExportTask";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox exportFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox deidentify;
    }
}
