using System.Collections.Generic;
using System.Drawing;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// Vertical axis on the left of a graph: the axis line at its right edge, labels to the left,
    /// tick coordinates counted from the bottom. Ticks come from a parent implementing
    /// ICfmAxesTicksProvider.
    /// </summary>
    public class CfmAxisVerticalLeft : CfmAxisVertical
    {
        protected override void AdjustTransform(Graphics graphics)
        {
            // Rotating by -90 degrees after moving the origin to the bottom maps base X onto the
            // control height (from the bottom) and base Y onto the control width.
            graphics.TranslateTransform(0, Height);
            graphics.RotateTransform(-90);
        }

        protected override Dictionary<int, string> CalculateTicks(Size controlSize)
        {
            ICfmAxesTicksProvider ticksProvider = Parent as ICfmAxesTicksProvider;
            return ticksProvider != null ? ticksProvider.LeftAxisTickCalculator(controlSize) : null;
        }
    }
}
