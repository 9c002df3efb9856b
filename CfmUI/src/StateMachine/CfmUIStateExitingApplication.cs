/*
 * Acts as a sink state for shutdown: every override shown does nothing, so UI requests, timer
 * ticks and server notifications that the controller routes here are dropped. None of these
 * overrides calls ChangeState, so nothing in this class moves the controller out of this state.
 * Methods with a result return fixed values instead of doing work: true for most Boolean requests,
 * false for firmware update and headbox check, null for objects and 0 for the external connection
 * count. Callers therefore see success-like answers for study and stream edits even though nothing
 * reached the server.
 */
using System;
using CfmClient;
using CfmShared.Data;
using CfmShared.SharedSettings;
using CfmUI.DataModel;
using CfmUI.Graphs;
using System.Windows.Forms;

namespace CfmUI.StateMachine
{
    /// <summary>
    /// The controller's constructor registers one instance of this class; members not overridden
    /// here fall back to the CfmUIState implementation.
    /// </summary>
    internal class CfmUIStateExitingApplication : CfmUIState
    {
        internal CfmUIStateExitingApplication() : base(ECfmUIStateTag.ExitingApplication) { }
        /// <summary>
        /// Study-info changes are dropped without touching the controller or its data model.
        /// </summary>
        internal override void OnServerConnectionSelectedStudyInfoChanged(CfmUIStateController cfmUIStateController, CfmEventArgsStudyInfo e)
        {
        }

        /// <summary>
        /// Returns true while discarding the frame; the controller's forwarder ignores the result
        /// anyway.
        /// </summary>
        internal override bool OnServerConnectionSamplingDataArrived(CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
            return true;
        }

        /// <summary>
        /// This overload taking EventArgs is not the one the controller calls; it uses the overload
        /// taking the connection, which is also a no-op below.
        /// </summary>
        internal override bool OnServerConnectionSamplingDataStopped(CfmUIStateController cfmUIStateController, EventArgs e)
        {
            return true;
        }

        /// <summary>
        /// Discrete stream element created, changed and deleted notifications are all dropped.
        /// </summary>
        internal override void OnServerConnectionDiscreteStreamElementCreated(CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
        }

        internal override void OnServerConnectionDiscreteStreamElementChanged(CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
        }

        internal override void OnServerConnectionDiscreteStreamElementDeleted(CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
        }

        /// <summary>
        /// Session alerts are ignored here, while application alerts still reach the data model
        /// because the controller routes them around the state.
        /// </summary>
        internal override void OnServerConnectionAlertChanged(CfmUIStateController cfmUIStateController, CfmEventArgsAlert e, ICfmStudyWrapper study)
        {
        }

        /// <summary>
        /// Firmware upload and headbox check events are dropped too.
        /// </summary>
        internal override void OnServerFirmwareUploadEvent(CfmUIStateController cfmUIStateController, CfmEventArgsFirmwareUpload e)
        {
        }

        internal override void OnServerHeadboxCheckEvent(CfmUIStateController cfmUIStateController, CfmEventArgsHeadboxCheck e)
        {
        }

        /// <summary>
        /// Navigation requests from here down to MoveOneCfmSlice leave the view and caret
        /// untouched, whatever isUserRequest, pixel or direction say.
        /// </summary>
        internal override void MoveToPixel(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, Boolean isUserRequest, Int32 pixel, Boolean isLastPosition)
        {
        }

        internal override void TryToSetCaret(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, Boolean isUserRequest, Int32 absoluteSlicePosition)
        {
        }

        internal override void CenterPixel(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, Int32 correspondingCaretPosition)
        {
        }

        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        /// <summary>
        /// Protected, so only code within the state hierarchy can call it; here it does nothing.
        /// </summary>
        protected override void SwithchToAcquisitionMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal override void MoveOneCfmStep(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction)
        {
        }

        internal override void MoveToInvisibleMarker(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction)
        {
        }

        /// <summary>
        /// Playback neither starts nor stops, yet the controller still resets compensation before
        /// this call and fires the started or stopped notification after it, so listeners are told
        /// of a playback change that did not happen.
        /// </summary>
        internal override void StartOrStopPlayBack(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, bool isStart, ECfmDirection direction)
        {
        }

