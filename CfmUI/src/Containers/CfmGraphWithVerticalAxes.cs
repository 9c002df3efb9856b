/*
 * User control that lays out a graph panel between a left and a right vertical axis, and gives
 * those axes their tick positions and value-to-pixel mapping. By default both tick calculators
 * return empty dictionaries, and values are mapped through a histogram bucket. Subclasses override
 * these methods for their own scales.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.CustomControls;
using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Containers
{
	public partial class CfmGraphWithVerticalAxes : UserControl, ICfmAxesTicksProvider
	{
		[Category("Appearance"), Browsable(true)]
		public string LivePenStreamId { get; set; }

		public CfmGraphWithVerticalAxes()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Refreshes the graph in the placeholder too: Mono's Refresh repaints the control's own
		/// children but not theirs.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			foreach (Control graph in graphPlaceholder.Controls)
				graph.Refresh();
		}

		public void UpdateLivePenPosition(CfmLivePenData penData)
		{
			// Pen updates for any other stream are ignored, so only the right axis of the matching
			// graph moves.
			if (penData.ViewId == this.LivePenStreamId)
			{
				this.rightAxis.UpdateLivePenPosition(penData.Value);
			}
		}
		
		public virtual Dictionary<Int32, String> LeftAxisTickCalculator(Size controlSize)
		{
			return new Dictionary<Int32, String>();
		}

		public virtual Dictionary<Int32, String> RightAxisTickCalculator(Size controlSize)
		{
			return new Dictionary<Int32, String>();
		}

		/// <summary>
		/// Leaves a 2-pixel margin at the top and bottom. With Height 200 and a bucket of 0.5:
		/// trendControlHeight is 196, round(98) is 98, and 200 - 98 - 2 = 100. A bucket of 0 gives
		/// 198 and a bucket of 1 gives 2.
		/// </summary>
		public virtual int ValueToCoordinate(Size controlSize, double value)
		{
			OlyCFMHistogram h = new OlyCFMHistogram();
			double y = h.CfmDataToHistogramBucket(value);
			int trendControlHeight = controlSize.Height - 4;

			return controlSize.Height - (int)Math.Round(y * trendControlHeight) - 2;
		}
	}
}
