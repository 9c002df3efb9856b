using System.Windows.Forms;
using CfmShared.Environment;
using CfmShared.Helpers;

namespace CfmUI.MaintanceMain
{
    /// <summary>The maintenance window: hosts the maintenance control for the application it was opened from.</summary>
    public class CfmMaintanceForm : Form
    {
        public CfmMaintanceForm(ECfmApplicationContext maintenanceContext)
        {
            Name = "MainFormMaintenance";
            Text = "Maintenance - " + maintenanceContext;
            var main = new CfmMaintanceMain(maintenanceContext);
            ClientSize = main.Size;
            main.Dock = DockStyle.Fill;
            Controls.Add(main);
            // A new language is applied when a window starts, so maintenance starts again in it.
            main.UILanguageChanged += (s, e) =>
            {
                CfmShellHelper.Default.SetNextShellTargetApplication(CfmShellHelper.Default.MaintanceUIApplicationGroupName);
                Close();
            };
        }
    }
}
