using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.Containers
{
    /// <summary>
    /// Bilateral impedance layout. It only sets the axis colours and the autoscale dimensions. Its
    /// tick math is inherited.
    /// </summary>
    public class CfmGraphWithVerticalAxesImpedanceBilateral : CfmGraphWithVerticalAxesImpedance
    {
        #region Constructor

        /// <summary>
        /// The base constructor runs first and creates graphPlaceholder. This InitializeComponent
        /// then suspends and edits it.
        /// </summary>
        public CfmGraphWithVerticalAxesImpedanceBilateral()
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
            // CfmGraphWithVerticalAxesImpedanceBilateral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CfmGraphWithVerticalAxesImpedanceBilateral";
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
