using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
	/// <summary>
	/// Check button with the same scheme as CfmSendtoFormButton, except that the pressed overlay is
	/// Thistle instead of DarkGray.
	/// </summary>
	public class CfmSendtoFormCheckButton : RENTAVIA.WinForms.VistaButton.VistaCheckButton
	{
		private System.ComponentModel.IContainer components;

		public CfmSendtoFormCheckButton() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Sets the scheme after construction so the designer preview shows it, including the
			// Thistle pressed overlay that marks the checked state.
			this.BackColorBaseline = System.Drawing.Color.Silver;
			this.BackColorOverlay = System.Drawing.Color.White ;
			this.BackColorOverlayPressed = System.Drawing.Color.Thistle ;
			this.ForeColorPressed = System.Drawing.Color.Black ;
			this.BackColorHighlight = System.Drawing.Color.White ;
			this.BackColorGlow = System.Drawing.Color.Lavender;
			this.ForeColor = System.Drawing.Color.Black ;
			this.ForeColorDisabled = System.Drawing.Color.Gray ; 
			this.DisabledColorDesaturateLevel = 200;
		} // ctor()

		/// <summary>
		/// Reapplies the same colours at creation, overriding values assigned earlier, such as
		/// designer-serialized ones. Keep this list in step with the constructor.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			this.BackColorBaseline = System.Drawing.Color.Silver;
			this.BackColorOverlay = System.Drawing.Color.White ;
			this.BackColorOverlayPressed = System.Drawing.Color.Thistle ;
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
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here; the base class handles the rest.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				} // if
			} // if
			base.Dispose(disposing);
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

	} // CfmSendtoFormCheckButton

} // namespace
