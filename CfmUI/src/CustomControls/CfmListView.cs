using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The rows a tap leaves selected under Mono, whose list reads the keys itself and not the
        /// MK_CONTROL added above; null when no tap is under way.
        /// </summary>
        private List<ListViewItem> selectedAfterTap;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono raises this before it selects the tapped row alone; the click that follows puts
            // back the other rows and toggles the tapped one.
            ListViewItem tapped = GetItemAt(e.X, e.Y);
            selectedAfterTap = null;
            if (MultiSelect && tapped != null && Type.GetType("Mono.Runtime") != null)
            {
                selectedAfterTap = new List<ListViewItem>();
                foreach (ListViewItem item in SelectedItems)
                    if (item != tapped)
                        selectedAfterTap.Add(item);
                if (!tapped.Selected)
                    selectedAfterTap.Add(tapped);
            }
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (selectedAfterTap != null)
                foreach (ListViewItem item in Items)
                    item.Selected = selectedAfterTap.Contains(item);
            selectedAfterTap = null;
            base.OnClick(e);
        }
    }
}
