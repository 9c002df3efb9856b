/*
 * Represents live sampling, with the view following incoming data. Each frame that the base class
 * accepts moves the CFM view and caret to the right-most pixel, unless the EEG view is active. In
 * that case the playback timer advances the live EEG instead. Navigation and user playback
 * requests set a bedside alert when running bedside, then move to the sampling navigation or
 * sampling playback state. An open details window is collapsed and then closed as the user stays
 * idle.
 */
using System;
using System.Windows.Forms;
using NLog;

namespace CfmUI.StateMachine
{
    internal class CfmUIStateSamplingLive : CfmUIStateStudyPresentSampling
    {

        internal CfmUIStateSamplingLive() : base(ECfmUIStateTag.SamplingLive)
        { }


        internal override bool OnServerConnectionSamplingDataArrived(CfmUIStateController cfmUIStateController, CfmShared.Data.CfmEventArgsDataFrame e)
        {
            var res = base.OnServerConnectionSamplingDataArrived(cfmUIStateController, e);
            // The jump happens only when the base accepted the frame and the CFM view is shown.
            // View and caret go to PixelWidth - 1, for example 799 on an 800-pixel timeline.
            if (res && !cfmUIStateController.Data.MainFrameControl.IsEegActive)
            {
                cfmUIStateController.DataModelControl.MoveToPixel(cfmUIStateController.Data.Timeline.PixelWidth - 1);
                cfmUIStateController.DataModelControl.TryToSetCaret(cfmUIStateController.Data.TimelinePixelWidth - 1);
            }
            return res;
        }

        internal override void OnPlaybackTimerTick(CfmUIStateController cfmUIStateController)
        {
            // With the CFM view active the tick does nothing, because arriving data already
            // advances that view.
            if (cfmUIStateController.Data.MainFrameControl.IsEegActive)
            {
                cfmUIStateController.DataModelControl.PlayLiveEegStep();
            }

        }

        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection)
        {
            try
            {
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    studyConnection.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_Medium,
                        CfmShared.Data.ECfmOperationModeSubstage.NavigationMode));
                }

                cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingNavigation);
            }
            catch (Exception exc)
            {
                CfmUIState.HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exc);
            }
            // Checked after the try block, so the timer is stopped even when the alert or the
            // state change throws.
            if (cfmUIStateController.Data.MainFrameControl.PlaybackTimer.IsRunning)
            {
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Stop();
            }
        }



        /// <summary>
        /// The state is already live, so there is no acquisition mode to switch into.
        /// </summary>
        protected override void SwithchToAcquisitionMode(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection)
        {
            //do nothing.
        }

        internal override void StartOrStopPlayBack(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, bool isStart, DataModel.ECfmDirection direction)
        {
            // Any running timer is stopped first. A stop request therefore ends here, and a start
            // restarts the timer with the new period and direction.
            if (cfmUIStateController.Data.MainFrameControl.PlaybackTimer.IsRunning)
            {
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Stop();
            }

            if (isStart)
            {
                playbackDirection = direction;
                pixelsPerStepOfCfmPlayback = CfmUI.Properties.Settings.Default.CfmPlaybackPixelsPerStep;
                try
                {
                    if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                    {
                        studyConnection.SetAlert(new CfmShared.Data.CfmAlertItemOperationMode(CfmShared.Data.ECfmAlertLevel.cfmAlertLevel_Medium,
                            CfmShared.Data.ECfmOperationModeSubstage.PlaybackUser));
                    }
                    cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingPlayback);
                    cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Period = CfmUI.Properties.Settings.Default.CfmPlaybackIntervalMillisec;
                    // If SetAlert or ChangeState throws, the timer is not restarted and the helper
                    // handles the error.
                    cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Start();
                }
                catch (Exception exc)
                {
                    CfmUIState.HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exc);
                }
            }
        }

        /// <summary>
        /// Only the idle time and two thresholds are used. With autoCollapseSec 30 and autoHideSec
        /// 60: 20 s does nothing, 45 s collapses the details window, and 61 s closes it. Nothing
        /// happens when no details window is open.
        /// </summary>
        internal override void AutoHideTimerTick(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, int sinceLastInteractionSec, int autoCollapseSec, int autoHideSec, int resumeMonitoringSec)
        {
            if (cfmUIStateController.Data.MainFrameControl.DetailsWindow != null)
            {
                if (sinceLastInteractionSec > autoCollapseSec && sinceLastInteractionSec <= autoHideSec)
                {
                    cfmUIStateController.Data.MainFrameControl.DetailsWindow.Collapse();
                }
                else if (sinceLastInteractionSec > autoHideSec)
                {
                    cfmUIStateController.Data.MainFrameControl.CloseDetailsWindow();
                }
            }
        }
    }
}
