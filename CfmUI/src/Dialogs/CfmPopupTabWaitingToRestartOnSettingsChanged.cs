/*
 * Stops recording when this tab is shown, then restarts sampling once the controller reports the
 * NotSamplingNavigation state. It compares server time with the study's last moment and either
 * restarts at once or arms one Windows Forms timer to restart just after that moment. The same
 * timer carries both the wait and the 50 ms retries. OK fires on success; Cancel detaches the
 * handler and stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmUI.StateMachine;
using NLog;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Stops recording, waits until the study's last moment has passed, then restarts sampling with
    /// the last slice's montage.
    /// </summary>
    public class CfmPopupTabWaitingToRestartOnSettingsChanged : CfmPopupTab
    {
        /// <summary>
        /// Set by the constructor that takes a controller; every handler below reads it.
        /// </summary>
        CfmUIStateController stateController;

        private System.ComponentModel.IContainer components;
        private RENTAVIA.WinForms.Grouper.Grouper grouper1;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Used for both the alignment wait and the retries, so its Interval is rewritten before
        /// each Start.
        /// </summary>
        private System.Windows.Forms.Timer alignmentTimer;

        public CfmPopupTabWaitingToRestartOnSettingsChanged()
        {
            InitializeComponent();
        }

        public CfmPopupTabWaitingToRestartOnSettingsChanged(CfmUIStateController stateController) : this()
        {
            this.stateController = stateController;
        }

        public override void OnWizardTabSelected(object parameters)
        {
            // Subscribing before the stop call lets a state change raised during that call still
            // be seen.
            stateController.UIStateChanged += stateController_UIStateChanged;
            // The restart path continues only in the state-change handler below, once the stop
            // shows up as a state change.
            stateController.StartOrStopRecording();
        }

        private void stateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            if (e.Parameter == ECfmUIStateTag.NotSamplingNavigation)
            {
                // Unsubscribing first makes the restart happen once per tab selection.
                stateController.UIStateChanged -= stateController_UIStateChanged;

                // calculate ms to last possible study moment (in msec) + small safety zone
                DateTime now = stateController.GetServerTime();
                DateTime lastMoment = stateController.Data.GetLastMomentOfStudy();
                if (now < lastMoment)
                {
                    // Example: 2,400 ms remaining gives an Interval of 2,500, landing just past
                    // the last moment.
                    alignmentTimer.Interval = (int)(lastMoment - now).TotalMilliseconds + 100;
                    alignmentTimer.Start();
                }
                else
                {
                    // Reached when the server time is already at or past the last moment, so no
                    // wait is needed.
                    RestartSampling();
                }
            }
        }

        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            // A pending tick or state change would otherwise restart sampling after the dialog was cancelled.
            stateController.UIStateChanged -= stateController_UIStateChanged;
            alignmentTimer.Stop();
            base.FireCancelClick(this);
        }

        private void RestartSampling()
        {
            // The last timeline slice's montage id also indexes DATAPATH_CONFIGURATIONS to get the
            // name passed alongside it.
            byte montageId = stateController.Data.Timeline.LastSlice.Data.MontageId;
            string montageName = 
                CfmWellKnownData.DATAPATH_CONFIGURATIONS[montageId];

            // A failed restart is tried again 50 ms later from the timer, so the window keeps
            // answering and Cancel stops the retries; OK fires only after a successful restart.
            if (!stateController.RestartSampling(montageId, montageName))
            {
                alignmentTimer.Interval = 50;
                alignmentTimer.Start();
                return;
            }

            base.FireOkClick(this);
        }

        private void alignmentTimer_Tick(object sender, EventArgs e)
        {
            // Stopping before each attempt makes every tick one-shot, so at most one attempt is
            // ever pending.
            alignmentTimer.Stop();
            RestartSampling();
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns alignmentTimer, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires alignmentTimer.Tick to its handler and shows a marquee bar, since the wait has no
        /// fixed length.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabWaitingToRestartOnSettingsChanged));
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.alignmentTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.progressBar1);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Name = "grouper1";
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 2;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = true;
            this.grouper1.ShadowThickness = 3;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // alignmentTimer
            // 
            this.alignmentTimer.Tick += new System.EventHandler(this.alignmentTimer_Tick);
            // 
            // CfmPopupTabWaitingToRestartOnSettingsChanged
            // 
            this.Header = "Restarting recording...";
            this.Name = "CfmPopupTabWaitingToRestartOnSettingsChanged";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
