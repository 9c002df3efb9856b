using System;

using CfmClient;
using CfmUI.DataModel;
using CfmShared.Data;

namespace CfmUI.StateMachine
{
    /// <summary>
    /// Playback of a study that is still sampling, driven by the playback timer; the direction and
    /// step size are set when playback starts.
    /// </summary>
    internal class CfmUIStateSamplingPlayback : CfmUIStateStudyPresentSampling
    {
        #region internal

        /// <summary>
        /// The direction and step size used on each tick are set by the state that starts playback.
        /// </summary>
        internal CfmUIStateSamplingPlayback()
            : base(ECfmUIStateTag.SamplingPlayback)
        {
        }

        /// <summary>
        /// Stopping playback reports user control to the server, then returns to navigation.
        /// </summary>
        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            try
            {
                // send server a message only in as bedside mode
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    // user control, play back state
                    studyConnection.SetAlert(new CfmAlertItemOperationMode(ECfmAlertLevel.cfmAlertLevel_Medium, ECfmOperationModeSubstage.PlaybackUser));
                }

                // Skipped when the alert throws, so the screen stays in playback with the timer
                // already stopped.
                cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingNavigation);
            }
            catch (Exception exception)
            {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exception);
            }
        }

        /// <summary>
        /// Only a stop request is handled; a second start while playing is ignored.
        /// </summary>
        internal override void StartOrStopPlayBack(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, bool isStart, ECfmDirection direction)
        {
            if (!isStart)
            {
                // The timer stops before the state changes, so no tick arrives after navigation
                // begins.
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Stop();
                SwitchToNavigationMode(cfmUIStateController, studyConnection); // go to navigation mode
            }
        }

        /// <summary>
        /// User plays to the end of a file, then results automatically go live
        /// </summary>
        protected override void SwithchToAcquisitionMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            // clean up after ourselves
            cfmUIStateController.DataModelControl.MoveToPixel(cfmUIStateController.Data.Timeline.PixelWidth - 1);
            // Parks the viewport and caret on the last pixel so live display continues from the
            // end of the data.
            cfmUIStateController.DataModelControl.TryToSetCaret(cfmUIStateController.Data.Timeline.PixelWidth - 1);

            try
            {
                // send server a message only in as bedside mode
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    // coming out of pB mode to Live
                    studyConnection.SetAlert(new CfmAlertItemOperationMode(ECfmAlertLevel.cfmAlertLevel_Low, ECfmOperationModeSubstage.Live));
                }

                // Unlike navigation, the timer is not restarted here because it is still running
                // from playback.
                cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingLive);
            }
            catch (Exception exception)
            {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exception);
            }
        }

        /// <summary>
        /// Each tick moves one step in the stored direction, either through the EEG or by a fixed
        /// number of pixels of the main display.
        /// </summary>
        internal override void OnPlaybackTimerTick(CfmUIStateController cfmUIStateController)
        {
            // check if EEG should be attached
            if (cfmUIStateController.Data.MainFrameControl.IsEegActive)
            {
                // using new EEG step facility
                cfmUIStateController.DataModelControl.PlayEegStep(playbackDirection); // EEG 'catch up' playback
            }
            else
            {
                // mainframe
                cfmUIStateController.DataModelControl.PlayCfmStep(playbackDirection, pixelsPerStepOfCfmPlayback);
            }
        }
        #endregion
    }
}
