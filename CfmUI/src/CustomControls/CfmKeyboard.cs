/*
 * An on-screen keyboard whose keys default to light steel blue with dark blue text.
 */
using ZalrorioUIControls.Keyboard;
using System.Drawing;

namespace CfmUI.CustomControls
{
    public class CfmKeyboard : OnscreenKeyboard
    {
        public CfmKeyboard()
        {
            this.KeyBackColor = Color.LightSteelBlue;
            this.KeyForeColor = Color.DarkBlue;
        }
    }
}
