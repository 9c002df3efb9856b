using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CfmShared;
using CfmShared.Helpers;
using CfmShared.Data;

using CfmUI.StateMachine;
using CfmUI.Graphs;

using MessageLog = NLog.LogManager;

namespace CfmUI.Containers
{
    /// <summary>
    /// Bilateral EEG layout. It keeps the parent's tick logic and only sets the axis colours and
    /// the name.
    /// </summary>
    public class CfmGraphWithVerticalAxesEegBilateral : CfmGraphWithVerticalAxesEeg
    {
        #region Constructor

        public CfmGraphWithVerticalAxesEegBilateral()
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
            // Only this class's own container is disposed here. The base disposes its own
            // components afterwards.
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
            // CfmGraphWithVerticalAxesEegBilateral
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CfmGraphWithVerticalAxesEegBilateral";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Fields & Members

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
