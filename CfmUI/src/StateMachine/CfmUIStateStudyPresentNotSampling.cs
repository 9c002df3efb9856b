/*
 * Shared behaviour for every state in which a study is open but not sampling. Recording starts
 * through a wizard that may first show a countdown message, may create a new study, and asks for
 * an electrode configuration. StartSampling then opens the new study if one was requested and
 * starts sampling. It moves to waiting for the first slice, or back to navigation if sampling did
 * not start. Auto recovery reuses StartSampling with only the electrode tab. A user request to
 * move to a pixel calls the subclass's SwitchToNavigationMode, and EEG display settings are
 * forwarded to the data model.
 */
using System;
using System.Drawing.Drawing2D;

namespace CfmUI.StateMachine
{
    internal abstract class CfmUIStateStudyPresentNotSampling : CfmUIStateStudyPresent
    {
        internal CfmUIStateStudyPresentNotSampling(ECfmUIStateTag stateTag)
            : base(stateTag)
        {
        }

        /// <summary>
        /// Only closes the main form, since no sampling needs stopping in these states.
        /// </summary>
        internal override void ExitApplication(CfmUIStateController cfmUIStateController)
        {
            cfmUIStateController.Data.MainFrameControl.ParentForm.Close();
        }

        /// <summary>
        /// No sampling runs here, so the study is closed straight away with ExitingApplication as
        /// the next state.
        /// </summary>
        internal override void OnApplicationExiting(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, System.Windows.Forms.FormClosingEventArgs e)
        {
            CfmUIState.HelperCloseStudy(cfmUIStateController, studyConnection, ECfmUIStateTag.ExitingApplication);
        }

        internal override void StartOrStopRecording(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyClient, bool showConfirmationOnStop)
        {
            var isPlaybackRunning = cfmUIStateController.Data.MainFrameControl.PlaybackTimer.IsRunning;

            // Recording is refused outright while the storage space warning threshold is reached.
            if (cfmUIStateController.Data.IsSpaceWarningThresholdReached)
            {
                Dialogs.CfmWizard.ShowSimpleMessage(Properties.Resources.SpaceThreasholdMessageHeader, Properties.Resources.SpaceThreasholdMessageTextOnStart, false, cfmUIStateController);
                return;
            }

            var serverTimeBeforeDialog = studyClient.GetServerTime();
            var lastMomentOfStudyBeforeDialog = cfmUIStateController.Data.GetLastMomentOfStudy();
            // The gap stays TimeSpan.MinValue when the server time is not before the study's last
            // moment.
            var timeToImminentStopBeforeDialog = TimeSpan.MinValue;
            bool tabsAdded = false;
            // When the server clock is still before the study's last moment, the remaining time is
            // shown first. Example: a gap of 5 min 30 s gives minutes 5, seconds 330 - 300 = 30
            // and autoCloseIn 330. Because 330 is not under 300, the last flag is false. A gap of
            // 1 s or less shows no message.
            if (serverTimeBeforeDialog < lastMomentOfStudyBeforeDialog)
            {
                timeToImminentStopBeforeDialog = lastMomentOfStudyBeforeDialog - serverTimeBeforeDialog;
                int minutes = (int)timeToImminentStopBeforeDialog.TotalMinutes;
                int seconds = (int)(timeToImminentStopBeforeDialog.TotalSeconds - (minutes * 60));
                var autoCloseIn = (int)timeToImminentStopBeforeDialog.TotalSeconds;

                if (autoCloseIn > 1)
                {
                    Dialogs.CfmWizard.ShowSimpleMessageWithAutoClose(Properties.Resources.TimeForwardMessageHeader, string.Format(Properties.Resources.TimeForwardMessageBodyFormat, minutes, seconds), false, autoCloseIn, autoCloseIn < 300, cfmUIStateController);
                }
                // Set whenever the gap existed, even when the message was skipped. It and the
                // recomputed gap are passed to the session-opened tab.
                tabsAdded = true;

                // Both times are read again because the message may have stayed open for much of
                // the gap.
                serverTimeBeforeDialog = studyClient.GetServerTime();
                lastMomentOfStudyBeforeDialog = cfmUIStateController.Data.GetLastMomentOfStudy();
                timeToImminentStopBeforeDialog = lastMomentOfStudyBeforeDialog - serverTimeBeforeDialog;
            }

            var newSessionTab = new Dialogs.CfmRecordingTabNewSession(cfmUIStateController);
            // When the timeline has a last slice, the electrode tab starts from that slice's
            // montage and is given the new session tab.
            var lastElectrodeConfiguration = cfmUIStateController.Data.Timeline.LastSlice != null ? new Dialogs.CfmRecordingTabElectrodeConfiguration(cfmUIStateController, cfmUIStateController.Data.Timeline.LastSlice.Data.MontageId, newSessionTab) : new Dialogs.CfmRecordingTabElectrodeConfiguration(cfmUIStateController);
            var tabList = new Dialogs.CfmRecordingTab[] { new Dialogs.CfmRecordingTabSessionOpened(cfmUIStateController, tabsAdded, timeToImminentStopBeforeDialog),
                    newSessionTab,
                    lastElectrodeConfiguration };

            var dialog = new Dialogs.CfmWizard(tabList, cfmUIStateController);

            // The curtain is lowered only while the modal wizard is open.
            cfmUIStateController.Data.MainFrameControl.CurtiansDown();
            var result = dialog.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
            cfmUIStateController.Data.MainFrameControl.CurtiansUp();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                StartSampling(cfmUIStateController, studyClient, dialog.SelectedElectrodesConfiguration, newSessionTab);
            }
        }

