/*
 * Hosts an EEG graph between two vertical axes and labels those axes from the EEG scaler held in
 * the state controller's data. Assigning StateController passes it to the inner graph and
 * subscribes to the scaler's factor and mode events, whose shared handler repaints both axes and
 * the graph. Both tick calculators go through GetTicksParameters, which turns the client height
 * into a scale and a rounded maximum, then place three labels: "0" at the vertical centre and the
 * negative and positive maximum at equal distances on either side. No ticks come out until a
 * controller with data is assigned, or while the scaler reports its gridlines as not visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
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
    /// This is the "graph with axes" control for EEG. It uses the EEG scaler to dynamically
    /// change the vertical interval for the tick axes. Also the vertical axes have zeroes at
    /// the middle of the graph.
    /// </summary>
    /// 
    public class CfmGraphWithVerticalAxesEeg : CfmGraphWithVerticalAxes, ICfmUIStateControllerHolder
    {
        #region Constructor

        /// <summary>
        /// Defualt c'tor
        /// </summary>
        public CfmGraphWithVerticalAxesEeg()
            : base()
        {
            // Creates cfmGraphEeg and adds it to graphPlaceholder; StreamId and EegGraph
            // dereference that field, so it has to run first.
            InitializeComponent();
        }

        #endregion

        #region Public Methods & Properties

        [Browsable(false)]
        public CfmGraphEeg EegGraph { get { return cfmGraphEeg; } }

        /// <summary>
        /// Used to set or get the corresponding stream name for CFM graph. This is the same name we used in the Cfm data object.
        /// </summary>
        [Category("Appearance"),
        Browsable(true)]
        public string StreamId { get { return cfmGraphEeg.StreamId; } set { cfmGraphEeg.StreamId = value; } }

        #endregion

        #region Protected Overrided Methods

        protected override void OnLoad(EventArgs e)
        {
            // The axes take the inner graph's border colour before base.OnLoad runs, so their
            // lines match the graph frame.
            this.leftAxis.AxisColor = this.rightAxis.AxisColor = cfmGraphEeg.GraphBorderColor;

            base.OnLoad(e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Raised when EegSglaer's scaling factor has been changed.
        /// Causes refreshing the graph.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EegScaler_ScalingParameterChanged(object sender, EventArgs e)
        {
            // Handles both scaler events, so a new factor or a new mode repaints the axes labels
            // and the trace together.
            this.leftAxis.Refresh();
            this.rightAxis.Refresh();
            this.cfmGraphEeg.Refresh();
        }

        #endregion

        #region Overrides of CfmGraphWithVerticalAxes

        /// <summary>
        /// Implements graph with axes, NOTE we use "ClientRectangle" which doesn't include borders, etc.
        /// </summary>
        /// <param name="controlSize"></param>
        public override Dictionary<int, string> LeftAxisTickCalculator(Size controlSize)
        {
            Dictionary<int, string> dictTicks = new Dictionary<int, string>();

            // Without a controller and its data, GetTicksParameters would dereference null, so an
            // empty dictionary is returned instead.
            if ((stateController == null) || (stateController.Data == null))
                return dictTicks;
            double adjustedMaxY, verticalInterval;
            bool isVisible = GetTicksParameters(out adjustedMaxY, out verticalInterval);
            if (!isVisible) return dictTicks;
            // Example: height 200, scaleY 2e6 and adjustedMaxY 40 give an offset of 40*2e6/1e6 =
            // 80, so "-40" goes at 100-80+2 = 22, "0" at 100 and "40" at 178. The indexer is used
            // rather than Add, so a position that coincides with an earlier one replaces its label
            // instead of throwing.
            dictTicks[(int)(controlSize.Height / 2 - adjustedMaxY * verticalInterval / 1e6 + TICK_MARGIN)] = (-(int)adjustedMaxY).ToString();
            dictTicks[(controlSize.Height / 2)] = "0";
            dictTicks[(int)(controlSize.Height / 2 + adjustedMaxY * verticalInterval / 1e6 - TICK_MARGIN)] = ((int)adjustedMaxY).ToString();

            return dictTicks;
        }

        /// <summary>
        /// Returns the scaler's visibility flag; adjustedMaxY is in units scaled by 1e6 and scaleY
        /// converts them back to pixels, which is why callers multiply by scaleY/1e6.
        /// </summary>
        private bool GetTicksParameters(out double adjustedMaxY, out double scaleY)
        {
            // A height of 200 gives 200-4-14 = 182 usable pixels.
            float availableHeight = ClientRectangle.Height - 2 * TICK_MARGIN - 14;
            // Adding 0.5 before the int cast rounds half up: 182 gives 91, and 181 also gives 91.
            double halfAvailableHeight = (int)(availableHeight / 2.0 + 0.5);

            // get scalign factor and halfAvailableHeight
            scaleY = this.StateController.Data.EegScaler.GetScalingFactor(halfAvailableHeight);
            // Dividing pixels by the factor gives the value span that half the height covers.
            halfAvailableHeight = halfAvailableHeight / scaleY;

            return this.StateController.Data.EegScaler.GetGridlines(halfAvailableHeight * 1e6, out adjustedMaxY, out double _);
        }

        public override Dictionary<int, string> RightAxisTickCalculator(Size controlSize)
        {
            Dictionary<int, string> dictTicks = new Dictionary<int, string>();

            if ((stateController == null) || (stateController.Data == null))
                return dictTicks;
            double adjustedMaxY, verticalInterval;
            bool isVisible = GetTicksParameters(out adjustedMaxY, out verticalInterval);
            if (!isVisible) return dictTicks;
            // Mirror of the left axis: the negative label sits at the larger coordinate, so the
            // same example puts "-40" at 178 and "40" at 22.
            dictTicks[(int)(controlSize.Height / 2 + adjustedMaxY * verticalInterval / 1e6 - TICK_MARGIN)] = (-(int)adjustedMaxY).ToString();
            dictTicks[(controlSize.Height / 2)] = "0";
            dictTicks[(int)(controlSize.Height / 2 - adjustedMaxY * verticalInterval / 1e6 + TICK_MARGIN)] = ((int)adjustedMaxY).ToString();

            return dictTicks;
        }

        #endregion

        #region ICfmUIStateControllerHolder Member

        /// <summary>
        /// Gets or sets CfmUIStateControler object that is used to control the rendering to refresh ui objects.
        /// </summary>
        public CfmUIStateController StateController
        {
            get { return stateController; }
            set
            {
                // Assigning null only clears the field; the inner graph keeps its controller and
                // no handlers are removed.
                stateController = value;
                if (stateController != null)
                {
                    cfmGraphEeg.StateController = stateController;
                    // Assumes the controller already has Data and an EegScaler when it is
                    // assigned; there is no null check here.
                    stateController.Data.EegScaler.ScalingFactorChanged += new EventHandler(EegScaler_ScalingParameterChanged);
                    // Delegate variance lets the EventArgs-typed handler serve this generic event
                    // as well.
                    this.StateController.Data.EegScaler.ScalingModeChanged += new EventHandler<CfmSingleParameterEventArgs<ECfmEegScalingMode>>(EegScaler_ScalingParameterChanged);
                }
            }
        }

        /// <summary>
        /// Stays null until assigned; the tick calculators test it.
        /// </summary>
        private CfmUIStateController stateController = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmGraphWithVerticalAxesEeg));
            System.Drawing.StringFormat WatermarkStringFormat1 = new System.Drawing.StringFormat();
            this.cfmGraphEeg = new CfmUI.Graphs.CfmGraphEeg();
            this.graphPlaceholder.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphPlaceholder
            //
            this.graphPlaceholder.Controls.Add(this.cfmGraphEeg);
            //
            // cfmGraphEeg
            // 
            this.cfmGraphEeg.BackColor = System.Drawing.Color.FromArgb(226, 231, 250);
            this.cfmGraphEeg.BackStopColor = System.Drawing.Color.FromArgb(173, 188, 239);
            this.cfmGraphEeg.CaretAlpha = 180;
            this.cfmGraphEeg.CaretColor = System.Drawing.Color.Red;
            this.cfmGraphEeg.CaretRectangleAlpha = 80;
            this.cfmGraphEeg.CaretRectangleShoulder = 2;
            this.cfmGraphEeg.DarkLinesColor = System.Drawing.Color.FromArgb(150, 169, 235);
            resources.ApplyResources(this.cfmGraphEeg, "cfmGraphEeg");
            this.cfmGraphEeg.DrawColor = System.Drawing.Color.Black;
            this.cfmGraphEeg.FirstSliceLineColor = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmGraphEeg.ForeColor = System.Drawing.Color.FromArgb(250, 245, 216);
            this.cfmGraphEeg.GapAlpha = 127;
            this.cfmGraphEeg.GapStartColor = System.Drawing.Color.FromArgb(247, 240, 196);
            this.cfmGraphEeg.GapStopColor = System.Drawing.Color.FromArgb(239, 227, 146);
            this.cfmGraphEeg.GraphBorderColor = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmGraphEeg.LightLinesColor = System.Drawing.Color.FromArgb(220, 226, 248);
            this.cfmGraphEeg.MarkersBackgroundAlpha = 30;
            this.cfmGraphEeg.MarkersBackgroundShoulder = 2;
            this.cfmGraphEeg.MarkersColor = System.Drawing.Color.Green;
            this.cfmGraphEeg.MarkersDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.cfmGraphEeg.MarkersLineAlpha = 200;
            this.cfmGraphEeg.Name = "cfmGraphEeg";
            this.cfmGraphEeg.StateController = null;
            this.cfmGraphEeg.StreamId = "Left";
            this.cfmGraphEeg.WarninArea1Color = System.Drawing.Color.Red;
            this.cfmGraphEeg.WarninArea2Color = System.Drawing.Color.DarkViolet;
            this.cfmGraphEeg.WatermarkFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Italic);
            WatermarkStringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            WatermarkStringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            WatermarkStringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            WatermarkStringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.cfmGraphEeg.WatermarkStringFormat = WatermarkStringFormat1;
            // 
            // CfmGraphWithVerticalAxesEeg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmGraphWithVerticalAxesEeg";
            this.graphPlaceholder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Fields & Members

        private System.ComponentModel.IContainer components;
        private Graphs.CfmGraphEeg cfmGraphEeg;

        /// <summary>
        /// Pixels by which the outer ticks are pulled inward; it is also subtracted twice from the
        /// usable height.
        /// </summary>
        public const int TICK_MARGIN = 2;

        #endregion
    }

}
