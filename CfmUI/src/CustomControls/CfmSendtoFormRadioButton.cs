/*
 * A radio button with a silver, white and lavender colour scheme and a desaturated disabled look.
 * The same nine property assignments run in the constructor and again in OnCreateControl, so the
 * scheme survives any values set between construction and handle creation; the two blocks must be
 * edited together. A designer component container is created with the control and disposed with
 * it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
    public class CfmSendtoFormRadioButton : VistaRadioButton
    {
        private IContainer components;
        public CfmSendtoFormRadioButton()
            : base()
        {
            InitializeComponent();

            this.BackColorBaseline = Color.Silver;
            this.BackColorOverlay = Color.White;
            this.BackColorOverlayPressed = Color.Thistle;
            this.ForeColorPressed = Color.Black;
            this.BackColorHighlight = Color.White;
            this.BackColorGlow = Color.Lavender;

            this.ForeColor = Color.Black;
            this.ForeColorDisabled = Color.Gray;
            this.DisabledColorDesaturateLevel = 200;
        }

        /// <summary>
        /// Repeats the constructor's settings after base creation; values set on the instance
        /// beforehand, including from designer code, are overwritten.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            this.BackColorBaseline = Color.Silver;
            this.BackColorOverlay = Color.White;
            this.BackColorOverlayPressed = Color.Thistle;
            this.ForeColorPressed = Color.Black;
            this.BackColorHighlight = Color.White;
            this.BackColorGlow = Color.Lavender;

            this.ForeColor = Color.Black;
            this.ForeColorDisabled = Color.Gray;
            this.DisabledColorDesaturateLevel = 200;
        }

        /// <summary>
        /// Only delegates to the base painting; nothing is drawn here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent only on explicit disposal, then
        /// lets the base release its own resources.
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
