/*
 * Shows a progress view while a connection to the current location address is tried in the
 * background, then either moves the popup on to the study loading tab or replaces the progress
 * view with a failure label. OnLoad queues ConnectionProcess on a thread-pool worker, and the
 * worker reports its result through the private ConnectingCompleted event, whose handler re-raises
 * itself on the UI thread. The stopConnecting event is shared by both threads: the cancel button
 * sets it, the worker resets it before connecting, and the handler reads it to tell a cancelled
 * attempt from a failed one.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CfmClient;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Helpers;
using CfmUI.Containers;
using CfmUI.StateMachine;
using NLog;
using ZalrorioWinApiHelpers;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabAutoRecoveryConnectingProgress : CfmPopupTab
    {
        #region Private Data

        // connection data        
        private ICfmLocationWrapper currentLocationConnection = CfmClientClassFactory.CreateLocationWrapper(SharedSettings.CommonGlobalSettings.LocationOpenTimeoutSec, SharedSettings.CommonGlobalSettings.LocationSendReceiveTimeoutSec);
        /// <summary>
        /// Starts unsignalled; it is set only from OkOrCancelButton_Click and reset at the start of
        /// each attempt.
        /// </summary>
        private ManualResetEvent stopConnecting = new ManualResetEvent(false);

        #endregion

        #region Construction and Destruction

        public CfmPopupTabAutoRecoveryConnectingProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null controller the target address keeps its designer value and no completion
        /// handler is attached.
        /// </summary>
        public CfmPopupTabAutoRecoveryConnectingProgress(CfmUIStateController stateController)
            : this()
        {
            if (stateController == null)
                return;

            cfmLocationRefreshProgress.TargetAddress = stateController.Data.CurrentLocationAddressAndPort;

            this.ConnectingCompleted += Form_ConnectingCompleted;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            labelConnectionFailed.Visible = false;
            cfmLocationRefreshProgress.Visible = true;

            // The address is read here on the UI thread and passed as the work item's state, so
            // the worker does not read the control itself.
            ThreadPool.QueueUserWorkItem(ConnectionProcess, cfmLocationRefreshProgress.TargetAddress);
        }

        private void ConnectionProcess(object state)
        {
            Logger logger = LogManager.GetCurrentClassLogger();
            logger.Trace("@@@@@@@@@@@@@ Thread from {0} id {1}", "CfmPopupTabAutoRecoveryConnectingProgress", WinApi.GetCurrentThreadId());

            string address = state as string;
            // A null or empty address ends the worker without raising ConnectingCompleted, so the
            // progress view stays on screen.
            if (String.IsNullOrEmpty(address))
                return;
            
            stopConnecting.Reset();

            // connect to the location server            
            bool isConnected = currentLocationConnection.TryToConnect(address, stopConnecting, TimeSpan.FromSeconds(10));
            
            // This raises the event on the worker thread, not the UI thread; the handler deals
            // with the switch.
            CfmSingleParameterEventArgs<bool>.Fire(ConnectingCompleted, this, isConnected, "Connected?");
        }

        private event EventHandler<CfmSingleParameterEventArgs<bool>> ConnectingCompleted;

        private void Form_ConnectingCompleted(object sender, CfmSingleParameterEventArgs<bool> e)
        {
            if (this.InvokeRequired)
            {
                // Re-raises the whole event on the UI thread, which calls this handler again with
                // InvokeRequired false, so the code below always runs on the UI thread.
                this.BeginInvoke(ConnectingCompleted, sender, e);
                return;
            }
            
            // anyway we need to release the current connection so it shouldn't be connected
            if (currentLocationConnection.IsConnected)
                currentLocationConnection.Disconnect();

            if(e.Parameter)
            {
                FireNextTabSelected("CfmPopupTabAutoRecoveryStudyLoadingProgress", this, null);
            }
            else
            {
                // WaitOne(0) polls without blocking: if cancel set the event, the failed result is
                // expected and the failure label is not shown.
                if (!stopConnecting.WaitOne(0))
                {
                    cfmLocationRefreshProgress.Visible = false;
                    labelConnectionFailed.Visible = true;
                }
            }
        }

        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            // check if the progress is visible. If the label for the failed connection
            // is displayed we don't want to cancel the connection.
            if (cfmLocationRefreshProgress.Visible)
                stopConnecting.Set();

            base.OkOrCancelButton_Click(sender, e);
        }

        #endregion
    }
}
