/*
 * A maintenance page that shows the NSZ license keys, lets the user activate, change or deactivate
 * the license, edit four detector options and pick a 50 or 60 Hz line frequency. OnLoad fills the
 * key boxes from the stored license and the option boxes from CommonUserSettings.
 * UpdateRecogniZeActivationUI then validates the typed keys, sets the markers, status images and
 * button text, and ends by calling UpdateRecogniZeSettingsUI to enable the option boxes. Edits to
 * either key box rerun the activation pass, and option clicks rerun the settings pass. Detector
 * options reach CommonUserSettings only through Accept, while the line frequency is written on
 * every radio change.
 */
namespace CfmUI.MaintanceMain {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using NLog;
	using CfmShared.Environment;
	using CfmShared.SharedSettings;
	using CfmShared.Helpers;
	using CfmUI;
	using CfmUI.Properties;
	using CfmUI.CustomControls;

	/// <summary>
	/// Maintenance page for the NSZ license keys, the detector and alert options, and the mains
	/// line frequency.
	/// </summary>
	public class CfmMaintenanceDetectors : UserControl {
		private static readonly Logger log = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// The stored license item, captured by LoadRecogniZeLicenseInfo at load.
		/// RefreshRecogniZeLicense copies its keys back into the boxes, and reads it only while
		/// licenseRecogniZeActivated is true.
		/// </summary>
		private CfmLicenseItem licenseRecogniZe = null;
		/// <summary>
		/// Set only in LoadRecogniZeLicenseInfo. Nothing here sets it back to false.
		/// </summary>
		private bool licenseRecogniZeActivated = false;
		/// <summary>
		/// Read once per process by the static initializer and shared by all instances.
		/// </summary>
		private static string machineID = ActivationChecker.GetMachineID();

		#region Designer
		private System.ComponentModel.IContainer components;

		public CfmMaintenanceDetectors() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();			
		}

		private System.Windows.Forms.Label labelDetectorUsage;
        /// <summary>
        /// Shown or hidden only by OnControlSelected, according to the maintenance context passed
        /// in.
        /// </summary>
        private ZalrorioUIControls.Keyboard.OnscreenKeyboard onscreenKeyboardDetectors;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Activation key box. Its TextChanged and its OnTextChangedEvent are both wired to the
        /// same handler, so each of those events reruns UpdateRecogniZeActivationUI.
        /// </summary>
        private CfmUI.CustomControls.CfmTextBox textBoxActivationKey;
        /// <summary>
        /// Read-only box filled from the static machineID. DoesLicenseInfoActivateRecogniZe takes
        /// the machine ID from here.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMachineID;
        /// <summary>
        /// Product key box, wired like the activation key box. Its text also decides, in
        /// UpdateRecogniZeSettingsUI, whether the restriction designation hides the alert options.
        /// </summary>
        private CfmUI.CustomControls.CfmTextBox textBoxRecogniZeProductKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Its caption switches between activate, change license and deactivate in
        /// UpdateRecogniZeActivationUI. Its click adds the stored license or removes it.
        /// </summary>
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonActivateRecogniZe;
		private System.Windows.Forms.CheckBox checkBoxEnableRecogniZeClinicalAlerts;
        private System.Windows.Forms.CheckBox checkBoxDetectPoorImpedance;
        private System.Windows.Forms.CheckBox checkBoxEnableRecogniZeDetector;
		private System.Windows.Forms.CheckBox checkBoxEnableRecogniZeAudibleAlerts;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonCancel;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAccept;
        private System.Windows.Forms.Label labelRecogniZeActivationInfo;
        /// <summary>
        /// Enabled only when the keys are editable and a license was active at load. It is disabled
        /// whenever the stored license is active and the typed keys validate.
        /// </summary>
        private System.Windows.Forms.Button buttonRecogniZeRefresh;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Of the three status images, UpdateRecogniZeActivationUI makes exactly one visible on
        /// every pass: trial, activated or deactivated.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxRecogniZeTrialMode;
        private System.Windows.Forms.PictureBox pictureBoxRecogniZeActivated;
        private System.Windows.Forms.PictureBox pictureBoxRecogniZeDeactivated;
        /// <summary>
        /// Markers shown beside a key box whose text fails its consistency check. The two are set
        /// independently of each other.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxInvalidProductKey;
        private System.Windows.Forms.PictureBox pictureBoxInvalidActivationKey;
        /// <summary>
        /// Both radio buttons write CommonUserSettings.DetectorLineFrequency directly from their
        /// CheckedChanged handlers, with no Accept step.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton60Hz;
        private System.Windows.Forms.RadioButton radioButton50Hz;
        private System.Windows.Forms.Label label5;
		#endregion

