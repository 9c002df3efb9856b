namespace CfmUI.Dialogs
{
    public partial class CfmSessionFilterTabManageFilters
    {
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

        #region Designed Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmSessionFilterTabManageFilters));
            this.listBoxFilters = new System.Windows.Forms.ListBox();
            this.buttonApplyFilter = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.buttonDeleteFilter = new CfmUI.CustomControls.CfmRecordingWizardButton();
            System.Windows.Forms.Label labelTemplateName = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.buttonApplyFilter);
            this.buttonsPanel.Controls.Add(this.buttonDeleteFilter);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonDeleteFilter, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonApplyFilter, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(labelTemplateName);
            this.contentPanel.Controls.Add(this.listBoxFilters);
            // 
            // labelTemplateName
            // 
            labelTemplateName.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(labelTemplateName, "labelSessionFilterList");
            labelTemplateName.Name = "labelSessionFilterList";
            // 
            // listBoxFilters
            // 
            resources.ApplyResources(this.listBoxFilters, "listBoxFilters");
            this.listBoxFilters.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxFilters.FormattingEnabled = true;
            this.listBoxFilters.Name = "listBoxFilters";
            this.listBoxFilters.SelectedIndexChanged += new System.EventHandler(this.listBoxFilters_SelectedIndexChanged);
            // 
            // buttonApplyFilter
            // 
            this.buttonApplyFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonApplyFilter.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonApplyFilter.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonApplyFilter.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.buttonApplyFilter, "buttonApplyFilter");
            this.buttonApplyFilter.FlatAppearance.BorderSize = 0;
            this.buttonApplyFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonApplyFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonApplyFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonApplyFilter.Name = "buttonApplyFilter";
            this.buttonApplyFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonApplyFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonApplyFilter.UseVisualStyleBackColor = true;
            this.buttonApplyFilter.Click += new System.EventHandler(this.buttonLoadTemplate_Click);
            // 
            // buttonDeleteFilter
            // 
            this.buttonDeleteFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteFilter.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonDeleteFilter.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonDeleteFilter.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.buttonDeleteFilter, "buttonDeleteFilter");
            this.buttonDeleteFilter.FlatAppearance.BorderSize = 0;
            this.buttonDeleteFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteFilter.Name = "buttonDeleteFilter";
            this.buttonDeleteFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonDeleteFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonDeleteFilter.UseVisualStyleBackColor = true;
            this.buttonDeleteFilter.Click += new System.EventHandler(this.buttonDeleteTemplate_Click);
            // 
            // CfmSessionFilterTabManageFilters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmSessionFilterTabManageFilters";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CfmUI.CustomControls.CfmRecordingWizardButton buttonApplyFilter;
        private CfmUI.CustomControls.CfmRecordingWizardButton buttonDeleteFilter;
        private System.Windows.Forms.ListBox listBoxFilters;
        #endregion
    }
}
