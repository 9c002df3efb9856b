/*
 * Runs the firmware upload step and shows its progress and result. Load resets the view, disables
 * the OK button and starts the upload through samplingClient; UpdateProgress then receives upload
 * events, moves the bar, and on completion shows success or failure and re-enables the button.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using NLog;

using CfmClient;
using CfmShared.Data;


namespace CfmUI.Dialogs
{
	public partial class CfmFirmwareUpdateTabDo : CfmFirmwareUpdateTab
	{
		#region C'Tor and Properties

		/// <summary>
		/// Initializes a new instance of the <see cref="CfmFirmwareUpdateTabDo"/> class.
		/// </summary>
		public CfmFirmwareUpdateTabDo()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="CfmFirmwareUpdateTabDo"/> class.
		/// </summary>
		public CfmFirmwareUpdateTabDo(ICfmStudyWrapper samplingClient)
			: this()
		{
			this.samplingClient = samplingClient;
		}

		ICfmStudyWrapper samplingClient	{ get; set; }

		#endregion
		#region funtions


		bool okstatus = false;
		bool finished = false;
		public void UpdateProgress(CfmEventArgsFirmwareUpload e)
		{
			// A zero total size would divide by zero, so the bar is left unchanged.
			if (e.totalsize != 0)
			{
				// Integer percentage, e.g. 512 of 2048 bytes gives 51200 / 2048 = 25; the range
				// check keeps ProgressBar.Value from throwing on out-of-range values.
				int val = (e.readbytes * 100) / e.totalsize;
				if (val >= progressBar.Minimum && val <= progressBar.Maximum)
					progressBar.Value = val;
			}

			okstatus = e.okstatus;
			finished = e.finished;

			if (finished)
			{
				progressBar.Visible = false;

				if (okstatus)
				{
					labelInfo.Text = Properties.Resources.FirmwareResetting;
					
					// while device is resetting, show "Device is Reseting..."
					// for 32 seconds

					var resetTimer = new System.Windows.Forms.Timer { Interval = 32000 };
					resetTimer.Tick += (s, args) =>
					{
						resetTimer.Stop();
						resetTimer.Dispose();
						labelInfo.Text = Properties.Resources.FirmwareOK;
						okOrCancelButton.Enabled = true;
					};
					resetTimer.Start();
					// Returning here keeps the button disabled until the timer fires.
					return;
				}
				else
				{
					labelInfo.Text = Properties.Resources.FirmwareFail;
				}

				okOrCancelButton.Enabled = true;

			}
		}

		protected override void OkOrCancelButton_Click(object sender, EventArgs e)
		{
			FireOkClick(this);
		}

		private void CfmFirmwareUpdateTabDo_Load(object sender, EventArgs e)
		{
			finished = false;
			okOrCancelButton.Enabled = false;

			progressBar.Value = 0;
			progressBar.Visible = true;
			
			// Called after the bar is reset so progress events start from zero.
			samplingClient.UploadFirmware();
		}

		#endregion
	}
}
