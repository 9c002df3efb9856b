namespace CfmUI.Dialogs
{
    partial class CfmReportTabCopySnapshot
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
            if (disposing && oldSelection != null)
            {
                oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                oldSelection = null;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmReportTabCopySnapshot));
            this.columnHeaderFilePath = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.labelWarning = new System.Windows.Forms.Label();
            this.checkBoxDeidentify = new System.Windows.Forms.CheckBox();
            this.labelSpaceAvailable = new CfmUI.CustomControls.CfmLocationSpaceLabel();
            this.buttonCopy = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.listView = new CfmUI.CustomControls.CfmListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.progressBarCopy = new System.Windows.Forms.ProgressBar();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelSpaceRequired = new CfmUI.CustomControls.CfmLocationSpaceLabel();
            this.locationSelector = new CfmUI.CustomControls.CfmLocationPicker();
            System.Windows.Forms.Label labelSpaceAvailableText = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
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
            this.buttonsPanel.Controls.Add(this.buttonCopy);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonCopy, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(label2);
            this.contentPanel.Controls.Add(this.locationSelector);
            this.contentPanel.Controls.Add(label1);
            this.contentPanel.Controls.Add(this.labelSpaceAvailable);
            this.contentPanel.Controls.Add(labelSpaceAvailableText);
            this.contentPanel.Controls.Add(this.checkBoxDeidentify);
            this.contentPanel.Controls.Add(this.labelSpaceRequired);
            this.contentPanel.Controls.Add(this.listView);
            this.contentPanel.Controls.Add(this.progressBarCopy);
            this.contentPanel.Controls.Add(this.labelWarning);
            // 
            // labelSpaceAvailableText
            // 
            resources.ApplyResources(labelSpaceAvailableText, "labelSpaceAvailableText");
            labelSpaceAvailableText.Name = "labelSpaceAvailableText";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // columnHeaderFilePath
            // 
            resources.ApplyResources(this.columnHeaderFilePath, "columnHeaderFilePath");
            // 
            // columnHeaderDescription
            // 
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            // 
            // labelWarning
            // 
            this.labelWarning.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // checkBoxDeidentify
            // 
            this.checkBoxDeidentify.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxDeidentify.Checked = true;
            this.checkBoxDeidentify.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxDeidentify, "checkBoxDeidentify");
            this.checkBoxDeidentify.Name = "checkBoxDeidentify";
            this.checkBoxDeidentify.UseVisualStyleBackColor = false;
            // 
            // labelSpaceAvailable
            // 
            this.labelSpaceAvailable.BackColor = System.Drawing.Color.LightGray;
            this.labelSpaceAvailable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelSpaceAvailable, "labelSpaceAvailable");
            this.labelSpaceAvailable.Name = "labelSpaceAvailable";
            // 
            // buttonCopy
            // 
            this.buttonCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonCopy.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            this.buttonCopy.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.TextMaximumFontSize = ((byte)(70));
            this.buttonCopy.TextMinimumFontSize = ((byte)(2));
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderDescription,
            this.columnHeaderFilePath});
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeaderDate
            // 
            resources.ApplyResources(this.columnHeaderDate, "columnHeaderDate");
            // 
            // progressBarCopy
            // 
            resources.ApplyResources(this.progressBarCopy, "progressBarCopy");
            this.progressBarCopy.Name = "progressBarCopy";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // labelSpaceRequired
            // 
            this.labelSpaceRequired.BackColor = System.Drawing.Color.LightGray;
            this.labelSpaceRequired.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelSpaceRequired, "labelSpaceRequired");
            this.labelSpaceRequired.Name = "labelSpaceRequired";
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
            // CfmReportTabCopySnapshot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmReportTabCopySnapshot";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxDeidentify;
        private CfmUI.CustomControls.CfmLocationSpaceLabel labelSpaceAvailable;
        private CfmUI.CustomControls.CfmRecordingWizardButton buttonCopy;
        private CfmUI.CustomControls.CfmListView listView;
        private System.Windows.Forms.ProgressBar progressBarCopy;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label labelWarning;
        private CfmUI.CustomControls.CfmLocationSpaceLabel labelSpaceRequired;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderFilePath;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private CfmUI.CustomControls.CfmLocationPicker locationSelector;
    }
}
