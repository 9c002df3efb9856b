/*
 * Wraps a CfmGraphCfm between a left and a right axis and forwards its stream id, the
 * additional-gridline flag, the state controller and scoring-event channel registration to it. The
 * bilateral subclass overrides both tick calculators to label 0, 5, 10, 25 and 100 at the
 * OlyCFMHistogram.DarkLines positions. Those positions are scaled by the container's Height over
 * 200; the left axis counts from the top and the right axis is mirrored from the bottom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CfmUI.StateMachine;
using CfmUI.Graphs;

using NLog;
using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Containers
{
    public partial class CfmGraphWithVerticalAxesCfm : CfmGraphWithVerticalAxes, ICfmUIStateControllerHolder
    {
        #region Graph Container-Related
        // Exports the CfmGraphCfm as a separate read-only property
        [Browsable(false)]
        public CfmGraphCfm CfmGraph
        {
            get { return this.cfmGraphCfm; }
        }

        [Category("Appearance")]
        [Browsable(true)]
        public String StreamId
        {
            get { return this.cfmGraphCfm.StreamId; }
            set { this.cfmGraphCfm.StreamId = value; }
        }
        #endregion

        #region Constructors
        public CfmGraphWithVerticalAxesCfm()
        {
            InitializeComponent();
        }
        #endregion

        #region Graph Overrides

        protected override void OnLoad(EventArgs e)
        {
            // The axes are coloured like the graph's border, read when the control loads.
            leftAxis.AxisColor = rightAxis.AxisColor = cfmGraphCfm.GraphBorderColor;

            base.OnLoad(e);
        }
        #endregion

        [Browsable(true)]
        public Boolean DrawAdditionalGridlines
        {
            get { return cfmGraphCfm.DrawAdditionalGridlines; }
            set { cfmGraphCfm.DrawAdditionalGridlines = value; }
        }

        #region StateController-related
        // CfmUIStateController for CfmUI.StateMachine.ICfmUIStateControllerHolder support
        private CfmUIStateController stateController = null;

        // State controller, passed on to the hosted CfmGraphCfm
        public virtual CfmUIStateController StateController
        {
            get { return this.stateController; }
            set
            {
                // The same controller instance goes to the hosted graph, so both hold one
                // controller. Setting CfmGraph.StateController directly would leave this field
                // unchanged.
                this.stateController = value;
                cfmGraphCfm.StateController = value;
            }
        }
        #endregion

        #region ScoringEventTypeChannel-related
        public void AddScoringEventStreamChannel(String streamName, String channelName)
        {
            // Forwarded unchanged; the hosted graph keeps the stream-to-channel mapping.
            this.cfmGraphCfm.AddScoringEventStreamChannel(streamName, channelName);
        }
        #endregion
    }

    public partial class CfmGraphWithVerticalAxesCfmBilateral : CfmGraphWithVerticalAxesCfm
    {
        #region Constructors
        public CfmGraphWithVerticalAxesCfmBilateral()
        {
            InitializeComponent();
        }
        #endregion

        #region Y Tick mark calculators
        /// <summary>
        /// Scales each DarkLines entry by Height/200. Example: an entry of 50 on a 120-pixel
        /// control gives pixel 30. Entry 4 gets no label. The "0" tick moves down 2 px and "100" up
        /// 6 px. If two ticks round to one pixel, the later label is kept.
        /// </summary>
        public override Dictionary<Int32, string> LeftAxisTickCalculator(Size controlSize)
        {
            int position = 0;
            Dictionary<Int32, string> ticks = new Dictionary<Int32, string>();

            // The (int) cast truncates: an entry of 50 on a 121-pixel container gives 30.25, so
            // 30, and "0" then lands at 30 + 2 = 32. The scale uses this.Height, not controlSize.
            position = (int)(OlyCFMHistogram.DarkLines[0] * this.Height / 200d) + 2;
            ticks[position] = "0";

            position = (int)(OlyCFMHistogram.DarkLines[1] * this.Height / 200d);
            ticks[position] = "5";

            position = (int)(OlyCFMHistogram.DarkLines[2] * this.Height / 200d);
            ticks[position] = "10";

            position = (int)(OlyCFMHistogram.DarkLines[3] * this.Height / 200d);
            ticks[position] = "25";

            position = (int)(OlyCFMHistogram.DarkLines[5] * this.Height / 200d) - 6;
            ticks[position] = "100";

            return ticks;
        }

        /// <summary>
        /// Mirrors the left axis: each scaled offset is subtracted from controlSize.Height, so
        /// positions count up from the bottom and the 2 px and 6 px nudges change sign. Example:
        /// with controlSize.Height and Height both 120, an entry of 50 gives 120 - 30 = 90.
        /// </summary>
        public override Dictionary<Int32, string> RightAxisTickCalculator(Size controlSize)
        {
            int position = 0;
            Dictionary<Int32, string> ticks = new Dictionary<Int32, string>();

            // The scale uses this.Height while the flip uses controlSize.Height, so if the two
            // differ every tick moves by that difference.
            position = controlSize.Height - (int)(OlyCFMHistogram.DarkLines[0] * this.Height / 200d) - 2;
            ticks[position] = "0";

            position = controlSize.Height - (int)(OlyCFMHistogram.DarkLines[1] * this.Height / 200d);
            ticks[position] = "5";

            position = controlSize.Height - (int)(OlyCFMHistogram.DarkLines[2] * this.Height / 200d);
            ticks[position] = "10";

            position = controlSize.Height - (int)(OlyCFMHistogram.DarkLines[3] * this.Height / 200d);
            ticks[position] = "25";

            // On the mirrored axis, +6 moves "100" down, toward the inside of the scale.
            position = controlSize.Height - (int)(OlyCFMHistogram.DarkLines[5] * this.Height / 200d) + 6;
            ticks[position] = "100";
            return ticks;
        }
        #endregion
    }
}
