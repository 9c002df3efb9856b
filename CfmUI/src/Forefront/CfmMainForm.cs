using System;
using System.Windows.Forms;
using CfmShared.SharedSettings;

namespace CfmUI.Forefront
{
    /// <summary>
    /// The main window of the bedside and the viewer: hosts their main control and runs the two
    /// timers its state controller is driven by.
    /// </summary>
    public class CfmMainForm : Form, ICfmUICommonMainForm, IMessageFilter
    {
        // No file gives the idle periods; the details window collapses before it closes, and
        // navigation during a recording returns to live after a minute.
        private const int AUTO_COLLAPSE_SEC = 30;
        private const int AUTO_HIDE_SEC = 60;
        private const int RESUME_MONITORING_SEC = 60;

        private readonly CfmMainFullFeatureset main;
        // The idle periods are counted in whole seconds.
        private readonly Timer autoHideTimer = new Timer { Interval = 1000 };
        // Two periods with no data frame end the program: a period is as long as a study request may wait.
        private readonly Timer watchdogTimer = new Timer { Interval = CommonGlobalSettings.StudySendReceiveTimeoutSec * 1000 };
        private DateTime lastInteraction = DateTime.Now;

        public CfmMainForm(bool viewer)
        {
            // CfmUIStateNoStudy finds the window by these names.
            Name = viewer ? "MainFormViewer" : "MainFormBedside";
            main = viewer ? (CfmMainFullFeatureset)new CfmMainFullFeaturesetViewer() : new CfmMainFullFeaturesetBedside();
            ClientSize = main.Size;
            main.Dock = DockStyle.Fill;
            Controls.Add(main);

            string address = main.StateController.Data.CurrentLocationAddressAndPort;
            var location = CfmUIConfigurationShortcut.GetLocationByAddress(address);
            SetFormTitle(location == null ? string.Empty : location.DisplayName, address);

            autoHideTimer.Tick += (s, e) => main.StateController.AutoHideTimerTick((int)(DateTime.Now - lastInteraction).TotalSeconds, AUTO_COLLAPSE_SEC, AUTO_HIDE_SEC, RESUME_MONITORING_SEC);
            watchdogTimer.Tick += (s, e) => main.StateController.OnRecordingWatchdogTimerTick();
        }

        public void SetFormTitle(string locationDisplayName, string locationAddressAndPort)
        {
            Text = string.Format("{0} - {1}", locationDisplayName, locationAddressAndPort);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Application.AddMessageFilter(this);
            autoHideTimer.Start();
            watchdogTimer.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            autoHideTimer.Stop();
            watchdogTimer.Stop();
            Application.RemoveMessageFilter(this);
            main.OnParentClosing(e);
            base.OnFormClosing(e);
        }

        /// <summary>A key or mouse button pressed anywhere in the program counts as an interaction.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_LBUTTONDOWN = 0x201, WM_MOUSEWHEEL = 0x20A;
            if ((m.Msg >= WM_KEYDOWN && m.Msg <= WM_KEYUP) || (m.Msg >= WM_LBUTTONDOWN && m.Msg <= WM_MOUSEWHEEL))
                lastInteraction = DateTime.Now;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                autoHideTimer.Dispose();
                watchdogTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
