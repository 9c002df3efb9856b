/*
 * Routes every UI request and server notification to whichever state object is current, so one set
 * of entry points behaves differently per state. The controller gives its base nine states, starts
 * at NoStudy, and owns a study connection that it passes, along with itself, into nearly every
 * state call. Initialize has to run before server events can reach the main form, because it
 * initializes the data model and subscribes the main form to the connection's events. ChangeState
 * switches state and then raises UIStateChanged with the resulting tag.
 */
using System;
using CfmArchiver;
using CfmClient;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmShared.StateMachine;
using CfmUI.DataModel;
using CfmUI.Forefront;
using CfmUI.Graphs;

namespace CfmUI.StateMachine
{
    /// <summary>
    /// The generic arguments tie the base machine to ECfmUIStateTag keys, CfmUIState objects and a
    /// data model seen through ICfmUIDataModelAccess; the richer ICfmUIDataModelControl view is
    /// obtained by a cast in DataModelControl.
    /// </summary>
    public class CfmUIStateController : CfmStateController<ECfmUIStateTag, CfmUIState, ICfmUIDataModelAccess>
    {
        /// <summary>
        /// Supplies one instance of each concrete state, NoStudy as the starting tag and a new
        /// CfmUIDataModel. Field initializers run before a base constructor call in C#, so both
        /// connections below already exist when this base call runs, and OperationMode is assigned
        /// only after it returns.
        /// </summary>
        public CfmUIStateController(ECfmUIOperationMode operationMode) :
            base(new CfmUIState[]{
                        new CfmUIStateNoStudy(),
                        new CfmUIStateExitingApplication(),
                        new CfmUIStateLoading(),
                        new CfmUIStateNotSamplingNavigation(),
                        new CfmUIStateNotSamplingPlayback(),
                        new CfmUIStateSamplingWaitingForFirstSlice(),
                        new CfmUIStateSamplingLive(),
                        new CfmUIStateSamplingNavigation(),
                        new CfmUIStateSamplingPlayback()
            },
                 ECfmUIStateTag.NoStudy, new CfmUIDataModel()
            )
        {
            OperationMode = operationMode;
        }

        /// <summary>
        /// Fixed at construction; the private setter is not called anywhere else in this class.
        /// </summary>
        public ECfmUIOperationMode OperationMode { get; private set; }

        /// <summary>
        /// Built once per controller from the global location open and send/receive timeout
        /// settings.
        /// </summary>
        protected readonly ICfmLocationWrapper locationConnection =
            CfmClientClassFactory.CreateLocationWrapper(CommonGlobalSettings.LocationOpenTimeoutSec,
                                                        CommonGlobalSettings.LocationSendReceiveTimeoutSec);

        /// <summary>
        /// The one study connection shared by all states: each state method receives it as an
        /// argument rather than holding its own, so the same connection stays in use across every
        /// state switch.
        /// </summary>
        protected readonly ICfmStudyWrapper studyConnection =
            CfmClientClassFactory.CreateStudyWrapper(CommonGlobalSettings.StudyOpenTimeoutSec,
                                                     CommonGlobalSettings.StudySendReceiveTimeoutSec);

