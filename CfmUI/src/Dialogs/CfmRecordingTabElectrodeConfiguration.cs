/*
 * Runs a wizard tab where the user picks one of two electrode montages. Any change to either
 * selector's checked state enables the start button and copies that selector's Tag ("0" or "1")
 * into the parent CfmWizard's SelectedElectrodesConfiguration. The start button passes the click
 * on through FireOkClick. When the tab is built with a previous montage and a sibling tab that has
 * not yet been visited, OnLoad checks the matching selector again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmUI.CustomControls;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    public class CfmRecordingTabElectrodeConfiguration : CfmRecordingTab
    {

        private CfmRecordingTab newSessionSiblingTab;
        /// <summary>
        /// Stays null unless the three-argument constructor is used; only 0 and 1 match a selector.
        /// </summary>
        private byte? previouslySelectedMontage = null;

        public CfmRecordingTabElectrodeConfiguration(CfmUIStateController stateController)
            : base(stateController)
        {
            InitializeComponent();
        }

        public CfmRecordingTabElectrodeConfiguration(CfmUIStateController stateController, byte previouslySelectedMontage, CfmRecordingTab newSessionSiblingTab)
            : this(stateController)
        {
            this.previouslySelectedMontage = previouslySelectedMontage;
            this.newSessionSiblingTab = newSessionSiblingTab;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only restores the selection while the sibling tab is still unvisited.
            if (previouslySelectedMontage != null && newSessionSiblingTab != null && !newSessionSiblingTab.Visited)
            {
                if (previouslySelectedMontage == 0)
                {
                    bilateralSelector.Checked = true;
                }
                if (previouslySelectedMontage == 1)
                {
                    dualChannelSelector.Checked = true;
                }
            }
        }

        private void startRecordingButton_Click(object sender, EventArgs e)
        {
            FireOkClick(this);
        }

        private void cfmRecordingWizardMontage_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the sender's Tag whether it was checked or unchecked. ParentForm must be a
            // CfmWizard, or the cast throws.
            startRecordingButton.Enabled = true;
            ((CfmWizard)ParentForm).SelectedElectrodesConfiguration = ((Control)sender).Tag;
        }

        #region Winform Designer Code

        private IContainer components;
        private CfmRecordingWizardButton startRecordingButton;
        private ImageList imageListDualChannel;
        private ImageList imageBilateral;
        private CfmRecordingWizardMontageSelector dualChannelSelector;
        private CfmRecordingWizardMontageSelector bilateralSelector;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmRecordingTabElectrodeConfiguration));
            this.startRecordingButton = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.bilateralSelector = new CfmUI.CustomControls.CfmRecordingWizardMontageSelector();
            this.imageBilateral = new System.Windows.Forms.ImageList(this.components);
            this.dualChannelSelector = new CfmUI.CustomControls.CfmRecordingWizardMontageSelector();
            this.imageListDualChannel = new System.Windows.Forms.ImageList(this.components);
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.AccessibleDescription = null;
            this.okOrCancelButton.AccessibleName = null;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            this.okOrCancelButton.BackgroundImage = null;
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // headerLabel
            // 
            this.headerLabel.AccessibleDescription = null;
            this.headerLabel.AccessibleName = null;
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.AccessibleDescription = null;
            this.buttonsPanel.AccessibleName = null;
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.BackgroundImage = null;
            this.buttonsPanel.Controls.Add(this.startRecordingButton);
            this.buttonsPanel.Font = null;
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.startRecordingButton, 0);
            // 
            // panelTop
            // 
            this.panelTop.AccessibleDescription = null;
            this.panelTop.AccessibleName = null;
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.BackgroundImage = null;
            this.panelTop.Font = null;
            // 
            // contentPanel
            // 
            this.contentPanel.AccessibleDescription = null;
            this.contentPanel.AccessibleName = null;
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.BackgroundImage = null;
            this.contentPanel.Controls.Add(this.dualChannelSelector);
            this.contentPanel.Controls.Add(this.bilateralSelector);
            this.contentPanel.Font = null;
            // 
            // startRecordingButton
            // 
            this.startRecordingButton.AccessibleDescription = null;
            this.startRecordingButton.AccessibleName = null;
            resources.ApplyResources(this.startRecordingButton, "startRecordingButton");
            this.startRecordingButton.BackColor = System.Drawing.Color.Transparent;
            this.startRecordingButton.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.startRecordingButton.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.startRecordingButton.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.startRecordingButton.BackgroundImage = null;
            this.startRecordingButton.FlatAppearance.BorderSize = 0;
            this.startRecordingButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.startRecordingButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.startRecordingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.startRecordingButton.Name = "startRecordingButton";
            this.startRecordingButton.TextMaximumFontSize = ((byte)(70));
            this.startRecordingButton.TextMinimumFontSize = ((byte)(2));
            this.startRecordingButton.UseVisualStyleBackColor = true;
            this.startRecordingButton.Click += new System.EventHandler(this.startRecordingButton_Click);
            // 
            // bilateralSelector
            // 
            this.bilateralSelector.AccessibleDescription = null;
            this.bilateralSelector.AccessibleName = null;
            resources.ApplyResources(this.bilateralSelector, "bilateralSelector");
            this.bilateralSelector.BackgroundImage = null;
            this.bilateralSelector.FlatAppearance.BorderColor = System.Drawing.Color.SlateGray;
            this.bilateralSelector.FlatAppearance.BorderSize = 3;
            this.bilateralSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(218)))), ((int)(((byte)(245)))));
            this.bilateralSelector.ForeColor = System.Drawing.Color.Orange;
            this.bilateralSelector.ImageList = this.imageBilateral;
            this.bilateralSelector.Name = "bilateralSelector";
            this.bilateralSelector.Tag = "0";
            this.bilateralSelector.UseVisualStyleBackColor = true;
            this.bilateralSelector.CheckedChanged += new System.EventHandler(this.cfmRecordingWizardMontage_CheckedChanged);
            // 
            // imageBilateral
            // 
            this.imageBilateral.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageBilateral.ImageStream")));
            this.imageBilateral.TransparentColor = System.Drawing.Color.Transparent;
            this.imageBilateral.Images.SetKeyName(0, "3_lead_deselected.png");
            this.imageBilateral.Images.SetKeyName(1, "3_lead_selected.png");
            this.imageBilateral.Images.SetKeyName(2, "5_lead_deselected.png");
            this.imageBilateral.Images.SetKeyName(3, "5_lead_selected.png");
            // 
            // dualChannelSelector
            // 
            this.dualChannelSelector.AccessibleDescription = null;
            this.dualChannelSelector.AccessibleName = null;
            resources.ApplyResources(this.dualChannelSelector, "dualChannelSelector");
            this.dualChannelSelector.BackgroundImage = null;
            this.dualChannelSelector.FlatAppearance.BorderColor = System.Drawing.Color.SlateGray;
            this.dualChannelSelector.FlatAppearance.BorderSize = 3;
            this.dualChannelSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(218)))), ((int)(((byte)(245)))));
            this.dualChannelSelector.ForeColor = System.Drawing.Color.Orange;
            this.dualChannelSelector.ImageList = this.imageListDualChannel;
            this.dualChannelSelector.Name = "dualChannelSelector";
            this.dualChannelSelector.Tag = "1";
            this.dualChannelSelector.UseVisualStyleBackColor = true;
            this.dualChannelSelector.CheckedChanged += new System.EventHandler(this.cfmRecordingWizardMontage_CheckedChanged);
            // 
            // imageListDualChannel
            // 
            this.imageListDualChannel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDualChannel.ImageStream")));
            this.imageListDualChannel.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDualChannel.Images.SetKeyName(0, "5_lead_deselected.png");
            this.imageListDualChannel.Images.SetKeyName(1, "5_lead_selected.png");
            // 
            // CfmRecordingTabElectrodeConfiguration
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmRecordingTabElectrodeConfiguration";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
