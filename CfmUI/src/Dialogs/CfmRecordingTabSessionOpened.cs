/*
 * Offers three choices (resume recording, start a new session, or shut down) and can hold resume
 * back behind a countdown. The constructor decides whether the countdown runs. A one-second timer
 * then lowers the remaining seconds, fills the progress bar and re-enables resume once the count
 * drops below zero.
 */
using System;
using System.Windows.Forms;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs {
    public partial class CfmRecordingTabSessionOpened : CfmRecordingTab {
        /// <summary>
        /// Whole seconds left before resume is enabled, truncated from the delay, so 2.9 s becomes
        /// 2.
        /// </summary>
        private int resumeRemainingSeconds;
        /// <summary>
        /// Starting count used as the progress-bar denominator. It stays -1 when no countdown runs.
        /// </summary>
        private int resumeTimeoutMax = -1;
        public CfmRecordingTabSessionOpened(CfmUIStateController stateController, bool delayResumeRecording, TimeSpan resumeDelay)
            : base(stateController) {
            InitializeComponent();
            resumeRecordingButton.Enabled = !delayResumeRecording;
            resumeRemainingSeconds = (int)resumeDelay.TotalSeconds;
            // A delay of 300 seconds or more starts no countdown, so the resume button stays
            // disabled.
            if (delayResumeRecording && resumeRemainingSeconds < 300) { // 300 = 5 min
                resumeTimeoutMax = resumeRemainingSeconds;
                if (resumeRemainingSeconds > 1)
                    progressBarCountDown.Visible = true;
                timerResumeRecording.Start();
            }
        }

        private void resumeRecordingButton_Click(object sender, EventArgs e) {
            FireNextTabSelected("CfmRecordingTabElectrodeConfiguration", this, null);
        }

        private void createNewSessionButton_Click(object sender, EventArgs e) {
            FireNextTabSelected("CfmRecordingTabNewSession", this, null);
        }

        private void shutdownButton_Click(object sender, EventArgs e) {
            ShutdownComputerWithPrompt();
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            // Stops the ticks once the window handle is gone.
            timerResumeRecording.Stop();
            base.OnHandleDestroyed(e);
        }

        private void timerResumeRecording_Tick(object sender, EventArgs e) {
            resumeRemainingSeconds--;
            // Percent elapsed: with a start of 10 and 9 left, 100 - 90 = 10.
            int val = 100 - (int)(100 * ((double)resumeRemainingSeconds / (double)resumeTimeoutMax));
            // Clamped because the count keeps falling below zero, which pushes the value past 100.
            progressBarCountDown.Value = (val < 0 ? 0 : (val > 100 ? 100 : val));
            // Tests for below zero, not zero, so a 10-second delay enables resume on the eleventh
            // tick.
            if (resumeRemainingSeconds < 0) {
                progressBarCountDown.Visible = false;
                resumeRecordingButton.Enabled = true;
            }
        }
    }
}
