/*
 * Semi-round XP button whose style follows its checked state: semi-round standard when checked,
 * plain standard when not.
 */
using System;
using ZalrorioUIControls.CommonControls;
using RENTAVIA.WinForms.XPButton;

namespace CfmUI.CustomControls
{
	public class CfmScoringTrackPageButton : XPButton
	{
		public CfmScoringTrackPageButton()
		{
			BtnShape = emunType.BtnShape.SEMIROUND;
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);

			if(Checked)
			{
				BtnStyle = emunType.XPStyle.StandardWithSemiRound;
			}
			else
			{
				BtnStyle = emunType.XPStyle.Standard;
			}
		}
	}
}
