/*
 * A maintenance user control for licensing the BPC detector feature and choosing its detector
 * options and the detector line frequency. On load it reads the stored license through
 * ActivationChecker and CfmLicenses and copies the stored options from CommonUserSettings into the
 * check boxes. It then refreshes the activation panel. Each edit of the product or activation key
 * re-runs UpdateBPCActivationUI, which validates the keys, picks the activate button's label and
 * status icons, and ends by calling UpdateBPCSettingsUI. The option check boxes are written back
 * only on Accept and reloaded on Cancel, while the line-frequency radio buttons write each change
 * straight to CommonUserSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalrorioUIControls.Keyboard;
using CfmShared.SharedSettings;
using CfmUI.CustomControls;
using System.Globalization;
using CfmShared.Helpers;
using NLog;
using CfmShared.Environment;
using CfmUI.Properties;

namespace CfmUI.MaintanceMain
{
    public class CfmMaintenanceDetectorsBPC : UserControl
    {
        // Used for logging in this class.
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Computed once when the type is first used and shared by every instance. It fills the
        /// read-only machine ID box on load and on refresh, and that box's text takes part in the
        /// activation check.
        /// </summary>
        static string machineID = ActivationChecker.GetMachineID();

        /// <summary>
        /// The license read from the store at load time; it is null if none is stored.
        /// RefreshBPCLicense dereferences it only when licenseBPCActivated is set.
        /// </summary>
        private CfmLicenseItem licenseBPC = null;
        /// <summary>
        /// Set only in LoadBPCLicenseInfo and never cleared here. After a deactivation it still
        /// lets the refresh button restore the keys that were active at load.
        /// </summary>
        private bool licenseBPCActivated = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDetectorUsage;
        private OnscreenKeyboard onscreenKeyboardDetectors;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private CfmTextBox textBoxActivationKey;
        private System.Windows.Forms.TextBox textBoxMachineID;
        private CfmTextBox textBoxBPCProductKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private CfmMaintanceUIButton buttonActivateBPC;
        private System.Windows.Forms.CheckBox checkBoxDetectPoorImpedance;
        private System.Windows.Forms.CheckBox checkBoxEnableBPCDetector;
        private CfmMaintanceUIButton buttonCancel;
        private CfmMaintanceUIButton buttonAccept;
        private System.Windows.Forms.Label labelBPCActivationInfo;
        private System.Windows.Forms.Button buttonBPCRefresh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBoxBPCTrialMode;
        private System.Windows.Forms.PictureBox pictureBoxBPCActivated;
        private System.Windows.Forms.PictureBox pictureBoxBPCDeactivated;
        private System.Windows.Forms.PictureBox pictureBoxInvalidProductKey;
        private System.Windows.Forms.PictureBox pictureBoxInvalidActivationKey;
        private System.Windows.Forms.RadioButton radioButton60Hz;
        private System.Windows.Forms.RadioButton radioButton50Hz;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxRestrictBPCToCrossChannel;
        private System.Windows.Forms.CheckBox checkBoxNotifyOnBpcTransitions;
        private System.Windows.Forms.CheckBox checkBoxEnableBpcAudibleAlerts;

        #region BPC initialization/enabling functions
        /// <summary>
        /// Only builds the child controls; license and setting values are loaded later in OnLoad,
        /// so until the control is first shown the fields hold designer defaults.
        /// </summary>
        public CfmMaintenanceDetectorsBPC()
        {
            InitializeComponent();
        }

        //This function is called when the parent user control (MaintenanceDetectors) is loaded/updated
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            // Reloads the line frequency on each selection so the radio buttons match the stored
            // value even if it changed elsewhere since OnLoad.
            LoadGeneralDetectorSettings();

            // Bedside and Viewer contexts follow the TouchScreenKeyboard setting; any other
            // context forces the on-screen keyboard visible.
            switch (maintenanceContext)
            {
                case ECfmApplicationContext.Bedside:
                    /* The user is coming from EEG mode. Show the on-screen-keyboard if necessary */
                    onscreenKeyboardDetectors.Visible = CommonGlobalSettings.TouchScreenKeyboard;
                    break;
                case ECfmApplicationContext.Viewer:
                    /* The user is coming from EMG mode. Show the on-screen-keyboard if necessary */
                    onscreenKeyboardDetectors.Visible = CommonGlobalSettings.TouchScreenKeyboard;
                    break;
                default:
                    /* The user is coming from elsewhere. Show the on-screen-keyboard */
                    onscreenKeyboardDetectors.Visible = true;
                    break;
            }
        }
        #endregion


        #region Override methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Setting the key texts raises TextChanged, so UpdateBPCActivationUI already runs in
            // here before the options are loaded; the explicit call below, made after
            // LoadBPCSettings, is the one that leaves Accept and Cancel matching the stored
            // settings.
            LoadBPCLicenseInfo();

            LoadBPCSettings();

            UpdateBPCActivationUI();

            LoadGeneralDetectorSettings();

            // Passing true also repaints every child control, not just this one.
            Invalidate(true);
        }

        /// <summary>
        /// Only forwards to the base class; this control does no cleanup of its own here.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Bluebook PC and general detector control methods
        //This function will load the BPC settings
        protected void LoadBPCSettings()
        {
            // Each assignment may raise CheckedChanged and run UpdateBPCSettingsUI partway
            // through; once all five are copied, the check boxes equal the stored values and the
            // last pass disables Accept and Cancel.
            checkBoxEnableBPCDetector.Checked = CommonUserSettings.EnableBPCDetector;
            checkBoxDetectPoorImpedance.Checked = CommonUserSettings.EnableBPCImpedanceChecking;
            checkBoxRestrictBPCToCrossChannel.Checked = CommonUserSettings.RestrictBPCToCrossChannel;
            checkBoxNotifyOnBpcTransitions.Checked = CommonUserSettings.EnableBPCClinicalAlerts;
            checkBoxEnableBpcAudibleAlerts.Checked = CommonUserSettings.EnableBPCClinicalAlertChime;
        }

        //This function will save the BPC settings
        protected void SaveBPCSettings()
        {
            // Saves what the check boxes show, including values that UpdateBPCSettingsUI forced
            // for a cross-channel-only license.
            CommonUserSettings.EnableBPCDetector = checkBoxEnableBPCDetector.Checked;
            CommonUserSettings.EnableBPCImpedanceChecking = checkBoxDetectPoorImpedance.Checked;
            CommonUserSettings.RestrictBPCToCrossChannel = checkBoxRestrictBPCToCrossChannel.Checked;
            CommonUserSettings.EnableBPCClinicalAlerts = checkBoxNotifyOnBpcTransitions.Checked;
            CommonUserSettings.EnableBPCClinicalAlertChime = checkBoxEnableBpcAudibleAlerts.Checked;
        }

        //This function will simply update the UI element based on checkbox selection(s)
        protected void UpdateBPCSettingsUI()
        {
            // Accept and Cancel are enabled exactly when at least one of the five boxes differs
            // from its stored value. For example, if EnableBPCDetector is stored true and the
            // operator unticks it, both buttons enable; ticking it again disables them.
            bool hasChanges = false;
            // did any of the controls change from their last saved value? If so,
            // we should notify the operator to accept or cancel those changes
            if (checkBoxEnableBPCDetector.Checked != CommonUserSettings.EnableBPCDetector
                || checkBoxDetectPoorImpedance.Checked != CommonUserSettings.EnableBPCImpedanceChecking
                || checkBoxRestrictBPCToCrossChannel.Checked != CommonUserSettings.RestrictBPCToCrossChannel
                || checkBoxNotifyOnBpcTransitions.Checked != CommonUserSettings.EnableBPCClinicalAlerts
                || checkBoxEnableBpcAudibleAlerts.Checked != CommonUserSettings.EnableBPCClinicalAlertChime)
            {
                hasChanges = true;
            }

            if (hasChanges)
            {
                buttonAccept.Enabled = true;
                buttonCancel.Enabled = true;
            }
            else
            {
                buttonAccept.Enabled = false;
                buttonCancel.Enabled = false;
            }

            // if we don't have BPC activated, give the user a way to hide BPC features
            ActivationChecker bpcChecker = new ActivationChecker(ActivationChecker.F_BPC);
            // Visibility follows the stored feature activation, not whatever is typed in the key
            // boxes; without activation, the main check box is disabled and the sub-options are
            // hidden.
            if (bpcChecker.IsActivated())
            {
                checkBoxEnableBPCDetector.Enabled = true;

                if (checkBoxEnableBPCDetector.Checked)
                {
                    checkBoxDetectPoorImpedance.Enabled = true;

                    // Reads the product key text box, so the restriction follows the key currently
                    // shown rather than the license that was loaded.
                    bool restrictedToCrossChannel = CommonUserSettings.SerialNumberContainsRestrictionDesignation(textBoxBPCProductKey.Text);
                    if (restrictedToCrossChannel)
                    {
                        // this is a cross-channel-only license
                        checkBoxRestrictBPCToCrossChannel.Checked = true;
                        // Setting Checked raises CheckedChanged only when the value actually
                        // changes, so the nested UpdateBPCSettingsUI pass sees the forced values
                        // and finds nothing further to change. If the forced values differ from
                        // the stored ones, that nested pass enables Accept and Cancel so the
                        // operator can save them.
                        checkBoxRestrictBPCToCrossChannel.Visible = false;
                        checkBoxNotifyOnBpcTransitions.Checked = false;
                        checkBoxNotifyOnBpcTransitions.Visible = false;
                        checkBoxEnableBpcAudibleAlerts.Checked = false;
                        checkBoxEnableBpcAudibleAlerts.Visible = false;
                    }
                    else
                    {
                        checkBoxRestrictBPCToCrossChannel.Visible = true;
                        checkBoxNotifyOnBpcTransitions.Visible = true;
                        checkBoxEnableBpcAudibleAlerts.Visible = true;

                        // The audible-alert option makes sense only together with notifications,
                        // so it is enabled just while the notify box is ticked; its Checked value
                        // is left as it is when disabled.
                        if (checkBoxNotifyOnBpcTransitions.Checked)
                        {
                            checkBoxEnableBpcAudibleAlerts.Enabled = true;
                        }
                        else
                        {
                            checkBoxEnableBpcAudibleAlerts.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Hiding the sub-options keeps their Checked values, so Accept still saves
                    // whatever they held before the detector was unticked.
                    checkBoxDetectPoorImpedance.Enabled = false;
                    checkBoxRestrictBPCToCrossChannel.Visible = false;
                    checkBoxNotifyOnBpcTransitions.Visible = false;
                    checkBoxEnableBpcAudibleAlerts.Visible = false;
                }
            }
            else
            {
                // Only Enabled changes here, so the detector check box keeps its checked state and
                // a saved true stays saved.
                checkBoxEnableBPCDetector.Enabled = false;
                checkBoxDetectPoorImpedance.Enabled = false;
                checkBoxRestrictBPCToCrossChannel.Visible = false;
                checkBoxNotifyOnBpcTransitions.Visible = false;
                checkBoxEnableBpcAudibleAlerts.Visible = false;
            }
        }

        //This function will load the BPC License
        protected void LoadBPCLicenseInfo()
        {
            ActivationChecker act = new ActivationChecker(ActivationChecker.F_BPC);
            // Shown from the static value, not from the license store, so the activation check
            // always uses this machine's ID.
            textBoxMachineID.Text = machineID;
            textBoxBPCProductKey.Text = act.SerialNumber;
            textBoxActivationKey.Text = act.ActivationCode;

            //get the original license, if it exists, for later use
            this.licenseBPC = CfmLicenses.GetLicense(ActivationChecker.F_BPC);

            // The flag is only ever raised, which is why a later deactivation still leaves the
            // refresh path available.
            if (act.IsActivated())
                licenseBPCActivated = true;
        }

        // This function will load the Line frequency setting
        protected void LoadGeneralDetectorSettings()
        {
            // Each assignment can raise the CheckedChanged handlers, which write
            // DetectorLineFrequency back; for a stored 50 or 60 they write the same value again.
            radioButton50Hz.Checked = (50 == CommonUserSettings.DetectorLineFrequency);
            radioButton60Hz.Checked = (60 == CommonUserSettings.DetectorLineFrequency);
        }

        //This function will check that the serial and activation codes do activate BPC
        protected bool DoesLicenseInfoActivateBPC()
        {
            bool returnValue = false;

            // The prefix comparison ignores case and uses the invariant culture; a key without the
            // S_BPC prefix never counts as activating.
            if (textBoxBPCProductKey.Text.StartsWith(ActivationChecker.S_BPC, true, CultureInfo.InvariantCulture))
            {
                // handle an abbreviated demo version, which cannot be activated via the ActivationChecker.
                if (textBoxBPCProductKey.Text == "CC773504")
                {
                    // This one literal product key is accepted without checking the activation key
                    // or machine ID at all.
                    returnValue = true;
                }
                else
                {
                    // The three format checks run first and short-circuit, so CheckActivationCode
                    // is reached only with well-formed input. It uses an empty extra-info string,
                    // the same empty string passed to AddLicense elsewhere here.
                    returnValue = (ActivationChecker.IsActivationCodeConsistent(textBoxActivationKey.Text)
                                    && ActivationChecker.IsMachineIDConsistent(textBoxMachineID.Text)
                                    && ActivationChecker.IsSerialNumberConsistent(ActivationChecker.F_BPC, textBoxBPCProductKey.Text)
                                    && ActivationChecker.CheckActivationCode(textBoxBPCProductKey.Text, textBoxMachineID.Text, "" /* no extra info */, textBoxActivationKey.Text));
                }
            }

            return returnValue;
        }

        protected double GetBPCExpiryDaysRemaining()
        {
            // Stays 0 for a non-demo activation code or an expiry already passed, so callers can
            // treat 0 as no trial time left.
            double returnValue = 0.0;

            if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text))
            {
                DateTime expiryDateTime = System.DateTime.Today;
                //Has it expired
                expiryDateTime = ActivationChecker.DetermineExpiryDate(
                                                                        textBoxBPCProductKey.Text,
                                                                        textBoxMachineID.Text,
                                                                        "" /* no extra info */,
                                                                        textBoxActivationKey.Text);
                // The expiry is compared against the current time converted to UTC.
                DateTime now = System.DateTime.Now.ToUniversalTime();
                if (now < expiryDateTime)
                {
                    TimeSpan delta = expiryDateTime - now;
                    // Whole days plus hours as a fraction of a day, with minutes dropped; for
                    // example, 3 days 18 hours 40 minutes gives 3 + 18/24 = 3.75.
                    returnValue = (double)delta.Days + ((double)delta.Hours / 24);
                }
            }

            return returnValue;
        }
        #endregion


        #region Control event callbacks
        protected void RefreshBPCLicense()
        {
            // Does nothing unless a license was active at load. It then puts the loaded keys back
            // in the boxes, whose TextChanged handlers re-run UpdateBPCActivationUI, and re-adds
            // that license to the store with empty extra info.
            if (licenseBPCActivated)
            {
                textBoxMachineID.Text = machineID;
                textBoxBPCProductKey.Text = licenseBPC.SerialNumber;
                textBoxActivationKey.Text = licenseBPC.ActivationCode;

                CfmLicenseContainer licenses = CfmLicenses.GetLicenses();
                licenses.AddLicense(ActivationChecker.F_BPC, textBoxBPCProductKey.Text, textBoxActivationKey.Text, "");
                licenses.Save();
            }

        }

        //This function will update the UI element based on user's interaction
        protected void UpdateBPCActivationUI()
        {
            // Each key box gets its own marker icon, shown while that key fails its format check,
            // independent of whether the pair activates.
            if (ActivationChecker.IsSerialNumberConsistent(ActivationChecker.F_BPC, textBoxBPCProductKey.Text))
                pictureBoxInvalidProductKey.Visible = false;
            else
                pictureBoxInvalidProductKey.Visible = true;

            if (ActivationChecker.IsActivationCodeConsistent(textBoxActivationKey.Text))
                pictureBoxInvalidActivationKey.Visible = false;
            else
                pictureBoxInvalidActivationKey.Visible = true;

            /* Only allow license changes while not acitivated */
            ActivationChecker results = new ActivationChecker(ActivationChecker.F_BPC);
            // The key boxes are locked only when the feature is activated and the typed keys
            // themselves activate it. Otherwise they stay editable, and refresh is enabled only if
            // a license was active at load; its state is not otherwise changed in that branch.
            if (results.IsActivated() && DoesLicenseInfoActivateBPC())
            {
                textBoxBPCProductKey.Enabled = false;
                textBoxActivationKey.Enabled = false;
                buttonBPCRefresh.Enabled = false;
            }
            else
            {
                textBoxBPCProductKey.Enabled = true;
                textBoxActivationKey.Enabled = true;

                if (licenseBPCActivated)
                    buttonBPCRefresh.Enabled = true;
            }

            // update the activate button
            if (!DoesLicenseInfoActivateBPC())
            {
                // Keys that do not validate leave the button disabled with the Activate label.
                buttonActivateBPC.Text = Resources.RecogniZe_ActivateButton;
                buttonActivateBPC.Enabled = false;
            }
            else
            {
                buttonActivateBPC.Enabled = true;

                // Valid keys choose the label from the stored state: activated with a demo code
                // shows Change License, activated with a full code shows Deactivate, and not
                // activated shows Activate. The click handler removes the stored license whenever
                // the feature is activated, whatever the label.
                if (results.IsActivated())
                {
                    if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text))
                        buttonActivateBPC.Text = Resources.RecogniZe_ChangeLicenseButton;
                    else
                        buttonActivateBPC.Text = Resources.RecogniZe_DeactivateButton;
                }
                else
                    buttonActivateBPC.Text = Resources.RecogniZe_ActivateButton;
            }

            // update the licence info
            if (results.IsActivated())
            {
                if (results.IsFeatureUsingDemoActivation())
                {
                    string message = string.Empty;
                    double daysLeft = results.GetActivationExpiryDaysRemaining();
                    // Under one day gets its own message; otherwise the days are rounded half up
                    // before formatting, so 2.5 shows 3 and 2.4 shows 2.
                    if (daysLeft < 1)
                    {
                        message = Resources.BPC_InTrialLessThanOneDay;
                    }
                    else
                    {
                        int roundedDaysLeft = (int)(daysLeft + 0.5);
                        message = String.Format(Resources.BPC_InTrial, roundedDaysLeft);
                    }
                    labelBPCActivationInfo.Text = message;
                    pictureBoxBPCTrialMode.Visible = true;
                    pictureBoxBPCDeactivated.Visible = false;
                    pictureBoxBPCActivated.Visible = false;
                }
                else
                {
                    labelBPCActivationInfo.Text = Resources.BPC_Activated;
                    pictureBoxBPCTrialMode.Visible = false;
                    pictureBoxBPCDeactivated.Visible = false;
                    pictureBoxBPCActivated.Visible = true;
                }
            }
            else
            {
                // A non-activated feature still on a demo code is reported as an expired trial,
                // and any other case as not activated; both show the deactivated icon.
                if (results.IsFeatureUsingDemoActivation())
                {
                    labelBPCActivationInfo.Text = Resources.BPC_InTrialExpired;
                }
                else
                {
                    labelBPCActivationInfo.Text = Resources.BPC_NotActivated;
                }

                pictureBoxBPCTrialMode.Visible = false;
                pictureBoxBPCDeactivated.Visible = true;
                pictureBoxBPCActivated.Visible = false;
            }

            // Runs last because the settings section depends on the activation state just
            // computed.
            UpdateBPCSettingsUI();
        }
        #endregion

        #region Event callbacks
        private void buttonActivateBPC_Click(object sender, System.EventArgs e)
        {
            // Clicking acts only when the typed keys validate, and it toggles on the stored state:
            // an active license is removed, otherwise the typed keys are added.
            if (DoesLicenseInfoActivateBPC())
            {
                //hold onto a copy of the current license, if there is one
                CfmLicenseItem currentLicense = CfmLicenses.GetLicense(ActivationChecker.F_BPC);

                // Cache the current activation state before we do any license submission or change
                ActivationChecker cachedActivationState = new ActivationChecker(ActivationChecker.F_BPC);

                if (cachedActivationState.IsActivated())
                {
                    CfmLicenseContainer licenses = CfmLicenses.GetLicenses();
                    // Removes the license that is stored now, not one built from the typed keys.
                    licenses.RemoveLicense(currentLicense);
                    licenses.Save();
                }
                else
                {
                    // Adds the typed keys with empty extra info, matching the empty string used by
                    // the activation check, and clears the trial-expiry notification flag.
                    CfmLicenseContainer licenses = CfmLicenses.GetLicenses();
                    licenses.AddLicense(ActivationChecker.F_BPC, textBoxBPCProductKey.Text, textBoxActivationKey.Text, "");
                    licenses.Save();

                    //clear out the demo notification setttings if we've activated
                    CommonUserSettings.BPCDetectorTrialExpiryNotificationGiven = false;
                }

                // Enforce any possible license-based restrictions on the current settings.  This event may also
                //  fire while the bpc feature is still active; but as long as it is called whenever the license
                //  has been updated, the user should see the desired effect.
                CommonUserSettings.BPCEnforceLicenseRestrictionsAsNecessary();

                // Re-evaluates the key boxes, button label and option visibility against the
                // changed license store.
                UpdateBPCActivationUI();

                //refresh the screen to get rid of half-drawn widgets
                Invalidate(true);
            }
        }

        private void buttonBPCRefresh_Click(object sender, EventArgs e)
        {
            // Restores the keys from the license captured at load, then revalidates and repaints.
            RefreshBPCLicense();

            UpdateBPCActivationUI();

            //refresh the screen to get rid of half-drawn widgets
            Invalidate(true);
        }
        #endregion

        #region Onscreen keyboard event handlers
        private void textBoxBPCProductKey_OnTextChangedEvent(object sender, EventArgs e)
        {
            // Both TextChanged and OnTextChangedEvent are wired to this handler, so one edit can
            // run UpdateBPCActivationUI twice; it recomputes everything from current state, so the
            // repeat yields the same result.
            UpdateBPCActivationUI();
        }

        private void textBoxActivationKey_OnTextChangedEvent(object sender, EventArgs e)
        {
            UpdateBPCActivationUI();
        }
        #endregion

        #region Custom control methods
        private void checkBoxEnableBPCDetector_CheckedChanged(object sender, System.EventArgs e)
        {
            // The impedance check box's CheckedChanged is also wired here, so any option change
            // recomputes Accept and Cancel and the option visibility.
            UpdateBPCSettingsUI();
        }

        private void buttonAccept_Click(object sender, System.EventArgs e)
        {
            // After saving, the check boxes equal the stored values, so the refresh disables
            // Accept and Cancel.
            SaveBPCSettings();
            UpdateBPCSettingsUI();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Reloading the stored values discards unsaved edits; the refresh then disables Accept
            // and Cancel.
            LoadBPCSettings();
            UpdateBPCSettingsUI();
        }

        private void radioButton60Hz_CheckedChanged(object sender, System.EventArgs e)
        {
            // Switching the selection raises CheckedChanged on both radio buttons. Both handlers
            // write the same value: going from 50 to 60, this one sees Checked and writes 60, and
            // the 50 Hz handler sees it unchecked and also writes 60.
            RadioButton button60Hz = (RadioButton)sender;
            if (button60Hz != null)
            {
                int hz = 60;
                if (button60Hz.Checked == true)
                {
                    hz = 60;
                }
                else
                {
                    hz = 50;
                }

                // Written straight to the setting, without going through Accept or Cancel.
                CommonUserSettings.DetectorLineFrequency = hz;
            }
        }

        private void radioButton50Hz_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirror of the 60 Hz handler: checked writes 50, unchecked writes 60.
            RadioButton button50Hz = (RadioButton)sender;
            if (button50Hz != null)
            {
                int hz = 50;
                if (button50Hz.Checked == true)
                {
                    hz = 50;
                }
                else
                {
                    hz = 60;
                }

                CommonUserSettings.DetectorLineFrequency = hz;
            }
        }

        private void checkBoxRestrictBPCToCrossChannel_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Accept and Cancel in step with the cross-channel option.
            UpdateBPCSettingsUI();
        }

        private void checkBoxNotifyOnBpcTransitions_CheckedChanged(object sender, EventArgs e)
        {
            // Also re-evaluates whether the audible-alert option is enabled, since it depends on
            // this box.
            UpdateBPCSettingsUI();
        }

        private void checkBoxEnableBpcAudibleAlerts_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Accept and Cancel in step with the audible-alert option.
            UpdateBPCSettingsUI();
        }

        #endregion

        #region Auto-generated-code which must not be modified in *any* way (otherwise it will break in subtle ways)
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose; the base call then
            // releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceDetectorsBPC));
            this.labelDetectorUsage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxInvalidActivationKey = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalidProductKey = new System.Windows.Forms.PictureBox();
            this.pictureBoxBPCDeactivated = new System.Windows.Forms.PictureBox();
            this.pictureBoxBPCActivated = new System.Windows.Forms.PictureBox();
            this.pictureBoxBPCTrialMode = new System.Windows.Forms.PictureBox();
            this.buttonBPCRefresh = new System.Windows.Forms.Button();
            this.labelBPCActivationInfo = new System.Windows.Forms.Label();
            this.buttonActivateBPC = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxActivationKey = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxMachineID = new System.Windows.Forms.TextBox();
            this.textBoxBPCProductKey = new CfmUI.CustomControls.CfmTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableBpcAudibleAlerts = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyOnBpcTransitions = new System.Windows.Forms.CheckBox();
            this.checkBoxRestrictBPCToCrossChannel = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAccept = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.checkBoxDetectPoorImpedance = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableBPCDetector = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.onscreenKeyboardDetectors = new ZalrorioUIControls.Keyboard.OnscreenKeyboard();
            this.radioButton60Hz = new System.Windows.Forms.RadioButton();
            this.radioButton50Hz = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidActivationKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidProductKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCDeactivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCActivated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCTrialMode)).BeginInit();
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
            this.groupBox1.Controls.Add(this.pictureBoxBPCDeactivated);
            this.groupBox1.Controls.Add(this.pictureBoxBPCActivated);
            this.groupBox1.Controls.Add(this.pictureBoxBPCTrialMode);
            this.groupBox1.Controls.Add(this.buttonBPCRefresh);
            this.groupBox1.Controls.Add(this.labelBPCActivationInfo);
            this.groupBox1.Controls.Add(this.buttonActivateBPC);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxActivationKey);
            this.groupBox1.Controls.Add(this.textBoxMachineID);
            this.groupBox1.Controls.Add(this.textBoxBPCProductKey);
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
            // pictureBoxBPCDeactivated
            // 
            this.pictureBoxBPCDeactivated.BackgroundImage = global::CfmUI.Properties.Resources.warning_48X48;
            resources.ApplyResources(this.pictureBoxBPCDeactivated, "pictureBoxBPCDeactivated");
            this.pictureBoxBPCDeactivated.InitialImage = null;
            this.pictureBoxBPCDeactivated.Name = "pictureBoxBPCDeactivated";
            this.pictureBoxBPCDeactivated.TabStop = false;
            // 
            // pictureBoxBPCActivated
            // 
            this.pictureBoxBPCActivated.BackgroundImage = global::CfmUI.Properties.Resources.BPC_Logo;
            resources.ApplyResources(this.pictureBoxBPCActivated, "pictureBoxBPCActivated");
            this.pictureBoxBPCActivated.InitialImage = null;
            this.pictureBoxBPCActivated.Name = "pictureBoxBPCActivated";
            this.pictureBoxBPCActivated.TabStop = false;
            // 
            // pictureBoxBPCTrialMode
            // 
            this.pictureBoxBPCTrialMode.BackgroundImage = global::CfmUI.Properties.Resources.BPC_Logo_Trial;
            resources.ApplyResources(this.pictureBoxBPCTrialMode, "pictureBoxBPCTrialMode");
            this.pictureBoxBPCTrialMode.InitialImage = null;
            this.pictureBoxBPCTrialMode.Name = "pictureBoxBPCTrialMode";
            this.pictureBoxBPCTrialMode.TabStop = false;
            // 
            // buttonBPCRefresh
            // 
            this.buttonBPCRefresh.Image = global::CfmUI.Properties.Resources.session_filter_reset;
            resources.ApplyResources(this.buttonBPCRefresh, "buttonBPCRefresh");
            this.buttonBPCRefresh.Name = "buttonBPCRefresh";
            this.buttonBPCRefresh.UseVisualStyleBackColor = true;
            this.buttonBPCRefresh.Click += new System.EventHandler(this.buttonBPCRefresh_Click);
            // 
            // labelBPCActivationInfo
            // 
            resources.ApplyResources(this.labelBPCActivationInfo, "labelBPCActivationInfo");
            this.labelBPCActivationInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelBPCActivationInfo.Name = "labelBPCActivationInfo";
            // 
            // buttonActivateBPC
            // 
            resources.ApplyResources(this.buttonActivateBPC, "buttonActivateBPC");
            this.buttonActivateBPC.BackColor = System.Drawing.Color.Transparent;
            this.buttonActivateBPC.FlatAppearance.BorderSize = 0;
            this.buttonActivateBPC.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateBPC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateBPC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonActivateBPC.Name = "buttonActivateBPC";
            this.buttonActivateBPC.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonActivateBPC.TextMaximumFontSize = ((byte)(70));
            this.buttonActivateBPC.TextMinimumFontSize = ((byte)(2));
            this.buttonActivateBPC.UseVisualStyleBackColor = true;
            this.buttonActivateBPC.Click += new System.EventHandler(this.buttonActivateBPC_Click);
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
            // textBoxMachineID
            // 
            resources.ApplyResources(this.textBoxMachineID, "textBoxMachineID");
            this.textBoxMachineID.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxMachineID.Name = "textBoxMachineID";
            this.textBoxMachineID.ReadOnly = true;
            // 
            // textBoxBPCProductKey
            // 
            this.textBoxBPCProductKey.AllowSpace = false;
            resources.ApplyResources(this.textBoxBPCProductKey, "textBoxBPCProductKey");
            this.textBoxBPCProductKey.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxBPCProductKey.Name = "textBoxBPCProductKey";
            this.textBoxBPCProductKey.WatermarkText = null;
            this.textBoxBPCProductKey.TextChanged += new System.EventHandler(this.textBoxBPCProductKey_OnTextChangedEvent);
            this.textBoxBPCProductKey.OnTextChangedEvent += new System.EventHandler(this.textBoxBPCProductKey_OnTextChangedEvent);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.checkBoxEnableBpcAudibleAlerts);
            this.groupBox2.Controls.Add(this.checkBoxNotifyOnBpcTransitions);
            this.groupBox2.Controls.Add(this.checkBoxRestrictBPCToCrossChannel);
            this.groupBox2.Controls.Add(this.buttonCancel);
            this.groupBox2.Controls.Add(this.buttonAccept);
            this.groupBox2.Controls.Add(this.checkBoxDetectPoorImpedance);
            this.groupBox2.Controls.Add(this.checkBoxEnableBPCDetector);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxEnableBpcAudibleAlerts
            // 
            resources.ApplyResources(this.checkBoxEnableBpcAudibleAlerts, "checkBoxEnableBpcAudibleAlerts");
            this.checkBoxEnableBpcAudibleAlerts.Name = "checkBoxEnableBpcAudibleAlerts";
            this.checkBoxEnableBpcAudibleAlerts.UseVisualStyleBackColor = true;
            this.checkBoxEnableBpcAudibleAlerts.CheckedChanged += new System.EventHandler(this.checkBoxEnableBpcAudibleAlerts_CheckedChanged);
            // 
            // checkBoxNotifyOnBpcTransitions
            // 
            resources.ApplyResources(this.checkBoxNotifyOnBpcTransitions, "checkBoxNotifyOnBpcTransitions");
            this.checkBoxNotifyOnBpcTransitions.Name = "checkBoxNotifyOnBpcTransitions";
            this.checkBoxNotifyOnBpcTransitions.UseVisualStyleBackColor = true;
            this.checkBoxNotifyOnBpcTransitions.CheckedChanged += new System.EventHandler(this.checkBoxNotifyOnBpcTransitions_CheckedChanged);
            // 
            // checkBoxRestrictBPCToCrossChannel
            // 
            resources.ApplyResources(this.checkBoxRestrictBPCToCrossChannel, "checkBoxRestrictBPCToCrossChannel");
            this.checkBoxRestrictBPCToCrossChannel.Name = "checkBoxRestrictBPCToCrossChannel";
            this.checkBoxRestrictBPCToCrossChannel.UseVisualStyleBackColor = true;
            this.checkBoxRestrictBPCToCrossChannel.CheckedChanged += new System.EventHandler(this.checkBoxRestrictBPCToCrossChannel_CheckedChanged);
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
            // checkBoxDetectPoorImpedance
            // 
            resources.ApplyResources(this.checkBoxDetectPoorImpedance, "checkBoxDetectPoorImpedance");
            this.checkBoxDetectPoorImpedance.Name = "checkBoxDetectPoorImpedance";
            this.checkBoxDetectPoorImpedance.UseVisualStyleBackColor = true;
            this.checkBoxDetectPoorImpedance.CheckedChanged += new System.EventHandler(this.checkBoxEnableBPCDetector_CheckedChanged);
            // 
            // checkBoxEnableBPCDetector
            // 
            resources.ApplyResources(this.checkBoxEnableBPCDetector, "checkBoxEnableBPCDetector");
            this.checkBoxEnableBPCDetector.Name = "checkBoxEnableBPCDetector";
            this.checkBoxEnableBPCDetector.UseVisualStyleBackColor = true;
            this.checkBoxEnableBPCDetector.CheckedChanged += new System.EventHandler(this.checkBoxEnableBPCDetector_CheckedChanged);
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
            // CfmMaintenanceDetectorsBPC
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
            this.Name = "CfmMaintenanceDetectorsBPC";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidActivationKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidProductKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCDeactivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCActivated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBPCTrialMode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
