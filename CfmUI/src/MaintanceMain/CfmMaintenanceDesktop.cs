/*
 * Maintenance-desktop control whose exit button registers a two-step shell target chain with the
 * shell helper and then ends the application.
 */
using CfmShared;
using CfmShared.Environment;
using CfmShared.Helpers;
using System;
using System.Windows.Forms;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceDesktop : UserControl
    {
        #region Member Attributes

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        #region Constructor

        public CfmMaintenanceDesktop()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Ignores the context argument; selecting this control changes nothing.
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            // Do nothing!
        }

        #endregion

        #region Private Events

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Exit-to-desktop command, given as a full path with empty arguments.
            CfmShellHelper.ShellTarget cmdShell = new CfmShellHelper.ShellTarget(
                CfmShellHelper.Default.ShellCommandExitToDesktop,
                "",
                CfmShellHelper.ShellTargetType.FullPath);
            // The bedside application group is chained as the follow-on target.
            cmdShell.NextTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.BedsideUIApplicationGroupName);

            CfmShellHelper.Default.SetNextShellTarget(cmdShell);

            // Runs only after the target is registered, so the chain is already set when the
            // application closes.
            Application.Exit();
        }

        #endregion
    }
}
