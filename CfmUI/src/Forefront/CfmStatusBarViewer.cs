using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.Forefront
{
	public partial class CfmStatusBarViewer : CfmStatusBar
	{
		#region Constructor
		public CfmStatusBarViewer()
		{
			InitializeComponent();

			// User cannot shut down the system in remote and some remote configurations:
			EnableShutdownButton = false;
			// Shutdown and disable-alerts stay visible but disabled with no image, so the bar
			// keeps the same layout as at the bedside.
			buttonShutdown.Image = null;
			buttonShutdown.Enabled = false;
			buttonShutdown.Visible = true;

            // Disable alert from being disabled when remote and some remote configurations:
            EnableAlertsDisabledButton = false;
            buttonDisableAlerts.Image = null;
            buttonDisableAlerts.Enabled = false;
            buttonDisableAlerts.Visible = true;
		}
		#endregion

		protected override void OnNumberOfExternalConnectionsChanged(int numberOfExternalConnections)
		{
			// The viewer just switches between the two unknown-mode images in the designer list,
			// index 3 local and 7 remote, with no state controller lookup.
			operationModeLed.ImageIndex = (numberOfExternalConnections == 0 ? 3 : 7);
		}
	}
}
