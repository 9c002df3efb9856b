/*
 * Shows a status message and toggles a waiting bar, calling Update after each change so it is
 * repainted at once, even while the caller keeps the UI thread busy.
 */
using System.Windows.Forms;

using RENTAVIA.WinForms.WaitingBar;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceStatus : UserControl
    {
        #region Constructor

        public CfmMaintenanceStatus()
        {
            InitializeComponent();            
        }

        #endregion

        #region Info
        public void Info(string msg)
        {
            this.labelInfo.Text = msg;
            this.Update();
        }

        public void ShowWait(bool show)
        {
            this.waitingBar.Visible = show;
            this.Update();
        }
        #endregion
    }
}
