using System;
using System.IO;
using System.Windows.Forms;
using System.Media;

using CfmUI.CustomControls;
using CfmUI.StateMachine;
using CfmUI.DataModel;
using CfmUI.Dialogs;

using CfmShared.Helpers;
using CfmShared.Data;
using CfmShared.SharedSettings;

using NLog;

namespace CfmUI.Forefront
{
	public partial class CfmStatusBarBedside : CfmStatusBar
	{
		#region Variables

		private CfmStatusLed[] ledToCategory;
		private CfmPopupTabAlertList alertTab;
		private SoundPlayer soundPlayer;
		private bool isSoundPlaying;

		private static readonly Logger log = LogManager.GetCurrentClassLogger();

		#endregion

		#region Constructor
		
		public CfmStatusBarBedside()
		{
			InitializeComponent();

			// Make an array for mapping the alert category to LED:
			if (!DesignMode)
			{
				// The order must match ECfmAlertCategory, since the refresh timer and
				// category-change handler index this array by casting the enum value to int. In
				// design mode the array stays null.
				ledToCategory = new CfmStatusLed[] { operationModeLed, acquisitionLed, clinicalLed, systemStatusLed };
			}

			// Enable alert disable feature based on user setting:
			EnableAlertsDisabledButton = CommonUserSettings.EnableAlertsDisableFeature;
			buttonDisableAlerts.Enabled = EnableAlertsDisabledButton;
			if (!buttonDisableAlerts.Enabled)
			{
				buttonDisableAlerts.Image = null;
			}

			// Under any restricted license the clinical LED gets a different label and alert group
			// 1.
			if (CommonUserSettings.BPCRestrictedLicenseDetected || CommonUserSettings.NSZRestrictedLicenseDetected || CommonUserSettings.IBIRestrictedLicenseDetected)
			{
				clinicalLed.LabelText = CommonUserSettings.ClinicalLEDLabelForRestrictedLicense;
				clinicalLed.AlertGroup = 1;
			}
		}

		#endregion

		#region Event Handlers

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Subscribe to base-class derived LEDs, which aren't exposed in the base class:
			base.acquisitionLed.Click += new EventHandler(acquisitionLed_Click);
			base.clinicalLed.Click += new EventHandler(clinicalLed_Click);
			base.systemStatusLed.Click += new EventHandler(systemStatusLed_Click);

			// Subscribe to button clicks:
			base.buttonShutdown.Click += shutdownButton_Click;
			base.buttonShutdown.Visible = true;
            buttonDisableAlerts.CheckedChanged += new EventHandler(disableAlertsButton_CheckChanged);

			// Setup sound player:
			isSoundPlaying = false;
			if (!DesignMode)
			{
				soundPlayer = new SoundPlayer();
				soundPlayer.SoundLocation = Path.Combine(Path.GetDirectoryName(
						Application.ExecutablePath), "Resources\\DOUBLE.WAV.wav");
				soundPlayer.Load();
			}
		}

		public override CfmUIStateController StateController
		{
			get
			{
				return base.StateController;
			}
			// Each assignment of a non-null controller adds another handler to
			// AlertCategoryChanged. Setting the same controller twice would update the LEDs twice.
			set
			{
				base.StateController = value;
				if (base.StateController != null)
				{
					this.stateController.Data.AlertCategoryChanged += 
							new EventHandler<CfmSingleParameterEventArgs<CfmUIAlertCategoryContainer>>(
							Data_AlertCategoryChanged);
				}
			}
		}

		private void Data_AlertCategoryChanged(object sender,
				CfmSingleParameterEventArgs<CfmUIAlertCategoryContainer> e)
		{
			// Update the LED for the changed category:
			e.Parameter.UpdateLed(ledToCategory[(int)e.Parameter.AlertCategory]);

			// If the alert tab is visible, update any top level controls.
			if (alertTab != null)
			{
				alertTab.OnAlertCategoryChanged(e);
			}
		}

