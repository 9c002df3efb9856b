using System;
using System.Windows.Forms;
using NLog;

using CfmClient;
using CfmShared.Data;

namespace CfmUI.Dialogs
{
	public partial class CfmFirmwareUpdateTabAsk : CfmFirmwareUpdateTab
	{
		#region C'Tor and Properties

		/// <summary>
		/// Initializes a new instance of the <see cref="CfmFirmwareUpdateTabAsk"/> class.
		/// </summary>
		public CfmFirmwareUpdateTabAsk()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CfmFirmwareUpdateTabAsk"/> class.
		/// </summary>
		public CfmFirmwareUpdateTabAsk(ICfmStudyWrapper samplingClient)
			: this()
		{
			this.samplingClient = samplingClient;
			
		}

		/// <summary>
		/// Set only by the parameterized constructor; stays null when the designer uses the
		/// parameterless one.
		/// </summary>
		ICfmStudyWrapper samplingClient { get; set; }

		#endregion

		private void accepFirmwareButton_Click(object sender, EventArgs e)
		{
			// The page name passed here selects the upload page; renaming that page requires
			// changing this string, and the upload starts when that page loads.
			FireNextTabSelected("CfmFirmwareUpdateTabDo", this, null);
		}

		protected override void OkOrCancelButton_Click(object sender, EventArgs e)
		{
			base.OkOrCancelButton_Click(sender, e);
		}
	}
}
