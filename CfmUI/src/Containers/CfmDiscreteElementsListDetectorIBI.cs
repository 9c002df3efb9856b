/*
 * Subclass of CfmDiscreteElementsList that adds only its own class logger. Its constructor and
 * InitializeComponent are empty, so it behaves as its base does.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NLog;

namespace CfmUI.Containers
{
	class CfmDiscreteElementsListDetectorIBI : CfmDiscreteElementsList
	{
        #region NLog Static Class Logger
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        #endregion

        #region Component Designer generated code

		private void InitializeComponent()
		{
		}
		
		public CfmDiscreteElementsListDetectorIBI()
		{
		}
		#endregion
	}
}
