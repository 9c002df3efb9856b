/*
 * A FlowLayoutPanel subclass whose constructor sets the flow direction to top-down, so child
 * controls stack vertically; Dispose also releases the designer component container when one
 * exists.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CfmUI.SideBars
{
    public class CfmSideBar : FlowLayoutPanel
    {
        #region Constructor(s)

        public CfmSideBar()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Override(s)

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        private IContainer components = null;

        /// <summary>
        /// The direction is set between SuspendLayout and ResumeLayout(false), so no layout pass is
        /// forced here; the next layout arranges the children vertically.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // CfmSideBar
            // 
            this.SuspendLayout();
            this.FlowDirection = FlowDirection.TopDown;

            this.ResumeLayout(false);
        }

        #endregion
    }
}
