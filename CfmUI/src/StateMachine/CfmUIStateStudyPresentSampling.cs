/*
 * Shared behaviour for every state in which a study is sampling. Each incoming frame is added to
 * the data model and sets a static flag that the recording watchdog clears on each tick; a tick
 * that finds the flag already clear kills the process. Stopping recording, a high storage quota
 * alert or exiting the application stops sampling and closes the headbox. When the server reports
 * that data stopped or sampling stopped unexpectedly, the live cache is cleaned, the bedside alert
 * cleared and the UI moved to not-sampling navigation. In the unexpected case a popup offers to
 * resume. Changing the detector sensitivity while the detector is on goes through a restart
 * dialog.
 */
using System;
using System.Linq;

namespace CfmUI.StateMachine
{
    internal abstract class CfmUIStateStudyPresentSampling: CfmUIStateStudyPresent
    {
        /// <summary>
        /// Static, so shared by all sampling states. It is set on each frame and cleared by
        /// OnRecordingWatchdogTimerTick.
        /// </summary>
        public static bool DataArrivedSinceLastWatchdogTick { get; set; }

        internal CfmUIStateStudyPresentSampling(ECfmUIStateTag stateTag) :
            base(stateTag)
        { }

        internal override void ExitApplication(CfmUIStateController cfmUIStateController)
        {
            cfmUIStateController.Data.MainFrameControl.ParentForm.Close();
        }

        internal override void OnServerConnectionAlertChanged(CfmUIStateController controller, CfmShared.Data.CfmEventArgsAlert e, CfmClient.ICfmStudyWrapper study)
        {
            // Base handling runs first. Only a storage quota alert at high level stops sampling
            // and closes the headbox.
            base.OnServerConnectionAlertChanged(controller, e, study);

            if (e.EventPayload is CfmShared.Data.CfmAlertItemStorageQuota)
            {
                if (e.EventPayload.AlertLevel == CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_High)
                {
                    study.StopSampling();
                    study.CloseHeadbox();
                    Dialogs.CfmWizard.ShowSimpleMessage(Properties.Resources.SpaceThreasholdMessageHeader, Properties.Resources.SpaceThreasholdMessageTextOnStop, false, controller);
                }
            }
        }

        /// <summary>
        /// Sampling is stopped and the headbox closed before the study is closed.
        /// </summary>
        internal override void OnApplicationExiting(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, System.Windows.Forms.FormClosingEventArgs e)
        {
            studyConnection.StopSampling();
            studyConnection.CloseHeadbox();

            CfmUIState.HelperCloseStudy(cfmUIStateController, studyConnection, ECfmUIStateTag.ExitingApplication);        
        }

