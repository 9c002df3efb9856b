using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Menu tab button of the details windows; checking one shows the page named after it.
    /// </summary>
    public class CfmDetailsMainTabButton : VistaRadioButton
    {
    }
}
