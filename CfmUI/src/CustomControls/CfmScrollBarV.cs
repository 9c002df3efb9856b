/*
 * Vertical flat scroll bar that adds only a class logger to its base.
 */
using NLog;

namespace CfmUI.CustomControls
{
	using ZalrorioUIControls.CommonControls;

	public class CfmScrollBarV : ScrollBarControlFlatV
	{
		private static readonly Logger log = LogManager.GetCurrentClassLogger();
	}
}
