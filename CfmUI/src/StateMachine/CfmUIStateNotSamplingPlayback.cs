/*
 * Runs playback over a study that is not sampling. Each playback timer tick advances either the
 * EEG view or the CFM view one step in the stored direction. Stopping playback, directly or
 * through a navigation request, stops the timer, signals end of playback, clears any bedside alert
 * and returns to the not-sampling navigation state.
 */
using System;

namespace CfmUI.StateMachine
{
    internal class CfmUIStateNotSamplingPlayback : CfmUIStateStudyPresentNotSampling
    {
        internal CfmUIStateNotSamplingPlayback() :
            base(ECfmUIStateTag.NotSamplingPlayback)
        { }

        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection)
        {
            // The timer stop and end-of-playback signal come before the try, so they happen even
            // if the alert or state change throws.
            cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Stop();
            cfmUIStateController.DataModelControl.FireEndOfPlayback();

            try
            {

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

        internal override void StartOrStopPlayBack(CfmUIStateController cfmUIStateController, CfmClient.ICfmStudyWrapper studyConnection, bool isStart, DataModel.ECfmDirection direction)
        {
            // Start requests are ignored because playback is already running.
            if (!isStart)
            {
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Stop();
                SwitchToNavigationMode(cfmUIStateController, studyConnection);
            }
        }

        internal override void OnPlaybackTimerTick(CfmUIStateController cfmUIStateController)
        {
            // An EEG step takes only the direction. A CFM step also takes the configured number of
            // pixels per step.
            if (cfmUIStateController.Data.MainFrameControl.IsEegActive)
            {
                cfmUIStateController.DataModelControl.PlayEegStep(playbackDirection);
            }
            else
            {
                cfmUIStateController.DataModelControl.PlayCfmStep(playbackDirection, pixelsPerStepOfCfmPlayback);
            }
        }
    }
}
