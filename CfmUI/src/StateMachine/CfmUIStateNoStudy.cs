/*
 * Handles UI requests while no study is open. It can create a study through the recording wizard
 * and then start sampling, create a study without sampling, connect to an existing study, choose
 * the server location, or exit. Display settings (EEG speed, smoothing, notch filter, compact
 * scoring) go straight to the data model. Requests that need a study return null or do nothing.
 * Each successful path ends with ChangeState to the next tag: Loading after a connect,
 * NotSamplingNavigation or SamplingWaitingForFirstSlice after creation, and ExitingApplication on
 * exit.
 */
namespace CfmUI.StateMachine {
    using CfmClient;
    using CfmShared.Data;
    using CfmUI.DataModel;
    using CfmUI.Dialogs;
    using CfmUI.Forefront;
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// State: there is no study selected, new study hasn't been created. Behavior of this class is controlled by 
    /// <see cref="CfmUIStateController"/> object. 
    /// </summary>
    internal class CfmUIStateNoStudy : CfmUIState {
        #region Constructor

        internal CfmUIStateNoStudy() : base(ECfmUIStateTag.NoStudy) { }

        #endregion Constructor

        #region Event handling

        /// <summary>
        /// In this state the call always starts a recording. It shows a two-page modal wizard (new
        /// session, electrode configuration) with the main frame's curtains lowered. On OK it
        /// creates the study from the first page's patient information, then starts sampling with
        /// the wizard's selected electrode configuration. Cancel leaves the state unchanged.
        /// </summary>
        internal override void StartOrStopRecording(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyClient, bool showConfirmationOnStop) {
            var pagesRecording =
                new CfmRecordingTab[]  {
                    new CfmRecordingTabNewSession(cfmUIStateController),
                    new CfmRecordingTabElectrodeConfiguration(cfmUIStateController),
                };

            var recordingWrapper = new CfmWizard(pagesRecording, cfmUIStateController);
            cfmUIStateController.Data.MainFrameControl.CurtiansDown();
            var recordingWrapperResult = recordingWrapper.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
            cfmUIStateController.Data.MainFrameControl.CurtiansUp();

            if (recordingWrapperResult == DialogResult.OK) {
                try {
                    // The cast depends on pagesRecording[0] being the CfmRecordingTabNewSession
                    // built above. Reordering the array would break it.
                    HelperCreateStudy(cfmUIStateController, studyClient, ((CfmRecordingTabNewSession) pagesRecording[0]).customPatientInformationEdit);
                } catch (Exception ex) {
                    // If creation fails, a storage error is shown and the state stays NoStudy. The
                    // return prevents any attempt to sample without a study.
                    CfmWizard.ShowSimpleMessage(Properties.Resources.ErrorHeaderStorage,
                        string.Format(Properties.Resources.ExceptionStorageCouldntCreateAndOpenStudy, ex.Message), false, cfmUIStateController);
                    cfmUIStateController.ChangeState(ECfmUIStateTag.NoStudy);
                    return;
                }

                // When the disk-space warning threshold is reached, the study has already been
                // created but sampling does not start. The warning is shown and the user is taken
                // to navigation of the empty study.
                if (cfmUIStateController.Data.IsSpaceWarningThresholdReached) {
                    CfmWizard.ShowSimpleMessage(
                        Properties.Resources.SpaceThreasholdMessageHeader,
                        Properties.Resources.SpaceThreasholdMessageTextOnStart,
                        false,
                        cfmUIStateController);
                    cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
                } else {
                    bool startSamplingResult = false;

                    try {
                        // Exceptions from starting sampling are logged and rethrown to the caller.
                        // Unlike the other failures here, they change no state.
                        startSamplingResult = HelperStartSampling(cfmUIStateController, studyClient, recordingWrapper.SelectedElectrodesConfiguration);
                    } catch (Exception e) {
                        NLog.LogManager.GetCurrentClassLogger().Error("Exception thrown during attempt to start sampling <<{0}>>", e.Message);
                        throw;
                    }

                    // If sampling does not start, the user still gets navigation of the newly
                    // created study.
                    if (startSamplingResult) {

                        try {
                            // Alert: recording mode in UI
                            if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsViewer) {
                                studyClient.SetAlert(
                                    new CfmAlertItemOperationMode(
                                        ECfmAlertLevel.cfmAlertLevel_Medium,
                                        ECfmOperationModeSubstage.ViewerModeRecording
                                    ));
                            }

                            // The recording watchdog flag is reset just before entering
                            // SamplingWaitingForFirstSlice. If either this or the alert fails, the
                            // session communication handler takes over.
                            cfmUIStateController.ResetRecordingWatchdogFlag();
                            cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingWaitingForFirstSlice);
                        } catch (Exception ex) {
                            HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyClient, ex);
                        }

                    } else {
                        cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
                    }
                }           
            }
        }

        /// <summary>
        /// Sampling-started notifications are ignored here. Sampling is begun by
        /// StartOrStopRecording once the study exists.
        /// </summary>
        internal override void OnServerConnectionSamplingStarted(CfmUIStateController cfmUIStateController, CfmEventArgsSamplingStarted e) {
            // Do nothing there. Sampling will start after new study is created
        }

        /// <summary>
        /// Creates a study with no patient information and moves to NotSamplingNavigation. On
        /// failure the state is set to NoStudy before the error message is shown, and null is
        /// returned.
        /// </summary>
        internal override CfmStudyInfo CreateStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            CfmStudyInfo createdStudyInfo = null;

            try {
                createdStudyInfo = HelperCreateStudy(cfmUIStateController, studyConnection, null);
                cfmUIStateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
            } catch (Exception ex) {
                cfmUIStateController.ChangeState(ECfmUIStateTag.NoStudy);
                CfmWizard.ShowSimpleMessage(Properties.Resources.ErrorHeaderStorage,
                    string.Format(Properties.Resources.ExceptionStorageCouldntCreateAndOpenStudy, ex.Message), false, cfmUIStateController);
            }

            return createdStudyInfo;
        }

        /// <summary>
        /// Stored on the data model even though no study is open, so the setting is in place when
        /// one is loaded. The offset adjustment is KeepIntact.
        /// </summary>
        internal override void SetEegSpeed(CfmUIStateController cfmUIStateController, ECfmAllowedEegSpeedMmSec eCfmAllowedEegSpeedMmSec) {
            cfmUIStateController.DataModelControl.SetEegTapeSpeed(eCfmAllowedEegSpeedMmSec, ECfmEegOffsetAdjustmentType.KeepIntact);
        }

        internal override void SetEegSmoothingMode(CfmUIStateController cfmUIStateController, SmoothingMode newEegSmoothingMode) {
            cfmUIStateController.DataModelControl.SetEegSmoothingMode(newEegSmoothingMode);
        }

        internal override void SetApplyNotchFilter(CfmUIStateController cfmUIStateController, bool newApplyNotchFilter) {
            cfmUIStateController.DataModelControl.SetApplyNotchFilter(newApplyNotchFilter);
        }

        /// <summary>
        /// Connects to the study with the given GUID at the current location address and port.
        /// Calling this while already connected throws an ApplicationException. On success it
        /// stores the returned study info and the external connection count, then switches to
        /// Loading. Any failure returns false.
        /// </summary>
        internal override bool SelectCurrentStudy(CfmUIStateController cfmUIStateController, Guid studyGuid, bool openAndLoad,
            ICfmStudyWrapper studyConnection, ECfmStudyDataSubscriptionType subscriptionType) {

            bool result = true;

            if (studyConnection.IsConnected) {
                throw new ApplicationException("Attempt to connect to a study when connection has been already established");
            } else {
                try {
                    cfmUIStateController.DataModelControl.SelectedStudyInfo = studyConnection.Connect(
                        cfmUIStateController.Data.CurrentLocationAddressAndPort, studyGuid, subscriptionType);
                    cfmUIStateController.DataModelControl.NumberOfExternalConnections = studyConnection.GetNumberOfExternalConnections();
                    // Reached only when both the connect and the connection count calls succeed.
                    // Otherwise the state stays NoStudy.
                    cfmUIStateController.ChangeState(ECfmUIStateTag.Loading);
                } catch {
                    result = false;
                }

                if (!result) {
                    // If the connect partly succeeded before the failure, the connection is
                    // dropped. Errors from the disconnect are ignored.
                    try {
                        if (studyConnection.IsConnected) {
                            studyConnection.Disconnect();
                        }
                    } catch { /* Do nothing */ }
                }

                return result;
            }
        }

        /// <summary>
        /// There is no study in this state, so no study info is returned.
        /// </summary>
        internal override CfmStudyInfo GetSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            return null;
        }

        internal override void ExitApplication(CfmUIStateController cfmUIStateController) {
            cfmUIStateController.Data.MainFrameControl.ParentForm.Close();
        }

        /// <summary>
        /// There is no study to close, so only the state changes.
        /// </summary>
        internal override void OnApplicationExiting(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, FormClosingEventArgs e) {
            cfmUIStateController.ChangeState(ECfmUIStateTag.ExitingApplication);
        }

        internal override void SetCompactScoringDisplay(CfmUIStateController cfmUIStateController, ECfmScoringDisplay newDisplay) {
            cfmUIStateController.DataModelControl.SetCompactScoringDisplay(newDisplay);
        }

        internal override void SetScoringMode(CfmUIStateController cfmUIStateController, ECfmScoringMode newMode) {
            // Only None is passed on; other modes are ignored silently because they do not
            // apply without a study.
            if (newMode == ECfmScoringMode.None) { // not relevant for this state, but we shouldn't throw an exception
                cfmUIStateController.DataModelControl.SetScoringMode(newMode);
            }
        }

        internal override void AutoHideTimerTick(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec) {
            // Do nothing there
        }

        /// <summary>
        /// Shows a single-tab location selector with curtains lowered. On OK it stores the chosen
        /// address and port on the data model through ICfmUIDataModelControl, looks up the matching
        /// configured location, and updates the main form title with that location's display name.
        /// </summary>
        internal override void LocationSelectionRequested(CfmUIStateController cfmUIStateController) {
            var locationSelector = new CfmPopupTabLocationSelector(cfmUIStateController);
            var tabs = new CfmPopupTab[] { locationSelector };
            var pagesWrapper = new CfmWizard(tabs, cfmUIStateController);
            
            cfmUIStateController.Data.MainFrameControl.CurtiansDown();
            var pagesResult = pagesWrapper.ShowDialog(cfmUIStateController.Data.MainFrameControl.ParentForm);
            cfmUIStateController.Data.MainFrameControl.CurtiansUp();

            if (pagesResult == DialogResult.OK) {
                ((ICfmUIDataModelControl) cfmUIStateController.Data).CurrentLocationAddressAndPort = locationSelector.SelectedAddressAndPort;
                CfmConfigurationElementLocation location = CfmUIConfigurationShortcut.GetLocationByAddress(locationSelector.SelectedAddressAndPort);

                // refresh message on main form
                FormCollection openForms = Application.OpenForms;
                Form mainForm;
                // The main form is found by its Name in Application.OpenForms, bedside first, then
                // viewer. If neither name is found, an ApplicationException is thrown.
                mainForm = openForms["MainFormBedside"];
                if (mainForm == null) {
                    mainForm = openForms["MainFormViewer"];
                    if (mainForm == null) {
                        throw new ApplicationException("Main form's Name property has changed unexpectedly!");
                    }
                }
                ((ICfmUICommonMainForm) mainForm).SetFormTitle(location.DisplayName, locationSelector.SelectedAddressAndPort);
            }
        }

        /// <summary>
        /// Saves the NSZ detector sensitivity to the shared user settings. It always returns false,
        /// because no study connection exists to stop.
        /// </summary>
        internal override bool ApplyRecognizeSettings(CfmUIStateController cfmUIStateController, ICfmStudyWrapper study, int selectedNSZDetectorSensitivity) {
            bool configSavedAndConnectionStoped = false;

            CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity = selectedNSZDetectorSensitivity;

            return configSavedAndConnectionStoped;
        }

        #endregion Event handling
    }
}
