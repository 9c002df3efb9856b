/*
 * A WinForms base control for the main frame, which routes work to a CfmUIStateController. It
 * moves server-connection events onto the UI thread and passes each one to a matching controller
 * method. It also drives a multimedia playback timer and a one-shot live EEG latency timer, both
 * of which report to the controller. It can lay a translucent curtain panel over its contents,
 * with a counter so that nested calls pair up. Use the constructor that takes a controller,
 * because OnLoad then calls PropagateStateController and subscribes to UIStateChanged, both of
 * which need that controller; derived frames override the virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using ZalrorioUIControls.MultimediaTimer;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using NLog;
using CfmUI.Dialogs;
using CfmUI.StateMachine;
using CfmShared.Helpers;
using CfmShared.Data;

namespace CfmUI.Forefront
{
    public class CfmMain : UserControl
    {
        // --- NLog logger ---
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Receives every forwarded event and timer signal. Only the controller-taking constructor
        /// assigns it, so it is null after the parameterless one.
        /// </summary>
        protected CfmUIStateController stateController;

        public CfmUIStateController StateController
        {
            get { return stateController; }
        }

        /// <summary>
        /// Created only by the controller-taking constructor, and stopped in OnParentClosing. Each
        /// tick reaches the controller through PlaybackTimer_Tick.
        /// </summary>
        public ZalrorioUIControls.MultimediaTimer.Timer PlaybackTimer { get; private set; }

        /// <summary>
        /// Hidden while curtains are down and shown again when they lift. It becomes null through
        /// CloseDetailsWindow, or in CurtiansUp once the window has been disposed.
        /// </summary>
        public CfmBaseForm DetailsWindow { get; protected set; }

        // Prevent changes to KeyboardMode from affecting automatic behavior
        private bool touchScreenKeyboard = true;

        private Color curtiansBackground = Color.Gray;
        /// <summary>
        /// Read as the alpha argument of Color.FromArgb when the curtain paints, so it must stay
        /// within 0–255 or painting throws.
        /// </summary>
        private int curtiansAlpha = 127;
        /// <summary>
        /// Non-null only while curtiansCounter is above zero.
        /// </summary>
        private CurtianPanel curtians;
        /// <summary>
        /// Nesting depth of curtain requests. The panel is added when the count goes from 0 to 1
        /// and removed when it goes from 1 to 0. For example, two CurtiansDown calls followed by
        /// one CurtiansUp leave the curtain in place, and the second CurtiansUp removes it.
        /// </summary>
        private int curtiansCounter = 0;

        /// <summary>
        /// Builds only the designer components, so stateController and PlaybackTimer stay null.
        /// </summary>
        public CfmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The multimedia timer may raise Tick off the UI thread, so the handler re-enters itself
        /// through Invoke before calling the controller. Any exception from either path is
        /// discarded here.
        /// </summary>
        private void PlaybackTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the timer's thread until the UI thread has run the tick. The
                    // server handlers below use BeginInvoke, which does not wait.
                    this.Invoke(new EventHandler(PlaybackTimer_Tick), sender, e);
                    return;
                }
                stateController.OnPlaybackTimerTick();
            }
            catch (Exception)
            {
            }
        }

        public CfmMain(CfmUIStateController stateController)
        {
            InitializeComponent();
            this.stateController = stateController;

            PlaybackTimer = new ZalrorioUIControls.MultimediaTimer.Timer();
            PlaybackTimer.Tick += PlaybackTimer_Tick;
        }

        /// <summary>
        /// Propagation runs before the subscription, so a throw in PropagateStateController also
        /// skips the subscription; the error is only logged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                PropagateStateController(stateController);

                stateController.UIStateChanged += stateController_UIStateChanged;
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
            }

            // Placed after the try block so the setting is read even when propagation fails. It is
            // read once per load, and IsTouchscreenKeyboardActive reports it.
            touchScreenKeyboard = SharedSettings.CommonGlobalSettings.TouchScreenKeyboard;
        }

        void stateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            OnUIStateChanged(e);
        }

        /// <summary>
        /// Hook for derived frames; the base does nothing with state changes.
        /// </summary>
        protected virtual void OnUIStateChanged(CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
        }

        /// <summary>
        /// Sets this.stateController and its own MainFrame & Data fields. No effect here.
        /// </summary>
        /// <param name="stateController"></param>
        protected virtual void PropagateStateController(CfmUIStateController stateController)
        {
        }

        /// <summary>
        /// Base returns null; frames that host a graph override these.
        /// </summary>
        public virtual Control GetCfmGraphControl()
        {
            return null;
        }

        /// <summary>
        /// StartLiveEegLatencyTimer reads the Width of the control returned here, through the frame
        /// the controller exposes as MainFrameControl.
        /// </summary>
        public virtual Control GetEegGraphControl()
        {
            return null;
        }

        public virtual bool IsEegActive
        {
            get { return false; }
        }

        public virtual bool IsTouchscreenKeyboardActive
        {
            get { return touchScreenKeyboard; }
        }

        #region Protocol Connection Event Handlers


        /// <summary>
        /// This means that the information about the study has changed. It most likely will affect a panel somewhere.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ServerConnectionSelectedStudyInfoChanged(object sender, CfmEventArgsStudyInfo e)
        {
            // Every handler in this region follows one pattern: queue itself on the UI thread with
            // BeginInvoke, which does not block the connection thread, then return. On the UI
            // thread InvokeRequired is false, so the second pass calls the controller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsStudyInfo>(ServerConnectionSelectedStudyInfoChanged), sender, e);
                return;
            }
            try
            {
                stateController.OnServerConnectionSelectedStudyInfoChanged(e);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the exception does not propagate further.
                log.Error("Exception thrown while processing change to study info (wrong state?). <<{0}>>", ex.Message);
            }
        }

        public void ServerConnectionDiscreteStreamElementCreated(object sender, CfmEventArgsDataFrame e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsDataFrame>(ServerConnectionDiscreteStreamElementCreated), sender, e);
                return;
            }

            // Unlike the study-info, sampling-data and session-alert handlers, this one has no
            // try/catch, so controller exceptions surface on the UI thread.
            stateController.OnServerConnectionDiscreteStreamElementCreated(e);
        }

        public void ServerConnectionDiscreteStreamElementChanged(object sender, CfmEventArgsDataFrame e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsDataFrame>(ServerConnectionDiscreteStreamElementChanged), sender, e);
                return;
            }

            stateController.OnServerConnectionDiscreteStreamElementChanged(e);
        }

        public void ServerConnectionDiscreteStreamElementDeleted(object sender, CfmEventArgsDataFrame e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsDataFrame>(ServerConnectionDiscreteStreamElementDeleted), sender, e);
                return;
            }

            stateController.OnServerConnectionDiscreteStreamElementDeleted(e);
        }

        public void ServerConnectionSamplingDataArrived(object sender, CfmEventArgsDataFrame e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsDataFrame>(ServerConnectionSamplingDataArrived), sender, e);
                return;
            }
            try
            {
                // Exceptions are logged and dropped for each data frame on its own, so one failing
                // frame does not stop later ones.
                stateController.OnServerConnectionSamplingDataArrived(e);
            }
            catch (Exception ex)
            {
                log.Error("Exception thrown while processing data frame. <<{0}>>", ex.Message);
            }
        }

        /// <summary>
        /// Any special handling for system alerts should go here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ServerConnectionSessionAlertChanged(object sender, CfmEventArgsAlert e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsAlert>(ServerConnectionSessionAlertChanged), sender, e);
                return;
            }

            try
            {
                stateController.OnServerConnectionSessionAlertChanged(e);
            }
            catch (Exception ex)
            {
                log.Error("Exception thrown while processing alert change (wrong state?). <<{0}>>", ex.Message);
            }
        }

        public void ServerConnectionBuffersCommited(object sender, CfmEventArgsBuffersCommited e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsBuffersCommited>(ServerConnectionBuffersCommited), sender, e);
                return;
            }

            stateController.OnServerConnectionBuffersCommited(e);
        }

        public void ServerConnectionNumberOfExternalConnectionsChanged(object sender, CfmEventArgsNumberOfExternalConnectionsChanged e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsNumberOfExternalConnectionsChanged>(ServerConnectionNumberOfExternalConnectionsChanged), sender, e);
                return;
            }

            stateController.OnServerConnectionNumberOfExternalConnectionsChanged(e);
        }

        /// <summary>
        /// Alert from Sending application (not CfmServer).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ServerConnectionApplicationAlertChanged(object sender, CfmEventArgsAlert e)
        {
            if (this.InvokeRequired)
            {
                // The archivist runs before the window exists; an alert raised before then is
                // skipped (it sets one at each of its steps).
                if (this.IsHandleCreated)
                    this.BeginInvoke(new EventHandler<CfmEventArgsAlert>(ServerConnectionApplicationAlertChanged), sender, e);
                return;
            }

            // Reached only on the UI thread, either directly or through the queued call above.
            stateController.OnServerConnectionApplicationAlertChanged(e);
        }

        /// <summary>
        /// Event strictly for user initiated pending or actual sampling start.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ServerConnectionSamplingStarted(object sender, CfmEventArgsSamplingStarted e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsSamplingStarted>(ServerConnectionSamplingStarted), sender, e);
                return;
            }

            stateController.OnServerConnectionSamplingStarted(e);
        }

        /// <summary>
        /// Uses the same argument type as the user-started event but goes to a separate controller
        /// method.
        /// </summary>
        public void ServerConnectionUnexpectedStopSampling(object sender, CfmEventArgsSamplingStarted e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsSamplingStarted>(ServerConnectionUnexpectedStopSampling), sender, e);
                return;
            }

            stateController.OnServerConnectionUnexpectedStopSampling(e);
        }

        /// <summary>
        /// Event strictly for user initiated pending or actual sampling stop.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ServerConnectionSamplingStopped(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<EventArgs>(ServerConnectionSamplingStopped), sender, e);
                return;
            }

            // Calls the controller method named SamplingDataStopped, not SamplingStopped.
            stateController.OnServerConnectionSamplingDataStopped(e);
        }

        /// <summary>
        /// Handle Firmware update events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">An event arguments object containing firmware upload information.</param>
        public void ServerConnectionFirmwareUploadEvent(object sender, CfmEventArgsFirmwareUpload e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsFirmwareUpload>(ServerConnectionFirmwareUploadEvent), sender, e);
                return;
            }

            stateController.OnServerFirmwareUploadEvent(e);
        }

        /// <summary>
        /// Handle Headbox check events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">An event arguments object containing headbox result information.</param>
        public void ServerConnectionHeadboxCheckEvent(object sender, CfmEventArgsHeadboxCheck e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsHeadboxCheck>(ServerConnectionHeadboxCheckEvent), sender, e);
                return;
            }

            stateController.OnServerHeadboxCheckEvent(e);
        }
        #endregion

        /// <summary>
        /// Stops playback ticks before the controller handles the exit. The closing args are passed
        /// along, so the controller sees the form's closing request.
        /// </summary>
        public virtual void OnParentClosing(FormClosingEventArgs e)
        {
            PlaybackTimer.Stop();
            stateController.OnApplicationExiting(e);
        }

        /// <summary>
        /// Read only when a curtain is created, so a change applies to the next curtain, not to one
        /// already showing.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public Color CurtiansBackground
        {
            get { return curtiansBackground; }
            set { curtiansBackground = value; }
        }

        [Browsable(true)]
        [Category("Appearance")]
        public int CurtiansAlpha
        {
            get { return curtiansAlpha; }
            set { curtiansAlpha = value; }
        }

        public void CurtiansDown()
        {
            CurtiansDown(false);
        }

        /// <summary>
        /// Only the outermost call builds and shows the panel, and closeDetails is honoured only
        /// then. With true the details window is closed; with false it is only hidden.
        /// </summary>
        public void CurtiansDown(bool closeDetails)
        {
            if (curtiansCounter == 0)
            {
                curtians = new CurtianPanel(CurtiansBackground, CurtiansAlpha);
                if (closeDetails)
                {
                    CloseDetailsWindow();
                }
                else if (DetailsWindow != null)
                {
                    DetailsWindow.Hide();
                }
                SuspendLayout();
                // Sized once to the current client area when it is created.
                curtians.Size = ClientRectangle.Size;
                Controls.Add(curtians);
                // Moving the panel to the top of the z-order puts it over the sibling controls;
                // Refresh paints it at once instead of waiting for the next paint cycle.
                curtians.BringToFront();
                ResumeLayout();
                Refresh();
            }
            curtiansCounter++;
        }

        /// <summary>
        /// Each call undoes one CurtiansDown. The real work happens only when the count returns to
        /// zero.
        /// </summary>
        public void CurtiansUp()
        {
            curtiansCounter--;
            if (curtiansCounter == 0)
            {
                SuspendLayout();
                Controls.Remove(curtians);
                ResumeLayout();
                Refresh();
                // A window hidden by CurtiansDown is shown again only if it still exists. A
                // disposed one is dropped so later code does not touch it.
                if (DetailsWindow != null && !DetailsWindow.IsDisposed)
                {
                    DetailsWindow.Show();
                }
                else if (DetailsWindow != null && DetailsWindow.IsDisposed)
                {
                    DetailsWindow = null;
                }

                curtians = null;
            }
        }

        /// <summary>
        /// The interval is whole seconds times 1000. The EEG graph width in pixels is multiplied by
        /// the dot pitch, divided by the tape speed cast to int, and the configured latency seconds
        /// are added; the cast truncates the total. Example with a fractional pitch: 1000 px × 0.25
        /// = 250, 250 / 30 ≈ 8.33, plus 2 gives 10.33, which truncates to 10, so the interval is
        /// 10000 ms.
        /// </summary>
        public void StartLiveEegLatencyTimer()
        {
            liveEegLatencyTimer.Interval = 1000 * (int)((stateController.Data.MainFrameControl.GetEegGraphControl().Width * stateController.Data.DisplayDotPitchMmPixel) / (int)stateController.Data.EegTapeSpeed + Properties.Settings.Default.LiveEegLatencySec);
            // Gives an audible cue that the latency countdown has started.
            SystemSounds.Beep.Play();
            liveEegLatencyTimer.Start();
        }

        public void CancelLiveEegLatencyTimer()
        {
            liveEegLatencyTimer.Stop();
        }

        /// <summary>
        /// One-shot: the timer stops on its first tick before signalling the controller. A Forms
        /// timer ticks on the UI thread, so no marshalling is needed.
        /// </summary>
        private void latencyTimer_Tick(object sender, EventArgs e)
        {
            liveEegLatencyTimer.Stop();
            stateController.SignalLiveEegLatencyTimerFinished();
        }

        /// <summary>
        /// DialogResult is set to Cancel before Close so that code waiting on the window sees a
        /// cancel. The reference is then cleared so CurtiansUp will not show the window again.
        /// </summary>
        public virtual void CloseDetailsWindow()
        {
            if (DetailsWindow != null)
            {
                DetailsWindow.ResetExpanded(false);
                DetailsWindow.DialogResult = DialogResult.Cancel;
                DetailsWindow.Close();
                DetailsWindow = null;
            }
        }

        /// <summary>
        /// Covering panel that paints one colour with the alpha captured when it was built.
        /// </summary>
        private class CurtianPanel : Panel
        {
            private Color curtiansBackground;
            private int curtiansAlpha;

            public CurtianPanel(Color curtiansBackground, int curtiansAlpha)
            {
                this.curtiansBackground = curtiansBackground;
                this.curtiansAlpha = curtiansAlpha;
            }

            /// <summary>
            /// A new brush is created on each paint, from the alpha and colour given to the
            /// constructor.
            /// </summary>
            protected override void OnPaint(PaintEventArgs pe)
            {
                pe.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(curtiansAlpha, curtiansBackground)), ClientRectangle);
            }

            /// <summary>
            /// The default background fill is skipped, so only the translucent fill in OnPaint is
            /// drawn.
            /// </summary>
            protected override void OnPaintBackground(PaintEventArgs e)
            {
            }
        }

        /// <summary>
        /// Disposing components also disposes liveEegLatencyTimer, which was created inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.liveEegLatencyTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // liveEegLatencyTimer
            // 
            this.liveEegLatencyTimer.Tick += new System.EventHandler(this.latencyTimer_Tick);
            // 
            // CfmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.DoubleBuffered = true;
            this.Name = "CfmMain";
            this.Size = new System.Drawing.Size(750, 467);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns the designer-created components, including the latency timer.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Forms timer whose Tick is wired to latencyTimer_Tick in InitializeComponent;
        /// StartLiveEegLatencyTimer sets its interval.
        /// </summary>
        private System.Windows.Forms.Timer liveEegLatencyTimer;
    }
}