		#region Public member methods
		/// <summary>
		/// Line frequency is re-read on every selection. The keyboard follows the
		/// TouchScreenKeyboard setting in the two maintenance contexts and is always shown
		/// otherwise.
		/// </summary>
		public void OnControlSelected(ECfmApplicationContext maintenanceContext) {
			LoadGeneralDetectorSettings();

			switch (maintenanceContext) {
				case ECfmApplicationContext.Bedside:
					this.onscreenKeyboardDetectors.Visible = CommonGlobalSettings.TouchScreenKeyboard;
					break;
				case ECfmApplicationContext.Viewer:
					this.onscreenKeyboardDetectors.Visible = CommonGlobalSettings.TouchScreenKeyboard;
					break;
				default:
					this.onscreenKeyboardDetectors.Visible = true;
					break;
			}
		}
		#endregion

		#region Protected overrides
		/// <summary>
		/// License keys must be in the text boxes before UpdateRecogniZeActivationUI, because it
		/// validates the box contents. Settings are loaded first so Accept and Cancel start
		/// disabled.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// This also sets licenseRecogniZeActivated, which UpdateRecogniZeActivationUI reads to
			// decide whether Refresh may be enabled, so it must run before that call.
			LoadRecogniZeLicenseInfo();
			LoadRecogniZeSettings();
			UpdateRecogniZeActivationUI();
			LoadGeneralDetectorSettings();

