using System;
using System.Windows.Forms;
using System.ComponentModel;

using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;

using CfmUI.StateMachine;
using CfmUI.Graphs;

using MessageLog = NLog.LogManager;

namespace CfmUI.Containers
{
    /// <summary>
    /// Single-channel variant of the EEG graph with vertical axes.
    /// </summary>
    public class CfmGraphWithVerticalAxesEegSingle : CfmGraphWithVerticalAxesEeg
    {
        #region Constructor

        /// <summary>
        /// Defualt c'tor
        /// </summary>
        public CfmGraphWithVerticalAxesEegSingle()
            : base()
        {
            // The base constructor has already built the graph and axes. This call only creates
            // this level's component container.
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion

        #region Fields & Members

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
