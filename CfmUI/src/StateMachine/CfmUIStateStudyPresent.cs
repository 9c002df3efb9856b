/*
 * Base for states where a study is open. It forwards server notifications (study info, discrete
 * element create, change and delete, alerts, committed buffers, external connection count) to the
 * data model. Navigation requests apply the move and then call SwitchToNavigationMode. Calls on
 * the study connection are wrapped so that errors go to
 * HelperSessionCommunicationExceptionProcesing and the method returns null, zero or false. It also
 * handles study loading: loaded frames are added and their discrete streams registered on the
 * timeline. When loading completes, the view is positioned, or it is cleared and the state returns
 * to NoStudy.
 */
namespace CfmUI.StateMachine {
    using CfmClient;
    using CfmShared.Data;
    using CfmUI.DataModel;
    using CfmUI.Dialogs;
    using CfmUI.Graphs;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// State: there is a study existing. This state class should implement operations for the study existance. States in 
    /// this category are SamplingWaitingForFirstSlice, Sampling, NotSamplingNavigation, NotSamplingPlayback. Behavior of 
    /// this class is controlled by <see cref="CfmUIStateController"/> object. 
    /// </summary>
    internal abstract class CfmUIStateStudyPresent : CfmUIState {
        /// <summary>
        /// These fields are static, so every derived state shares one playback direction. The value
        /// starts as Forward and persists across state changes.
        /// </summary>
        protected static ECfmDirection playbackDirection = ECfmDirection.Forward;
        /// <summary>
        /// The playback step size in pixels is shared by all derived states. It starts at 0.
        /// </summary>
        protected static int pixelsPerStepOfCfmPlayback;

        #region Constructor

        internal CfmUIStateStudyPresent(ECfmUIStateTag stateTag) : base(stateTag) { }

        #endregion Constructor

        #region Event handling

        internal override void OnServerConnectionSelectedStudyInfoChanged(CfmUIStateController controller, CfmShared.Data.CfmEventArgsStudyInfo e) {
            controller.DataModelControl.OnServerConnectionSelectedStudyInfoChanged(e);
        }

        /// <summary>
        /// The 'create' event was passed down from server. Process it. 
        /// </summary>
        /// <param name="controller"> State controller object. </param>
        /// <param name="e"> Event args. </param>
        internal override void OnServerConnectionDiscreteStreamElementCreated(CfmUIStateController controller, CfmEventArgsDataFrame e) {
            controller.DataModelControl.OnServerConnectionDiscreteStreamElementCreated(e);
        }

        /// <summary>
        /// The 'change' event was passed down from server. Process it. 
        /// </summary>
        /// <param name="controller"> State controller object. </param>
        /// <param name="e"> Event args. </param>
        internal override void OnServerConnectionDiscreteStreamElementChanged(CfmUIStateController controller, CfmEventArgsDataFrame e) {
            controller.DataModelControl.OnServerConnectionDiscreteStreamElementChanged(e);
        }

        /// <summary>
        /// The 'delete' event was passed down from server. Process it. 
        /// </summary>
        /// <param name="controller"> State controller object. </param>
        /// <param name="e"> Event args. </param>
        internal override void OnServerConnectionDiscreteStreamElementDeleted(CfmUIStateController controller, CfmEventArgsDataFrame e) {
            controller.DataModelControl.OnServerConnectionDiscreteStreamElementDeleted(e);
        }

        internal override void OnServerConnectionAlertChanged(CfmUIStateController controller, CfmEventArgsAlert e, ICfmStudyWrapper study) {
            controller.DataModelControl.OnServerConnectionAlertChanged(e);
        }

        internal override void AdjustToCfmControlSizeChange(CfmUIStateController cfmUIStateController) {
            cfmUIStateController.DataModelControl.AdjustToCfmControlSizeChange();
        }

        /// <summary>
        /// The caret is always moved. Only a user request also switches to navigation mode; other
        /// requests keep the current state.
        /// </summary>
        internal override void TryToSetCaret(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, bool isUserRequest,
            int absoluteSlicePosition) {
            cfmUIStateController.DataModelControl.TryToSetCaret(absoluteSlicePosition);
            if (isUserRequest) {
                SwitchToNavigationMode(cfmUIStateController, studyConnection);
            }
        }