			// Passing true also repaints the child controls whose images and text the calls above
			// changed.
			this.Invalidate(true);
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed (e);
		}
		#endregion

		#region Protected member methods
		/// <summary>
		/// Copies the four stored detector options into the boxes. SaveRecogniZeSettings is the
		/// reverse.
		/// </summary>
		protected void LoadRecogniZeSettings() {
			this.checkBoxEnableRecogniZeDetector.Checked = CommonUserSettings.EnableNSZDetector;
			this.checkBoxDetectPoorImpedance.Checked = CommonUserSettings.EnableNSZImpedanceChecking;
			this.checkBoxEnableRecogniZeClinicalAlerts.Checked = CommonUserSettings.EnableNSZClinicalAlerts;
			this.checkBoxEnableRecogniZeAudibleAlerts.Checked = CommonUserSettings.EnableNSZClinicalAlertChime;
		}

		/// <summary>
		/// Called only from Accept. Alert boxes forced off by the restriction designation are saved
		/// as false. Boxes hidden because the detector is off are saved with whatever Checked value
		/// they still hold.
		/// </summary>
		protected void SaveRecogniZeSettings() {
			CommonUserSettings.EnableNSZDetector = this.checkBoxEnableRecogniZeDetector.Checked;
			CommonUserSettings.EnableNSZImpedanceChecking = this.checkBoxDetectPoorImpedance.Checked;
			CommonUserSettings.EnableNSZClinicalAlerts = this.checkBoxEnableRecogniZeClinicalAlerts.Checked;
			CommonUserSettings.EnableNSZClinicalAlertChime = this.checkBoxEnableRecogniZeAudibleAlerts.Checked;
		}

		protected void UpdateRecogniZeSettingsUI() {
			// Accept and Cancel stay disabled unless at least one of the four boxes differs from
			// its stored setting.
			bool settingsChangesMade = false;

			// Check for changes to NSZ settings
			if ((this.checkBoxEnableRecogniZeDetector.Checked != CommonUserSettings.EnableNSZDetector) || (this.checkBoxDetectPoorImpedance.Checked != CommonUserSettings.EnableNSZImpedanceChecking) ||
				(this.checkBoxEnableRecogniZeClinicalAlerts.Checked != CommonUserSettings.EnableNSZClinicalAlerts) || (this.checkBoxEnableRecogniZeAudibleAlerts.Checked != CommonUserSettings.EnableNSZClinicalAlertChime)) {
					settingsChangesMade = true;
			}
			
			// Enable or disable Cancel and Accept buttons
			if (settingsChangesMade) {
				this.buttonAccept.Enabled = true;
				this.buttonCancel.Enabled = true;
			} else {
				this.buttonAccept.Enabled = false;
				this.buttonCancel.Enabled = false;
			}
			// Built from the feature constant alone, with no typed key passed in, so this gate
			// does not depend on what is typed in the key boxes.
			ActivationChecker nszActivationChecker = new ActivationChecker(ActivationChecker.F_NSZ);

			//Enable enable or disable detector commands
			if (nszActivationChecker.IsActivated()) {
				this.checkBoxEnableRecogniZeDetector.Enabled = true;

				// The impedance and alert boxes are offered only while the detector box is
				// checked.
				if (this.checkBoxEnableRecogniZeDetector.Checked) {
					this.checkBoxDetectPoorImpedance.Enabled = true;
					// A product key carrying the restriction designation hides both alert boxes
					// and forces them off. Unchecking fires CheckedChanged, which re-enters this
					// method once. The second pass changes nothing, so the recursion stops.
					if (CommonUserSettings.SerialNumberContainsRestrictionDesignation(this.textBoxRecogniZeProductKey.Text)) {
						this.checkBoxEnableRecogniZeClinicalAlerts.Visible = false;
						this.checkBoxEnableRecogniZeAudibleAlerts.Visible = false;
						this.checkBoxEnableRecogniZeClinicalAlerts.Checked = false;
						this.checkBoxEnableRecogniZeAudibleAlerts.Checked = false;
					} else {
						this.checkBoxEnableRecogniZeClinicalAlerts.Visible = true;
						this.checkBoxEnableRecogniZeAudibleAlerts.Visible = true;
						// Audible alerts can only be toggled while clinical alerts are checked.
						if(this.checkBoxEnableRecogniZeClinicalAlerts.Checked) {
							this.checkBoxEnableRecogniZeAudibleAlerts.Enabled = true;
						}
						else {
							this.checkBoxEnableRecogniZeAudibleAlerts.Enabled = false;
						}
					}
				} else {
					// Hiding the alert boxes leaves their Checked values unchanged, so they
					// reappear as they were when the detector box is checked again.
					this.checkBoxDetectPoorImpedance.Enabled = false;
					this.checkBoxEnableRecogniZeClinicalAlerts.Visible = false;
					this.checkBoxEnableRecogniZeAudibleAlerts.Visible = false;
				}
			} else {
				// Without an active license every option box is locked or hidden. Accept and
				// Cancel above still follow any differences from the stored settings.
				this.checkBoxEnableRecogniZeDetector.Enabled = false;
				this.checkBoxDetectPoorImpedance.Enabled = false;
				this.checkBoxEnableRecogniZeClinicalAlerts.Visible = false;
				this.checkBoxEnableRecogniZeAudibleAlerts.Visible = false;
			}
		}

		/// <summary>
		/// Fills the three key boxes from the static machine ID and the stored license, and records
		/// whether that license was active at load.
		/// </summary>
		protected void LoadRecogniZeLicenseInfo() {
			ActivationChecker nsz = new ActivationChecker(ActivationChecker.F_NSZ);
			this.textBoxMachineID.Text = CfmMaintenanceDetectors.machineID;
			this.textBoxRecogniZeProductKey.Text = nsz.SerialNumber;
			this.textBoxActivationKey.Text = nsz.ActivationCode;
			this.licenseRecogniZe = CfmLicenses.GetLicense(ActivationChecker.F_NSZ);
			// The flag only ever goes from false to true. Once a license was active at load,
			// RefreshRecogniZeLicense keeps working for the rest of this instance's life, even
			// after a later deactivation.
			if (nsz.IsActivated()) {
				this.licenseRecogniZeActivated = true;
			}
		}

		protected void LoadGeneralDetectorSettings() {
			// A stored value other than 50 or 60 leaves both buttons unchecked. No CheckedChanged
			// fires in that case, so the setting is left as it is.
			this.radioButton50Hz.Checked = (50 == CommonUserSettings.DetectorLineFrequency);
			this.radioButton60Hz.Checked = (60 == CommonUserSettings.DetectorLineFrequency);
		}

		/// <summary>
		/// Checks only the typed boxes, never the stored license. It returns false at the first
		/// check that fails, so a partly typed key simply leaves the activate button disabled.
		/// </summary>
		protected bool DoesLicenseInfoActivateRecogniZe() {
			bool activated = false;

			// Each cheaper format check must pass before the full activation check runs. The
			// prefix match ignores case and uses the invariant culture. The machine ID comes from
			// the read-only box.
			if (this.textBoxRecogniZeProductKey.Text.StartsWith(ActivationChecker.S_NSZ, true, System.Globalization.CultureInfo.InvariantCulture)) {
				if (ActivationChecker.IsActivationCodeConsistent(this.textBoxActivationKey.Text)) {
					if (ActivationChecker.IsMachineIDConsistent(this.textBoxMachineID.Text)) {
						if (ActivationChecker.IsSerialNumberConsistent(ActivationChecker.F_NSZ, this.textBoxRecogniZeProductKey.Text)) {
							activated = ActivationChecker.CheckActivationCode(this.textBoxRecogniZeProductKey.Text, this.textBoxMachineID.Text, "", this.textBoxActivationKey.Text);
						}
					}
				}
			}

			return activated;
		}

		protected double GetRecogniZeExpiryDaysRemaining() {
			double daysRemaining = 0.0;
			if (ActivationChecker.IsDemoActivation(this.textBoxActivationKey.Text)) {
				DateTime expiryDate = DateTime.Today;

				expiryDate = ActivationChecker.DetermineExpiryDate(this.textBoxRecogniZeProductKey.Text, this.textBoxMachineID.Text, "", this.textBoxActivationKey.Text);
				// The current time is converted to UTC before the comparison. The result stays 0.0
				// when the key is not a demo activation or the expiry has already passed.
				DateTime timeNow = DateTime.Now.ToUniversalTime();
				if (timeNow < expiryDate) {
					TimeSpan remaining = expiryDate - timeNow;
					// Whole days plus the hours as a fraction of a day, with minutes dropped. For
					// example, 2 days 18 hours 40 minutes gives 2 + 18/24 = 2.75.
					daysRemaining = remaining.Days + (remaining.Hours/24.0);
				}
			}
			return daysRemaining;
		}

		protected void RefreshRecogniZeLicense() {
			// Only works if the license was active when the page loaded. It restores the keys
			// captured then and writes them back to the store.
			if (this.licenseRecogniZeActivated) {
				this.textBoxMachineID.Text = CfmMaintenanceDetectors.machineID;
				this.textBoxRecogniZeProductKey.Text = this.licenseRecogniZe.SerialNumber;
				this.textBoxActivationKey.Text = this.licenseRecogniZe.ActivationCode;

				CfmLicenseContainer licenses = CfmLicenses.GetLicenses();
				licenses.AddLicense(ActivationChecker.F_NSZ, this.textBoxRecogniZeProductKey.Text, this.textBoxActivationKey.Text, "");
				licenses.Save();
			}
		}

		/// <summary>
		/// Rebuilt after load, after every key-box edit and after the activate and refresh clicks.
		/// The markers and button state follow the typed keys, while the status label and images
		/// follow the ActivationChecker for the stored license.
		/// </summary>
		protected void UpdateRecogniZeActivationUI() {
			// Update license code error indicators
			if (ActivationChecker.IsSerialNumberConsistent(ActivationChecker.F_NSZ, this.textBoxRecogniZeProductKey.Text)) {
				this.pictureBoxInvalidProductKey.Visible = false;
			} else {
				this.pictureBoxInvalidProductKey.Visible = true;
			}

			if (ActivationChecker.IsActivationCodeConsistent(this.textBoxActivationKey.Text)) {
				this.pictureBoxInvalidActivationKey.Visible = false;
			} else {
				this.pictureBoxInvalidActivationKey.Visible = true;
			}

			ActivationChecker nsz = new ActivationChecker(ActivationChecker.F_NSZ);
			
			// Prevent changes to the license codes when activated
			if(nsz.IsActivated() && DoesLicenseInfoActivateRecogniZe()) {
				this.textBoxRecogniZeProductKey.Enabled = false;
				this.textBoxActivationKey.Enabled = false;
				this.buttonRecogniZeRefresh.Enabled = false;
			} else {
				this.textBoxRecogniZeProductKey.Enabled = true;
				this.textBoxActivationKey.Enabled = true;
				// Refresh is offered only if a license was active at load, because
				// RefreshRecogniZeLicense does nothing otherwise.
				if (this.licenseRecogniZeActivated) {
					this.buttonRecogniZeRefresh.Enabled = true;
				}
			}

			// The same button activates, changes a trial license or deactivates, depending on the
			// current license state. It is disabled whenever the typed keys do not validate.
			if (!DoesLicenseInfoActivateRecogniZe()) {
				this.buttonActivateRecogniZe.Text = Resources.RecogniZe_ActivateButton;
				this.buttonActivateRecogniZe.Enabled = false;
			} else {
				this.buttonActivateRecogniZe.Enabled = true;
				if (nsz.IsActivated()) {
					// The demo test reads the typed activation key. With a validating demo key the
					// caption offers a license change, but on an active license the click handler
					// still removes the stored license.
					if (ActivationChecker.IsDemoActivation(this.textBoxActivationKey.Text)) {
						this.buttonActivateRecogniZe.Text = Resources.RecogniZe_ChangeLicenseButton;
					} else {
						this.buttonActivateRecogniZe.Text = Resources.RecogniZe_DeactivateButton;
					}
				} else {
					this.buttonActivateRecogniZe.Text = Resources.RecogniZe_ActivateButton;
				}
			}

			// Update License status indicators
			if (nsz.IsActivated()) {
				// Update imagery
				if (nsz.IsFeatureUsingDemoActivation()) {
					string activationInfo = string.Empty;
					// The days come from the ActivationChecker for the stored license, not from
					// the typed boxes. For example, 0.75 days left shows the less-than-one-day
					// text.
					double daysLeft = nsz.GetActivationExpiryDaysRemaining();
					if (daysLeft < 1.0) {
						activationInfo = Resources.RecogniZe_InTrialLessThanOneDay;
					} else {
						// Rounds half up. For example, 3.5 becomes 4 and 3.4 becomes 3. Values
						// under 1.0 are handled above, so this shows at least 1.
						int iDaysLeft = (int)(daysLeft + 0.5);
						activationInfo = String.Format(Resources.RecogniZe_InTrial, iDaysLeft);
					}
					this.labelRecogniZeActivationInfo.Text = activationInfo;
					this.pictureBoxRecogniZeTrialMode.Visible = true;
					this.pictureBoxRecogniZeDeactivated.Visible = false;
					this.pictureBoxRecogniZeActivated.Visible = false;
				} else {
					this.labelRecogniZeActivationInfo.Text = Resources.RecogniZe_Activated;
					this.pictureBoxRecogniZeTrialMode.Visible = false;
					this.pictureBoxRecogniZeDeactivated.Visible = false;
					this.pictureBoxRecogniZeActivated.Visible = true;
				}
			} else {
				// A demo key that no longer activates is reported as an expired trial.
				if (nsz.IsFeatureUsingDemoActivation()) {
					this.labelRecogniZeActivationInfo.Text = Resources.RecogniZe_InTrialExpired;
				} else {
					this.labelRecogniZeActivationInfo.Text = Resources.RecogniZe_NotActivated;
				}
				this.pictureBoxRecogniZeTrialMode.Visible = false;
				this.pictureBoxRecogniZeDeactivated.Visible = true;
				this.pictureBoxRecogniZeActivated.Visible = false;
			}

			// Run last so each activation change also refreshes the option boxes. After a
			// successful activate click, the detector box becomes enabled there.
			UpdateRecogniZeSettingsUI();
		}
		#endregion

		#region Event Listeners
		private void buttonActivateRecogniZe_Click(object sender, System.EventArgs e) {
			// The typed keys are checked again here. If they do not validate, the click does
			// nothing.
			if (DoesLicenseInfoActivateRecogniZe()) {
				CfmLicenseItem licenseRecogniZeLocal = CfmLicenses.GetLicense(ActivationChecker.F_NSZ);  // local copy of this.licenseRecogniZe, as it may have changed
				ActivationChecker nsz = new ActivationChecker(ActivationChecker.F_NSZ);

				// If the stored license is active, the click removes it. Otherwise it saves the
				// typed keys as a new license.
				if (nsz.IsActivated()) {
					// Handle NSZ deactivation
					CfmLicenseContainer licences = CfmLicenses.GetLicenses();
					// Removes the license item fetched just above, not the one captured at load.
					licences.RemoveLicense(licenseRecogniZeLocal);
					licences.Save();
				} else {
					// Handle NSZ activation
					CfmLicenseContainer licences = CfmLicenses.GetLicenses();
					licences.AddLicense(ActivationChecker.F_NSZ, this.textBoxRecogniZeProductKey.Text, this.textBoxActivationKey.Text, "");
					licences.Save();
					// Cleared on every activation, including a new trial.
					CfmShared.SharedSettings.CommonUserSettings.NSZDetectorTrialExpiryNotificationGiven = false;
				}
				// Runs on both paths, after the license store has been saved. The UI is then
				// rebuilt from the new state.
				CfmShared.SharedSettings.CommonUserSettings.NSZEnforceLicenseRestrictionsAsNecessary();
				UpdateRecogniZeActivationUI();
				this.Invalidate(true);
			}
		}

		private void buttonRecogniZeRefresh_Click(object sender, System.EventArgs e) {
			// The keys are restored and saved first, so the rebuild below sees them in both the
			// boxes and the store.
			RefreshRecogniZeLicense();
			UpdateRecogniZeActivationUI();
			this.Invalidate(true);
		}

		private void textBoxRecogniZeProductKey_OnTextChangedEvent(object sender, System.EventArgs e) {
			// Typed keys only change the markers and button state. Nothing is stored until the
			// activate button is clicked.
			UpdateRecogniZeActivationUI();
		}

		private void textBoxActivationKey_OnTextChangedEvent(object sender, System.EventArgs e) {
			UpdateRecogniZeActivationUI();
		}

		/// <summary>
		/// Wired to all four option boxes, so any option change reruns the enable rules and
		/// rechecks whether Accept and Cancel apply.
		/// </summary>
		private void checkBoxEnableRecogniZeDetector_CheckedChanged(object sender, System.EventArgs e) {
			UpdateRecogniZeSettingsUI();
		}
		#endregion

		#region User Event Listeners
		private void buttonAccept_Click(object sender, System.EventArgs e) {
			// Saving first makes the boxes match the stored settings, so the next call disables
			// Accept and Cancel.
			SaveRecogniZeSettings();
			UpdateRecogniZeSettingsUI();
		}

		/// <summary>
		/// Reloading fires CheckedChanged on each box that changes. The final call then disables
		/// Accept and Cancel.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			LoadRecogniZeSettings();
			UpdateRecogniZeSettingsUI();
		}

		#endregion

        #region User Event Listeners
        /// <summary>
        /// A switch fires both radio handlers. Whichever fires first, unchecking 50 and checking 60
        /// both write 60. Setting Checked from LoadGeneralDetectorSettings also lands here and
        /// writes the value back.
        /// </summary>
        private void radioButton60Hz_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton radioButton = (RadioButton)sender;
            if (radioButton != null) {
                int frequency = 60;
                if (radioButton.Checked) {
                    frequency = 60;
                } else {
                    frequency = 50;
                }
                CommonUserSettings.DetectorLineFrequency = frequency;
            }
		}

        /// <summary>
        /// Mirror of the 60 Hz handler: unchecking 60 and checking 50 both write 50.
        /// </summary>
        private void radioButton50Hz_CheckedChanged(object sender, System.EventArgs e) {
			RadioButton radioButton = (RadioButton)sender;
            if (radioButton != null) {
                int frequency = 50;
                if (radioButton.Checked) {
                    frequency = 50;
                } else {
                    frequency = 60;
                }
                CommonUserSettings.DetectorLineFrequency = frequency;
            }
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is disposed only on an explicit Dispose call, not on the finalizer path.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceDetectors));
            this.labelDetectorUsage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxInvalidActivationKey = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalidProductKey = new System.Windows.Forms.PictureBox();
            this.pictureBoxRecogniZeDeactivated = new System.Windows.Forms.PictureBox();
            this.pictureBoxRecogniZeActivated = new System.Windows.Forms.PictureBox();
            this.pictureBoxRecogniZeTrialMode = new System.Windows.Forms.PictureBox();
            this.buttonRecogniZeRefresh = new System.Windows.Forms.Button();
            this.labelRecogniZeActivationInfo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMachineID = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableRecogniZeAudibleAlerts = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableRecogniZeClinicalAlerts = new System.Windows.Forms.CheckBox();
            this.checkBoxDetectPoorImpedance = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableRecogniZeDetector = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.onscreenKeyboardDetectors = new ZalrorioUIControls.Keyboard.OnscreenKeyboard();
            this.radioButton60Hz = new System.Windows.Forms.RadioButton();
            this.radioButton50Hz = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonCancel = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAccept = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonActivateRecogniZe = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.textBoxActivationKey = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxRecogniZeProductKey = new CfmUI.CustomControls.CfmTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidActivationKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidProductKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecogniZeDeactivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecogniZeActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecogniZeTrialMode)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDetectorUsage
            // 
            resources.ApplyResources(this.labelDetectorUsage, "labelDetectorUsage");
            this.labelDetectorUsage.BackColor = System.Drawing.Color.Transparent;
            this.labelDetectorUsage.Name = "labelDetectorUsage";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::CfmUI.Properties.Resources.info_48X48;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pictureBoxInvalidActivationKey);
            this.groupBox1.Controls.Add(this.pictureBoxInvalidProductKey);
            this.groupBox1.Controls.Add(this.pictureBoxRecogniZeDeactivated);
            this.groupBox1.Controls.Add(this.pictureBoxRecogniZeActivated);
            this.groupBox1.Controls.Add(this.pictureBoxRecogniZeTrialMode);
            this.groupBox1.Controls.Add(this.buttonRecogniZeRefresh);
            this.groupBox1.Controls.Add(this.labelRecogniZeActivationInfo);
            this.groupBox1.Controls.Add(this.buttonActivateRecogniZe);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxActivationKey);
            this.groupBox1.Controls.Add(this.textBoxMachineID);
            this.groupBox1.Controls.Add(this.textBoxRecogniZeProductKey);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pictureBoxInvalidActivationKey
            // 
            resources.ApplyResources(this.pictureBoxInvalidActivationKey, "pictureBoxInvalidActivationKey");
            this.pictureBoxInvalidActivationKey.BackgroundImage = global::CfmUI.Properties.Resources.record_on;
            this.pictureBoxInvalidActivationKey.Name = "pictureBoxInvalidActivationKey";
            this.pictureBoxInvalidActivationKey.TabStop = false;
            // 
            // pictureBoxInvalidProductKey
            // 
            resources.ApplyResources(this.pictureBoxInvalidProductKey, "pictureBoxInvalidProductKey");
            this.pictureBoxInvalidProductKey.BackgroundImage = global::CfmUI.Properties.Resources.record_on;
            this.pictureBoxInvalidProductKey.Name = "pictureBoxInvalidProductKey";
            this.pictureBoxInvalidProductKey.TabStop = false;
            // 
            // pictureBoxRecogniZeDeactivated
            // 
            this.pictureBoxRecogniZeDeactivated.BackgroundImage = global::CfmUI.Properties.Resources.warning_48X48;
            resources.ApplyResources(this.pictureBoxRecogniZeDeactivated, "pictureBoxRecogniZeDeactivated");
            this.pictureBoxRecogniZeDeactivated.InitialImage = null;
            this.pictureBoxRecogniZeDeactivated.Name = "pictureBoxRecogniZeDeactivated";
            this.pictureBoxRecogniZeDeactivated.TabStop = false;
            // 
            // pictureBoxRecogniZeActivated
            // 
            this.pictureBoxRecogniZeActivated.BackgroundImage = global::CfmUI.Properties.Resources.RecogniZe_Logo;
            resources.ApplyResources(this.pictureBoxRecogniZeActivated, "pictureBoxRecogniZeActivated");
            this.pictureBoxRecogniZeActivated.InitialImage = null;
            this.pictureBoxRecogniZeActivated.Name = "pictureBoxRecogniZeActivated";
            this.pictureBoxRecogniZeActivated.TabStop = false;
            // 
            // pictureBoxRecogniZeTrialMode
            // 
            this.pictureBoxRecogniZeTrialMode.BackgroundImage = global::CfmUI.Properties.Resources.RecogniZe_Logo_Trial;
            resources.ApplyResources(this.pictureBoxRecogniZeTrialMode, "pictureBoxRecogniZeTrialMode");
            this.pictureBoxRecogniZeTrialMode.InitialImage = null;
            this.pictureBoxRecogniZeTrialMode.Name = "pictureBoxRecogniZeTrialMode";
            this.pictureBoxRecogniZeTrialMode.TabStop = false;
            // 
            // buttonRecogniZeRefresh
            // 
            this.buttonRecogniZeRefresh.Image = global::CfmUI.Properties.Resources.session_filter_reset;
            resources.ApplyResources(this.buttonRecogniZeRefresh, "buttonRecogniZeRefresh");
            this.buttonRecogniZeRefresh.Name = "buttonRecogniZeRefresh";
            this.buttonRecogniZeRefresh.UseVisualStyleBackColor = true;
            this.buttonRecogniZeRefresh.Click += new System.EventHandler(this.buttonRecogniZeRefresh_Click);
            // 
            // labelRecogniZeActivationInfo
            // 
            resources.ApplyResources(this.labelRecogniZeActivationInfo, "labelRecogniZeActivationInfo");
            this.labelRecogniZeActivationInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelRecogniZeActivationInfo.Name = "labelRecogniZeActivationInfo";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxMachineID
            // 
            resources.ApplyResources(this.textBoxMachineID, "textBoxMachineID");
            this.textBoxMachineID.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxMachineID.Name = "textBoxMachineID";
            this.textBoxMachineID.ReadOnly = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.buttonCancel);
            this.groupBox2.Controls.Add(this.buttonAccept);
            this.groupBox2.Controls.Add(this.checkBoxEnableRecogniZeAudibleAlerts);
            this.groupBox2.Controls.Add(this.checkBoxEnableRecogniZeClinicalAlerts);
            this.groupBox2.Controls.Add(this.checkBoxDetectPoorImpedance);
            this.groupBox2.Controls.Add(this.checkBoxEnableRecogniZeDetector);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxEnableRecogniZeAudibleAlerts
            // 
            resources.ApplyResources(this.checkBoxEnableRecogniZeAudibleAlerts, "checkBoxEnableRecogniZeAudibleAlerts");
            this.checkBoxEnableRecogniZeAudibleAlerts.Name = "checkBoxEnableRecogniZeAudibleAlerts";
            this.checkBoxEnableRecogniZeAudibleAlerts.UseVisualStyleBackColor = true;
            this.checkBoxEnableRecogniZeAudibleAlerts.CheckedChanged += new System.EventHandler(this.checkBoxEnableRecogniZeDetector_CheckedChanged);
            // 
            // checkBoxEnableRecogniZeClinicalAlerts
            // 
            resources.ApplyResources(this.checkBoxEnableRecogniZeClinicalAlerts, "checkBoxEnableRecogniZeClinicalAlerts");
            this.checkBoxEnableRecogniZeClinicalAlerts.Name = "checkBoxEnableRecogniZeClinicalAlerts";
            this.checkBoxEnableRecogniZeClinicalAlerts.UseVisualStyleBackColor = true;
            this.checkBoxEnableRecogniZeClinicalAlerts.CheckedChanged += new System.EventHandler(this.checkBoxEnableRecogniZeDetector_CheckedChanged);
            // 
            // checkBoxDetectPoorImpedance
            // 
            resources.ApplyResources(this.checkBoxDetectPoorImpedance, "checkBoxDetectPoorImpedance");
            this.checkBoxDetectPoorImpedance.Name = "checkBoxDetectPoorImpedance";
            this.checkBoxDetectPoorImpedance.UseVisualStyleBackColor = true;
            this.checkBoxDetectPoorImpedance.CheckedChanged += new System.EventHandler(this.checkBoxEnableRecogniZeDetector_CheckedChanged);
            // 
            // checkBoxEnableRecogniZeDetector
            // 
            resources.ApplyResources(this.checkBoxEnableRecogniZeDetector, "checkBoxEnableRecogniZeDetector");
            this.checkBoxEnableRecogniZeDetector.Name = "checkBoxEnableRecogniZeDetector";
            this.checkBoxEnableRecogniZeDetector.UseVisualStyleBackColor = true;
            this.checkBoxEnableRecogniZeDetector.CheckedChanged += new System.EventHandler(this.checkBoxEnableRecogniZeDetector_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // onscreenKeyboardDetectors
            // 
            resources.ApplyResources(this.onscreenKeyboardDetectors, "onscreenKeyboardDetectors");
            this.onscreenKeyboardDetectors.BackColor = System.Drawing.Color.Transparent;
            this.onscreenKeyboardDetectors.KeyBackColor = System.Drawing.Color.SlateGray;
            this.onscreenKeyboardDetectors.KeyForeColor = System.Drawing.Color.White;
            this.onscreenKeyboardDetectors.Name = "onscreenKeyboardDetectors";
            // 
            // radioButton60Hz
            // 
            resources.ApplyResources(this.radioButton60Hz, "radioButton60Hz");
            this.radioButton60Hz.Name = "radioButton60Hz";
            this.radioButton60Hz.TabStop = true;
            this.radioButton60Hz.UseVisualStyleBackColor = true;
            this.radioButton60Hz.CheckedChanged += new System.EventHandler(this.radioButton60Hz_CheckedChanged);
            // 
            // radioButton50Hz
            // 
            resources.ApplyResources(this.radioButton50Hz, "radioButton50Hz");
            this.radioButton50Hz.Name = "radioButton50Hz";
            this.radioButton50Hz.TabStop = true;
            this.radioButton50Hz.UseVisualStyleBackColor = true;
            this.radioButton50Hz.CheckedChanged += new System.EventHandler(this.radioButton50Hz_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonCancel.TextMaximumFontSize = ((byte)(70));
            this.buttonCancel.TextMinimumFontSize = ((byte)(2));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonAccept
            // 
            this.buttonAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonAccept, "buttonAccept");
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonAccept.TextMaximumFontSize = ((byte)(70));
            this.buttonAccept.TextMinimumFontSize = ((byte)(2));
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonActivateRecogniZe
            // 
            resources.ApplyResources(this.buttonActivateRecogniZe, "buttonActivateRecogniZe");
            this.buttonActivateRecogniZe.BackColor = System.Drawing.Color.Transparent;
            this.buttonActivateRecogniZe.FlatAppearance.BorderSize = 0;
            this.buttonActivateRecogniZe.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateRecogniZe.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateRecogniZe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateRecogniZe.Name = "buttonActivateRecogniZe";
            this.buttonActivateRecogniZe.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonActivateRecogniZe.TextMaximumFontSize = ((byte)(70));
            this.buttonActivateRecogniZe.TextMinimumFontSize = ((byte)(2));
            this.buttonActivateRecogniZe.UseVisualStyleBackColor = true;
            this.buttonActivateRecogniZe.Click += new System.EventHandler(this.buttonActivateRecogniZe_Click);
            // 
            // textBoxActivationKey
            // 
            this.textBoxActivationKey.AllowSpace = false;
            resources.ApplyResources(this.textBoxActivationKey, "textBoxActivationKey");
            this.textBoxActivationKey.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxActivationKey.Name = "textBoxActivationKey";
            this.textBoxActivationKey.WatermarkText = null;
            this.textBoxActivationKey.TextChanged += new System.EventHandler(this.textBoxActivationKey_OnTextChangedEvent);
            this.textBoxActivationKey.OnTextChangedEvent += new System.EventHandler(this.textBoxActivationKey_OnTextChangedEvent);
            // 
            // textBoxRecogniZeProductKey
            // 
            this.textBoxRecogniZeProductKey.AllowSpace = false;
            resources.ApplyResources(this.textBoxRecogniZeProductKey, "textBoxRecogniZeProductKey");
            this.textBoxRecogniZeProductKey.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxRecogniZeProductKey.Name = "textBoxRecogniZeProductKey";
            this.textBoxRecogniZeProductKey.WatermarkText = null;
            this.textBoxRecogniZeProductKey.TextChanged += new System.EventHandler(this.textBoxRecogniZeProductKey_OnTextChangedEvent);
            this.textBoxRecogniZeProductKey.OnTextChangedEvent += new System.EventHandler(this.textBoxRecogniZeProductKey_OnTextChangedEvent);
            // 
            // CfmMaintenanceDetectors
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.radioButton50Hz);
            this.Controls.Add(this.radioButton60Hz);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.onscreenKeyboardDetectors);
            this.Controls.Add(this.labelDetectorUsage);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceDetectors";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidActivationKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidProductKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecogniZeDeactivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecogniZeActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecogniZeTrialMode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