		protected override void OnNumberOfExternalConnectionsChanged(int numberOfExternalConnections)
		{
			CfmUIAlertCategoryContainerOperationMode container = (CfmUIAlertCategoryContainerOperationMode)
					stateController.Data.AlertRegistry[ECfmAlertCategory.OperationMode];
			container.NumberOfExternalConnections = numberOfExternalConnections;
			container.UpdateLed(base.operationModeLed);
		}

		protected override void OnRefreshTimerTick(DateTime now)
		{
			bool isSoundAlarmStart = false;

			if (stateController != null)
			{
				// Update the alert LED timers no matter if the dialog is shown.
				for (int i = 0; i < ledToCategory.Length; i++)
				{
					// Reaching the category's next sound alarm time ends its snooze and recomputes
					// blinking. While alerts are disabled the LED stops blinking even if the
					// category would blink.
					if (now > stateController.Data.AlertRegistry[(ECfmAlertCategory)i].NextSoundAlarmTime)
					{
						stateController.Data.AlertRegistry[(ECfmAlertCategory)i].OnSnoozeExpired();
						ledToCategory[i].IsBlinking = (!AlertsDisabled &&
								stateController.Data.AlertRegistry[(ECfmAlertCategory)i].ShouldBlink());
					}

					// Any blinking LED whose category has the chime enabled requests the sound, so
					// one such category is enough to start the loop.
					if (ledToCategory[i].IsBlinking && stateController.Data.AlertRegistry[(ECfmAlertCategory)i].GetChimeEnabled())
					{
						isSoundAlarmStart = true;
					}
				}
				
				// Sound alarm if at least one alert is enabled and not snoozed by latching and ack requried bit flags are set:
				if(isSoundAlarmStart  && (alertTab == null) && (soundPlayer != null))
				{
					if (!isSoundPlaying)
					{
						isSoundPlaying = true;
						soundPlayer.PlayLooping();
					}
				}
				else
				{
					if (isSoundPlaying)
					{
						isSoundPlaying = false;
						soundPlayer.Stop();
					}
				}
			}
		}

        /// <summary>
        /// Ends every category's snooze and stops all blinking at once. A later tick can start
        /// blinking again only if alerts are enabled.
        /// </summary>
        protected void SilenceAlerts()
        {
            if (stateController != null)
            {
                for (int i = 0; i < ledToCategory.Length; i++)
                {
                    stateController.Data.AlertRegistry[(ECfmAlertCategory)i].OnSnoozeExpired();
                    ledToCategory[i].IsBlinking = false;
                }

                if (isSoundPlaying)
                {
                    isSoundPlaying = false;
                    soundPlayer.Stop();
                }
            }
        }
        #endregion

        #region LED Click Event Handlers

        private void acquisitionLed_Click(object sender, EventArgs e)
		{
			CfmUIAlertCategoryContainer category = stateController.Data.AlertRegistry[ECfmAlertCategory.Acquisition];
			ShowAlertsDialog(category, true, sender);
		}

		private void clinicalLed_Click(object sender, EventArgs e)
		{
			CfmUIAlertCategoryContainer category = stateController.Data.AlertRegistry[ECfmAlertCategory.Clinical];
			ShowAlertsDialog(category, true, sender);
			// Only the clinical LED is refreshed from its category after the dialog closes, on top
			// of the blink reset done inside ShowAlertsDialog.
			category.UpdateLed(clinicalLed);
		}

		private void systemStatusLed_Click(object sender, EventArgs e)
		{
			CfmUIAlertCategoryContainer category = stateController.Data.AlertRegistry[ECfmAlertCategory.SystemStatus];
			ShowAlertsDialog(category, false, sender);
		}

		#endregion

		#region Button Event Handlers

		private void shutdownButton_Click(object sender, EventArgs e)
		{
			// Remote viewers disable this button, so the click only prompts for shutdown where the
			// button is enabled.
			if (base.buttonShutdown.Enabled)
			{
				ShutdownComputerWithPrompt();
			}
		}

