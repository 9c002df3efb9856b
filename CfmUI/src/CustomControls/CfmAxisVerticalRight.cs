using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NLog;

using CfmUI.DataModel;
using CfmUI.Properties;

namespace CfmUI.CustomControls
{
	/// <summary>
	/// Vertical EEG axis.
	/// </summary>
	public class CfmAxisVerticalRight : CfmAxisVertical, ICfmSnapshot
	{
		/// <summary>
		/// Shared by all instances of this axis.
		/// </summary>
		private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Container for components
		/// </summary>
		private IContainer components = null;

		// true, when taking snapshot
		protected bool paintSnapshot = false;

		/// <summary>
		/// Coordinate representing live pen position.
		/// </summary>
		private int penCoordinate = -1;


		//============================================================================
		#region Construct & Destroy

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CfmAxisVerticalRight()
		{
			// The base constructor has already set the paint styles before this runs.
			InitializeComponent();
		}

		#endregion // Construct & Destroy


		//============================================================================
		#region Control appearance

		/// <summary>
		/// Update live pen position.
		/// </summary>
		/// <param name="value">New value. If less than 0, live pen will be hidden.</param>
		public void UpdateLivePenPosition( double value )
		{
			// if value less than 0, draw "hidden" pen
			if( value < 0 )
				penCoordinate = -1;
			else
				penCoordinate = ValueToCoordinate( value );

			// Refresh repaints immediately, so calling this at a high rate repaints the control at
			// that rate.
			Refresh();
		}

		/// <summary>
		/// Override.
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint( PaintEventArgs pe )
		{
			// save transformation
			GraphicsContainer gc = pe.Graphics.BeginContainer();

			// call base
			base.OnPaint( pe );

			// restore transform
			pe.Graphics.EndContainer( gc );

			// draw live pen
			if( !paintSnapshot && penCoordinate >= 0 )
				DrawLivePen( pe.Graphics, penCoordinate );
		}

		/// <summary>
		/// Overriden.
		/// </summary>
		/// <param name="graphics"></param>
		protected override void AdjustTransform( Graphics graphics )
		{
			// Shifting by Width then rotating 90 degrees maps base X onto control Y and base Y
			// onto control width, so the base axis line at Y = Width - 1 lands near the left edge.
			graphics.TranslateTransform( Width, 0 );
			graphics.RotateTransform( 90 );
		}

		/// <summary>
		/// Overriden.
		/// </summary>
		/// <param name="controlSize"></param>
		/// <returns></returns>
		protected override Dictionary<int,string> CalculateTicks( Size controlSize )
		{
			Dictionary< int, string > ticks = null;
			// Ticks come only from a parent implementing ICfmAxesTicksProvider; with any other
			// parent no labels are drawn.
			ICfmAxesTicksProvider ticksProvider = Parent as ICfmAxesTicksProvider;
			if( ticksProvider != null )
				ticks = ticksProvider.RightAxisTickCalculator( controlSize );
			return ticks;
		}

		/// <summary>
		/// Converts <paramref name="value"/> to axis coordinates using this graph device as
		/// reference.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected int ValueToCoordinate( double value )
		{
			// verify that graph provider is avail
			ICfmAxesTicksProvider graphProvider = Parent as ICfmAxesTicksProvider;
			// -1 is the hidden-pen marker, so without a provider the pen is never drawn.
			if( graphProvider == null )
				return -1;

			return graphProvider.ValueToCoordinate( Size, value );
		}

		/// <summary>
		/// Draws live pen graphics.
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="coordinate"></param>
		protected void DrawLivePen( Graphics graphics, int coordinate )
		{
			if( graphics == null )
				throw new ArgumentNullException();

			// check coordinate
			if( coordinate < 0 )
				return;

			// check resource
			Image liveImage = Resources.livepen;
			if( liveImage == null )
				return;

			// Centres the image on the coordinate, e.g. a 9 px image at coordinate 50 starts at
			// 45.
			int liveYOffset = (liveImage.Height + 1) / 2;
			int liveYCoordinate = coordinate - liveYOffset;
			// Clamps so the whole image stays inside the control at both ends; if the image is
			// taller than the control it ends up at a negative Y.
			if( liveYCoordinate < 0 )
				liveYCoordinate = 0;
			else if( liveYCoordinate + liveImage.Height > Height )
				liveYCoordinate = Height - liveImage.Height;
			// Drawn after the base transform is popped, so this uses untransformed control
			// coordinates.
			graphics.DrawImage( liveImage, 0, liveYCoordinate );
		}

		#endregion // Control appearance


		//============================================================================
		#region ICfmSnapshot Members

		public void TakeSnapshot( Bitmap canvas, Rectangle targetBounds, object param )
		{
			// launch snapshot capture
			paintSnapshot = true;
			// paintSnapshot suppresses the live pen while capturing; it is not reset if
			// DrawControlSelf throws.
			CfmSnapshot.DrawControlSelf( this, canvas, targetBounds );
			paintSnapshot = false;
		}

		/// <summary>
		/// The snapshot is always the current control size, regardless of param.
		/// </summary>
		public Size MeasureSnapshot( object param )
		{
			return Size;
		}

		/// <summary>
		/// Capture needs a window handle; before creation this returns false.
		/// </summary>
		public bool CanTakeSnapshot( object param )
		{
			return IsHandleCreated;
		}

		#endregion // ICfmSnapshot Members


		//============================================================================
		#region Utils

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// ist the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion // Utils
	}
}
