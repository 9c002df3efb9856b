/*
 * A VistaButton that sets its vertical text filling factor on each text change, keeping the width
 * factor: 0.85 when the text contains a newline, otherwise 0.5.
 */
using System;
using RENTAVIA.WinForms.VistaButton;
using System.Drawing;

namespace CfmUI.CustomControls
{
    public class CfmMaintanceUIButton : VistaButton
    {
        float oldTextFillingFactorV = 0.5f;

        public CfmMaintanceUIButton()
            : base()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            float value = 0;
            if (this.Text.Contains("\n"))
            {
                value = 0.85f;
            }
            else
            {
                value = oldTextFillingFactorV;
            }
            TextFillingFactor = new SizeF(TextFillingFactor.Width, value);

            base.OnTextChanged(e);
        }
    }
}