        /// <summary>
        /// Call once after construction: it initializes the data model with the main form and this
        /// connection, then subscribes the main form's handlers. Each += adds another delegate, so
        /// a second call would subscribe every handler again and double each notification.
        /// </summary>
        public void Initialize(CfmMain mainFrame)
        {
            DataModelControl.Initialize(mainFrame, studyConnection);

            studyConnection.StudyInfoChanged += mainFrame.ServerConnectionSelectedStudyInfoChanged;
            studyConnection.DataFrameWritten += mainFrame.ServerConnectionSamplingDataArrived;
            studyConnection.DiscreteStreamElementCreated += mainFrame.ServerConnectionDiscreteStreamElementCreated;
            studyConnection.DiscreteStreamElementChanged += mainFrame.ServerConnectionDiscreteStreamElementChanged;
            studyConnection.DiscreteStreamElementDeleted += mainFrame.ServerConnectionDiscreteStreamElementDeleted;
            studyConnection.AlertChanged += mainFrame.ServerConnectionSessionAlertChanged;
            if (CfmArchivist.Instance != null) { CfmArchivist.Instance.AlertChanged += mainFrame.ServerConnectionApplicationAlertChanged; } // subsribe at the mainframe level only if Archiver is present
            studyConnection.SamplingStarted += mainFrame.ServerConnectionSamplingStarted;
            studyConnection.SamplingStopped += mainFrame.ServerConnectionSamplingStopped;
            studyConnection.UnexpectedStopSampling += mainFrame.ServerConnectionUnexpectedStopSampling;
            studyConnection.FirmwareUploadEvent += mainFrame.ServerConnectionFirmwareUploadEvent;
            studyConnection.HeadboxCheckEvent += mainFrame.ServerConnectionHeadboxCheckEvent;
            studyConnection.BuffersCommited += mainFrame.ServerConnectionBuffersCommited;
            studyConnection.NumberOfExternalConnectionsChanged += mainFrame.ServerConnectionNumberOfExternalConnectionsChanged;
        }

        /// <summary>
        /// Casts with as, so it yields null if Data does not implement ICfmUIDataModelControl, and
        /// every member below that calls through it would then throw NullReferenceException.
        /// </summary>
        internal ICfmUIDataModelControl DataModelControl { get { return Data as ICfmUIDataModelControl; } }

        /// <summary>
        /// Backing delegate for UIStateChanged; it is only modified inside the locked accessors and
        /// read by ChangeState.
        /// </summary>
        private EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>> ei;
        /// <summary>
        /// Subscribing and unsubscribing happen under a lock on the controller instance, so two
        /// threads changing the delegate at once cannot lose each other's handler.
        /// </summary>
        internal event EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>> UIStateChanged
        {
            add { lock (this) { ei += value; } }
            remove { lock (this) { ei -= value; } }
        }

        /// <summary>
        /// The event carries CurrentStateTag as read after base.ChangeState returns, not newState,
        /// so subscribers see whatever tag the base actually left current.
        /// </summary>
        public override void ChangeState(ECfmUIStateTag newState)
        {
            base.ChangeState(newState);
            CfmSingleParameterEventArgs<ECfmUIStateTag>.Fire(ei, this, CurrentStateTag, "New ui state");
        }

        /// <summary>
        /// Each server-notification forwarder hands the event to whichever state is current when it
        /// runs, so the same notification can be acted on or ignored depending on state;
        /// ExitingApplication ignores all of them.
        /// </summary>
        internal void OnServerConnectionSelectedStudyInfoChanged(CfmEventArgsStudyInfo e)
        {
            CurrentState.OnServerConnectionSelectedStudyInfoChanged(this, e);
        }

        internal void OnServerConnectionSamplingDataArrived(CfmEventArgsDataFrame e)
        {
            CurrentState.OnServerConnectionSamplingDataArrived(this, e);
        }

        internal void OnServerConnectionDiscreteStreamElementCreated(CfmEventArgsDataFrame e)
        {
            CurrentState.OnServerConnectionDiscreteStreamElementCreated(this, e);
        }

        internal void OnServerConnectionDiscreteStreamElementChanged(CfmEventArgsDataFrame e)
        {
            CurrentState.OnServerConnectionDiscreteStreamElementChanged(this, e);
        }

        internal void OnServerConnectionDiscreteStreamElementDeleted(CfmEventArgsDataFrame e)
        {
            CurrentState.OnServerConnectionDiscreteStreamElementDeleted(this, e);
        }

        internal void OnServerConnectionSamplingStarted(CfmEventArgsSamplingStarted e)
        {
            //this is an unused event, we handle SamplingStarted when receiving the first slice since there would be no point in starting sampling without eeg samples
        }

