/*
 * Simple button that fills 85% of its width with text, keeps the base vertical filling and draws
 * no text effect.
 */
using ZalrorioUIControls.CommonControls;

namespace CfmUI.CustomControls
{
    class CfmScoringEventTypePickerButton : SimpleButton
    {
		public CfmScoringEventTypePickerButton()
		{
			myPainter.TextFillingFactor = new System.Drawing.SizeF(0.85f, singleLineFillingFactorV);
			myPainter.TextEffect = VisualEffect.None;
		}
    }
}
