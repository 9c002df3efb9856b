/*
 * First sampling state, held until the base handler processes a data frame; that frame starts the
 * live EEG latency timer. When the timer finishes, the EEG offsets are aligned to live data, the
 * server is told the mode is live (bedside only), the state becomes SamplingLive, and the playback
 * timer is started with its settings. Until then, EEG drags and switches to navigation or
 * acquisition mode are ignored.
 */
using System;

using CfmClient;
using CfmShared.Data;
using CfmUI.Properties;

namespace CfmUI.StateMachine
{
    internal class CfmUIStateSamplingWaitingForFirstSlice : CfmUIStateStudyPresentSampling
    {
        #region internal

        public CfmUIStateSamplingWaitingForFirstSlice()
            : base(ECfmUIStateTag.SamplingWaitingForFirstSlice)
        {
        }

        /// <summary>
        /// Wraps the base handling: only a frame the base reports as processed starts the live EEG
        /// latency timer, and the base result is returned unchanged.
        /// </summary>
        internal override bool OnServerConnectionSamplingDataArrived(CfmUIStateController cfmUIStateController, CfmEventArgsDataFrame e)
        {
            // super
            bool processed = base.OnServerConnectionSamplingDataArrived(cfmUIStateController, e);

            if (processed)
            {
                // start live latency timer
                cfmUIStateController.Data.MainFrameControl.StartLiveEegLatencyTimer();
            }

            // return processed as is
            return processed;
        }

        /*
         * Live EEG display workaround
         */

        internal override void SignalLiveEegLatencyTimerFinished(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            // sync EEG to CFM on live data
            cfmUIStateController.DataModelControl.ResetOffsetsToLiveData();

            // ResetOffsetsToLiveData runs before the try, so the EEG is aligned to live data even
            // if the alert or the state change below fails.
            try
            {
                // let the server know that we're going live
                if (cfmUIStateController.OperationMode == ECfmUIOperationMode.AsBedside)
                {
                    // Viewer mode skips the alert and goes straight to the state change.
                    studyConnection.SetAlert(new CfmAlertItemOperationMode(ECfmAlertLevel.cfmAlertLevel_Low, ECfmOperationModeSubstage.Live));
                }

                // The alert comes before ChangeState, so a SetAlert failure keeps this waiting
                // state and leaves the playback timer unstarted.
                cfmUIStateController.ChangeState(ECfmUIStateTag.SamplingLive); // enter samplingLive

                // listen for playback events, set up new timer freq.
                pixelsPerStepOfCfmPlayback = Settings.Default.CfmPlaybackPixelsPerStep; // set new pixels per step
                // The timer is configured from settings only after the state change has succeeded.
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Period = Settings.Default.CfmPlaybackIntervalMillisec; // set new interval
                cfmUIStateController.Data.MainFrameControl.PlaybackTimer.Start();
            }
            catch (Exception exception)
            {
                // Errors from any step in the try end up here; the offset reset above is not
                // undone.
                HelperSessionCommunicationExceptionProcesing(cfmUIStateController, studyConnection, exception);
            }
        }

        #endregion

        #region protected overrides

        /// <summary>
        /// This override and the two below have empty bodies, so while waiting for the first slice,
        /// an EEG drag or a switch to navigation or acquisition mode has no effect.
        /// </summary>
        internal override void DragEeg(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection, int deltaX)
        {
            // ignore
        }

        internal override void SwitchToNavigationMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            // ignore
        }

        protected override void SwithchToAcquisitionMode(CfmUIStateController cfmUIStateController, ICfmStudyWrapper studyConnection)
        {
            // ignore
        }

        #endregion
    }
}
