using System;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
    /// <summary>
    /// List view where a plain click toggles a row's selection when multi-select is on, since every
    /// click is sent as a Ctrl+click.
    /// </summary>
    public class CfmListView : ListView
    {
        protected override void WndProc(ref Message m)
        {
            //Allow multiple selection of items using CTRL + CLICK, SHIFT + CLICK
            if (MultiSelect && m.Msg == 0x201) //WM_LBUTTONDOWN
            {
                m.WParam = (IntPtr)((int)m.WParam | 0x0008); //MK_CONTROL
            }
            base.WndProc(ref m);
        }
    }
}
