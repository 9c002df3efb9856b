/*
 * Provides the cross CFM graph container. It builds left- and right-axis tick labels (0, 5, 10,
 * 25, 50, 100) from OlyCFMHistogram.DarkLines, scaling each value from a 200-unit height to the
 * control's Height. The right axis mirrors the left positions against the given control height. On
 * load it applies the user's ShowAdditionalGridlinesOnCross setting to the graph.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Containers
{
    public class CfmGraphWithVerticalAxesCfmSingle : CfmGraphWithVerticalAxesCfm
    {
        #region Constructor

        public CfmGraphWithVerticalAxesCfmSingle()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        #endregion

        #region Overrides of CfmGraphWithVerticalAxesCfm

        /// <summary>
        /// Returns a map from pixel position to label text, one entry per dark line from index 0 to
        /// 5.
        /// </summary>
        public override Dictionary<int, string> LeftAxisTickCalculator(Size controlSize)
        {
            int TickPosition = 0;
            // Positions are dictionary keys, so two dark lines that round to the same pixel share
            // one key and the later label is kept. This can happen on a very short control.
            Dictionary<int, string> dictTicks = new Dictionary<int, string>();

            // The scaling uses this.Height rather than controlSize. For example, a DarkLines value
            // of 100 on a control 300 pixels high gives (int)(100*300/200.0) = 150.
            TickPosition = (int)(((double)OlyCFMHistogram.DarkLines[0]) * this.Height / 200.0);
            dictTicks[TickPosition] = "0";

            TickPosition = (int)(((double)OlyCFMHistogram.DarkLines[1]) * this.Height / 200.0);
            dictTicks[TickPosition] = "5";

            TickPosition = (int)(((double)OlyCFMHistogram.DarkLines[2]) * this.Height / 200.0);
            dictTicks[TickPosition] = "10";

            TickPosition = (int)(((double)OlyCFMHistogram.DarkLines[3]) * this.Height / 200.0);
            dictTicks[TickPosition] = "25";

            TickPosition = (int)(((double)OlyCFMHistogram.DarkLines[4]) * this.Height / 200.0);
            dictTicks[TickPosition] = "50";

            // Only the "100" tick is moved, 4 pixels toward zero, after scaling.
            TickPosition = (int)(((double)OlyCFMHistogram.DarkLines[5]) * this.Height / 200.0) - 4;
            dictTicks[TickPosition] = "100";

            return dictTicks;
        }

        public override Dictionary<int, string> RightAxisTickCalculator(Size controlSize)
        {
            int TickPosition = 0;
            Dictionary<int, string> dictTicks = new Dictionary<int, string>();

            // Each position is mirrored as controlSize.Height minus the scaled value, e.g. 300 -
            // 150 = 150 for the example above. Because the scaled part still uses this.Height, the
            // two axes line up only when controlSize.Height equals this.Height.
            TickPosition = controlSize.Height - (int)(((double)OlyCFMHistogram.DarkLines[0]) * this.Height / 200.0);
            dictTicks[TickPosition] = "0";

            TickPosition = controlSize.Height - (int)(((double)OlyCFMHistogram.DarkLines[1]) * this.Height / 200.0);
            dictTicks[TickPosition] = "5";

            TickPosition = controlSize.Height - (int)(((double)OlyCFMHistogram.DarkLines[2]) * this.Height / 200.0);
            dictTicks[TickPosition] = "10";

            TickPosition = controlSize.Height - (int)(((double)OlyCFMHistogram.DarkLines[3]) * this.Height / 200.0);
            dictTicks[TickPosition] = "25";

            TickPosition = controlSize.Height - (int)(((double)OlyCFMHistogram.DarkLines[4]) * this.Height / 200.0);
            dictTicks[TickPosition] = "50";

            // The +4 here is the mirrored form of the -4 applied to the left-axis "100" tick.
            TickPosition = controlSize.Height - (int)(((double)OlyCFMHistogram.DarkLines[5]) * this.Height / 200.0) + 4;
            dictTicks[TickPosition] = "100";

            return dictTicks;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This runs after base.OnLoad so that the user setting replaces the
            // DrawAdditionalGridlines value the designer code gave the graph.
            CfmGraph.DrawAdditionalGridlines = CfmShared.SharedSettings.CommonUserSettings.ShowAdditionalGridlinesOnCross;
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
            // CfmGraphWithVerticalAxesCfmSingle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            DrawAdditionalGridlines = true;
            this.Name = "CfmGraphWithVerticalAxesCfmSingle";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Fields & Members

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
