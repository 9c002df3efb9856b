/*
 * Shows and edits the IBI detector license (machine ID, product key, activation key), the IBI
 * detector thresholds and the detector line frequency. License text boxes are checked live through
 * ActivationChecker: UpdateIBIActivationUI sets the invalid-key markers, the button states and the
 * trial/active status, then hands off to UpdateIBISettingsUI. UpdateIBISettingsUI enables the
 * detector controls only when the stored activation is valid, and enables Accept/Cancel only when
 * a control differs from CommonUserSettings. Threshold edits stay in the controls until Accept
 * saves them or Cancel reloads them, while license changes and the line frequency are written at
 * once. OnLoad must fill the license text boxes and the settings controls before the UI updates
 * read them.
 */
using System;
using System.Windows.Forms;
using RENTAVIA.WinForms;

using CfmShared.Environment;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmUI;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceDetectorsIBI : UserControl
    {
        /// <summary>
        /// License record for F_IBI, read once in LoadIBILicenseInfo. RefreshIBILicense copies its
        /// serial number and activation code back into the text boxes, so it holds the keys as they
        /// were at load, not as currently typed.
        /// </summary>
        private CfmLicenseItem licenseIBI;
        /// <summary>
        /// Set true in LoadIBILicenseInfo when the stored activation was valid at load, and never
        /// set back to false in this class. It gates RefreshIBILicense and enabling the refresh
        /// button.
        /// </summary>
        private bool licenseIBIActivated;

        // machine ID doesn't change for a given PC for it's lifetime
        private static string machineID = ActivationChecker.GetMachineID();

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        // == Containership == ////////////////////////////////////////////////////////////////////////

        private Label labelDetectorUsage;
        private ZalrorioUIControls.Keyboard.OnscreenKeyboard onscreenKeyboardDetectors;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private CustomControls.CfmTextBox textBoxActivationKey;
        private TextBox textBoxMachineID;
        private CustomControls.CfmTextBox textBoxIBIProductKey;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox groupBox2;
        private CustomControls.CfmMaintanceUIButton buttonActivateIBI;
        private CheckBox checkBoxDetectPoorImpedance;
        private CheckBox checkBoxEnableIBIDetector;
        private CustomControls.CfmMaintanceUIButton buttonCancel;
        private CustomControls.CfmMaintanceUIButton buttonAccept;

        private Label labelIBIActivationInfo;
        private Button buttonIBIRefresh;
        private Label label4;
        private PictureBox pictureBoxIBITrialMode;
        private PictureBox pictureBoxIBIActivated;
        private PictureBox pictureBoxIBIDeactivated;
        private PictureBox pictureBoxInvalidProductKey;
        private PictureBox pictureBoxInvalidActivationKey;
        private RadioButton radioButton60Hz;
        private RadioButton radioButton50Hz;
        private Label label5;
        private NumericUpDown ibiDuration;
        private Label label7;
        private NumericUpDown maxIbiAmp;
        private Label label6;
        private Label label8;
        private NumericUpDown minBurstAmp;
        private Label label9;
        private NumericUpDown minBurstDuration;
        private Button resetIBISettings;

        // == Methods == //////////////////////////////////////////////////////////////////////////////

        public CfmMaintenanceDetectorsIBI()
        {
            // Creates the controls and wires their handlers. The designer defaults (IBI duration
            // 2, max IBI amplitude 15, min burst amplitude 20, min burst duration 0.3) are
            // overwritten by LoadIBISettings in OnLoad.
            this.InitializeComponent();
        }

        /// <summary>
        /// Called each time the page is selected, so the line frequency radio buttons are re-read
        /// from CommonUserSettings in case the value changed elsewhere, and keyboard visibility is
        /// decided for the context.
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            this.LoadGeneralDetectorSettings();

            switch (maintenanceContext)
            {
                case ECfmApplicationContext.Bedside:
                case ECfmApplicationContext.Viewer:
                    // Bedside and Viewer follow the global touch keyboard setting; Console and any
                    // context not listed always show the keyboard.
                    this.onscreenKeyboardDetectors.Visible = CommonGlobalSettings.TouchScreenKeyboard;
                    break;

                case ECfmApplicationContext.Console:
                default:
                    this.onscreenKeyboardDetectors.Visible = true;
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Order matters. The license text boxes and licenseIBIActivated must be filled before
            // UpdateIBIActivationUI reads them. LoadIBISettings must run before it too, because it
            // ends in UpdateIBISettingsUI, which compares the controls with the stored settings to
            // decide Accept/Cancel. The Text assignments already raise TextChanged and run the
            // activation update; this explicit call gives the final state.
            this.LoadIBILicenseInfo();
            this.LoadIBISettings();

            this.UpdateIBIActivationUI();

            this.LoadGeneralDetectorSettings();

            // Passing true repaints child controls as well, so changed pictures and labels show.
            this.Invalidate(true);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        } //OnHandleDestroyed(..)

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
        /// stored values must lie in the designer ranges: duration 1–10, both amplitudes 5–50,
        /// burst duration 0.1–1.0. Each assignment that changes a control raises its change
        /// handler, which runs UpdateIBISettingsUI on a mix of loaded and not-yet-loaded values
        /// until the last line.
        /// </summary>
        protected void LoadIBISettings()
        {
            this.checkBoxEnableIBIDetector.Checked = CommonUserSettings.EnableIBIDetector;
            this.checkBoxDetectPoorImpedance.Checked = CommonUserSettings.EnableIBIImpedanceChecking;
            this.ibiDuration.Value = (decimal)CommonUserSettings.IBIDetectorIBIDuration;
            this.maxIbiAmp.Value = (decimal)CommonUserSettings.IBIDetectorMaxIBIAmp;
            this.minBurstAmp.Value = (decimal)CommonUserSettings.IBIDetectorMinBurstAmp;
            this.minBurstDuration.Value = (decimal)CommonUserSettings.IBIDetectorMinBurstDuration;
        }

        /// <summary>
        /// Writes all six control values to CommonUserSettings, converting decimals to double; no
        /// checks beyond the control ranges. Called only from Accept.
        /// </summary>
        protected void SaveIBISettings()
        {
            CommonUserSettings.EnableIBIDetector = this.checkBoxEnableIBIDetector.Checked;
            CommonUserSettings.EnableIBIImpedanceChecking = this.checkBoxDetectPoorImpedance.Checked;
            CommonUserSettings.IBIDetectorIBIDuration = (double)this.ibiDuration.Value;
            CommonUserSettings.IBIDetectorMaxIBIAmp = (double)this.maxIbiAmp.Value;
            CommonUserSettings.IBIDetectorMinBurstAmp = (double)this.minBurstAmp.Value;
            CommonUserSettings.IBIDetectorMinBurstDuration = (double)this.minBurstDuration.Value;
        }

        /// <summary>
        /// Based on data we currently have configured for IBI 
        /// - enable / disable ibi settings gui elements as necessary
        /// - set 'save' button enabled or disabled (on change or not)
        /// </summary>
        protected void UpdateIBISettingsUI()
        {
            // True when any control differs from its stored setting. Example: stored IBI duration
            // 2.0 and spinner at 3, so the values differ and both buttons enable. After Accept
            // stores 3.0, (decimal)3.0 equals 3 and both buttons disable again.
            bool enableAcceptCancel = false;

            if (this.checkBoxEnableIBIDetector.Checked != CommonUserSettings.EnableIBIDetector ||
                    this.checkBoxDetectPoorImpedance.Checked != CommonUserSettings.EnableIBIImpedanceChecking ||
                    this.ibiDuration.Value != (decimal)CommonUserSettings.IBIDetectorIBIDuration ||
                    this.maxIbiAmp.Value != (decimal)CommonUserSettings.IBIDetectorMaxIBIAmp ||
                    this.minBurstAmp.Value != (decimal)CommonUserSettings.IBIDetectorMinBurstAmp ||
                    this.minBurstDuration.Value != (decimal)CommonUserSettings.IBIDetectorMinBurstDuration)
            {
                enableAcceptCancel = true;
            }

            if (enableAcceptCancel)
            {
                this.buttonAccept.Enabled = true;
                this.buttonCancel.Enabled = true;
            }
            else
            {
                this.buttonAccept.Enabled = false;
                this.buttonCancel.Enabled = false;
            }

            // if activated = show a pile of checkboxes etc
            ActivationChecker actChecker = new ActivationChecker(ActivationChecker.F_IBI);
            // Uses the stored activation, not the typed keys, so a valid key in the text boxes
            // does not unlock these controls until Activate saves the license.
            if (actChecker.IsActivated())
            {
                this.checkBoxEnableIBIDetector.Enabled = true;

                // The sub-settings follow the enable check box. When it is unchecked they are
                // disabled but keep their values, and Accept still saves them.
                if (this.checkBoxEnableIBIDetector.Checked)
                {
                    // just assume all the check boxes below are enabled else they go back to defaults
                    this.checkBoxDetectPoorImpedance.Enabled = true;
                    this.ibiDuration.Enabled = true;
                    this.maxIbiAmp.Enabled = true;
                    this.minBurstAmp.Enabled = true;
                    this.minBurstDuration.Enabled = true;
                    this.resetIBISettings.Enabled = true;
                }
                else
                {
                    this.checkBoxDetectPoorImpedance.Enabled = false;
                    this.ibiDuration.Enabled = false;
                    this.maxIbiAmp.Enabled = false;
                    this.minBurstAmp.Enabled = false;
                    this.minBurstDuration.Enabled = false;
                    this.resetIBISettings.Enabled = false;
                }
            }
            else // if not activated drop out all IBI settings gui stuff so we cannot set it up and take a screenshot which is then diff'd as a fake activation
            {
                // Values in the disabled controls stay as loaded; Accept/Cancel are decided above
                // and are not affected by this branch.
                this.checkBoxEnableIBIDetector.Enabled = false;
                this.checkBoxDetectPoorImpedance.Enabled = false;
                this.ibiDuration.Enabled = false;
                this.maxIbiAmp.Enabled = false;
                this.minBurstAmp.Enabled = false;
                this.minBurstDuration.Enabled = false;
                this.resetIBISettings.Enabled = false;
            }
        }

        #region Licenses
        /// <summary>
        /// Fills the text boxes from the stored F_IBI license and the static machine ID. Each Text
        /// assignment raises TextChanged, which runs UpdateIBIActivationUI.
        /// </summary>
        protected void LoadIBILicenseInfo()
        {
            ActivationChecker actChecker = new ActivationChecker(ActivationChecker.F_IBI);

            this.textBoxMachineID.Text = machineID;
            this.textBoxIBIProductKey.Text = actChecker.SerialNumber;
            this.textBoxActivationKey.Text = actChecker.ActivationCode;

            // Snapshot used later by RefreshIBILicense to restore these keys.
            this.licenseIBI = CfmLicenses.GetLicense(ActivationChecker.F_IBI);
            // Only ever sets the flag; when not activated the field keeps its default of false.
            if(actChecker.IsActivated()) 
            {
                this.licenseIBIActivated = true;
            }
        }

        /// <summary>
        /// Each radio button is checked only if the stored frequency equals its value; any other
        /// stored value leaves both unchecked. Changing Checked raises the radio handlers, which
        /// write the same frequency back.
        /// </summary>
        protected void LoadGeneralDetectorSettings()
        {
            this.radioButton50Hz.Checked = (50 == CommonUserSettings.DetectorLineFrequency);
            this.radioButton60Hz.Checked = (60 == CommonUserSettings.DetectorLineFrequency);
        }


        /// <summary>
        /// Judges the keys as typed, not the saved configuration. It needs a product key starting
        /// with S_IBI, compared case-insensitively under the invariant culture.
        /// </summary>
        protected bool DoesLicenseInfoActivateIBI()
        {
            // Stays false unless the prefix matches. In the general branch the four checks are
            // joined with &&, so evaluation stops at the first failure. The last check verifies
            // the activation code against the product key and machine ID, passing an empty string
            // as the third argument.
            bool retval = false;

            // we don't try to use F_IBI here because what is currently entered may *NOT* be what is stored in the config - asset all info is kept consistent using this.textboxes
            if (this.textBoxIBIProductKey.Text.StartsWith(ActivationChecker.S_IBI, true, System.Globalization.CultureInfo.InvariantCulture))
            {
                if (this.textBoxIBIProductKey.Text == "AA553504") // bypass machine ID checking
                {
                    retval = true;
                }
                else
                {
                    // FYI this would be reguardless of the machine ID checkbox since we wrote the activation key when checkbox enabled
                    retval = ActivationChecker.IsActivationCodeConsistent(this.textBoxActivationKey.Text) && ActivationChecker.IsMachineIDConsistent(this.textBoxMachineID.Text)
                                 && ActivationChecker.IsSerialNumberConsistent(ActivationChecker.F_IBI, this.textBoxIBIProductKey.Text)
                                 && ActivationChecker.CheckActivationCode(this.textBoxIBIProductKey.Text, this.textBoxMachineID.Text, "", this.textBoxActivationKey.Text);
                }
            }

            return retval;
        }

        /// <summary>
        /// Days left for a demo activation, from the text box contents. Returns 0.0 for a non-demo
        /// key or a past expiry. The fraction uses whole hours only: 2 days 18 h 40 min gives 2 +
        /// 18/24 = 2.75, and the minutes are dropped.
        /// </summary>
        protected double GetIBIExpiryDaysRemaining()
        {
            double retval = 0.0;
            if (ActivationChecker.IsDemoActivation(this.textBoxActivationKey.Text))
            {
                // This initial value is overwritten on the next line.
                DateTime expiryDate = DateTime.Today;
                expiryDate = ActivationChecker.DetermineExpiryDate(this.textBoxIBIProductKey.Text, this.textBoxMachineID.Text, "", this.textBoxActivationKey.Text);

                // set retval*100% based on timespan from now until expire
                DateTime now = DateTime.Now.ToUniversalTime();
                // The current time is taken in UTC. When now is at or after expiry, retval stays
                // 0.0.
                if (now < expiryDate)
                {
                    TimeSpan trialInterval = expiryDate - now;
                    retval = trialInterval.Days + (trialInterval.Hours / 24.0);
                }
            }

            return retval;
        }

        /// <summary>
        /// Puts the keys captured at load back into the text boxes and stores them in the license
        /// container, replacing whatever was edited. It does nothing unless the activation was
        /// valid at load. The Text assignments trigger UpdateIBIActivationUI.
        /// </summary>
        protected void RefreshIBILicense()
        {
            if (this.licenseIBIActivated)
            {
                this.textBoxMachineID.Text = machineID;
                this.textBoxIBIProductKey.Text = this.licenseIBI.SerialNumber;
                this.textBoxActivationKey.Text = this.licenseIBI.ActivationCode;

                // The snapshot keys are added under F_IBI with an empty third argument, and Save
                // persists the container.
                CfmLicenseContainer allLicenses = CfmLicenses.GetLicenses();
                allLicenses.AddLicense(ActivationChecker.F_IBI, this.textBoxIBIProductKey.Text, this.textBoxActivationKey.Text, "");
                allLicenses.Save();
            }
        }

        /// <summary>
        /// Recomputes every license visual from the text boxes and the stored activation, then
        /// cascades into UpdateIBISettingsUI. It runs on load, on each key edit, and after refresh
        /// and activate clicks.
        /// </summary>
        protected void UpdateIBIActivationUI()
        {
            // for ic visual enchantment
            if (ActivationChecker.IsSerialNumberConsistent(ActivationChecker.F_IBI, this.textBoxIBIProductKey.Text))
            {
                // The red marker shows whenever the typed product key fails the consistency check
                // for F_IBI, including while it is only partly typed.
                this.pictureBoxInvalidProductKey.Visible = false;
            }
            else
            {
                this.pictureBoxInvalidProductKey.Visible = true;
            }

            // for ic visual enchantment
            if (ActivationChecker.IsActivationCodeConsistent(this.textBoxActivationKey.Text))
            {
                this.pictureBoxInvalidActivationKey.Visible = false;
            }
            else
            {
                this.pictureBoxInvalidActivationKey.Visible = true;
            }

            ActivationChecker actChecker = new ActivationChecker(ActivationChecker.F_IBI);

            // Make txt boxes readonly if activated with correct keys in place
            // do allow refresh however as keys may have been changed by admin
            if (actChecker.IsActivated() && this.DoesLicenseInfoActivateIBI())
            {
                // The key boxes lock only when the stored activation is valid and the typed keys
                // also verify. Because this runs on every text change, they lock right after load
                // when the loaded keys are valid.
                this.textBoxIBIProductKey.Enabled = false;
                this.textBoxActivationKey.Enabled = false;
                this.buttonIBIRefresh.Enabled = false;
            }
            else
            {
                this.textBoxIBIProductKey.Enabled = true;
                this.textBoxActivationKey.Enabled = true;

                // Refresh is enabled only when the activation was valid at load; otherwise its
                // Enabled state is left as it was.
                if (this.licenseIBIActivated)
                {
                    this.buttonIBIRefresh.Enabled = true;
                }
            }

            // activate / deactivate and further behaviour based on current text box content
            if (this.DoesLicenseInfoActivateIBI())
            {
                // Valid typed keys enable the button. If the stored activation is valid, it offers
                // license change for a demo key and deactivation for a full key; otherwise it
                // offers activation.
                this.buttonActivateIBI.Enabled = true;
                if (actChecker.IsActivated())
                {
                    if (ActivationChecker.IsDemoActivation(this.textBoxActivationKey.Text))
                    {
                        this.buttonActivateIBI.Text = Properties.Resources.RecogniZe_ChangeLicenseButton;
                    }
                    else
                    {
                        this.buttonActivateIBI.Text = Properties.Resources.RecogniZe_DeactivateButton;
                    }
                }
                else
                {
                    this.buttonActivateIBI.Text = Properties.Resources.RecogniZe_ActivateButton;
                }
            }
            else
            {
                // Keys that fail verification show Activate with the button disabled.
                this.buttonActivateIBI.Text = Properties.Resources.RecogniZe_ActivateButton;
                this.buttonActivateIBI.Enabled = false;
            }

            // Update Trial/Active label
            if (actChecker.IsActivated())
            {
                // The trial label shows the remaining days from the stored activation, not from
                // the typed keys.
                if (actChecker.IsFeatureUsingDemoActivation())
                {
                    String labelText = String.Empty;
                    double daysRemaining = actChecker.GetActivationExpiryDaysRemaining();
                    if (daysRemaining < 1.0) // partial trial days
                    {
                        labelText = global::CfmUI.Properties.Resources.IBI_InTrialLessThanOneDay;
                    }
                    else
                    {
                        // Adds 0.5 and truncates to round: 3.6 shows 4, 3.4 shows 3. Values below
                        // 1.0 take the branch above, so the label never shows 0 days.
                        int intTemp = (int)(daysRemaining + 0.5f);
                        labelText = String.Format(global::CfmUI.Properties.Resources.IBI_InTrial, intTemp);
                    }

                    this.labelIBIActivationInfo.Text = labelText;
                    this.pictureBoxIBITrialMode.Visible = true;
                    this.pictureBoxIBIDeactivated.Visible = false;
                    this.pictureBoxIBIActivated.Visible = false;
                }
                else
                {
                    this.labelIBIActivationInfo.Text = global::CfmUI.Properties.Resources.IBI_Activated;
                    this.pictureBoxIBITrialMode.Visible = false;
                    this.pictureBoxIBIDeactivated.Visible = false;
                    this.pictureBoxIBIActivated.Visible = true;
                }
            }
            else
            {
                // When the feature is not activated, the demo-based case reports an expired trial
                // and any other case reports not activated.
                if (actChecker.IsFeatureUsingDemoActivation())
                {
                    this.labelIBIActivationInfo.Text = global::CfmUI.Properties.Resources.IBI_InTrialExpired;
                }
                else
                {
                    this.labelIBIActivationInfo.Text = global::CfmUI.Properties.Resources.IBI_NotActivated;
                }
                this.pictureBoxIBITrialMode.Visible = false;
                this.pictureBoxIBIDeactivated.Visible = true;
                this.pictureBoxIBIActivated.Visible = false;
            }

            // Runs last because the activation state just evaluated decides which detector
            // settings controls are enabled.
            this.UpdateIBISettingsUI();
        }
        #endregion
        
        // == Events == ////////////////////////////////////////////////////////////////////////

        private void buttonActivateIBI_Click(object sender, EventArgs e)
        {
            if (this.DoesLicenseInfoActivateIBI())
            {
                // The currently stored license, which the deactivate branch removes.
                CfmLicenseItem licOld = CfmLicenses.GetLicense(ActivationChecker.F_IBI);
                ActivationChecker actChecker = new ActivationChecker(ActivationChecker.F_IBI);

                // Toggles on the stored state. When activated, the stored license is removed, even
                // when the key is a demo key and the button reads change license. Otherwise the
                // typed keys are stored.
                if (actChecker.IsActivated()) // deactivate
                {
                    CfmLicenseContainer allLicenses = CfmLicenses.GetLicenses();
                    allLicenses.RemoveLicense(licOld);
                    allLicenses.Save();
                }
                else // activate
                {
                    CfmLicenseContainer allLicenses = CfmLicenses.GetLicenses();
                    allLicenses.AddLicense(ActivationChecker.F_IBI, this.textBoxIBIProductKey.Text, this.textBoxActivationKey.Text, "");
                    allLicenses.Save();
                    // Cleared so the trial expiry notification can be given again for the newly
                    // stored license.
                    CommonUserSettings.IBIDetectorTrialExpiryNotificationGiven = false;
                }

                // Update IBI settings based on license change
                CommonUserSettings.IBIEnforceLicenseRestrictionsAsNecessary();

                // Runs after the save and the restriction step, so button labels and settings
                // enablement are recomputed for the new license state.
                this.UpdateIBIActivationUI();
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Restore and persist the load-time keys first, then redraw the license state they
        /// produce.
        /// </summary>
        private void buttonIBIRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshIBILicense();
            this.UpdateIBIActivationUI();
            this.Invalidate(true);
        }

        /// <summary>
        /// Each key box wires both TextChanged and OnTextChangedEvent to its handler, so one edit
        /// may run this update twice; the update sets the same state each time.
        /// </summary>
        private void textBoxIBIProductKey_OnTextChangedEvent(object sender, EventArgs e)
        {
            this.UpdateIBIActivationUI();
        }

        private void textBoxActivationKey_OnTextChangedEvent(object sender, EventArgs e)
        {
            this.UpdateIBIActivationUI();
        }


        /// <summary>
        /// Shared by both check boxes: either change recomputes Accept/Cancel and which
        /// sub-settings are enabled.
        /// </summary>
        private void checkBoxEnableIBIDetector_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateIBISettingsUI();
        }

        /// <summary>
        /// After saving, the controls match the stored values, so the recompute disables Accept and
        /// Cancel.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            this.SaveIBISettings();
            this.UpdateIBISettingsUI();
        }

        /// <summary>
        /// Reloading discards the edits, and the recompute then finds no differences.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.LoadIBISettings();
            this.UpdateIBISettingsUI();
        }

        /// <summary>
        /// When the selection moves, both radio handlers fire and each writes the frequency implied
        /// by its own state, so the order does not matter. Switching from 50 to 60, the unchecked
        /// 50 Hz handler writes 60 and the checked 60 Hz handler writes 60. The value is stored at
        /// once, without Accept.
        /// </summary>
        private void radioButton60Hz_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                int newNominalLineFreq = 60;
                if (radioButton.Checked)
                {
                    newNominalLineFreq = 60;
                }
                else
                {
                    newNominalLineFreq = 50;
                }
                CommonUserSettings.DetectorLineFrequency = newNominalLineFreq;
            }
        }

        /// <summary>
        /// Mirror of the 60 Hz handler: checked writes 50, unchecked writes 60.
        /// </summary>
        private void radioButton50Hz_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                int newNominalLineFreq = 50;
                if (radioButton.Checked)
                {
                    newNominalLineFreq = 50;
                }
                else
                {
                    newNominalLineFreq = 60;
                }
                CommonUserSettings.DetectorLineFrequency = newNominalLineFreq;
            }
        }

        /// <summary>
        /// Each spinner change recomputes the Accept/Cancel state against the stored settings.
        /// </summary>
        private void ibiDuration_ValueChanged(object sender, EventArgs e)
        {
            UpdateIBISettingsUI();
        }

        private void maxIbiAmp_ValueChanged(object sender, EventArgs e)
        {
            UpdateIBISettingsUI();
        }

        private void minBurstAmp_ValueChanged(object sender, EventArgs e)
        {
            UpdateIBISettingsUI();
        }

        private void minBurstDuration_ValueChanged(object sender, EventArgs e)
        {
            UpdateIBISettingsUI();
        }

        /// <summary>
        /// Restores the designer defaults in the controls only. Nothing is stored until Accept, and
        /// the check boxes are untouched. Each assignment that changes a value fires ValueChanged.
        /// </summary>
        private void resetIBISettings_Click(object sender, EventArgs e)
        {
            ibiDuration.Value = new decimal(2);
            maxIbiAmp.Value = new decimal(15);
            minBurstAmp.Value = new decimal(20);
            // The decimal 3 with scale 1 is 0.3, inside this control's 0.1–1.0 range.
            minBurstDuration.Value = new decimal(3, 0, 0, false, 1);

            UpdateIBISettingsUI();
        }
    }
}
