// Stand-in for the outside WinForms controls library's MultiPanel: a container that shows one of
// its pages at a time (the pages fill it), and the page type, a PanelEx. Only the members the
// project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RENTAVIA.WinForms.MultiPanel
{
    /// <summary>One page of a MultiPaneControl.</summary>
    public class MultiPanePage : RENTAVIA.WinForms.PanelEx.PanelEx
    {
    }

    /// <summary>Shows the selected page and hides the others.</summary>
    public class MultiPaneControl : Control
    {
        private MultiPanePage selectedPage;

        public event EventHandler SelectedPageChanged;
        public event EventHandler SelectedIndexChanged;

        public MultiPaneControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPanePage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (value == selectedPage || (value != null && !Controls.Contains(value))) return;
                selectedPage = value;
                foreach (Control page in Controls) page.Visible = page == selectedPage;
                if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Number of pages.</summary>
        [Browsable(false)]
        public int Count { get { return Controls.Count; } }

        /// <summary>The same as SelectedPage.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPanePage SelectedTab { get { return SelectedPage; } set { SelectedPage = value; } }

        /// <summary>Index of the selected page among the pages; -1 when none.</summary>
        public int SelectedIndex
        {
            get { return selectedPage == null ? -1 : Controls.IndexOf(selectedPage); }
            set { if (value >= 0 && value < Controls.Count) SelectedPage = Controls[value] as MultiPanePage; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            if (selectedPage == null && e.Control is MultiPanePage) SelectedPage = (MultiPanePage)e.Control;
            else e.Control.Visible = e.Control == selectedPage;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == selectedPage) { selectedPage = null; SelectedIndex = 0; }
        }
    }
}
