/*
 * Abstract base for the UI state machine's states, each identified by an ECfmUIStateTag. Every
 * action receives the CfmUIStateController, so the state can reach the data model, show dialogs
 * and call ChangeState to move on. Most virtual defaults throw
 * CfmInconsistentStateMethodCallException, so a concrete state accepts only the operations it
 * overrides. The rest do nothing, return a neutral value, or pass the call to the connection. The
 * static helpers give subclasses shared sequences for communication failures, closing and creating
 * a study, and opening the headbox before sampling starts.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmClient;
using CfmShared;
using CfmShared.Data;
using CfmShared.Exceptions;
using CfmShared.SharedSettings;
using CfmShared.StateMachine;
using CfmUI.DataModel;
using CfmUI.Dialogs;
using CfmUI.Graphs;
using CfmUI.Properties;
using NLog;

namespace CfmUI.StateMachine
{
    /// <summary>
    /// State that will allow to perform actions (or not to perform actions depending on the state type)
    /// and transitioning to other states as they become allowed.
    /// </summary>
    public abstract class CfmUIState : CfmState<ECfmUIStateTag>
    {
        /// <summary>
        /// True for playback sub-states.
        /// </summary>
        internal bool IsPlaybackState
        {
            // Only the two playback tags, NotSamplingPlayback and SamplingPlayback, give true;
            // every other tag, including the other sampling and navigation tags, gives false.
            get
            {
                switch (StateTag)
                {
                    case ECfmUIStateTag.NotSamplingPlayback:
                    case ECfmUIStateTag.SamplingPlayback:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
        }

        #region Constructor(s)
        /// <summary>
        /// The constructor is internal, so only subclasses in this assembly can be built, and each
        /// instance keeps the tag it was constructed with.
        /// </summary>
        internal CfmUIState(ECfmUIStateTag stateTag) : base(stateTag)
        {
        }
        #endregion

        #region Action(s)
        // External connection commands preprocessed by the connection sub-system and dispatched as to be handled on UI main loop thread.

        internal virtual void OnServerConnectionSelectedStudyInfoChanged(CfmUIStateController cfmUIStateController, CfmEventArgsStudyInfo e)
        {
            // Calling this in a state that does not override it is treated as an inconsistent
            // state method call; the many throwing defaults below follow the same rule.
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Method handling the arrival of new data (can contain EEG and/or Discrete Stream items).
        /// Return "true" if the method succeded. Return "false" if the UI needs to close the connection.
        /// </summary>
        internal virtual bool OnServerConnectionSamplingDataArrived(CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
            // Unlike most defaults this returns true, so a state that does not override it ignores
            // incoming data and keeps the connection open instead of failing.
            return true;
        }

        internal virtual bool OnServerConnectionSamplingDataStopped(CfmUIStateController cfmUIStateController, EventArgs e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionDiscreteStreamElementCreated(
            CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionDiscreteStreamElementChanged(
            CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionDiscreteStreamElementDeleted(
            CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionAlertChanged(CfmUIStateController cfmUIStateController, 
            CfmEventArgsAlert e, ICfmStudyWrapper study)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerFirmwareUploadEvent(
            CfmUIStateController cfmUIStateController, CfmEventArgsFirmwareUpload e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerHeadboxCheckEvent(CfmUIStateController cfmUIStateController, CfmEventArgsHeadboxCheck e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Splits failures into two cases. Read-only access or read-only medium errors only show a
        /// non-fatal message, and the state and data model stay unchanged. Any other exception
        /// tears the session down: the data model is cleared, the state moves to NoStudy, the
        /// connection is disconnected, and then the message is shown. The last ShowSimpleMessage
        /// argument is true only when the controller runs as bedside.
        /// </summary>
        protected internal static void HelperSessionCommunicationExceptionProcesing(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyWrapper, Exception ex)
        {
            string body;
            if ((ex is CfmExceptionReadonlyAccessError) || (ex is CfmExceptionReadonlyMedium))
            {
                body = string.Format(Resources.CommunicationExceptionReportingBodyNonFatal, ex.Message);
                CfmWizard.ShowSimpleMessage(Resources.CommunicationExceptionReportingHeader, body,
                    cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside, cfmUIStateController);
            }
            else
            {
                // The model is cleared and its state event fired before ChangeState, so listeners
                // already see an empty model when NoStudy is entered.
                cfmUIStateController.DataModelControl.Clear();
                cfmUIStateController.DataModelControl.FireDataModelState();
                cfmUIStateController.ChangeState(ECfmUIStateTag.NoStudy);

                string text = string.Format(Resources.CommunicationExceptionReportingBody, ex.Message);

                // Disconnection is best effort; any exception is swallowed so the error message
                // below is still shown to the user.
                try
                {
                    if (studyWrapper != null && studyWrapper.IsConnected)
                    {
                        studyWrapper.Disconnect();
                    }
                }
                catch
                {
                    // Nothing to do...
                }

                CfmWizard.ShowSimpleMessage(Resources.CommunicationExceptionReportingHeader, text,
                    cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside, cfmUIStateController);
            }
        }

        /// <summary>
        /// Disconnects first, and any failure there is swallowed, so the rest always runs. It then
        /// resets the external connection count to 0, clears the data model, fires its state event,
        /// and moves to the state the caller chose. With a null or already disconnected connection,
        /// only the reset and transition happen.
        /// </summary>
        protected internal static void HelperCloseStudy(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmUIStateTag stateToTransit)
        {
            try
            {
                if (studyConnection != null && studyConnection.IsConnected)
                {
                    studyConnection.Disconnect();
                }
            }
            catch
            {
                // Nothing to do...
            }

            // The counter is zeroed before Clear and FireDataModelState, so the fired state
            // already reflects no external connections.
            cfmUIStateController.DataModelControl.NumberOfExternalConnections = 0;
            cfmUIStateController.DataModelControl.Clear();
            cfmUIStateController.DataModelControl.FireDataModelState();
            cfmUIStateController.ChangeState(stateToTransit);
        }

        /// <summary>
        /// Attempts to create a study, and if successfully, return the new study object.
        /// </summary>
        protected internal static CfmStudyInfo HelperCreateStudy(
            CfmUIStateController stateController, ICfmStudyWrapper studyClient, CfmStudyInfoEditExtended customPatientInformationEdit)
        {
            // Stays null until CreateStudy succeeds. On any failure the method throws rather than
            // returning null, so a returned value is always the created study.
            CfmStudyInfo studyInfo = null;

            // Build an empty study.
            CfmStudyInfo newStudy = new CfmStudyInfo(ECfmStudyOrigin.Recorded);
            // Patient fields are copied only when an edit object is supplied; with null, the study
            // is sent just as constructed with a Recorded origin.
            if (customPatientInformationEdit != null)
            {
                newStudy.RecordId = customPatientInformationEdit.RecordId;
                newStudy.StudyId = customPatientInformationEdit.StudyId;
                newStudy.FirstName = customPatientInformationEdit.FirstName;
                newStudy.LastName = customPatientInformationEdit.LastName;
                newStudy.WeightBirth = customPatientInformationEdit.WeightBirth;
                newStudy.WeightCurrent = customPatientInformationEdit.WeightCurrent;
                newStudy.GestationalAge = customPatientInformationEdit.GestationalAge;
                newStudy.ClinicianInitials = customPatientInformationEdit.ClinicianInitials;
                newStudy.Comment = customPatientInformationEdit.Comment;
                newStudy.Gender = customPatientInformationEdit.Gender;
                // Date and time of birth come in as two values and are combined through
                // SetDateTimeOfBirth rather than assigned directly.
                newStudy.SetDateTimeOfBirth(customPatientInformationEdit.DateOfBirth, customPatientInformationEdit.TimeOfBirth);
            }

            try
            {
                // Creates the study at the controller's current location address and port. The
                // selected study and the alert registry are then set before the move to
                // NotSamplingNavigation, so that state starts with both loaded.
                studyInfo = studyClient.CreateStudy(stateController.Data.CurrentLocationAddressAndPort, newStudy);
                stateController.DataModelControl.SelectedStudyInfo = studyInfo;

                CfmAlertItem[] alerts = studyClient.GetAlerts();
                stateController.DataModelControl.SetAlertRegistry(alerts);

                stateController.ChangeState(ECfmUIStateTag.NotSamplingNavigation);
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(
                    "HelperCreateStudy studyClient. CreateStudy threw an exception. <<{0}>>", ex.Message);
                // On failure the client is disconnected if it is still connected. An error while
                // disconnecting is only logged, so the original exception is what reaches the
                // caller.
                if (studyClient.IsConnected)
                {
                    try
                    {
                        studyClient.Disconnect();
                    }
                    catch (Exception ex2)
                    {
                        LogManager.GetCurrentClassLogger().Error("HelperCreateStudy closing studyClient threw: {0}", ex2.Message);
                    }
                }

                // Rethrows the creation failure after cleanup, so the caller decides how to report
                // it.
                throw ex;
            }

            // Force a first refresh.
            studyClient.GetStudyInfo();

            // Returns the object from CreateStudy; the GetStudyInfo call above only triggers a
            // refresh, and its result is not used here.
            return studyInfo;
        }

        /// <summary>
        /// Returns true only after StartSampling has been called. Every user-facing refusal (no
        /// headbox configuration, headbox not opening, firmware update refused or failed, headbox
        /// check failed) returns false. Exceptions are logged and rethrown.
        /// </summary>
        protected internal static bool HelperStartSampling(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper studyClient, object electrodesConfiguration)
        {
            bool result = false;

            try
            {
                // Checked before any attempt to open the headbox, so an unconfigured system only
                // gets a message and the headbox is never opened.
                if (!studyClient.IsHeadboxConfigured())
                {
                    CfmWizard.ShowSimpleMessage(Resources.StartRecordingNoHeadboxConfiguredHeader,
                        Resources.StartRecordingNoHeadboxConfiguredBody, false, cfmUIStateController);
                    // result is still false at this point.
                    return result;
                }

                // Repeats until the opened headbox needs no firmware update. Example: the first
                // open reports that an update is required, UpdateFirmware succeeds, and the
                // headbox is closed. The next pass reopens it, no update is required, and the loop
                // exits with the headbox still open for the check below.
                while (true)
                {
                    if (!studyClient.OpenHeadbox())
                    {
                        CfmWizard.ShowSimpleMessage(Resources.StartRecordingCouldnotConnectHeader,
                            Resources.StartRecordingCouldnotConnectBody, false, cfmUIStateController);
                        return result;
                    }

                    if (!studyClient.IsFirmwareUpdateRequired())
                        break;

                    // If the update is declined or fails, the headbox opened in this pass is
                    // closed before returning false.
                    if (!cfmUIStateController.UpdateFirmware())
                    {
                        studyClient.CloseHeadbox();
                        return false;
                    }

                    // Closed after a successful update so that the next pass reopens it and checks
                    // the firmware again.
                    studyClient.CloseHeadbox();
                }


                // Runs with the headbox still open from the loop; on failure the headbox is closed
                // and sampling is not started.
                if (!cfmUIStateController.HeadboxCheck())
                {
                    studyClient.CloseHeadbox();
                    return false;
                }

                // The configuration must be a string holding a byte value. For example, "3" gives
                // 3, which is used both as the configuration id and as the index into
                // DATAPATH_CONFIGURATIONS. A non-string value fails the cast, and text such as
                // "300" makes byte.Parse throw; both end in the catch below.
                byte selectedElectrodesCfg = byte.Parse((string)electrodesConfiguration);

                // The "EEG In" module needs to reinitialized *before* we start sampling (since the
                // hold back buffer filling can happen almost instantaneously.
                cfmUIStateController.DataModelControl.PrepareForSampling();

                // Start the recording.
                studyClient.StartSampling(selectedElectrodesCfg,
                    CfmWellKnownData.DATAPATH_CONFIGURATIONS[selectedElectrodesCfg]);

                // Set only after StartSampling returned without throwing.
                result = true;
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(
                    "Exception thrown during attempt to start sampling <<{0}>>", ex.Message);
                // Uses a bare throw, so the exception goes up with its original stack trace after
                // being logged.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Like the other throwing defaults, this is available only in states that override it.
        /// </summary>
        internal virtual void MoveToPixel(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            bool isUserRequest, int pixel, bool isLastPosition)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void TryToSetCaret(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, 
            bool isUserRequest, int absoluteSlicePosition)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// This default does nothing, so centering requests are ignored rather than rejected in
        /// states that do not override it.
        /// </summary>
        internal virtual void CenterPixel(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, 
            int correspondingCaretPosition)
        {
        }

        internal virtual void SwitchToNavigationMode(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Protected, unlike the other actions, so only the state classes themselves can trigger
        /// the switch to acquisition.
        /// </summary>
        protected virtual void SwithchToAcquisitionMode(CfmUIStateController cfmUIStateController, 
            ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void MoveOneCfmStep(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void MoveToInvisibleMarker(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void StartOrStopPlayBack(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper studyConnection, bool isStart, ECfmDirection direction)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Timer ticks may arrive in any state, so the default ignores them instead of throwing.
        /// </summary>
        internal virtual void OnPlaybackTimerTick(CfmUIStateController cfmUIStateController)
        {
            // As there is nothing to do anyway.
        }

        /// <summary>
        /// This and the following three defaults (SwitchToLive, RefreshStudyData, DragEeg) are
        /// silent no-ops, so these requests are ignored rather than treated as errors in states
        /// that do not override them.
        /// </summary>
        internal virtual void MoveOneCfmSlice(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction)
        {
        }

        internal virtual void SwitchToLive(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal virtual void RefreshStudyData(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal virtual void DragEeg(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, int deltaX)
        {
        }

        /// <summary>
        /// showConfirmationOnStop is passed on to overriding states; this default throws regardless
        /// of its value.
        /// </summary>
        internal virtual void StartOrStopRecording(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper study, bool showConfirmationOnStop)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool StartRecordingForAutoRecovery(CfmUIStateController cfmUIStateController, ICfmStudyWrapper study)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SignalLiveEegLatencyTimerFinished(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetSelectedMarker(CfmUIStateController cfmUIStateController, object sender, 
            CfmDiscreteStreamElementEnvelopeMarker cfmDiscreteStreamElementEnvelopeMarker)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Size changes are ignored by default; only states that redraw on resize need to override
        /// this.
        /// </summary>
        internal virtual void AdjustToCfmControlSizeChange(CfmUIStateController cfmUIStateController)
        {
            return;
        }

        internal virtual void SetEegSpeed(CfmUIStateController cfmUIStateController, ECfmAllowedEegSpeedMmSec eCfmAllowedEegSpeedMmSec)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetEegSmoothingMode(CfmUIStateController cfmUIStateController, SmoothingMode newEegSmoothingMode)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetApplyNotchFilter(CfmUIStateController cfmUIStateController, bool newApplyNotchFilter)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Returns a success flag in overriding states; here every call throws.
        /// </summary>
        internal virtual bool SelectCurrentStudy(CfmUIStateController cfmUIStateController, Guid studyGuid, bool openAndLoad,
            ICfmStudyWrapper studyConnection, ECfmStudyDataSubscriptionType subscriptionType)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// There are two overloads, one with and one without the study connection; a state must
        /// override the one it is called through, because each default throws on its own.
        /// </summary>
        internal virtual void ReportLoadingCompleted(CfmUIStateController cfmUIStateController, 
            ECfmLoadingCompletedResult loadingResult, Exception loadingException)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void ReportLoadingCompleted(CfmUIStateController cfmUIStateController,
            ECfmLoadingCompletedResult loadingResult, Exception loadingException, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmStudyInfo GetSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool UpdateSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmStudyInfo study)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void CloseStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmStudyContent GetSelectedStudyContent(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper studyConnection, string[] streamsOfInterest, DateTime startFromTime)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void LoadAlertRegistry(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmDataFrame GetSelectedStudyDataForFile(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper studyConnection, string streamId, CfmDataStreamFileInfo fileInfo)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool StreamExists(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, string streamId)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual CfmStudyInfo CreateStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool UpdateFirmware(CfmUIStateController cfmUIStateController, ICfmStudyWrapper signalConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool HeadboxCheck(CfmUIStateController cfmUIStateController, ICfmStudyWrapper signalConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// One of the few defaults that works in every state: it asks the connection directly, so
        /// studyConnection must not be null unless a state overrides this.
        /// </summary>
        internal virtual ECfmLocationPolicy GetLocationPolicy(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            return studyConnection.GetLocationPolicy();
        }

        internal virtual bool UpdateDiscreteStreamItems(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmDataFrame frame)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void DeleteDiscreteStreamItems(CfmUIStateController cfmUIStateController, 
            ICfmStudyWrapper studyConnection, CfmDataFrame frame)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool CreateDiscreteStreamItems(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmDataFrame frame)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void ExitApplication(CfmUIStateController cfmUIStateController)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnApplicationExiting(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper studyConnection, FormClosingEventArgs e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetCompactScoringDisplay(CfmUIStateController cfmUIStateController, ECfmScoringDisplay newDisplay)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringMode(CfmUIStateController cfmUIStateController, ECfmScoringMode newMode)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringActiveTrackIndex(CfmUIStateController cfmUIStateController, int trackIndex)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringSelectedEvent(
            CfmUIStateController cfmUIStateController, CfmDiscreteStreamElementEnvelopeScoringEvent scoringEvent)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringMarkEndPixel(CfmUIStateController cfmUIStateController, int pixelPos)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringTracksCurrentGroupIndex(CfmUIStateController cfmUIStateController, int groupIndex)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringTrackMappedStream(
            CfmUIStateController cfmUIStateController, int trackIndex, string streamId)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void SetScoringActiveCfmGraph(CfmUIStateController cfmUIStateController, CfmGraphCfm cfmGraph)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionUnexpectedStopSampling(
            CfmUIStateController cfmUIStateController, CfmEventArgsSamplingStarted e, ICfmStudyWrapper studyClient)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionSamplingStarted(CfmUIStateController cfmUIStateController, CfmEventArgsSamplingStarted e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void OnServerConnectionSamplingDataStopped(
            CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void AutoHideTimerTick(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void LocationSelectionRequested(CfmUIStateController cfmUIStateController)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual void StudyBuffersCommited(CfmUIStateController cfmUIStateController, CfmEventArgsBuffersCommited e)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// The default returns null, so callers must treat null as no accessor being available in
        /// the current state.
        /// </summary>
        internal virtual CfmEegStreamAccessor GetEegAccessor(CfmUIStateController cfmUIStateController,
            ICfmStudyWrapper dataAccess, string StreamId, int Width, bool forceRefresh)
        {
            return null;
        }

        /// <summary>
        /// Connection-count notifications are ignored by default.
        /// </summary>
        internal virtual void NumberOfExternalConnectionsChanged(CfmUIStateController cfmUIStateController, CfmEventArgsNumberOfExternalConnectionsChanged e)
        {
        }

        /// <summary>
        /// States that do not track external connections report 0.
        /// </summary>
        internal virtual int GetNumberOfExternalConnections(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            return 0;
        }

        internal virtual void AppendFrameFromStudyLoading(CfmUIStateController cfmUIStateController, CfmDataFrame frame, DateTime startLoading)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        internal virtual bool RestartSampling(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, byte savedConfigurationId, string savedConfigurationXml)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Watchdog ticks are ignored unless a recording state overrides this.
        /// </summary>
        internal virtual void OnRecordingWatchdogTimerTick(CfmUIStateController cfmUIStateController)
        {
        }

        /// <summary>
        /// The detector sensitivity is handed to overriding states; this default throws.
        /// </summary>
        internal virtual bool ApplyRecognizeSettings(CfmUIStateController cfmUIStateController, ICfmStudyWrapper study, int selectedNSZDetectorSensitivity)
        {
            throw new CfmInconsistentStateMethodCallException();
        }

        /// <summary>
        /// Unlike most actions this takes no controller, but it still throws unless the current
        /// state overrides it.
        /// </summary>
        internal virtual DateTime GetServerTime(ICfmStudyWrapper studyConnection)
        {
            throw new CfmInconsistentStateMethodCallException();
        }
#endregion
    }
}
