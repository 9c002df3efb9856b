/*
 * A user control whose layout and position tracker come wholly from InitializeComponent.
 */
using System.Windows.Forms;

namespace CfmUI.Containers
{
    public partial class CfmEegNavigationBar : RENTAVIA.WinForms.UserControlEx.UserControlEx
    {
        public CfmEegNavigationBar()
        {
            InitializeComponent();
        }
    }
}
