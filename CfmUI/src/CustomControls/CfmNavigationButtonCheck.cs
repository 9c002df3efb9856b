/*
 * Check button that stops autorepeat on every CfmNavigationButton in the same parent before it
 * handles a click, so toggling it ends any repeating navigation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
	public class CfmNavigationButtonCheck : RENTAVIA.WinForms.VistaButton.VistaCheckButton
	{
		private System.ComponentModel.IContainer components;

		public CfmNavigationButtonCheck()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Siblings are stopped before the base handler runs, so Click handlers find them already
		/// back in Normal.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			CleanupSiblings();
			base.OnClick(e);
		}

		/// <summary>
		/// There is no self check, because this control is not a CfmNavigationButton and the type
		/// test skips it.
		/// </summary>
		private void CleanupSiblings()
		{
			for (int i = 0; i < Parent.Controls.Count; i++)
			{
				if (Parent.Controls[i] is CfmNavigationButton)
				{
					CfmNavigationButton btn = (CfmNavigationButton)Parent.Controls[i];
					btn.KillAutorepeat();
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
