/*
 * Offers two actions: stopping recording, which is reported through the base tab's OK-click path,
 * and shutting the computer down after a prompt.
 */
using System;
using System.Windows.Forms;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs {
    public partial class CfmRecordingTabStopRecording : CfmRecordingTab {
        public CfmRecordingTabStopRecording(CfmUIStateController stateController)
            : base(stateController) {
            InitializeComponent();
            // Set after InitializeComponent so this font replaces whatever the designer applied.
            this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        private void stopRecordingButton_Click(object sender, EventArgs e) {
            FireOkClick(this);
        }
        private void shutdownButton_Click(object sender, EventArgs e) {
            ShutdownComputerWithPrompt();
        }
    }
}
