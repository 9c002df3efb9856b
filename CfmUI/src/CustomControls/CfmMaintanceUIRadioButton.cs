/*
 * Radio button that takes part in user-rights handling by showing, in the designer, a display
 * order and a flag for whether it can be disabled for users.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CfmShared.SharedSettings;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.CustomControls
{
	public class CfmMaintanceUIRadioButton : RENTAVIA.WinForms.VistaButton.VistaRadioButton, ICfmUserRightsParticipant
	{
		public CfmMaintanceUIRadioButton()
		{
		}

		#region ICfmUserRightsParticipant Interface Implementation

		[Browsable(true)]
		public int RightsDisplayOrder { get; set; }

		[Browsable(true)]
		public bool CanDisableForUsers {get; set; }

		#endregion

	}
}