        internal override void OnServerConnectionUnexpectedStopSampling(CfmUIStateController cfmUIStateController, CfmShared.Data.CfmEventArgsSamplingStarted e, CfmClient.ICfmStudyWrapper studyClient)
        {
            // The live EEG latency timer and live cache are cleared before the try, so they are
            // cleaned even if the alert or the dialog fails.
            cfmUIStateController.Data.MainFrameControl.CancelLiveEegLatencyTimer();
            cfmUIStateController.DataModelControl.CleanupLiveCache();

            try
            {
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    studyClient.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_None,
                        CfmShared.Data.ECfmOperationModeSubstage.None));
                }
                // The state moves to navigation before the popup, so the UI is out of the sampling
                // state while the user decides.
                cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);

                var tabList = new Dialogs.CfmBaseTab[] { new Dialogs.CfmPopupTabStartingSampling(cfmUIStateController, e) };
                var dialog = new Dialogs.CfmWizard(tabList, cfmUIStateController);
                cfmUIStateController.Data.MainFrameControl.CurtiansDown(true);
                var result = dialog.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
                cfmUIStateController.Data.MainFrameControl.CurtiansUp();

                // OK means sampling resumes: the bedside alert shows the first slice in progress
                // and the UI waits for the first slice. Any other result leaves the UI in
                // navigation.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                        {
                            studyClient.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_Medium,
                                CfmShared.Data.ECfmOperationModeSubstage.FirstSliceInProgress));
                        }
                        cfmUIStateController.ResetRecordingWatchdogFlag();
                        cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingWaitingForFirstSlice);
                    }
                    catch (Exception exc)
                    {
                        CfmUIState.HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyClient, exc);
                    }
                }
                else
                {
                    cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
                }
            }
            catch (Exception exc)
            {
                CfmUIState.HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyClient, exc);
            }
        }

        internal override bool OnServerConnectionSamplingDataArrived(CfmUIStateController controller, CfmShared.Data.CfmEventArgsDataFrame e)
        {
            DataArrivedSinceLastWatchdogTick = true;
            // Each frame is added as live data with DateTime.MinValue as the time argument.
            // AddFrame's result is returned, and the live state uses it to decide whether to
            // follow the data.
            return controller.DataModelControl.AddFrame(e, true, DateTime.MinValue);
        }

        /// <summary>
        /// If at least one frame arrived since the previous tick, the flag is cleared and nothing
        /// else happens. A tick that finds no frame since the previous tick logs an error and kills
        /// the current process at once.
        /// </summary>
        internal override void OnRecordingWatchdogTimerTick(CfmUIStateController cfmUIStateController)
        {
            if (DataArrivedSinceLastWatchdogTick)
            {
                DataArrivedSinceLastWatchdogTick = false;
                return;
            }
            NLog.LogManager.GetCurrentClassLogger().Error("VVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVV");
            NLog.LogManager.GetCurrentClassLogger().Error(">> Recording watchdog reports that data appears to stop arriving from location. Terminating application. <<");
            NLog.LogManager.GetCurrentClassLogger().Error("^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^");
            // Process.Kill ends the process immediately, without closing forms or running
            // FormClosing handlers.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// With confirmation requested, the stop wizard must end with OK; without it the stop goes
        /// ahead directly. The UI state is not changed by this method.
        /// </summary>
        internal override void StartOrStopRecording(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper study, bool showConfirmationOnStop)
        {
            var isPlaybackRunning = cfmUIStateController.Data.MainFrameControl.PlaybackTimer.IsRunning;
            var dialogResult = System.Windows.Forms.DialogResult.Cancel;
            if (showConfirmationOnStop)
            {
                var tabList = new Dialogs.CfmBaseTab[] { new Dialogs.CfmRecordingTabStopRecording(cfmUIStateController) };
                var dialog = new Dialogs.CfmWizard(tabList, cfmUIStateController);

                cfmUIStateController.Data.MainFrameControl.CurtiansDown();
                dialogResult = dialog.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
                cfmUIStateController.Data.MainFrameControl.CurtiansUp();
            }
            else
            {
                dialogResult = System.Windows.Forms.DialogResult.OK;
            }

            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                study.StopSampling();
                study.CloseHeadbox();
            }
        }

        internal override void OnServerConnectionSamplingDataStopped(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection)
        {
            // The live cache is cleaned before the try, so this happens even if the alert or the
            // state change fails.
            cfmUIStateController.DataModelControl.CleanupLiveCache();

            try
            {
                cfmUIStateController.Data.MainFrameControl.CancelLiveEegLatencyTimer();
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    studyConnection.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_None,
                        CfmShared.Data.ECfmOperationModeSubstage.None));
                }
                cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
            }
            catch (Exception exc)
            {
                CfmUIState.HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exc);
            }
        }
        /// <summary>
        /// Returns true only when a restart was confirmed. An unchanged sensitivity returns false
        /// at once, and with the detector off the value is simply stored. With the detector on,
        /// this method does not store the value itself: the restart tab receives it, and on OK the
        /// UI waits for the first slice of the restarted recording.
        /// </summary>
        internal override bool ApplyRecognizeSettings(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper study, int selectedNSZDetectorSensitivity)
        {
            bool result = false;
            if (CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity != selectedNSZDetectorSensitivity)
            {
                if (CfmShared.SharedSettings.CommonUserSettings.EnableNSZDetector)
                {
                    var tabList = new Dialogs.CfmBaseTab[] { new Dialogs.CfmPopupTabRestartOnSettingsChange(cfmUIStateController, selectedNSZDetectorSensitivity, Properties.Resources.RecordingRestartRequired, Properties.Resources.ApplyRecogniZeSettingsWarning),
                    new Dialogs.CfmPopupTabWaitingToRestartOnSettingsChanged(cfmUIStateController) };
                    var dialog = new Dialogs.CfmWizard(tabList, cfmUIStateController);

                    cfmUIStateController.Data.MainFrameControl.CurtiansDown();
                    var dialogResult = dialog.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
                    cfmUIStateController.Data.MainFrameControl.CurtiansUp();

                    if (dialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                        {
                            study.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_Medium,
                                CfmShared.Data.ECfmOperationModeSubstage.FirstSliceInProgress));
                        }
                        cfmUIStateController.ResetRecordingWatchdogFlag();
                        cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingWaitingForFirstSlice);
                    }

                    result = dialogResult == System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity = selectedNSZDetectorSensitivity;
                }
            }
            return result;
        }

        /// <summary>
        /// For a user request away from the last position, the UI switches to navigation. For a
        /// user request at the last position, it switches back to acquisition, which the live state
        /// ignores. Requests not from the user only move the view.
        /// </summary>
        internal override void MoveToPixel(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, bool isUserRequest, int pixel, bool isLastPosition)
        {
            cfmUIStateController.DataModelControl.MoveToPixel(pixel);
            if (isUserRequest && !isLastPosition)
            {
                SwitchToNavigationMode(cfmUIStateController, studyConnection);
            }
            else if (isUserRequest)
            {
                if (isLastPosition)
                {
                    SwithchToAcquisitionMode(cfmUIStateController, studyConnection);
                }
            }
        }


        /// <summary>
        /// SwithchToAcquisitionMode is overridden per state, and the live state ignores it.
        /// </summary>
        internal override void SwitchToLive(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection)
        {
            SwithchToAcquisitionMode(cfmUIStateController, studyConnection);
        }

        internal override void SetEegSpeed(CfmUIStateController cfmUIStateController, DataModel.ECfmAllowedEegSpeedMmSec eCfmAllowedEegSpeedMmSec)
        {
            // While sampling, an active EEG view is aligned to the live EEG latency rather than
            // the end of data.
            cfmUIStateController.DataModelControl.SetEegTapeSpeed(eCfmAllowedEegSpeedMmSec, cfmUIStateController.Data.MainFrameControl.IsEegActive ? DataModel.ECfmEegOffsetAdjustmentType.ToLiveEegLatency : DataModel.ECfmEegOffsetAdjustmentType.KeepIntact);
        }

        internal override void SetEegSmoothingMode(CfmUIStateController cfmUIStateController, System.Drawing.Drawing2D.SmoothingMode newEegSmoothingMode)
        {
            cfmUIStateController.DataModelControl.SetEegSmoothingMode(newEegSmoothingMode);
        }

        internal override void SetApplyNotchFilter(CfmUIStateController cfmUIStateController, bool newApplyNotchFilter)
        {
            cfmUIStateController.DataModelControl.SetApplyNotchFilter(newApplyNotchFilter);
        }
    }
}
