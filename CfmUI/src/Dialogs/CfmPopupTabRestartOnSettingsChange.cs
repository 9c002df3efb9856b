/*
 * Shows a popup tab with caller-supplied header and text; clicking Continue writes the chosen
 * detector sensitivity into the shared user settings, then requests the waiting-to-restart tab.
 */
using System;
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmUI.StateMachine;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabRestartOnSettingsChange : CfmPopupTab
    {
        private readonly CfmUIStateController stateController;
        private int selectedNSZDetectorSensitivity;

        public CfmPopupTabRestartOnSettingsChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the designer controls exist before
        /// their text is set.
        /// </summary>
        public CfmPopupTabRestartOnSettingsChange(CfmUIStateController stateController, int selectedNSZDetectorSensitivity,string tabHeader,string tabText) : this()
        {
            this.stateController = stateController;
            this.selectedNSZDetectorSensitivity = selectedNSZDetectorSensitivity;

            headerLabel.Text = tabHeader;
            popupText.Text = tabText;
        }

        private void stateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            // The setting is stored before the tab switch is requested.
            SharedSettings.CommonUserSettings.NSZDetectorSensitivity = this.selectedNSZDetectorSensitivity;

            // The next tab is requested by its type name.
            FireNextTabSelected(typeof(CfmPopupTabWaitingToRestartOnSettingsChanged).Name, this, null);
        }
    }
}
