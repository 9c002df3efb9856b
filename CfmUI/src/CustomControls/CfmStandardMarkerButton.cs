/*
 * A VistaButton with no behaviour beyond the base: it only owns a designer component container,
 * created in the constructor and disposed with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    public class CfmStandardMarkerButton : VistaButton
    {
        private IContainer components;
        public CfmStandardMarkerButton()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// The container is released only when disposing is true, that is on an explicit Dispose
        /// rather than finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