        /// <summary>
        /// This forwarder and the next two also pass the study connection, so the state has the
        /// connection at hand while handling the notification.
        /// </summary>
        internal void OnServerConnectionUnexpectedStopSampling(CfmEventArgsSamplingStarted e)
        {
            CurrentState.OnServerConnectionUnexpectedStopSampling(this, e, studyConnection);
        }

        internal void OnServerConnectionSamplingDataStopped(EventArgs e)
        {
            CurrentState.OnServerConnectionSamplingDataStopped(this, studyConnection);
        }

        internal void OnServerConnectionSessionAlertChanged(CfmEventArgsAlert e)
        {
            CurrentState.OnServerConnectionAlertChanged(this, e, studyConnection);
        }

        /// <summary>
        /// Bypasses the state entirely, so application-level alerts still reach the data model
        /// while ExitingApplication is current.
        /// </summary>
        internal void OnServerConnectionApplicationAlertChanged(CfmEventArgsAlert e)
        {
            DataModelControl.OnServerConnectionAlertChanged(e); //no need for the current state
        }

        internal void OnServerFirmwareUploadEvent(CfmEventArgsFirmwareUpload e)
        {
            CurrentState.OnServerFirmwareUploadEvent(this, e);
        }

        internal void OnServerHeadboxCheckEvent(CfmEventArgsHeadboxCheck e)
        {
            CurrentState.OnServerHeadboxCheckEvent(this, e);
        }

        /// <summary>
        /// Navigation and caret requests pass isUserRequest, pixel and direction through unchanged;
        /// whether anything moves depends entirely on the current state's override.
        /// </summary>
        internal void MoveToPixel(Boolean isUserRequest, Int32 pixel, Boolean isLastPosition)
        {
            CurrentState.MoveToPixel(this, studyConnection, isUserRequest, pixel, isLastPosition);
        }

        internal void TryToSetCaret(Boolean isUserRequest, Int32 absoluteSlicePosition)
        {
            CurrentState.TryToSetCaret(this, studyConnection, isUserRequest, absoluteSlicePosition);
        }

        internal void CenterPixel(Int32 pixelPosition)
        {
            CurrentState.CenterPixel(this, studyConnection, pixelPosition);
        }

        internal void SwitchToNavigationMode()
        {
            CurrentState.SwitchToNavigationMode(this, studyConnection);
        }

        internal void MoveOneCfmStep(ECfmDirection direction)
        {
            CurrentState.MoveOneCfmStep(this, studyConnection, direction);
        }

        internal void MoveToInvisibleMarker(ECfmDirection direction)
        {
            CurrentState.MoveToInvisibleMarker(this, studyConnection, direction);
        }

        /// <summary>
        /// Compensation is reset before the state acts, and FirePlaybackStartedOrStopped runs
        /// afterwards with the requested isStart, even if the state ignored the request, as
        /// ExitingApplication does.
        /// </summary>
        internal void StartOrStopPlayback(Boolean isStart, ECfmDirection direction)
        {
            DataModelControl.ResetPlaybackCompensation();
            CurrentState.StartOrStopPlayBack(this, studyConnection, isStart, direction);
            DataModelControl.FirePlaybackStartedOrStopped(isStart);
        }

        internal void OnPlaybackTimerTick()
        {
            CurrentState.OnPlaybackTimerTick(this);
        }


        internal void DragEeg(Int32 deltaX)
        {
            CurrentState.DragEeg(this, studyConnection, deltaX);
        }

        internal void MoveOneSlice(ECfmDirection direction)
        {
            CurrentState.MoveOneCfmSlice(this, studyConnection, direction);
        }

        /// <summary>
        /// Toggles without consulting the state: uV becomes RelativeMode, and any other mode,
        /// RelativeMode included, becomes uV. The new mode is stored in the user settings first and
        /// then applied to the scaler.
        /// </summary>
        internal void ChangeEegScalingMode()
        {
            var data = Data.EegScaler;
            var newValue = (data.ScalingMode == ECfmEegScalingMode.uV) ? ECfmEegScalingMode.RelativeMode : ECfmEegScalingMode.uV;
            CommonUserSettings.EegScalingMode = newValue;
            data.ScalingMode = newValue;
        }

