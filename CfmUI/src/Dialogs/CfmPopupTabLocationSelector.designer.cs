namespace CfmUI.Dialogs
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CfmUI.CustomControls;
    using System.Resources;

    partial class CfmPopupTabLocationSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        protected CfmRecordingWizardButton acceptSelectedButton;
        private CfmLocationPicker locationPicker;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CfmPopupTabLocationSelector));
            this.acceptSelectedButton = new CfmRecordingWizardButton();
            this.locationPicker = new CfmLocationPicker();
            buttonsPanel.SuspendLayout();
            panelTop.SuspendLayout();
            contentPanel.SuspendLayout();
            SuspendLayout();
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
            resources.ApplyResources(headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            buttonsPanel.Controls.Add(acceptSelectedButton);
            resources.ApplyResources(buttonsPanel, "buttonsPanel");
            buttonsPanel.Controls.SetChildIndex(okOrCancelButton, 0);
            buttonsPanel.Controls.SetChildIndex(acceptSelectedButton, 0);
            // 
            // contentPanel
            // 
            contentPanel.Controls.Add(locationPicker);
            // 
            // acceptSelectedButton
            // 
            this.acceptSelectedButton.BackColor = System.Drawing.Color.Transparent;
            this.acceptSelectedButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.acceptSelectedButton.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            this.acceptSelectedButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            resources.ApplyResources(this.acceptSelectedButton, "acceptSelectedButton");
            this.acceptSelectedButton.FlatAppearance.BorderSize = 0;
            this.acceptSelectedButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.acceptSelectedButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.acceptSelectedButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.acceptSelectedButton.Name = "acceptSelectedButton";
            this.acceptSelectedButton.TextMaximumFontSize = ((byte)(70));
            this.acceptSelectedButton.TextMinimumFontSize = ((byte)(2));
            this.acceptSelectedButton.UseVisualStyleBackColor = true;
            this.acceptSelectedButton.Click += new System.EventHandler(this.acceptSelectedButton_Click);
            // 
            // locationPicker
            // 
            this.locationPicker.BackColor = System.Drawing.Color.WhiteSmoke;
            this.locationPicker.ColumnViewMode = CfmLocationPicker.EColumnViewMode.AddressAndServerDescription;
            this.locationPicker.FilterOutAddress = null;
            resources.ApplyResources(this.locationPicker, "locationPicker");
            this.locationPicker.FullRowSelect = true;
            this.locationPicker.HideSelection = false;
            this.locationPicker.Name = "locationPicker";
            this.locationPicker.SelectedAddress = null;
            this.locationPicker.UseCompatibleStateImageBehavior = false;
            this.locationPicker.View = System.Windows.Forms.View.Details;
            // 
            // CfmPopupTabLocationSelector
            // 
            resources.ApplyResources(this, "$this");
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabLocationSelector";
            buttonsPanel.ResumeLayout(false);
            panelTop.ResumeLayout(false);
            contentPanel.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