        /// <summary>
        /// CenterPixel and the move, drag and step handlers below follow one pattern. The data
        /// model applies the change first, then the state switches to navigation mode.
        /// </summary>
        internal override void CenterPixel(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, int pixelPosition) {
            cfmUIStateController.DataModelControl.CenterCfmPixel(pixelPosition);
            SwitchToNavigationMode(cfmUIStateController, studyConnection);
        }

        internal override void MoveOneCfmStep(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction) {
            cfmUIStateController.DataModelControl.MoveOneCfmStep(direction);
            SwitchToNavigationMode(cfmUIStateController, studyConnection);
        }

        internal override void MoveToInvisibleMarker(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction) {
            // Moves in the given direction among the elements of the discrete stream with the id
            // StudyMarkers.
            cfmUIStateController.DataModelControl.MoveToInvisibleDiscreteStreamElement("StudyMarkers", direction);
            SwitchToNavigationMode(cfmUIStateController, studyConnection);
        }

        internal override void MoveOneCfmSlice(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, ECfmDirection direction) {
            cfmUIStateController.DataModelControl.MoveOneCfmSlice(direction);
            SwitchToNavigationMode(cfmUIStateController, studyConnection);
        }

        internal override void DragEeg(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, int deltaX) {
            cfmUIStateController.DataModelControl.DragEeg(deltaX);
            SwitchToNavigationMode(cfmUIStateController, studyConnection);
        }

        internal override void SetSelectedMarker(CfmUIStateController cfmUIStateController, object sender, CfmDiscreteStreamElementEnvelopeMarker cfmDiscreteStreamElementEnvelopeMarker) {
            cfmUIStateController.DataModelControl.SetSelectedMarker(sender, cfmDiscreteStreamElementEnvelopeMarker);
        }

        /// <summary>
        /// On a communication error the handler runs and null is returned. Callers must expect a
        /// null result.
        /// </summary>
        internal override CfmStudyInfo GetSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            CfmStudyInfo studyInfo = null;

            try {
                studyInfo = studyConnection.GetStudyInfo();
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
            }

            return studyInfo;
        }

