/*
 * A LabelControl preset with text fitting off, middle-left alignment and a transparent background.
 */
using ZalrorioUIControls.CommonControls;
using System.Drawing;

namespace CfmUI.CustomControls
{
	public class CfmMaintanceUILabel : LabelControl
	{
		public CfmMaintanceUILabel()
			: base()
		{
			FitTextToSize = false;
			TextAlign = ContentAlignment.MiddleLeft;
			BackColor = Color.Transparent;
		}
	}
}