        /// <summary>
        /// Settings changes go straight to the data model's Fire methods instead of through the
        /// current state, so they take effect in every state.
        /// </summary>
        internal void SetSettingsInsightChange(Boolean newValue)
        {
            DataModelControl.FireSettingsInsightChange(newValue);
        }

        internal void SetSettingsBlindaEEGDisplayChange(Boolean newValue)
        {
            DataModelControl.FireSettingsBlindaEEGDisplayChange(newValue);
        }

        internal void SetSettingsHistogramContrastChange(int newValue)
        {
            DataModelControl.FireSettingsHistogramContrastChange(newValue);
        }

        internal void SetSettingsPatientIdentityChange()
        {
            DataModelControl.FireSettingsPatientIdentityChange();
        }

        internal void SetSettingsDisplayChange()
        {
            DataModelControl.FireSettingsDisplayChange();
        }

        /// <summary>
        /// Writes the selector name directly onto the scaler, again without consulting the state.
        /// </summary>
        internal void SetEegScalingFactorSelection(String selectorControlName)
        {
            Data.EegScaler.ScalingFactorSelection = selectorControlName;
        }

        /// <summary>
        /// Speed, smoothing and notch changes, unlike the settings above, go through the current
        /// state and can be refused there.
        /// </summary>
        internal void SetEegSpeed(ECfmAllowedEegSpeedMmSec eCfmAllowedEegSpeedMmSec)
        {
            CurrentState.SetEegSpeed(this, eCfmAllowedEegSpeedMmSec);
        }

        internal void SetEegSmoothingMode(System.Drawing.Drawing2D.SmoothingMode newEegSmoothingMode)
        {
            CurrentState.SetEegSmoothingMode(this, newEegSmoothingMode);
        }

        internal void SetApplyNotchFilter(Boolean newApplyNotchFilter)
        {
            CurrentState.SetApplyNotchFilter(this, newApplyNotchFilter);
        }

        internal void SwitchToLive()
        {
            CurrentState.SwitchToLive(this, studyConnection);
        }

        internal void RefreshStudyData()
        {
            CurrentState.RefreshStudyData(this, studyConnection);
        }

        /// <summary>
        /// Returns whatever the state reports; ExitingApplication answers false for both firmware
        /// update and headbox check.
        /// </summary>
        internal bool UpdateFirmware()
        {
            return CurrentState.UpdateFirmware(this, studyConnection);
        }

        internal bool HeadboxCheck()
        {
            return CurrentState.HeadboxCheck(this, studyConnection);
        }

        internal ECfmLocationPolicy GetLocationPolicy()
        {
            return CurrentState.GetLocationPolicy(this, studyConnection);
        }

        /// <summary>
        /// Both recording entry points call the same state method: this one passes true for the
        /// flag that ExitingApplication's signature names showConfirmationOnStop, and
        /// StartOrStopRecording passes false.
        /// </summary>
        internal void RecordRequested()
        {
            CurrentState.StartOrStopRecording(this, studyConnection, true);
        }

        internal void StartOrStopRecording()
        {
            CurrentState.StartOrStopRecording(this, studyConnection, false);
        }

        internal Boolean StartRecordingForAutoRecovery()
        {
            return CurrentState.StartRecordingForAutoRecovery(this, studyConnection);
        }

        internal void SignalLiveEegLatencyTimerFinished()
        {
            CurrentState.SignalLiveEegLatencyTimerFinished(this, studyConnection);
        }

        internal void SetSelectedMarker(object sender, CfmDiscreteStreamElementEnvelopeMarker cfmDiscreteStreamElementEnvelopeMarker)
        {
            CurrentState.SetSelectedMarker(this, sender, cfmDiscreteStreamElementEnvelopeMarker);
        }

