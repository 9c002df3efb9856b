/*
 * A SimpleButton preset with vertical filling factors of 0.5 for single-line text and 0.8 for
 * multi-line text.
 */
using ZalrorioUIControls.CommonControls;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    class CfmLanguagePickerButton : SimpleButton
    {
        public CfmLanguagePickerButton() 
            :base()
        {
            singleLineFillingFactorV = 0.5f;
            multipleLineFillingFactorV = 0.8f;
        }
    }
    
}