        /// <summary>
        /// Playback timer ticks are ignored.
        /// </summary>
        internal override void OnPlaybackTimerTick(CfmUIStateController cfmUIStateController)
        {
        }

        internal override void MoveOneCfmSlice(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction)
        {
        }

        /// <summary>
        /// Switching to live and refreshing study data are both ignored.
        /// </summary>
        internal override void SwitchToLive(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal override void RefreshStudyData(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal override void DragEeg(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, Int32 deltaX)
        {
        }

        /// <summary>
        /// Recording is neither started nor stopped, whatever the showConfirmationOnStop flag says.
        /// </summary>
        internal override void StartOrStopRecording(CfmUIStateController cfmUIStateController, ICfmStudyWrapper study, bool showConfirmationOnStop)
        {
        }

        /// <summary>
        /// Reports true although no recording was started, so an auto-recovery caller sees success.
        /// </summary>
        internal override bool StartRecordingForAutoRecovery(CfmUIStateController cfmUIStateController, ICfmStudyWrapper study)
        {
            return true;
        }

        /// <summary>
        /// The live latency timer finishing is ignored.
        /// </summary>
        internal override void SignalLiveEegLatencyTimerFinished(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal override void SetSelectedMarker(CfmUIStateController cfmUIStateController, object sender, CfmDiscreteStreamElementEnvelopeMarker cfmDiscreteStreamElementEnvelopeMarker)
        {
        }

        internal override void AdjustToCfmControlSizeChange(CfmUIStateController cfmUIStateController)
        {
        }

        /// <summary>
        /// EEG speed, smoothing and notch filter changes are dropped here, unlike scaling mode and
        /// display settings, which the controller applies without consulting the state.
        /// </summary>
        internal override void SetEegSpeed(CfmUIStateController cfmUIStateController, ECfmAllowedEegSpeedMmSec eCfmAllowedEegSpeedMmSec)
        {
        }

        internal override void SetEegSmoothingMode(CfmUIStateController cfmUIStateController, System.Drawing.Drawing2D.SmoothingMode newEegSmoothingMode)
        {
        }

        internal override void SetApplyNotchFilter(CfmUIStateController cfmUIStateController, Boolean newApplyNotchFilter)
        {
        }

        /// <summary>
        /// Answers true without opening or loading the study, so the controller's
        /// SelectCurrentStudy reports success.
        /// </summary>
        internal override bool SelectCurrentStudy(CfmUIStateController cfmUIStateController, Guid studyGuid, bool openAndLoad, ICfmStudyWrapper studyConnection, ECfmStudyDataSubscriptionType subscriptionType)
        {
            return true;
        }

        /// <summary>
        /// Both ReportLoadingCompleted overloads are no-ops; the controller calls the one that
        /// takes the connection.
        /// </summary>
        internal override void ReportLoadingCompleted(CfmUIStateController cfmUIStateController, ECfmLoadingCompletedResult loadingResult, Exception loadingException)
        {
        }

        internal override void ReportLoadingCompleted(CfmUIStateController cfmUIStateController, ECfmLoadingCompletedResult loadingResult, Exception loadingException, ICfmStudyWrapper studyConnection)
        {
        }

        /// <summary>
        /// Returns null in place of the selected study.
        /// </summary>
        internal override CfmStudyInfo GetSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            return null;
        }

        /// <summary>
        /// Updating study info and updating, deleting or creating discrete items either report true
        /// or return nothing, and none of them uses the connection.
        /// </summary>
        internal override Boolean UpdateSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmStudyInfo study)
        {
            return true;
        }

        internal override void CloseStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        /// <summary>
        /// Study content and per-file data come back null, so callers must check before use.
        /// </summary>
        internal override CfmStudyContent GetSelectedStudyContent(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, String[] streamsOfInterest, DateTime startFromTime)
        {
            return null;
        }

        internal override void LoadAlertRegistry(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        internal override CfmDataFrame GetSelectedStudyDataForFile(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, String streamId, CfmDataStreamFileInfo fileInfo)
        {
            return null;
        }

        /// <summary>
        /// No study is created; null is returned.
        /// </summary>
        internal override CfmStudyInfo CreateStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            return null;
        }

        /// <summary>
        /// Firmware update and headbox check are the only Boolean requests here that answer false.
        /// </summary>
        internal override bool UpdateFirmware(CfmUIStateController cfmUIStateController, ICfmStudyWrapper signalConnection)
        {
            return false;
        }

        internal override bool HeadboxCheck(CfmUIStateController cfmUIStateController, ICfmStudyWrapper signalConnection)
        {
            return false;
        }

        internal override bool UpdateDiscreteStreamItems(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmDataFrame frame)
        {
            return true;
        }

        internal override void DeleteDiscreteStreamItems(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmDataFrame frame)
        {
        }

        internal override bool CreateDiscreteStreamItems(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, CfmDataFrame frame)
        {
            return true;
        }

        /// <summary>
        /// A repeated exit request and the form-closing notification are both ignored; the
        /// FormClosingEventArgs is left as received, so the close is not cancelled here.
        /// </summary>
        internal override void ExitApplication(CfmUIStateController cfmUIStateController)
        {
        }

        internal override void OnApplicationExiting(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Scoring display, mode, track, event, mark-end and graph changes are all dropped.
        /// </summary>
        internal override void SetCompactScoringDisplay(CfmUIStateController cfmUIStateController, ECfmScoringDisplay newDisplay)
        {
        }

        internal override void SetScoringMode(CfmUIStateController cfmUIStateController, ECfmScoringMode newMode)
        {
        }

        internal override void SetScoringActiveTrackIndex(CfmUIStateController cfmUIStateController, Int32 trackIndex)
        {
        }

        internal override void SetScoringSelectedEvent(CfmUIStateController cfmUIStateController, CfmDiscreteStreamElementEnvelopeScoringEvent scoringEvent)
        {
        }

        internal override void SetScoringMarkEndPixel(CfmUIStateController cfmUIStateController, Int32 pixelPos)
        {
        }

        internal override void SetScoringTracksCurrentGroupIndex(CfmUIStateController cfmUIStateController, Int32 groupIndex)
        {
        }

        internal override void SetScoringTrackMappedStream(CfmUIStateController cfmUIStateController, Int32 trackIndex, String streamId)
        {
        }

        internal override void SetScoringActiveCfmGraph(CfmUIStateController cfmUIStateController, CfmGraphCfm cfmGraph)
        {
        }

        /// <summary>
        /// Unexpected-stop and sampling-started notifications are dropped.
        /// </summary>
        internal override void OnServerConnectionUnexpectedStopSampling(CfmUIStateController cfmUIStateController, CfmEventArgsSamplingStarted e, ICfmStudyWrapper studyClient)
        {
        }

        internal override void OnServerConnectionSamplingStarted(CfmUIStateController cfmUIStateController, CfmEventArgsSamplingStarted e)
        {
        }

        internal override void OnServerConnectionSamplingDataStopped(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
        }

        /// <summary>
        /// Auto-hide ticks never collapse or hide anything while this state is current.
        /// </summary>
        internal override void AutoHideTimerTick(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec)
        {
        }

        /// <summary>
        /// Location selection requests are ignored.
        /// </summary>
        internal override void LocationSelectionRequested(CfmUIStateController cfmUIStateController)
        {
        }

        /// <summary>
        /// Committed-buffer notifications are dropped.
        /// </summary>
        internal override void StudyBuffersCommited(CfmUIStateController cfmUIStateController, CfmEventArgsBuffersCommited e)
        {
        }

        /// <summary>
        /// No EEG accessor is provided; null is returned even when forceRefresh is true.
        /// </summary>
        internal override CfmEegStreamAccessor GetEegAccessor(CfmUIStateController cfmUIStateController, ICfmStudyWrapper dataAccess, String StreamId, int Width, bool forceRefresh)
        {
            return null;
        }

        /// <summary>
        /// Changes in the external connection count are ignored, and GetNumberOfExternalConnections
        /// below reports 0 whatever the real count is.
        /// </summary>
        internal override void NumberOfExternalConnectionsChanged(CfmUIStateController cfmUIStateController, CfmEventArgsNumberOfExternalConnectionsChanged e)
        {
        }

        internal override int GetNumberOfExternalConnections(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            return 0;
        }

        /// <summary>
        /// Frames arriving from a study load are discarded.
        /// </summary>
        internal override void AppendFrameFromStudyLoading(CfmUIStateController cfmUIStateController, CfmDataFrame frame, DateTime startLoading)
        {

        }

    }
}
