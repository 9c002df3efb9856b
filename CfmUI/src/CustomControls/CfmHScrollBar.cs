using RENTAVIA.WinForms.ColorSlider;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Horizontal scroll bar of the navigation bar; the data model sets its range.
    /// </summary>
    public class CfmHScrollBar : ColorSlider
    {
    }
}
