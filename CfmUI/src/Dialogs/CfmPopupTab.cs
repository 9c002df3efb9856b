using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CfmUI.Dialogs
{
	/// <summary>
	/// Implements a <see cref="CfmBaseTab"/> used for popup wizards.
	/// </summary>
	public class CfmPopupTab : CfmBaseTab
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="CfmPopupTab"/>.
		/// </summary>
		public CfmPopupTab()
		{
			// Only restyles controls the base tab already created, so the base constructor must
			// have built them first.
			InitializeComponent();
		}

		#endregion

		#region Methods

		#region Overrides

		/// <summary>
		/// Releases all resources used by this <see cref="CfmPopupTab"/>.
		/// </summary>
		/// <param name="disposing">
		/// True if managed resources should be disposed.  
		/// False if only unmanaged resources should be released.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Runs after the local container is disposed, so the base tab's own cleanup still
			// happens on both the disposing and finalizer paths.
			base.Dispose(disposing);
		}

		#endregion

		#endregion

		#region Fields

		/// <summary>
		/// Stays null unless the designer adds components, hence the null check on dispose.
		/// </summary>
		private IContainer components;

		#endregion

		#region Designer

		/// <summary>
		/// Part of the Windows Form designer.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonsPanel.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();

			//
			// okOrCancelButton
			//
			this.okOrCancelButton.FlatAppearance.BorderSize = 0;
			this.okOrCancelButton.FlatAppearance.CheckedBackColor = Color.Transparent;
			this.okOrCancelButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.okOrCancelButton.FlatAppearance.MouseOverBackColor = Color.Transparent;

			//
			// headerLabel
			//
			this.headerLabel.Text = "Popup wizard step";

			//
			// CfmPopupTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.Name = "CfmPopupTab";

			this.Header = this.headerLabel.Text;

			this.buttonsPanel.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
