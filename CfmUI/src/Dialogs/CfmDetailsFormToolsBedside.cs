namespace CfmUI.Dialogs
{
    using System;
    using System.Windows.Forms;
    using CfmUI.Forefront;
    using CfmUI.Properties;
    using CfmUI.StateMachine;
    using CfmShared.Helpers;
    using CfmShared.SharedSettings;

    /// <summary>
    /// A utility dialog with settings and shortcuts that pertain to the CFM Bedside application.
    /// </summary>
    public class CfmDetailsFormToolsBedside : CfmDetailsFormTools
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormToolsBedside"/> class.
        /// </summary>
        public CfmDetailsFormToolsBedside()
            : base()
        {
            // InitializeComponent has an empty body here, so every control used below is built by
            // the base constructor, which runs first.
            InitializeComponent();

            // Wire up the handlers
            this.buttonRestart.Click += new EventHandler(buttonRestart_Click);
            // Both constructors attach the same handlers, so a change to one must be made in the
            // other too.
            this.buttonShutdown.Click += new EventHandler(buttonShutdown_Click);

            // The third settings page is shown only when at least one of the three detectors is
            // activated. With none activated, the button stays hidden.
            bool detectorsAreLicensed = CommonGlobalSettings.ActivatedNSZDetector || CommonGlobalSettings.ActivatedBPCDetector || CommonGlobalSettings.ActivatedIBIDetector;
            this.btnSettings3.Visible = detectorsAreLicensed;

            // The blind-display option is shown only to users allowed to adjust blind settings.
            this.checkBoxBlindaEEGDisplay.Visible = CommonUserSettings.UserCanAdjustBlindSettings;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormToolsBedside"/> class.
        /// </summary>
        /// <param name="stateController">The user interface state controller.</param>
        /// <param name="parentControl">The parent control.</param>
        public CfmDetailsFormToolsBedside(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
            // This constructor repeats the parameterless setup and must be kept in step with it.
            InitializeComponent();            

            // Wire up the handlers
            this.buttonRestart.Click += new EventHandler(buttonRestart_Click);
            this.buttonShutdown.Click += new EventHandler(buttonShutdown_Click);

            bool detectorsAreLicensed = CommonGlobalSettings.ActivatedNSZDetector || CommonGlobalSettings.ActivatedBPCDetector || CommonGlobalSettings.ActivatedIBIDetector;
            this.btnSettings3.Visible = detectorsAreLicensed;    

            this.checkBoxBlindaEEGDisplay.Visible = CommonUserSettings.UserCanAdjustBlindSettings;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Exits the application.
        /// </summary>        
        protected override void ExitApplication()
        {
            // Set the new shell application target.
            CfmShellHelper.Default.SetNextShellTargetApplication(CfmShellHelper.Default.MaintanceUIApplicationGroupName);

            // Exit so things can shutdown clean.
            base.ExitApplication();
        }

        /// <summary>
        /// Handles the Click event of the buttonRestart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonRestart_Click(object sender, EventArgs e)
        {
            CfmMessageBox messageBox = new CfmMessageBox(Resources.RestartConfirmationTitle, Resources.RestartConfirmationText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, this);
            // The message box uses this dialog's font so its text scales the same way.
            messageBox.Font = this.Font;
            // ShowDialog blocks until the user answers. Any result other than Yes, including
            // closing the box, leaves the machine running.
            messageBox.ShowDialog();

            // Do the restart of the machine
            if (messageBox.DialogResult == DialogResult.Yes)
            {
                this.RebootComputer();
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonShutdown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        private void buttonShutdown_Click(object sender, EventArgs e)
        {
            CfmMessageBox messageBox = new CfmMessageBox(Resources.ShutdownConfirmationTitle, Resources.ShutdownConfirmationText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, this);
            messageBox.Font = this.Font;
            messageBox.ShowDialog();

            // Do the shutdown of the machine
            if (messageBox.DialogResult == DialogResult.Yes)
            {
                this.ShutDownComputer();
            }
        }

        /// <summary>
        /// Reboots the computer.
        /// </summary>
        private void RebootComputer()
        {
            // Create the shell target where bedside is target for the machine to start after the reboot.
            // This will tell the application to exit and end the shell and do a machine reboot.
            CfmShellHelper.ShellTarget shellTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.ShellCommandReboot, "", CfmShellHelper.ShellTargetType.Command);
            // The reboot command is chained to the bedside application group, so the shell starts
            // bedside once the machine comes back up.
            shellTarget.NextTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.BedsideUIApplicationGroupName);

            // Set the shell target to the reboot command
            CfmShellHelper.Default.SetNextShellTarget(shellTarget);

            // begin the exit
            this.stateController.ExitApplication();
        }

        /// <summary>
        /// Shuts down the computer.
        /// </summary>
        private void ShutDownComputer()
        {
            // Create the shell target where bedside is target for the machine to start after the next start up.
            // This will tell the application to exit and end the shell and do a machine shutdown.
            CfmShellHelper.ShellTarget shellTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.ShellCommandShutDown, "", CfmShellHelper.ShellTargetType.Command);
            // As with reboot, the bedside group is chained so it starts on the next power-up after
            // the shutdown.
            shellTarget.NextTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.BedsideUIApplicationGroupName);
            // Set the shell target to the shutdown command
            CfmShellHelper.Default.SetNextShellTarget(shellTarget);

            // begin the exit
            this.stateController.ExitApplication();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This class never assigns components, so it stays null and the guard keeps Dispose
            // from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base class disposes the controls it created.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
