using CfmShared.SharedSettings;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Maintenance menu button that leaves maintenance for the monitor; takes part in the user
    /// rights like the other menu buttons.
    /// </summary>
    public class CfmMaintenanceUIButtonToMonitor : CfmMaintanceUIButton, ICfmUserRightsParticipant
    {
        public int RightsDisplayOrder { get; set; }

        public bool CanDisableForUsers { get; set; }
    }
}
