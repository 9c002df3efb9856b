using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Action button of the wizard steps.
    /// </summary>
    public class CfmRecordingWizardButton : VistaButton
    {
    }
}