        /// <summary>
        /// Returns true on success. On a communication error it returns false after the handler
        /// runs.
        /// </summary>
        internal override bool UpdateSelectedStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            CfmStudyInfo study) {
            bool result = true;

            try {
                studyConnection.UpdateStudyInfo(study);
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Closing from a study state always targets NoStudy.
        /// </summary>
        internal override void CloseStudy(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            HelperCloseStudy(cfmUIStateController, studyConnection, ECfmUIStateTag.NoStudy);
        }

        /// <summary>
        /// The connection is cast to ICfmStudyWrapperContent. A wrapper that does not implement it
        /// throws InvalidCastException. Nothing here catches errors, so they reach the caller.
        /// </summary>
        internal override CfmStudyContent GetSelectedStudyContent(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            string[] streamsOfInterest, DateTime startFromTime) {
            return ((ICfmStudyWrapperContent) studyConnection).GetStudyContent(streamsOfInterest, startFromTime);
        }

        internal override void LoadAlertRegistry(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            try {
                CfmAlertItem[] alertRegistry = studyConnection.GetAlerts();
                cfmUIStateController.DataModelControl.SetAlertRegistry(alertRegistry);
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
            }
        }

        /// <summary>
        /// Unlike most calls in this class, these data queries pass exceptions straight to the
        /// caller.
        /// </summary>
        internal override CfmDataFrame GetSelectedStudyDataForFile(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            string streamId, CfmDataStreamFileInfo fileInfo) {
            return studyConnection.GetStudyDataForFile(streamId, fileInfo);
        }

        internal override bool StreamExists(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, string streamId) {
            return studyConnection.StreamExists(streamId);
        }

        /// <summary>
        /// Returns false after the communication handler runs if creation fails.
        /// UpdateDiscreteStreamItems below uses the same contract.
        /// </summary>
        internal override bool CreateDiscreteStreamItems(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            CfmDataFrame frame) {
            bool result = true;

            try {
                studyConnection.CreateDiscreteStreamItems(frame);
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
                result = false;
            }

            return result;
        }

        internal override bool UpdateDiscreteStreamItems(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            CfmDataFrame frame) {
            bool result = true;

            try {
                studyConnection.UpdateDiscreteStreamItems(frame);
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Delete reports failure only through the communication handler, because it returns
        /// nothing.
        /// </summary>
        internal override void DeleteDiscreteStreamItems(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            CfmDataFrame frame) {
            try {
                studyConnection.DeleteDiscreteStreamItems(frame);
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
            }
        }

        internal override void SetCompactScoringDisplay(CfmUIStateController cfmUIStateController, ECfmScoringDisplay newDisplay) {
            cfmUIStateController.DataModelControl.SetCompactScoringDisplay(newDisplay);
        }

        internal override void SetScoringMode(CfmUIStateController cfmUIStateController, ECfmScoringMode newMode) {
            cfmUIStateController.DataModelControl.SetScoringMode(newMode);
        }

        internal override void SetScoringActiveTrackIndex(CfmUIStateController cfmUIStateController, int trackIndex) {
            cfmUIStateController.DataModelControl.SetScoringActiveTrackIndex(trackIndex);
        }

        internal override void SetScoringSelectedEvent(CfmUIStateController cfmUIStateController, CfmDiscreteStreamElementEnvelopeScoringEvent scoringEvent) {
            cfmUIStateController.DataModelControl.SetScoringSelectedEvent(scoringEvent);
        }

        internal override void SetScoringMarkEndPixel(CfmUIStateController cfmUIStateController, int pixelPos) {
            cfmUIStateController.DataModelControl.SetScoringMarkEndPixel(pixelPos);
        }

        internal override void SetScoringTracksCurrentGroupIndex(CfmUIStateController cfmUIStateController, int groupIndex) {
            cfmUIStateController.DataModelControl.SetScoringTracksCurrentGroupIndex(groupIndex);
        }
        internal override void SetScoringTrackMappedStream(CfmUIStateController cfmUIStateController, int trackIndex, string streamId) {
            cfmUIStateController.DataModelControl.SetScoringTrackMappedStream(trackIndex, streamId);
        }

        internal override void SetScoringActiveCfmGraph(CfmUIStateController cfmUIStateController, CfmGraphCfm cfmGraph) {
            cfmUIStateController.DataModelControl.SetScoringActiveCfmGraph(cfmGraph);
        }

        internal override void AutoHideTimerTick(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection,
            int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec) {
            // Do nothing there
        }

        /// <summary>
        /// Runs only when the data model has a last unique CFM slice time; DateTime.MinValue means
        /// there is none. It shows the auto-recovery loading progress popup modally from that time,
        /// with curtains lowered. The dialog result is not used.
        /// </summary>
        internal override void RefreshStudyData(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            var lastUniqueCfmSlice = cfmUIStateController.Data.GetLastUniqueCfmSliceTime();
            if (lastUniqueCfmSlice != DateTime.MinValue) {
                var pagesWrapper =
                    new CfmWizard(
                        new CfmPopupTab[] { new CfmPopupTabAutoRecoveryStudyLoadingProgress(cfmUIStateController, lastUniqueCfmSlice) }
                    , cfmUIStateController);

                cfmUIStateController.Data.MainFrameControl.CurtiansDown();
                pagesWrapper.ShowDialog(cfmUIStateController.Data.MainFrameControl);
                cfmUIStateController.Data.MainFrameControl.CurtiansUp();
            }
        }

        /// <summary>
        /// On success it scrolls to the last timeline pixel and sets the caret at the rightmost
        /// visible pixel, without changing state. For example, a width of 1000 moves to pixel 999.
        /// On failure, only the Error result shows a message. The connection is then dropped, the
        /// data model cleared and announced, and the state set to NoStudy.
        /// </summary>
        internal override void ReportLoadingCompleted(CfmUIStateController cfmUIStateController, ECfmLoadingCompletedResult loadingResult,
            Exception loadingException, ICfmStudyWrapper studyConnection) {
            if (loadingResult == ECfmLoadingCompletedResult.Success) {
                cfmUIStateController.DataModelControl.MoveToPixel(cfmUIStateController.Data.Timeline.PixelWidth - 1);
                cfmUIStateController.DataModelControl.TryToSetCaret(cfmUIStateController.Data.RightmostVisiblePixel);
                cfmUIStateController.DataModelControl.FireDataModelState();
            } else {
                if (loadingResult == ECfmLoadingCompletedResult.Error) {
                    var messageText = string.Format(Properties.Resources.LoadStudyFailedMessageFormat, loadingException.Message);
                    CfmWizard.ShowSimpleMessage(Properties.Resources.LoadStudyFailedTitle, messageText,
                        cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside, cfmUIStateController);
                }

                // Disconnect errors are ignored so that clearing and the NoStudy transition always
                // happen.
                try {
                    if (studyConnection != null && studyConnection.IsConnected) {
                        studyConnection.Disconnect();
                    }
                } catch { /* Do nothing */ }

                cfmUIStateController.DataModelControl.Clear();
                cfmUIStateController.DataModelControl.FireDataModelState();
                cfmUIStateController.ChangeState(ECfmUIStateTag.NoStudy);
            }
        }

        internal override void StudyBuffersCommited(CfmUIStateController cfmUIStateController, CfmEventArgsBuffersCommited e) {
            cfmUIStateController.DataModelControl.OnServerConnectionStudyBuffersCommited(e);
        }

        /// <summary>
        /// Returns null after the communication handler runs if the data model cannot build the
        /// accessor.
        /// </summary>
        internal override CfmEegStreamAccessor GetEegAccessor(CfmUIStateController cfmUIStateController, ICfmStudyWrapper dataAccess, string StreamId, int Width, bool forceRefresh) {
            CfmEegStreamAccessor accessor = null;

            try {
                accessor = cfmUIStateController.Data.GetEegAccessor(dataAccess, StreamId, Width, forceRefresh);
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, dataAccess, ex);
            }

            return accessor;
        }

        internal override void NumberOfExternalConnectionsChanged(CfmUIStateController cfmUIStateController, CfmEventArgsNumberOfExternalConnectionsChanged e) {
            cfmUIStateController.DataModelControl.OnServerConnectionNumberOfExternalConnectionsChanged(e);
        }

        /// <summary>
        /// A failure returns 0, the same as a study with no external connections.
        /// </summary>
        internal override int GetNumberOfExternalConnections(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection) {
            int externalConnectionsCount = 0;

            try {
                externalConnectionsCount = studyConnection.GetNumberOfExternalConnections();
            } catch (Exception ex) {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, ex);
            }

            return externalConnectionsCount;
        }

        /// <summary>
        /// A null frame is logged and skipped. Otherwise the frame is added to the data model with
        /// the loading start time, and each discrete stream in it is then registered on the
        /// timeline. Non-discrete streams are only added.
        /// </summary>
        internal override void AppendFrameFromStudyLoading(CfmUIStateController cfmUIStateController, CfmDataFrame frame, DateTime startLoading) {
            if (frame == null) {
                NLog.LogManager.GetCurrentClassLogger().Warn("StudyLoadingProgress: Add frame recieved null frame in event args.");
                return;
            }

            cfmUIStateController.DataModelControl.AddFrame(new CfmEventArgsDataFrame(frame), false, startLoading);

            // register discrete streams
            foreach (CfmStream stream in frame) {
                var discreteStream = stream as CfmStreamDiscrete;
                if (discreteStream != null) {
                    cfmUIStateController.Data.Timeline.RegisterDiscreteStream(discreteStream, false);
                }
            }
        }

        /// <summary>
        /// This has no error handling, so connection failures reach the caller.
        /// </summary>
        internal override DateTime GetServerTime(ICfmStudyWrapper studyConnection) {
            return studyConnection.GetServerTime();
        }

        #endregion Event handling
    }
}
