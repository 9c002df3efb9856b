/*
 * Hosts a CfmGraphIBI in the base class's placeholder and exposes the graph's stream id and
 * watermark settings as pass-through properties. This class keeps no copy of them. On load the
 * axes take the graph's border colour. The tick and coordinate methods are replaced with a scale
 * taken from CfmIBITrending, so the axes label only the three DarkLines rows. The StateController
 * setter keeps this control and the inner graph pointing at the same controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CfmUI.CustomControls;
using CfmUI.StateMachine;
using CfmUI.Graphs;
using CfmUI.DataModel;

namespace CfmUI.Containers
{
	public partial class CfmGraphWithVerticalAxesIBI : CfmGraphWithVerticalAxes, ICfmUIStateControllerHolder
	{
		#region Private Section
		#endregion Private Section

		#region Public Section
		[Category("Appearance"), Browsable(true)]
        public String StreamId
        {
            get
            {
                // Reads and writes go straight to the inner graph, so the value set in the
                // designer lives only there.
                return cfmGraphIBI.StreamId;
            }
            set
            {
                cfmGraphIBI.StreamId = value;
            }
        }

        [Category("Appearance"), Browsable(true)]
        public Image WatermarkImage
        {
            get
            {
                return this.cfmGraphIBI.WatermarkImage;
            }
            set
            {
                this.cfmGraphIBI.WatermarkImage = value;
            }
        }
        [Category("Appearance"), Browsable(true), Description("Range from 0 to 1. 0:fully transparent, 1:fully opaque.")]
        public float WatermarkOpaqueLevel
        {
            get
            {
                return this.cfmGraphIBI.WatermarkOpaqueLevel;
            }
            set
            {
                this.cfmGraphIBI.WatermarkOpaqueLevel = value;
            }
        }
        [Category("Appearance"), Browsable(true)]
        public ContentAlignment WatermarkAlign
        {
            get
            {
                return this.cfmGraphIBI.WatermarkAlign;
            }
            set
            {
                this.cfmGraphIBI.WatermarkAlign = value;
            }
        }

        [Category("Appearance"), Browsable(true)]
        public Size WatermarkSize
        {
            get
            {
                return this.cfmGraphIBI.WatermarkSize;
            }
            set
            {
                this.cfmGraphIBI.WatermarkSize = value;
            }
        }
		public CfmGraphWithVerticalAxesIBI()
		{
			InitializeComponent();
		}
		#endregion Public Section

		#region Event Handlers
		protected override void OnLoad(EventArgs e)
		{
			// Done before base.OnLoad, so any Load handler already sees the matching axis colours.
			this.leftAxis.AxisColor = this.rightAxis.AxisColor = this.cfmGraphIBI.GraphBorderColor;
			base.OnLoad(e);
		}
		#endregion Event Handlers

		#region Protected Section
		#endregion Protected Section

		#region Public Methods
		/// <summary>
		/// Keys are pixel rows and labels are fixed to DarkLines[0..2]. Positions are scaled from a
		/// 200-unit reference to this.Height, not to controlSize. For example, a DarkLines value of
		/// 100 at Height 400 gives key 200. If two scaled lines land on the same pixel, the later
		/// label is kept.
		/// </summary>
		public override Dictionary<Int32, String> LeftAxisTickCalculator(Size controlSize)
		{
			Dictionary<Int32, String> d = new Dictionary<int, string>();
			int dict_key = 0;

			// Only the "0" label gets the +2 offset. The other two sit exactly on the scaled line.
			dict_key = (int)((double)CfmIBITrending.DarkLines[0] * this.Height / 200) + 2;
			d[dict_key] = "0";

			dict_key = (int)((double)CfmIBITrending.DarkLines[1] * this.Height / 200);
			d[dict_key] = "150";

			dict_key = (int)((double)CfmIBITrending.DarkLines[2] * this.Height / 200);
			d[dict_key] = "300";

			return d;
		}

		public override Dictionary<int, String> RightAxisTickCalculator(Size controlSize)
		{
			Dictionary<int, String> d = new Dictionary<int, string>();
			int dict_key = 0;
			// Rows are counted up from the bottom of controlSize, mirroring the left axis.
			// Example: controlSize.Height 400, Height 400 and DarkLines[1] of 100 give 400 - 200 =
			// 200. The "0" label is pulled up by 2 to match the left axis's +2.
			dict_key = controlSize.Height - (int)((double)CfmIBITrending.DarkLines[0] * this.Height / 200) - 2;
			d[dict_key] = "0";

			dict_key = controlSize.Height - (int)((double)CfmIBITrending.DarkLines[1] * this.Height / 200);
			d[dict_key] = "150";

			dict_key = controlSize.Height - (int)((double)CfmIBITrending.DarkLines[2] * this.Height / 200);
			d[dict_key] = "300";

			return d;
		}

		public override int ValueToCoordinate(Size controlSize, double value)
		{
			// Uses the same 200-unit scaling and truncation as the right-axis ticks, but with a
			// 4-pixel offset. Example: MapToScreen of 50, Height 200 and controlSize.Height 200
			// give 200 - 50 - 4 = 146.
			return controlSize.Height - (int)((double)CfmIBITrending.MapToScreen(value) * this.Height / 200) - 4;
		}
		#endregion Public Methods

		#region Protected Methods
		#endregion Protected Methods

		#region Properties
		private CfmUIStateController stateController = null;
		public virtual CfmUIStateController StateController
		{
			get { return stateController; }
			set
			{
				// Both fields are set together, so a null here also clears the graph's controller.
				stateController = value;
				this.cfmGraphIBI.StateController = value;
			}
		}
		#endregion Properties
	}
}
