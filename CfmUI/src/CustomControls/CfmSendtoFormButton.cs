using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
	/// <summary>
	/// VistaButton with a fixed silver, white and black colour scheme.
	/// </summary>
	public class CfmSendtoFormButton: RENTAVIA.WinForms.VistaButton.VistaButton
	{
		private System.ComponentModel.IContainer components;

		public CfmSendtoFormButton() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Sets the scheme right after construction so the designer preview shows it.
			this.BackColorBaseline = System.Drawing.Color.Silver;
			this.BackColorOverlay = System.Drawing.Color.White ;
			this.BackColorOverlayPressed = System.Drawing.Color.DarkGray ;
			this.ForeColorPressed = System.Drawing.Color.Black ;
			this.BackColorHighlight = System.Drawing.Color.White ;
			this.BackColorGlow = System.Drawing.Color.Lavender;
			this.ForeColor = System.Drawing.Color.Black ;
			this.ForeColorDisabled = System.Drawing.Color.Gray ; 
			this.DisabledColorDesaturateLevel = 200;
		} // ctor()

		/// <summary>
		/// The same colours are applied again once the control is created, so values assigned
		/// between construction and creation, such as designer-serialized properties, are
		/// overwritten. Any colour change must be made in both places.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			this.BackColorBaseline = System.Drawing.Color.Silver;
			this.BackColorOverlay = System.Drawing.Color.White ;
			this.BackColorOverlayPressed = System.Drawing.Color.DarkGray ;
			this.ForeColorPressed = System.Drawing.Color.Black ;
			this.BackColorHighlight = System.Drawing.Color.White ;
			this.BackColorGlow = System.Drawing.Color.Lavender;
			this.ForeColor = System.Drawing.Color.Black ;
			this.ForeColorDisabled = System.Drawing.Color.Gray ; 
			this.DisabledColorDesaturateLevel = 200;
		}

		/// <summary>
		/// Drawing is left entirely to the base class.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here; the base class handles the rest.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				} // if
			} // if
			base.Dispose( disposing );
		} // Dispose()

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		} // InitializeComponent()
		#endregion

	} // CfmSendtoFormButton

} // namespace
