/*
 * Runs study loading inside a popup tab while the UI recovers or catches up. A state controller
 * plus either a study Guid or a start time is passed in; on load the tab either selects that study
 * first or loads from the given time, then places a CfmStudyLoadingProgress control in the centre
 * of the group box and starts it. When loading finishes, the outcome becomes the parent form's
 * DialogResult, the form closes and the outcome is passed back to the controller. The button
 * cancels any running load before its base handling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NLog;

using CfmClient;

using CfmUI.DataModel;
using CfmUI.Containers;
using CfmUI.StateMachine;

using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;


using RENTAVIA.WinForms;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabAutoRecoveryStudyLoadingProgress : CfmPopupTab
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Guid.Empty means no study is selected first, and OnLoad loads from startLoadingFromTime
        /// instead.
        /// </summary>
        private Guid studyGuid = Guid.Empty;
        private DateTime startLoadingFromTime = DateTime.MinValue;

        private CfmStudyLoadingProgress loadingProgress = null;
        private CfmUIStateController stateController = null;

        public CfmPopupTabAutoRecoveryStudyLoadingProgress()
        {
            InitializeComponent();
        }

        public CfmPopupTabAutoRecoveryStudyLoadingProgress(CfmUIStateController stateController, Guid studyGuid)
            : this()
        {
            this.stateController = stateController;
            this.studyGuid = studyGuid;
        }

        /// <summary>
        /// Chains with Guid.Empty so that OnLoad takes the time-based branch.
        /// </summary>
        public CfmPopupTabAutoRecoveryStudyLoadingProgress(CfmUIStateController stateController, DateTime startLoadingFromTime)
            : this(stateController, Guid.Empty)
        {
            this.startLoadingFromTime = startLoadingFromTime;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The parameterless constructor leaves the controller null, so a tab built that way
            // fails here on load.
            if (stateController == null)
            {
                throw new ApplicationException("Recovery/CatchUp popup tab created with empty state controller reference");
            }
            if (studyGuid != Guid.Empty)
            {
                // On failure the failure label is shown, loadingProgress stays null and no load
                // starts.
                if (!stateController.SelectCurrentStudy(studyGuid, stateController.Data.CurrentLocationAddressAndPort, true, ECfmStudyDataSubscriptionType.Both))
                {
                    labelOpenSessionFailed.Visible = true;
                    log.Error("Couldn't select current study during recovery process");
                    return;
                }
                loadingProgress = new CfmStudyLoadingProgress(stateController, okOrCancelButton);
            }
            else
            {
                loadingProgress = new CfmStudyLoadingProgress(stateController, okOrCancelButton, startLoadingFromTime);
            }
            grouper1.Controls.Add(loadingProgress);
            // Centres the control in the group box, for example a box 400 wide and a control 300
            // wide give x = (400 - 300) / 2 = 50.
            loadingProgress.Location = new Point((grouper1.Width - loadingProgress.Width) / 2, (grouper1.Height - loadingProgress.Height) / 2);
            loadingProgress.BackColor = Color.Transparent;
            loadingProgress.BringToFront();

            // The handler is attached before StartLoading so it is in place for the completion of
            // this load.
            loadingProgress.LoadingCompleted += LoadingProgress_LoadingCompleted;
            loadingProgress.StartLoading();
        }

        private void LoadingProgress_LoadingCompleted(object sender, CfmTwoParametersEventArgs<ECfmLoadingCompletedResult, Exception> e)
        {
            // Any result other than these three leaves the parent form's DialogResult unchanged.
            switch (e.Parameter1)
            {
                case ECfmLoadingCompletedResult.Success:
                    this.ParentForm.DialogResult = DialogResult.OK;
                    break;
                case ECfmLoadingCompletedResult.Cancelled:
                    this.ParentForm.DialogResult = DialogResult.Cancel;
                    break;
                case ECfmLoadingCompletedResult.Error:
                    this.ParentForm.DialogResult = DialogResult.Abort;
                    break;
            }
            // Detaches the handler so this tab stops reacting to the control's completion event.
            loadingProgress.LoadingCompleted -= LoadingProgress_LoadingCompleted;
            this.ParentForm.Close();
            // The controller is told of the result only after the parent form has been closed.
            if (stateController != null)
            {
                stateController.ReportLoadingCompleted(e.Parameter1, e.Parameter2);
            }
        }

        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            // loadingProgress is null when study selection failed, so only a load that was started
            // gets cancelled.
            if (loadingProgress != null)
            {
                loadingProgress.CancelLoading();
            }
            base.OkOrCancelButton_Click(sender, e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
