using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using RENTAVIA.WinForms.VistaButton;

using Settings = CfmUI.Properties.Settings;

namespace CfmUI.CustomControls
{
	/// <summary>
	/// Button to be used CfmStudyDetailsForm.
	/// </summary>
	public class CfmDetailsFormCheckButton : VistaCheckButton
	{
		/// <summary>
		/// Container for components
		/// </summary>
		private IContainer components = null;


		//============================================================================
		#region Constructor & Do

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CfmDetailsFormCheckButton()
		{
			// Same palette as the action button except the pressed overlay is Thistle; it is
			// repeated in OnCreateControl and both copies must match.
			InitializeComponent();
			BackColorBaseline = Color.Silver;
			BackColorOverlay = Color.White;
			BackColorOverlayPressed = Color.Thistle;
			ForeColorPressed = Color.Black;
			BackColorHighlight = Color.White;
			BackColorGlow = Color.Lavender;
			ForeColor = Color.Black;
			ForeColorDisabled = Color.Gray;
			DisabledColorDesaturateLevel = 200;
		}

		/// <summary>
		/// Reapplies the styling once the control is created so later property assignments do not
		/// keep other colors, and turns off focus glow.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			BackColorBaseline = Color.Silver;
			BackColorOverlay = Color.White;
			BackColorOverlayPressed = Color.Thistle;
			ForeColorPressed = Color.Black;
			BackColorHighlight = Color.White;
			BackColorGlow = Color.Lavender;
			ForeColor = Color.Black;
			ForeColorDisabled = Color.Gray;
			DisabledColorDesaturateLevel = 200;
			this.GlowOnFocus = false;
		}

		/// <summary>
		/// Adds no drawing of its own; painting is left entirely to the base check button.
		/// </summary>
		protected override void OnPaint( PaintEventArgs pe )
		{
			base.OnPaint( pe );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#endregion // Constructor & Do


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// ist the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
