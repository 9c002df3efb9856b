/*
 * Hosts an impedance graph between two vertical axes whose labels are fixed at "0", "10" and "20",
 * placed from the first three entries of the histogram class's DarkLines table. Tick positions
 * depend only on the control size: each entry is scaled by availableHeight/200, and the left axis
 * counts down from a top offset while the right axis counts up from the bottom of the available
 * height. ValueToCoordinate runs a value through the histogram bucket conversion and maps the
 * result into the same height. The properties and the StateController forward to the inner graph
 * and do not subscribe to any events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;

using CfmUI.StateMachine;
using CfmUI.Graphs;

using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Containers
{
    /// <summary>
    /// This is the "graph with axes" control for impedance. It's the same as "GraphWidthVerticalAxesCfmSingle"
    /// (they're both log) but the vertical axes numeration is different.
    /// </summary>
    public class CfmGraphWithVerticalAxesImpedance : CfmGraphWithVerticalAxes, ICfmUIStateControllerHolder
    {
        #region Public Methods & Properties

        /// <summary>
        /// Used to set or get the corresponding stream name for CFM graph. This is the same name we used in the Cfm data object.
        /// </summary>
        [Category("Appearance"),
        Browsable(true)]
        public string StreamId { get { return cfmGraphImpedance.StreamId; } set { cfmGraphImpedance.StreamId = value; } }

        /// <summary>
        /// Gets and sets the watermark image.
        /// </summary>
        [Category("Appearance"),
        Browsable(true)]
        public Image WatermarkImage { get { return cfmGraphImpedance.WatermarkImage; } set { cfmGraphImpedance.WatermarkImage = value; } }

        /// <summary>
        /// Gets and sets the opaque level of the watermark image. 
        /// Must be in the range 0-1.
        /// </summary>
        [Category("Appearance"),
        Browsable(true),
        Description(@"Range from 0 to 1. 0:fully transparent, 1:fully opaque.")]
        public float WatermarkOpaqueLevel { get { return cfmGraphImpedance.WatermarkOpaqueLevel; } set { cfmGraphImpedance.WatermarkOpaqueLevel = value; } }

        /// <summary>
        /// Gets and sets where the inner graph places its watermark image.
        /// </summary>
        [Category("Appearance"),
        Browsable(true)]
        public ContentAlignment WatermarkAlign { get { return cfmGraphImpedance.WatermarkAlign; } set { cfmGraphImpedance.WatermarkAlign = value; } }

        /// <summary>
        /// Gets and sets the size of the watermark image. If one of them is
        /// greater than zero, the image will be sized accordingly.
        /// </summary>
        [Category("Appearance"),
        Browsable(true)]
        public Size WatermarkSize { get { return cfmGraphImpedance.WatermarkSize; } set { cfmGraphImpedance.WatermarkSize = value; } }
        #endregion

        #region Constructor

        /// <summary>
        /// Creates cfmGraphImpedance, which every forwarding property dereferences, so it has to
        /// run before they are used.
        /// </summary>
        public CfmGraphWithVerticalAxesImpedance()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Overrided Methods

        protected override void OnLoad(EventArgs e)
        {
            // The axes take the inner graph's border colour before base.OnLoad runs, so their
            // lines match the graph frame.
            this.leftAxis.AxisColor = this.rightAxis.AxisColor = cfmGraphImpedance.GraphBorderColor;
            base.OnLoad(e);
        }

        #endregion

        #region Overrides of CfmGraphWithVerticalAxes

        /// <summary>
        /// Implements graph with axes, NOTE we use "ClientRectangle" which doesn't include borders, etc.
        /// </summary>
        /// <param name="controlSize"></param>
        public override Dictionary<int, string> LeftAxisTickCalculator(Size controlSize)
        {
            // The 4 reserved pixels match the 2 added to each left tick, leaving space at both
            // ends. Example: height 214 with an offset of 10 leaves 200.
            int availableHeight = controlSize.Height - 4 -
                OlyIMPHistogram.IMP_ZERO_OFFSET;
            int tickPosition = 0;
            Dictionary<int, string> dictTicks = new Dictionary<int, string>();

            // With 200 available pixels and offset 10, an entry of 50 lands at 2+10+50 = 62.
            tickPosition = 2 + OlyIMPHistogram.IMP_ZERO_OFFSET +
                (int)(((double)OlyIMPHistogram.DarkLines[0]) * availableHeight / 200.0);
            // The indexer replaces the label if two entries round to the same pixel.
            dictTicks[tickPosition] = "0";

            tickPosition = 2 + OlyIMPHistogram.IMP_ZERO_OFFSET +
                (int)(((double)OlyIMPHistogram.DarkLines[1]) * availableHeight / 200.0);
            dictTicks[tickPosition] = "10";

            tickPosition = 2 + OlyIMPHistogram.IMP_ZERO_OFFSET +
                (int)(((double)OlyIMPHistogram.DarkLines[2]) * availableHeight / 200.0);
            dictTicks[tickPosition] = "20";

            return dictTicks;
        }

        public override Dictionary<int, string> RightAxisTickCalculator(Size controlSize)
        {
            // Same height formula as the left axis, under another name.
            int controlHeight = controlSize.Height - 4 -
                OlyIMPHistogram.IMP_ZERO_OFFSET;

            int TickPosition = 0;
            Dictionary<int, string> dictTicks = new Dictionary<int, string>();

            // Counted up from the bottom of the available height, with no offset added; the
            // example entry of 50 lands at 200-50 = 150.
            TickPosition = (int)(controlHeight - ((double)OlyIMPHistogram.DarkLines[0]) * controlHeight / 200.0);
            dictTicks[TickPosition] = "0";

            TickPosition = (int)(controlHeight - ((double)OlyIMPHistogram.DarkLines[1]) * controlHeight / 200.0);
            dictTicks[TickPosition] = "10";

            TickPosition = (int)(controlHeight - ((double)OlyIMPHistogram.DarkLines[2]) * controlHeight / 200.0);
            dictTicks[TickPosition] = "20";

            return dictTicks;
        }

        /// <summary>
        /// Creates a new histogram object on each call to get the bucket value.
        /// </summary>
        public override int ValueToCoordinate(Size controlSize, double value)
        {
            OlyIMPHistogram oly = new OlyIMPHistogram();
            double v = oly.ImpedanceDataToHistogramBucket(value);

            int availableHeight = controlSize.Height - 4 -
                OlyIMPHistogram.IMP_ZERO_OFFSET;

            // A bucket of 0 maps to availableHeight and 1 maps to 0; with 200 pixels, 0.25 gives
            // 200-50 = 150. Math.Round rounds halves to even, and the zero offset is not added
            // here.
            return availableHeight - (int)Math.Round(v * availableHeight);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set the corresponding CFM stream name to reflect CFM graph red marks
        /// </summary>
        [Browsable(true),
        Category("CFM"),
        Description("Set the corresponding CFM stream name to reflect CFM graph red marks")]
        public string CorrespondingCfmStream { get { return cfmGraphImpedance.CorrespondingCfmStream; } set { cfmGraphImpedance.CorrespondingCfmStream = value; } }

        /// <summary>
        /// The setter forwards every value, null included, to the inner graph; the tick calculators
        /// never read it.
        /// </summary>
        public virtual CfmUIStateController StateController
        {
            get { return stateController; }
            set
            {
                stateController = value;
                cfmGraphImpedance.StateController = value;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmGraphWithVerticalAxesImpedance));
            System.Drawing.StringFormat WatermarkStringFormat1 = new System.Drawing.StringFormat();
            this.cfmGraphImpedance = new CfmUI.Graphs.CfmGraphImpedance();
            this.graphPlaceholder.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftAxis
            // 
            resources.ApplyResources(this.leftAxis, "leftAxis");
            // 
            // rightAxis
            // 
            resources.ApplyResources(this.rightAxis, "rightAxis");
            // 
            // graphPlaceholder
            // 
            this.graphPlaceholder.Controls.Add(this.cfmGraphImpedance);
            resources.ApplyResources(this.graphPlaceholder, "graphPlaceholder");
            // 
            // cfmGraphImpedance
            // 
            this.cfmGraphImpedance.BackColor = System.Drawing.Color.FromArgb(226, 231, 250);
            this.cfmGraphImpedance.BackStopColor = System.Drawing.Color.FromArgb(173, 188, 239);
            this.cfmGraphImpedance.CaretAlpha = 180;
            this.cfmGraphImpedance.CaretColor = System.Drawing.Color.Red;
            this.cfmGraphImpedance.CaretRectangleAlpha = 80;
            this.cfmGraphImpedance.CaretRectangleShoulder = 2;
            this.cfmGraphImpedance.CorrespondingCfmStream = null;
            this.cfmGraphImpedance.DarkLinesColor = System.Drawing.Color.FromArgb(150, 169, 235);
            resources.ApplyResources(this.cfmGraphImpedance, "cfmGraphImpedance");
            this.cfmGraphImpedance.DrawColor = System.Drawing.Color.Black;
            this.cfmGraphImpedance.FirstSliceLineColor = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmGraphImpedance.ForeColor = System.Drawing.Color.FromArgb(250, 245, 216);
            this.cfmGraphImpedance.GapAlpha = 127;
            this.cfmGraphImpedance.GapStartColor = System.Drawing.Color.FromArgb(247, 240, 196);
            this.cfmGraphImpedance.GapStopColor = System.Drawing.Color.FromArgb(239, 227, 146);
            this.cfmGraphImpedance.GraphBorderColor = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmGraphImpedance.LightLinesColor = System.Drawing.Color.FromArgb(220, 226, 248);
            this.cfmGraphImpedance.MarkersBackgroundAlpha = 30;
            this.cfmGraphImpedance.MarkersBackgroundShoulder = 2;
            this.cfmGraphImpedance.MarkersColor = System.Drawing.Color.Green;
            this.cfmGraphImpedance.MarkersDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.cfmGraphImpedance.MarkersLineAlpha = 200;
            this.cfmGraphImpedance.Name = "cfmGraphImpedance";
            this.cfmGraphImpedance.StateController = null;
            this.cfmGraphImpedance.StreamId = null;
            this.cfmGraphImpedance.WarninArea1Color = System.Drawing.Color.Red;
            this.cfmGraphImpedance.WarninArea2Color = System.Drawing.Color.Red;
            this.cfmGraphImpedance.WatermarkAlign = System.Drawing.ContentAlignment.BottomRight;
            this.cfmGraphImpedance.WatermarkFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Italic);
            this.cfmGraphImpedance.WatermarkImage = null;
            this.cfmGraphImpedance.WatermarkOpaqueLevel = 0.5F;
            this.cfmGraphImpedance.WatermarkSize = new System.Drawing.Size(0, 0);
            WatermarkStringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            WatermarkStringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            WatermarkStringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            WatermarkStringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.cfmGraphImpedance.WatermarkStringFormat = WatermarkStringFormat1;
            // 
            // CfmGraphWithVerticalAxesImpedance
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CfmGraphWithVerticalAxesImpedance";
            this.graphPlaceholder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Fields & Members

        /// <summary>
        /// Kept only so the getter can return what was assigned.
        /// </summary>
        private CfmUIStateController stateController = null;

        private System.ComponentModel.IContainer components;
        private CfmUI.Graphs.CfmGraphImpedance cfmGraphImpedance;

        #endregion


    }
}
