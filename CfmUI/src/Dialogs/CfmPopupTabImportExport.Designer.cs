namespace CfmUI.Dialogs
{
    partial class CfmPopupTabImportExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabImportExport));
            this.listOfStudies = new CfmUI.Containers.CfmListOfStudiesContainer();
            this.continueButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.locationSelector = new CfmUI.CustomControls.CfmLocationPicker();
            this.spaceAvailable = new CfmUI.CustomControls.CfmLocationSpaceLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.spaceRequired = new CfmUI.CustomControls.CfmLocationSpaceLabel();
            this.label1 = new System.Windows.Forms.Label();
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
            this.buttonsPanel.Controls.Add(this.continueButton);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.continueButton, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.spaceAvailable);
            this.contentPanel.Controls.Add(this.label5);
            this.contentPanel.Controls.Add(this.spaceRequired);
            this.contentPanel.Controls.Add(this.label1);
            this.contentPanel.Controls.Add(this.locationSelector);
            this.contentPanel.Controls.Add(this.listOfStudies);
            // 
            // listOfStudies
            // 
            this.listOfStudies.BackColor = System.Drawing.Color.LightGray;
            this.listOfStudies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.listOfStudies, "listOfStudies");
            this.listOfStudies.InfoPanelHeight = 34;
            this.listOfStudies.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.listOfStudies.MinHeightForActiveInfoPanel = 450;
            this.listOfStudies.MultiSelect = false;
            this.listOfStudies.Name = "listOfStudies";
            this.listOfStudies.SessionFilterEnabled = false;
            this.listOfStudies.SessionFilterName = null;
            this.listOfStudies.ShowArchivingState = false;
            this.listOfStudies.ShowButtonConfigSessionFilter = false;
            this.listOfStudies.ShowButtonEnableSessionFilter = false;
            this.listOfStudies.SortedColumn = -1;
            this.listOfStudies.Sorting = System.Windows.Forms.SortOrder.None;
            this.listOfStudies.ListClicked += new System.EventHandler(this.listOfStudies_Click);
            // 
            // continueButton
            // 
            this.continueButton.BackColor = System.Drawing.Color.Transparent;
            this.continueButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.continueButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.continueButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            resources.ApplyResources(this.continueButton, "continueButton");
            this.continueButton.FlatAppearance.BorderSize = 0;
            this.continueButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.continueButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.continueButton.Name = "continueButton";
            this.continueButton.TextMaximumFontSize = ((byte)(70));
            this.continueButton.TextMinimumFontSize = ((byte)(2));
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
            // 
            // locationSelector
            // 
            this.locationSelector.BackColor = System.Drawing.Color.WhiteSmoke;
            this.locationSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.locationSelector.ColumnViewMode = CfmUI.CustomControls.CfmLocationPicker.EColumnViewMode.SpaceAvailable;
            this.locationSelector.FilterOutAddress = null;
            resources.ApplyResources(this.locationSelector, "locationSelector");
            this.locationSelector.FullRowSelect = true;
            this.locationSelector.HideSelection = false;
            this.locationSelector.Name = "locationSelector";
            this.locationSelector.SelectedAddress = null;
            this.locationSelector.UseCompatibleStateImageBehavior = false;
            this.locationSelector.View = System.Windows.Forms.View.Details;
            // 
            // spaceAvailable
            // 
            this.spaceAvailable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(250)))));
            this.spaceAvailable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.spaceAvailable, "spaceAvailable");
            this.spaceAvailable.Name = "spaceAvailable";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // spaceRequired
            // 
            this.spaceRequired.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(250)))));
            this.spaceRequired.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.spaceRequired, "spaceRequired");
            this.spaceRequired.Name = "spaceRequired";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CfmPopupTabImportExport
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CfmPopupTabImportExport";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected CfmUI.CustomControls.CfmRecordingWizardButton continueButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        protected CfmUI.Containers.CfmListOfStudiesContainer listOfStudies;
        protected CfmUI.CustomControls.CfmLocationPicker locationSelector;
        private CfmUI.CustomControls.CfmLocationSpaceLabel spaceRequired;
        private CfmUI.CustomControls.CfmLocationSpaceLabel spaceAvailable;
    }
}
