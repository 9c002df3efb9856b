/*
 * A plain Form subclass that adds nothing beyond a parameterless constructor.
 */
using System.Windows.Forms;

namespace CfmUI.Dialogs
{
    public class CfmUnlockFormBase : Form
    {
        public CfmUnlockFormBase()
            : base()
        {
        }
    }
}