		private void disableAlertsButton_CheckChanged(object sender, EventArgs e)
		{
			if (((CheckBox)sender).Checked)
			{
				string certificate = CommonUserSettings.AdminOverridePassword;
				bool isPasswordGood = false;

				// If this workstation doesn't have a password, only a confirmation is required:
				if (certificate == String.Empty)
				{
					CfmMessageBox confirmBox = new CfmMessageBox(Properties.Resources.DisableAlertsConfirmationTitle,
							Properties.Resources.DisableAlertsConfirmationText, MessageBoxButtons.YesNo, MessageBoxIcon.Error, this.ParentForm);
					confirmBox.ShowDialog();

					if (confirmBox.DialogResult == DialogResult.Yes)
					{
						log.Info("Alerts disabled by user. Access not protected by password.");
						isPasswordGood = true;
					}
				}
				else // This workstation has a password for access, so we need to confirm that the user knows the password:
				{
					CfmUnlockForm form = new CfmUnlockForm();
					form.Certificate = certificate;
					form.SetupMode = true;
					form.ShowDialog();

					// Closing the unlock form without the matching password leaves isPasswordGood
					// false, so the checkbox is unchecked below.
					if (form.Password == certificate)
					{
						log.Info("Alerts disabled by user. Access protected by password.");
						isPasswordGood = true;
					}
				}

				// Alert Disable is confirmed (by entering a password or bypassing a confirm):
				if (isPasswordGood)
				{
					AlertsDisabled = true;
					SilenceAlerts();
				}
				else
				{
					// Unchecking raises CheckedChanged again and enters the re-enable branch,
					// which logs a re-enable and sets AlertsDisabled to false.
					buttonDisableAlerts.Checked = false;
				}
			}
			else
			{
				// User wants to re-enable alerts:
				log.Info("Alerts re-enabled by user.");
				AlertsDisabled = false;
			}
		}
		#endregion

		private void ShowAlertsDialog(CfmUIAlertCategoryContainer category, bool needsSnooseDismiss, object correspondingLed)
		{
			// Only create a new dialog if the old one has been disposed of:
			if (alertTab == null && !category.IsEmpty)
			{
				// Only show the log if there is a warning or error present, or if a latch is present for clinical:
				if (category.GetMaxLevel() > ECfmAlertLevel.cfmAlertLevel_Low || 
					(category.AlertCategory == ECfmAlertCategory.Clinical && category.GetMaxLevel() == ECfmAlertLevel.cfmAlertLevel_Low &&
					category.GetMaxLatchLevel() > ECfmAlertLevel.cfmAlertLevel_Low))
				{
					alertTab = new CfmPopupTabAlertList(stateController, category.AlertCategory, needsSnooseDismiss);

					// Stop the sound player first so the sound does not get caught looping when the tab closes
					soundPlayer.Stop();
					CfmWizard dialog = new CfmWizard(new CfmBaseTab[] { alertTab });
					this.stateController.Data.MainFrameControl.CurtiansDown();
					dialog.ShowDialog(stateController.Data.MainFrameControl);
					this.stateController.Data.MainFrameControl.CurtiansUp();
					// The dialog is modal, so clearing alertTab here re-allows both the chime and
					// new dialogs once it closes.
					alertTab = null;

					((CfmStatusLed)correspondingLed).IsBlinking = (!AlertsDisabled && category.ShouldBlink());
				}
			}
		}

		protected void ShutdownComputerWithPrompt()
		{
			CfmMessageBox confirmBox = new CfmMessageBox(Properties.Resources.ShutdownConfirmationTitle,
					Properties.Resources.ShutdownConfirmationText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, this.ParentForm);
			confirmBox.ShowDialog();

			if(confirmBox.DialogResult == DialogResult.Yes)
			{
				ShutDownComputer();
			}
		}

		private void ShutDownComputer()
		{
			// The shutdown target is chained to the bedside application group as the next shell
			// target. Both are registered before the application exits.
			CfmShellHelper.ShellTarget reviewTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.ShellCommandShutDown, "", CfmShellHelper.ShellTargetType.Shutdown);
			reviewTarget.NextTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.BedsideUIApplicationGroupName);

			CfmShellHelper.Default.SetNextShellTarget(reviewTarget);

			if (stateController != null)
			{
				stateController.ExitApplication();
			}
		}
	}
}
