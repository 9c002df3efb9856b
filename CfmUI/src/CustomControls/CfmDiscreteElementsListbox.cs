/*
 * A list box that raises ItemsViewChanged each time Windows sends it the erase-background message,
 * just before the base class handles that message. Listeners can use the event to react whenever
 * the visible list is being redrawn.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace CfmUI.CustomControls
{
    public class CfmDiscreteElementsListbox : ListBox
    {
        /// <summary>
        /// Win32 message number for WM_ERASEBKGND.
        /// </summary>
        private const int WM_ERASEBKGND = 0x0014;

        private System.ComponentModel.IContainer components;

        #region Events
        public event EventHandler ItemsViewChanged;
        #endregion

        #region Constructors
        public CfmDiscreteElementsListbox()
        {
            InitializeComponent();
        }

        #endregion

        #region Overriden
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
            {
                // The delegate is copied to a local so that a handler removed after the null check
                // cannot cause a null call.
                EventHandler handler = ItemsViewChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }

            // The message is always passed on, so the default background erasing still happens.
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