        /// <summary>
        /// Shows only the electrode configuration tab, with no curtains. Cancel returns false. Any
        /// other result starts sampling with no new session and returns true.
        /// </summary>
        internal override bool StartRecordingForAutoRecovery(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyClient)
        {
            var recoveryElectrodeConfiguration = cfmUIStateController.Data.Timeline.LastSlice != null ? new Dialogs.CfmRecordingTabElectrodeConfiguration(cfmUIStateController, cfmUIStateController.Data.Timeline.LastSlice.Data.MontageId, new Dialogs.CfmRecordingTabNewSession(cfmUIStateController)) : new Dialogs.CfmRecordingTabElectrodeConfiguration(cfmUIStateController);
            var dialog = new Dialogs.CfmWizard(new Dialogs.CfmBaseTab[] { recoveryElectrodeConfiguration });

            var result = dialog.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }

            StartSampling(cfmUIStateController, studyClient, dialog.SelectedElectrodesConfiguration, null);
            return true;
        }

        /// <summary>
        /// Called after a wizard has chosen the electrode configuration. A null or unvisited new
        /// session tab keeps the current study.
        /// </summary>
        private void StartSampling(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyClient, object electrodesConfiguration, Dialogs.CfmRecordingTabNewSession newSessionTab)
        {
            // A visited new session tab means a new study: the client disconnects and the data
            // model is cleared before the study is created.
            if (newSessionTab != null && newSessionTab.Visited)
            {
                studyClient.Disconnect();
                cfmUIStateController.DataModelControl.Clear();
                try
                {
                    CfmUIState.HelperCreateStudy(cfmUIStateController, studyClient, newSessionTab.Visited ? newSessionTab.customPatientInformationEdit : null);
                }
                catch (Exception exc)
                {
                    // If creating the study fails, the user is told and the state falls back to
                    // NoStudy, so sampling is never attempted.
                    Dialogs.CfmWizard.ShowSimpleMessage(Properties.Resources.ErrorHeaderStorage, string.Format(Properties.Resources.ExceptionStorageCouldntCreateAndOpenStudy, exc.Message), false, cfmUIStateController);
                    cfmUIStateController.ChangeState(ECfmUIStateTag.NoStudy);
                    return;
                }
            }

            bool isStarted = false;

            try
            {
                isStarted = CfmUIState.HelperStartSampling(cfmUIStateController, studyClient, electrodesConfiguration);
            }
            catch (Exception exc)
            {
                // Start failures are logged and rethrown, and no state change is made for them.
                NLog.LogManager.GetCurrentClassLogger().Error("Exception thrown during attempt to start sampling <<{0}>>", exc.Message);
                throw;
            }

            if (isStarted)
            {
                try
                {
                    if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                    {
                        studyClient.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_Medium, CfmShared.Data.ECfmOperationModeSubstage.FirstSliceInProgress));
                    }

                    // The watchdog flag is reset before entering the first-slice wait.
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
                // Sampling did not start, so the UI returns to navigation.
                cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
            }
        }

        /// <summary>
        /// Without sampling, the new sensitivity is stored directly and no restart is needed, so
        /// the result is always false.
        /// </summary>
        internal override bool ApplyRecognizeSettings(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper study, int selectedNSZDetectorSensitivity)
        {
            CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity = selectedNSZDetectorSensitivity;
            return false;
        }

        /// <summary>
        /// The view always moves. A user request also goes through SwitchToNavigationMode, which
        /// ends playback in the playback state and does nothing in navigation.
        /// </summary>
        internal override void MoveToPixel(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, bool isUserRequest, int pixel, bool isLastPosition)
        {
            cfmUIStateController.DataModelControl.MoveToPixel(pixel);
            if (isUserRequest)
            {
                SwitchToNavigationMode(cfmUIStateController, studyConnection);
            }
        }

        internal override void SetEegSpeed(CfmUIStateController cfmUIStateController, DataModel.ECfmAllowedEegSpeedMmSec eCfmAllowedEegSpeedMmSec)
        {
            // With the EEG view active, the EEG offset moves to the end of data; otherwise it is
            // kept.
            cfmUIStateController.DataModelControl.SetEegTapeSpeed(eCfmAllowedEegSpeedMmSec, cfmUIStateController.Data.MainFrameControl.IsEegActive ? DataModel.ECfmEegOffsetAdjustmentType.ToEndOfData : DataModel.ECfmEegOffsetAdjustmentType.KeepIntact);
        }

        internal override void SetEegSmoothingMode(CfmUIStateController cfmUIStateController, SmoothingMode newEegSmoothingMode)
        {
            cfmUIStateController.DataModelControl.SetEegSmoothingMode(newEegSmoothingMode);
        }

        internal override void SetApplyNotchFilter(CfmUIStateController cfmUIStateController, bool newApplyNotchFilter)
        {
            cfmUIStateController.DataModelControl.SetApplyNotchFilter(newApplyNotchFilter);
        }
    }
}
