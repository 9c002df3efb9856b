using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.CustomControls
{
	/// <summary>
	/// Abstract base for EEG, RR and ETCO2 time axes.
	/// </summary>
	public abstract class CfmAxisVertical : Control
	{
		/// <summary>
		/// Pen width of the axis line in pixels; the line is drawn at the last pixel row in rotated
		/// space, so half the pen falls outside the control.
		/// </summary>
		protected const int BORDER_SIZE = 2;

		/// <summary>
		/// Container for components
		/// </summary>
		private IContainer components = null;


		//============================================================================
		#region Construct & destroy

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CfmAxisVertical()
		{
			InitializeComponent();
			// OptimizedDoubleBuffer with AllPaintingInWmPaint keeps the axis from flickering on
			// frequent refreshes from live pen updates.
			SetStyle( 
				ControlStyles.UserPaint | 
				ControlStyles.SupportsTransparentBackColor | 
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.OptimizedDoubleBuffer, 
				true );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed container is released here; the base class releases the window
			// handle.
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion // Construct & destroy


		//============================================================================
		#region Properties

		/// <summary>
		/// All ticks color.
		/// </summary>
		[ Browsable(true), Description("Vertical axis color") ]
		public Color AxisColor 
		{
			get { return axisColor; }
			set
			{
				axisColor = value;
				// Refresh repaints synchronously, so setting the color on a hidden or handle-less
				// control costs nothing visible but runs immediately otherwise.
				Refresh();
			}
		}
		private Color axisColor = Color.DarkOliveGreen;

		/// <summary>
		/// Tick labels color.
		/// </summary>
		[ Category("Appearance"), Description("Tick labels color") ]
		public override Color ForeColor 
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; } 
		}

		/// <summary>
		/// Using as font for tick labels
		/// </summary>
		[ Category("Appearance"), Description("Used to draw tick labels") ]
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; }
		}

		#endregion // Properties


		//============================================================================
		#region Control appearance

		/// <summary>
		/// Adjusts the graphics transform, implemented in subclasses.
		/// </summary>
		/// <param name="graphics"></param>
		protected abstract void AdjustTransform(Graphics graphics);

		/// <summary>
		/// Calculates ticks to show on axis.
		/// </summary>
		/// <param name="controlSize">Actual control size.</param>
		/// <returns>Pairs of tick coordinate and tick label, sorted by coordinate. Null
		/// if lack of ticks.</returns>
		protected abstract Dictionary< int, string > CalculateTicks( Size controlSize );

		/// <summary>
		/// Override
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint( PaintEventArgs pe )
		{
			// call base
			base.OnPaint( pe );

			// reset transform defaults
			AdjustTransform( pe.Graphics );

			// draw axis
			using( Pen axisPen = new Pen(AxisColor, BORDER_SIZE) )
				pe.Graphics.DrawLine( axisPen, 0, Width - 1, Height, Width - 1 );

			// obtain ticks
			Dictionary< int, string > ticks = CalculateTicks( Size );
			// A null tick set still leaves the axis line drawn; only labels are skipped.
			if( ticks != null )
			{
				using( Brush textBrush = new SolidBrush(ForeColor) )
				{
					// draw ticks
					SizeF textSize;
					// Labels are drawn in the transformed space set by AdjustTransform, so X here
					// runs along the control's height after rotation.
					PointF textLocation;
					foreach( KeyValuePair< int, string > tick in ticks )
					{
						textSize = pe.Graphics.MeasureString( tick.Value, Font );
						// Centres the label on the tick, e.g. a 40 px wide label at coordinate 100
						// starts at 80.
						textLocation = new PointF( tick.Key - textSize.Width / 2f, 0 );
						pe.Graphics.DrawString( tick.Value, Font, textBrush, textLocation );
					}
				}
			}
		}

		#endregion // Control appearance


		//============================================================================
		#region Utils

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
