/*
 * Shows a popup tab with a header and a message body. It can also play an alarm sound every second
 * and close itself after a countdown. The constructors only store these settings, and OnLoad
 * starts whatever was asked for. The alarm flag button toggles between image 0 and image 1, and
 * the alarm tick plays the sound only while image 0 is showing. Each auto-close tick moves the
 * progress bar on and fires the cancel action once the count drops below zero. When the window
 * handle is destroyed, the sound and both timers are stopped.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Used for defining a standard wizard tab for minor notification messages.
    /// </summary>
    public partial class CfmPopupTabSimpleMessage : CfmPopupTab
    {
        /// <summary>
        /// Created only in OnLoad, and only when soundAlarm is true, so it stays null otherwise.
        /// </summary>
        private SoundPlayer soundPlayer;

        private bool soundAlarm;
        private bool showAutoCloseProgress;
        /// <summary>
        /// A value of -1 means no auto-close; OnLoad starts the countdown only for values of 0 or
        /// more.
        /// </summary>
        int autoCloseSeconds = -1;
        /// <summary>
        /// Keeps the starting seconds so each tick can work out the fraction of time that has
        /// passed.
        /// </summary>
        int autoCloseProgressMax = -1;

        #region Constructor

        public CfmPopupTabSimpleMessage()
        {
            InitializeComponent();
        }

        public CfmPopupTabSimpleMessage(string messageHeader, string messageBody, bool soundAlarm)
            : this()
        {
            this.Header = messageHeader;
            this.messageBodyLabel.Text = messageBody;
            this.soundAlarm = soundAlarm;
        }

        public CfmPopupTabSimpleMessage(string messageHeader, string messageBody, bool soundAlarm,
            int autoCloseSeconds, bool showAutoCloseProgress)
            : this(messageHeader, messageBody, soundAlarm)
        {
            this.autoCloseSeconds = autoCloseSeconds;
            this.showAutoCloseProgress = showAutoCloseProgress;
        }

        #endregion Constructor

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (soundAlarm)
            {
                alarmFlag.Visible = true;
                alarmTimer.Start();
                // The WAV file is looked up beside the executable and loaded once here, before the
                // first alarm tick plays it.
                soundPlayer = new SoundPlayer { SoundLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Resources\DOUBLE.WAV.wav") };
                soundPlayer.Load();
            }

            if (autoCloseSeconds > -1)
            {
                autoCloseProgressMax = autoCloseSeconds;
                timerAutoClose.Start();

                // The progress bar is shown only when the countdown is longer than one second.
                if (autoCloseSeconds > 1 && this.showAutoCloseProgress)
                {
                    this.progressBarCountDown.Visible = true;
                }
            }
        }

        private void alarmFlag_Click(object sender, EventArgs e)
        {
            alarmFlag.ImageIndex = alarmFlag.ImageIndex == 0 ? 1 : 0;

            // Image index 1 mutes the sound, so any sound already playing is stopped at once.
            if (alarmFlag.ImageIndex == 1)
            {
                soundPlayer.Stop();
            }
        }

        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            if (alarmFlag.ImageIndex == 0)
            {
                soundPlayer.Play();
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (soundPlayer != null)
            {
                soundPlayer.Stop();
            }
            alarmTimer.Stop();
            timerAutoClose.Stop();
            base.OnHandleDestroyed(e);
        }

        private void timerAutoClose_Tick(object sender, EventArgs e)
        {
            autoCloseSeconds--;

            // For example, with a maximum of 4, the first tick leaves 3, so i = 100 - 75 = 25; the
            // following ticks give 50, 75, 100 and then 125, which is clamped to 100.
            var i = 100 - (int)(100.0d * ((double)autoCloseSeconds / (double)autoCloseProgressMax));

            this.progressBarCountDown.Value = i < 0 ? 0 : i > 100 ? 100 : i;

            // The cancel action fires on tick autoCloseSeconds + 1, when the count reaches -1.
            if (autoCloseSeconds < 0)
            {
                FireCancelClick(this);
            }
        }
    }
}
