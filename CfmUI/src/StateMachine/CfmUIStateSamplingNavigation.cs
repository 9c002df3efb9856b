/*
 * State of the UI state machine for navigating a study while sampling goes on. A start request
 * moves to SamplingPlayback. Once the user has been idle longer than resumeMonitoringSec,
 * AutoHideTimerTick moves to SamplingLive. Both transitions send an operation-mode alert to the
 * server first (bedside mode only), then call ChangeState, then set up and start the shared
 * playback timer from settings. Any failure in these steps goes to
 * HelperSessionCommunicationExceptionProcesing. SwitchToNavigationMode does nothing because this
 * is already the navigation state.
 */
using System;

using CfmClient;
using CfmShared;
using CfmShared.Data;
using CfmUI.Containers;
using CfmUI.CustomControls;
using CfmUI.DataModel;
using CfmUI.Dialogs;
using CfmUI.Forefront;
using CfmUI.Properties;

namespace CfmUI.StateMachine
{
    // navigation mode
    internal class CfmUIStateSamplingNavigation : CfmUIStateStudyPresentSampling
    {
        #region internal

        internal CfmUIStateSamplingNavigation()
            : base(ECfmUIStateTag.SamplingNavigation)
        {
        }

        /// <summary>
        /// Already in navigation mode
        /// </summary>
        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            // no need to tell anything to the server
        }

        /// <summary>
        /// Starts playback from navigation mode
        /// </summary>
        internal override void StartOrStopPlayBack(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyWrapper, bool isStart, ECfmDirection direction)
        {
            // A stop request (isStart false) does nothing in this state.
            if (isStart)
            {
                // Direction and step size are written to fields inherited from the base before the
                // try, so they stay set even if the server call below fails; the playback state's
                // timer tick reads fields with these names.
                playbackDirection = direction;
                pixelsPerStepOfCfmPlayback = Settings.Default.CfmPlaybackPixelsPerStep; // set new pixels per step

                try
                {
                    // Only bedside mode sends the alert; a viewer changes state without telling
                    // the server.
                    if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                    {
                        // play back state - user control
                        studyWrapper.SetAlert(new CfmAlertItemOperationMode(ECfmAlertLevel.cfmAlertLevel_Medium, ECfmOperationModeSubstage.PlaybackUser));
                    }

                    // The alert is sent before ChangeState, so if SetAlert throws, the state stays
                    // SamplingNavigation and the timer is not started.
                    cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingPlayback);
                    cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Period = Settings.Default.CfmPlaybackIntervalMillisec; // set new interval
                    cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Start();
                }
                catch (Exception exception)
                {
                    // Exceptions from SetAlert, ChangeState or the timer calls all end up here,
                    // and the steps already done are not undone.
                    HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyWrapper, exception);
                }
            }
        }

        /// <summary>
        /// Auto transition back to live mode
        /// </summary>
        internal override void AutoHideTimerTick(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec)
        {
            // The comparison is strict: with resumeMonitoringSec at 60, 60 idle seconds keep
            // navigation and 61 switch to live. The collapse and hide limits are not used by this
            // state.
            if (sinceLastInteractionSec > resumeMonitoringSec)
            {
                SwithchToAcquisitionMode(cfmUIStateController, studyConnection); // go to acquisition mode 
            }
        }

        /// <summary>
        /// Moves the viewport and the caret to the last pixel, Timeline.PixelWidth - 1 (599 for a
        /// width of 600). This runs before the try, so the view moves even if telling the server
        /// fails.
        /// </summary>
        protected override void SwithchToAcquisitionMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            // clean up after ourselves
            cfmUIStateController.DataModelControl.MoveToPixel(cfmUIStateController.Data.Timeline.PixelWidth - 1);
            cfmUIStateController.DataModelControl.TryToSetCaret(cfmUIStateController.Data.Timeline.PixelWidth - 1);

            try
            {
                // send server a message only in as bedside mode
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    // coming out of nav state to Live
                    studyConnection.SetAlert(new CfmAlertItemOperationMode(ECfmAlertLevel.cfmAlertLevel_Low, ECfmOperationModeSubstage.Live));
                }

                // Same order as when playback starts: alert first, then the state change, then the
                // timer, so a failed alert leaves the state unchanged.
                cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingLive);

                // The timer is restarted with the playback settings after entering SamplingLive;
                // what each tick does then depends on the OnPlaybackTimerTick override of the
                // current state.
                pixelsPerStepOfCfmPlayback = Settings.Default.CfmPlaybackPixelsPerStep; // set new pixels per step
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Period = Settings.Default.CfmPlaybackIntervalMillisec; // set new interval
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Start();
            }
            catch (Exception exception)
            {
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exception);
            }
        }

        #endregion
    }
}