        internal void AdjustToCfmControlSizeChange()
        {
            CurrentState.AdjustToCfmControlSizeChange(this);
        }

        /// <summary>
        /// The state's answer is returned as is; ExitingApplication returns true without opening or
        /// loading anything.
        /// </summary>
        internal Boolean SelectCurrentStudy(Guid studyGuid, string locationAddress, Boolean openAndLoad, ECfmStudyDataSubscriptionType subscriptionType)
        {
            return CurrentState.SelectCurrentStudy(this, studyGuid, openAndLoad, studyConnection, subscriptionType);
        }

        /// <summary>
        /// Calls the four-argument ReportLoadingCompleted overload, the one that also takes the
        /// connection.
        /// </summary>
        internal void ReportLoadingCompleted(ECfmLoadingCompletedResult loadingResult, Exception loadingException)
        {
            CurrentState.ReportLoadingCompleted(this, loadingResult, loadingException, studyConnection);
        }

        /// <summary>
        /// Maps onto the state's UpdateSelectedStudy and returns its result.
        /// </summary>
        internal Boolean UpdateStudyInfo(CfmStudyInfo study)
        {
            return CurrentState.UpdateSelectedStudy(this, studyConnection, study);
        }

        internal void CloseStudy()
        {
            CurrentState.CloseStudy(this, studyConnection);
        }

        /// <summary>
        /// Query methods return the state's value directly, so callers must cope with null:
        /// ExitingApplication returns null for study content, file data, new studies and EEG
        /// accessors.
        /// </summary>
        internal CfmStudyContent GetSelectedStudyContent(String[] streamsOfInterest, DateTime startFromTime)
        {
            return CurrentState.GetSelectedStudyContent(this, studyConnection, streamsOfInterest, startFromTime);
        }

        internal void LoadAlertRegistry()
        {
            CurrentState.LoadAlertRegistry(this, studyConnection);
        }

        internal CfmDataFrame GetSelectedStudyDataForFile(String streamId, CfmDataStreamFileInfo fileInfo)
        {
            return CurrentState.GetSelectedStudyDataForFile(this, studyConnection, streamId, fileInfo);
        }

        internal bool StreamExists(string streamId)
        {
            return CurrentState.StreamExists(this, studyConnection, streamId);
        }

        internal CfmStudyInfo CreateStudy()
        {
            return CurrentState.CreateStudy(this, studyConnection);
        }

        /// <summary>
        /// The state methods have plural names (CreateDiscreteStreamItems and so on) but receive
        /// the single frame given here.
        /// </summary>
        internal bool CreateDiscreteStreamItem(CfmDataFrame frame)
        {
            return CurrentState.CreateDiscreteStreamItems(this, studyConnection, frame);
        }

        internal bool UpdateDiscreteStreamItem(CfmDataFrame frame)
        {
            return CurrentState.UpdateDiscreteStreamItems(this, studyConnection, frame);
        }

        internal void DeleteDiscreteStreamItem(CfmDataFrame frame)
        {
            CurrentState.DeleteDiscreteStreamItems(this, studyConnection, frame);
        }

        /// <summary>
        /// ExitApplication and OnApplicationExiting both defer to the state, so what happens on
        /// exit, including whether the FormClosingEventArgs is changed, is decided there.
        /// </summary>
        internal void ExitApplication()
        {
            CurrentState.ExitApplication(this);
        }

        internal void OnApplicationExiting(System.Windows.Forms.FormClosingEventArgs e)
        {
            CurrentState.OnApplicationExiting(this, studyConnection, e);
        }

        /// <summary>
        /// Scoring setters pass their argument to the current state without the connection.
        /// </summary>
        internal void SetCompactScoringDisplay(ECfmScoringDisplay newDisplay)
        {
            CurrentState.SetCompactScoringDisplay(this, newDisplay);
        }

