/*
 * Handles user and server requests while a study is open, sampling is off and the view is in plain
 * navigation. Starting playback records the direction and step size, switches to the playback
 * state and starts the playback timer. Firmware updates and headbox checks run as modal dialogs.
 * The dialog on screen is kept in a field so that server progress events arriving meanwhile can be
 * forwarded to it. RestartSampling reopens the headbox and starts sampling with a saved
 * configuration.
 */
using System;
using System.Windows.Forms;

namespace CfmUI.StateMachine
{
    internal class CfmUIStateNotSamplingNavigation : CfmUIStateStudyPresentNotSampling
    {
        /// <summary>
        /// Set by UpdateFirmware so that OnServerFirmwareUploadEvent can reach the wizard's update
        /// tab.
        /// </summary>
        CfmUI.Dialogs.CfmWizard firmwareWizard;
        /// <summary>
        /// Non-null only while HeadboxCheck's dialog is open, so OnServerHeadboxCheckEvent forwards
        /// progress only during that time.
        /// </summary>
        CfmUI.Dialogs.CfmWaitBox waitBox;

        internal CfmUIStateNotSamplingNavigation() :
            base(ECfmUIStateTag.NotSamplingNavigation)
        { }

        /// <summary>
        /// The view is already in navigation, so the request needs no action.
        /// </summary>
        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection)
        {
            //do nothing.        
        }

        /// <summary>
        /// Only start requests matter here. A stop request is ignored because no playback runs in
        /// this state.
        /// </summary>
        internal override void StartOrStopPlayBack(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, bool isStart, DataModel.ECfmDirection direction)
        {
            if (isStart)
            {
                playbackDirection = direction;
                pixelsPerStepOfCfmPlayback = CfmUI.Properties.Settings.Default.CfmPlaybackPixelsPerStep;
                cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingPlayback);
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Period = CfmUI.Properties.Settings.Default.CfmPlaybackIntervalMillisec;
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Start();
            }
        }

        /// <summary>
        /// Returns whether the headbox reopened, not whether StartSampling succeeded. StartSampling
        /// runs only after a successful reopen. Any exception is logged and rethrown to the caller,
        /// and the UI state is left unchanged.
        /// </summary>
        internal override bool RestartSampling(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, byte savedConfigurationId, string savedConfigurationXml)
        {
            bool isStarted = false;

            try
            {
                // Closing first means the open always starts from a closed headbox, even if one
                // was left open.
                studyConnection.CloseHeadbox();
                isStarted = studyConnection.OpenHeadbox();
                if (isStarted)
                {
                    studyConnection.StartSampling(savedConfigurationId, savedConfigurationXml);
                }
            }
            catch (Exception exc)
            {
                NLog.LogManager.GetCurrentClassLogger().Error("Exception thrown during attempt to REstart sampling <<{0}>>", exc.Message);
                throw;
            }

            return isStarted;
        }

        internal override void OnServerConnectionUnexpectedStopSampling(CfmUIStateController cfmUIStateController, CfmShared.Data.CfmEventArgsSamplingStarted e, CfmClient.ICfmStudyWrapper studyClient)
        {
            //do nothing.
        }

        /// <summary>
        /// Shows a two-step wizard: the ask tab, then the tab that performs the update. The main
        /// frame is curtained while it is open. Returns true only when the wizard ends with OK.
        /// </summary>
        internal override bool UpdateFirmware(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper samplingClient)
        {
            var result = false;
            CfmUI.Dialogs.CfmFirmwareUpdateTab[] tabList = new CfmUI.Dialogs.CfmFirmwareUpdateTab[] { new CfmUI.Dialogs.CfmFirmwareUpdateTabAsk(samplingClient), new CfmUI.Dialogs.CfmFirmwareUpdateTabDo(samplingClient) };
            this.firmwareWizard = new CfmUI.Dialogs.CfmWizard(tabList, cfmUIStateController);
            cfmUIStateController.Data.MainFrameControl.CurtiansDown();
            var ar = this.firmwareWizard.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
            if( ar == System.Windows.Forms.DialogResult.OK )
            {
                result = true;
            }
            cfmUIStateController.Data.MainFrameControl.CurtiansUp();

            return result;

        }

        internal override void OnServerFirmwareUploadEvent(CfmUIStateController controller, CfmShared.Data.CfmEventArgsFirmwareUpload e)
        {
            if (this.firmwareWizard != null)
            {
                var tabList = this.firmwareWizard.WizardTabs;
                // Index 1 is the update tab, placed second in UpdateFirmware's tab list. Upload
                // progress is shown there.
                var doTab = (CfmUI.Dialogs.CfmFirmwareUpdateTabDo)tabList[1];
                if (doTab != null)
                {
                    doTab.UpdateProgress(e);
                }
            }
        }

        /// <summary>
        /// Shows a modal wait box for the headbox check and returns true only if it closes with OK.
        /// </summary>
        internal override bool HeadboxCheck(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper samplingClient)
        {
            var result = false;
            this.waitBox = new CfmUI.Dialogs.CfmWaitBox(cfmUIStateController.Data.MainFrameControl, samplingClient);
            var ar = this.waitBox.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
            if (ar == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
            // Clearing the field after the dialog closes stops later check events from reaching a
            // closed box.
            this.waitBox = null;
            return result;
        }

        internal override void OnServerHeadboxCheckEvent(CfmUIStateController controller, CfmShared.Data.CfmEventArgsHeadboxCheck e)
        {
            if (this.waitBox != null)
            {
                this.waitBox.UpdateProgress(e);
            }
        }
    }
}
