/*
 * Retries restarting sampling on a background worker until a restart succeeds or the user cancels,
 * then closes the tab through the OK or Cancel path. The constructor stores the controller and
 * event data that OnLoad hands to the worker. DoWork records a cancellation in a flag shared under
 * lock with the completion handler. Meanwhile a one-second timer plays an alarm while the alarm
 * button shows image 0, and completion stops both.
 */
using System;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabStartingSampling : CfmPopupTab
    {
        private class WorkerArgs
        {
            public CfmUIStateController cfmUIStateController { get; set; }
            public CfmEventArgsSamplingStarted e { get; set; }
        }
        private const int RETRY_INTERVAL_SEC = 4;

        private WorkerArgs args = new WorkerArgs();
        private bool cancelled = false;
        private SoundPlayer soundPlayer;      

        public CfmPopupTabStartingSampling()
        {
            InitializeComponent();
        }

        public CfmPopupTabStartingSampling(CfmUIStateController cfmUIStateController, CfmEventArgsSamplingStarted e) : this()
        {
            args.cfmUIStateController = cfmUIStateController;
            args.e = e;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            backgroundWorker.RunWorkerAsync(args);

            // set up sound player
            soundPlayer = new SoundPlayer();
            soundPlayer.SoundLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Resources\DOUBLE.WAV.wav");
            soundPlayer.Load();
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            WorkerArgs x = (WorkerArgs)e.Argument;
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;
            bool started = false;

            // RestartSampling is only attempted when no cancel is pending, and its result is kept
            // in started so the check after the loop can tell success from cancellation.
            while (worker.CancellationPending == false && (started = x.cfmUIStateController.RestartSampling(x.e.SavedConfigurationId, x.e.DataPathConfigurationXml)) == false)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    lock (this)
                    {
                        cancelled = true;
                    }
                    break;
                }

                // Wait 4 × 1000 = 4000 ms between attempts; a cancel during this sleep is seen by
                // the next loop check.
                Thread.Sleep(RETRY_INTERVAL_SEC * 1000);
            }

            // Covers a cancel caught by the loop condition itself, where the break path never ran;
            // a successful restart still ends as OK even if cancel was requested.
            if (started == false && worker.CancellationPending == true)
            {
                e.Cancel = true;
                lock (this)
                {
                    cancelled = true;
                }
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // exit
            bool x = false;
            lock (this)
            {
                x = cancelled;
            }
            // The shared flag, not e.Cancelled, chooses which event fires.
            if (x)
            {
                FireCancelClick(this);
            }
            else
            {
                FireOkClick(this);
            }

            alarmTimer.Stop();
            soundPlayer.Stop();
        }

        /// <summary>
        /// Only asks the worker to stop; the tab closes in the completion handler once the current
        /// attempt or sleep ends.
        /// </summary>
        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            backgroundWorker.CancelAsync();
        }

        private void alarmFlag_Click(object sender, EventArgs e)
        {
            // Image 0 (soundOn) means alarm on and image 1 (soundOff) means alarm off.
            alarmFlag.ImageIndex = (alarmFlag.ImageIndex == 0) ? 1 : 0;

            if (alarmFlag.ImageIndex == 1)
            {
                // we just turned the alarm off, stop any sound
                soundPlayer.Stop();
            }
        }

        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            // Starts the sound again on every tick while the alarm is on.
            if (alarmFlag.ImageIndex == 0)
            {
                // play sound
                soundPlayer.Play();
            }
        }
    }
}
