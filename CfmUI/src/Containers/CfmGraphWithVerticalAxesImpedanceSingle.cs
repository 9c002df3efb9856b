using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.Containers
{
    /// <summary>
    /// Single-channel impedance layout. It is configured the same as the bilateral variant, and
    /// only the control name differs.
    /// </summary>
    public class CfmGraphWithVerticalAxesImpedanceSingle : CfmGraphWithVerticalAxesImpedance
    {
        #region Constructor

        /// <summary>
        /// The base constructor runs first and builds the graph and axes. This InitializeComponent
        /// recolours them.
        /// </summary>
        public CfmGraphWithVerticalAxesImpedanceSingle()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.graphPlaceholder.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftAxis
            // 
            this.leftAxis.AxisColor = Color.FromArgb(24, 48, 126);
            // 
            // rightAxis
            // 
            this.rightAxis.AxisColor = Color.FromArgb(24, 48, 126);
            // 
            // CfmGraphWithVerticalAxesImpedanceSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CfmGraphWithVerticalAxesImpedanceSingle";
            this.graphPlaceholder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Fields & Members

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