        internal void SetScoringMode(ECfmScoringMode newMode)
        {
            CurrentState.SetScoringMode(this, newMode);
        }

        internal void SetScoringActiveTrackIndex(Int32 trackIndex)
        {
            CurrentState.SetScoringActiveTrackIndex(this, trackIndex);
        }

        internal void SetScoringSelectedEvent(CfmDiscreteStreamElementEnvelopeScoringEvent scoringEvent)
        {
            CurrentState.SetScoringSelectedEvent(this, scoringEvent);
        }

        internal void SetScoringMarkEndPixel(Int32 pixelPos)
        {
            CurrentState.SetScoringMarkEndPixel(this, pixelPos);
        }

        internal void SetScoringTracksCurrentGroupIndex(Int32 groupIndex)
        {
            CurrentState.SetScoringTracksCurrentGroupIndex(this, groupIndex);
        }

        internal void SetScoringTrackMappedStream(Int32 trackIndex, String streamId)
        {
            CurrentState.SetScoringTrackMappedStream(this, trackIndex, streamId);
        }

        internal void SetScoringActiveCfmGraph(CfmGraphCfm cfmGraph)
        {
            CurrentState.SetScoringActiveCfmGraph(this, cfmGraph);
        }

        /// <summary>
        /// The elapsed time and the three thresholds are passed through unchanged with the
        /// connection; any comparison between them is left to the state.
        /// </summary>
        public void AutoHideTimerTick(int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec)
        {
            CurrentState.AutoHideTimerTick(this, studyConnection, sinceLastInteractionSec, autoCollapseSec, autoHideSec, resumeMonitoringSec);
        }

        internal void LocationSelectionRequested()
        {
            CurrentState.LocationSelectionRequested(this);
        }

        /// <summary>
        /// The buffers-committed event maps onto the state's StudyBuffersCommited, and the
        /// external-connection count below onto NumberOfExternalConnectionsChanged.
        /// </summary>
        internal void OnServerConnectionBuffersCommited(CfmEventArgsBuffersCommited e)
        {
            CurrentState.StudyBuffersCommited(this, e);
        }

        internal void OnServerConnectionNumberOfExternalConnectionsChanged(CfmEventArgsNumberOfExternalConnectionsChanged e)
        {
            CurrentState.NumberOfExternalConnectionsChanged(this, e);
        }

        internal CfmEegStreamAccessor GetEegAccessor(String StreamId, int Width, bool forceRefresh)
        {
            return CurrentState.GetEegAccessor(this, studyConnection, StreamId, Width, forceRefresh);
        }

        internal void AppendFrameFromStudyLoading(CfmDataFrame frame, DateTime startLoading)
        {
            CurrentState.AppendFrameFromStudyLoading(this, frame, startLoading);
        }

        internal Boolean RestartSampling(Byte savedConfigurationId, String savedConfigurationXml)
        {
            return CurrentState.RestartSampling(this, studyConnection, savedConfigurationId, savedConfigurationXml);
        }

        public void OnRecordingWatchdogTimerTick()
        {
            CurrentState.OnRecordingWatchdogTimerTick(this);
        }

        /// <summary>
        /// Sets a static member of CfmUIStateStudyPresentSampling directly, not through the current
        /// state, so it is set whichever state is active and the value is shared by the type rather
        /// than by one state object.
        /// </summary>
        internal void ResetRecordingWatchdogFlag()
        {
            CfmUIStateStudyPresentSampling.DataArrivedSinceLastWatchdogTick = true;
        }

        internal Boolean ApplyRecognizeSettings(int selectedNSZDetectorSensitivity)
        {
            return CurrentState.ApplyRecognizeSettings(this, studyConnection, selectedNSZDetectorSensitivity);
        }

        /// <summary>
        /// The only forwarder that does not pass the controller itself; the state receives only the
        /// connection.
        /// </summary>
        internal DateTime GetServerTime()
        {
            return CurrentState.GetServerTime(studyConnection);
        }
    }
}
