using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Field caption of the details windows.
    /// </summary>
    public class CfmDetailsFormLabel : Label
    {
    }
}
