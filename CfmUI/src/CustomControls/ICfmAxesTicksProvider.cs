/*
 * Gives the left and right axis ticks for a control size as label maps keyed by int, and converts
 * a value to a coordinate within that size.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CfmUI.CustomControls
{
    internal interface ICfmAxesTicksProvider
    {
        Dictionary<int, string> LeftAxisTickCalculator(Size controlSize);
        Dictionary<int, string> RightAxisTickCalculator(Size controlSize);

        // base converter
        int ValueToCoordinate(Size controlSize, double value);
    }
}
