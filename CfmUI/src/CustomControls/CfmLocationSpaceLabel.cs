using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Shows a space figure (required or available) of a location.
    /// </summary>
    public class CfmLocationSpaceLabel : Label
    {
    }
}
