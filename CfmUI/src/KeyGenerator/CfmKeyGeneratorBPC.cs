/*
 * Lets an operator turn a serial number into a product key, pair it with a machine ID, and
 * generate a full or time-limited trial activation key through ActivationChecker. Every input
 * change and button click ends in UpdateUIState. It rebuilds the product key, clears an activation
 * key that no longer checks out against the current product key and machine ID, and then sets
 * button enablement, logos and info labels. The trial length is held in trialDurationInDays. It is
 * set by the 90/120 radio buttons or, when AllowVariableTrialPeriod is on, by the free-text
 * duration box, and it goes to the generator when a trial key is made.
 */
using System;
using System.Windows.Forms;


using CfmShared.Helpers;

using NLog;

namespace CfmUI.KeyGenerator
{
    public partial class CfmKeyGeneratorBPC : UserControl
    {
        #region Variables

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Feature code used both to build the product key and to check it, so a product key only
        /// passes here if it was built with the same code.
        /// </summary>
        string featureCode = ActivationChecker.F_BPC;

        /// <summary>
        /// When false, the radio buttons choose 90 or 120 days. When true, the duration text box is
        /// shown instead and any value from 1 to maxTrialPeriod is accepted.
        /// </summary>
        bool allowVariableTrialPeriod = false;
        /// <summary>
        /// Current trial length passed to the trial generator. It starts at 90 to match the radio
        /// button checked in the designer.
        /// </summary>
        double trialDurationInDays = 90;
        /// <summary>
        /// Upper bound for the variable trial box; larger values fall back to 90.
        /// </summary>
        double maxTrialPeriod = 120;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CfmKeyGeneratorBPC() {
            InitializeComponent();
        }

        #endregion

        #region Public Members

        public bool AllowVariableTrialPeriod {
            get { return allowVariableTrialPeriod; }
            set {
                allowVariableTrialPeriod = value;
                // Refreshes at once, so the radio buttons and the duration box swap visibility as
                // soon as the mode changes and a duration already in the box gets validated.
                UpdateUIState();
            }
        }

        #endregion

        #region Event Handling Code

        /// <summary>
        ///  The OnLoad event occurs before the form is shown and after the handle has been created.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Brings the controls in line with the initial entries before the control is first
            // shown; Invalidate(true) repaints the child controls too.
            UpdateUIState();
            this.Invalidate(true);
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Determines if the settings for creating an activation code are valid.
        /// </summary>
        /// <returns>true for valid, false for invalid</returns>
        protected bool AreEntriesValid() {
            bool e = false;

            // Checks the derived product key rather than the raw serial number, so the serial is
            // judged through the key built from it.
            if( ActivationChecker.IsMachineIDConsistent( textBoxMachineID.Text.Trim() ) &&
                ActivationChecker.IsSerialNumberConsistent( featureCode, textBoxProductKey.Text.Trim() ) ) {
                e = true;
            }

            return e;
        }

        /// <summary>
        /// Computes the days remaining on a trial activation key.
        /// </summary>
        /// <returns>Days remaining on activation key</returns>
        protected double GetBPCExpiryDaysRemaining() {
            double remainingDays = 0;

            // A full (non-demo) key leaves the result at 0.
            if( ActivationChecker.IsDemoActivation( textBoxActivationKey.Text.Trim() ) ) {
                DateTime expiryDateUTC = DateTime.Today;

                expiryDateUTC = ActivationChecker.DetermineExpiryDate(
                    textBoxProductKey.Text.Trim(),
                    textBoxMachineID.Text.Trim(),
                    string.Empty,
                    textBoxActivationKey.Text.Trim() );

                DateTime nowUTC = DateTime.Now.ToUniversalTime();

                // An expiry already passed leaves 0 rather than a negative count.
                if( nowUTC < expiryDateUTC ) {
                    TimeSpan delta = expiryDateUTC - nowUTC;
                    // Minutes and seconds are dropped, e.g. 89 days 13 hours gives 89 + 13/24 ≈
                    // 89.54.
                    remainingDays = (double) delta.Days + ((double) delta.Hours / 24.0);
                }
            }

            return remainingDays;
        }

        /// <summary>
        /// Updates trial period based on user input
        /// </summary>
        protected void UpdateVariableTrialPeriod() {
            if( allowVariableTrialPeriod ) {
                // If parsing fails (empty or non-numeric text, read with the current culture), the
                // previous trialDurationInDays is kept and written back into the box below.
                try {
                    trialDurationInDays = double.Parse( textBoxTrialDuration.Text );
                }
                catch { }

                // Example: "150" or "0.5" resets both the field and the box to 90; "100" is kept
                // and rewritten as "100".
                if( trialDurationInDays < 1 || trialDurationInDays > maxTrialPeriod ) {
                    trialDurationInDays = 90;
                    textBoxTrialDuration.Text = "90";
                }
                else {
                    textBoxTrialDuration.Text = trialDurationInDays.ToString();
                }
            }
        }

        /// <summary>
        /// Updates the controls to reflect the current entries.
        /// </summary>
        protected void UpdateUIState() {
            // Only one way of choosing the trial length is visible at a time.
            textBoxTrialDuration.Visible = allowVariableTrialPeriod;
            radioButton90Days.Visible = !allowVariableTrialPeriod;
            radioButton120Days.Visible = !allowVariableTrialPeriod;

            if( allowVariableTrialPeriod ) {
                UpdateVariableTrialPeriod();
            }
            else {
                // Setting Checked raises CheckedChanged only when the value actually changes.
                // Those handlers call back into this method, and on that second pass the button is
                // already checked, so the re-entry stops.
                if( trialDurationInDays <= 90 ) {
                    radioButton90Days.Checked = true;
                }
                else {
                    radioButton120Days.Checked = true;
                }
            }

            // This must run before the activation check below. A key made for an earlier serial
            // number is then tested against the new product key and cleared if it no longer
            // matches.
            textBoxProductKey.Text = CfmShared.Helpers.ActivationChecker.GenerateSerialNumberWithChecksum( featureCode, textBoxSerialNumber.Text.Trim() );

            if( CfmShared.Helpers.ActivationChecker.IsMachineIDConsistent( textBoxMachineID.Text.Trim() ) ) {
                pictureBoxMachineIDError.Visible = false;
            }
            else {
                pictureBoxMachineIDError.Visible = true;
            }

            // Clearing the key here means that editing the serial number or machine ID discards an
            // activation key that no longer fits them, which also hides both copy instructions.
            if( !CfmShared.Helpers.ActivationChecker.CheckActivationCode( textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim(), string.Empty, textBoxActivationKey.Text.Trim() ) ) {
                textBoxActivationKey.Text = "";
                labelTrialCopyInfo.Visible = false;
                labelFullCopyInfo.Visible = false;
            }
            else {
                if( CfmShared.Helpers.ActivationChecker.IsDemoActivation( textBoxActivationKey.Text.Trim() ) ) {
                    labelTrialCopyInfo.Visible = true;
                    labelFullCopyInfo.Visible = false;
                    labelTrialCopyInfo.Text = "Copy the <Product Key>, <Machine ID>, and <Activation Key> to the master license list and mark this as a trial license. Please note that these items are case-sensitive.";
                }
                else {
                    labelTrialCopyInfo.Visible = false;
                    labelFullCopyInfo.Visible = true;
                    labelFullCopyInfo.Text = "Copy the <Product Key>, <Machine ID>, and <Activation Key> to the master license list and mark this as a full license. Please note that these items are case-sensitive.";
                }
            }

            // Both generate buttons stay disabled until the machine ID and the product key pass
            // their consistency checks.
            if( AreEntriesValid() ) {
                buttonGenerateFullLicense.Enabled = true;
                buttonGenerateTrialLicense.Enabled = true;

                if( CfmShared.Helpers.ActivationChecker.IsActivationCodeConsistent( textBoxActivationKey.Text.Trim() ) ) {
                    if( CfmShared.Helpers.ActivationChecker.IsDemoActivation( textBoxActivationKey.Text.Trim() ) ) {
                        pictureBoxFullLicense.Visible = false;
                        pictureBoxTrialLicense.Visible = true;

                        labelTrialInfo.Text = string.Empty;

                        double remainingDays = GetBPCExpiryDaysRemaining();

                        // Rounds half up: 89.54 becomes 90, 89.4 becomes 89.
                        int roundedRemainingDays = (int) (remainingDays + 0.5);
                        string expiryInfoString = string.Format( "BPC trial license period is {0} days", roundedRemainingDays );
                        labelTrialInfo.Text = expiryInfoString;
                    }
                    else {
                        pictureBoxFullLicense.Visible = true;
                        pictureBoxTrialLicense.Visible = false;
                        labelTrialInfo.Text = string.Empty;
                    }
                }
                else {
                    pictureBoxFullLicense.Visible = false;
                    pictureBoxTrialLicense.Visible = false;
                    labelTrialInfo.Text = string.Empty;
                }
            }
            else {
                buttonGenerateFullLicense.Enabled = false;
                buttonGenerateTrialLicense.Enabled = false;
                pictureBoxFullLicense.Visible = false;
                pictureBoxTrialLicense.Visible = false;
                labelTrialInfo.Text = string.Empty;
            }
        }
        #endregion

        #region User Interface Event Handling Code
        /// <summary>
        /// Serial number changed.
        /// </summary>
        private void textBoxSerialNumber_TextChanged( object sender, EventArgs e ) {
            UpdateUIState();
        }

        /// <summary>
        /// Machine ID changed.
        /// </summary>
        private void textBoxMachineID_TextChanged( object sender, EventArgs e ) {
            UpdateUIState();
        }

        /// <summary>
        /// Generate trial license (demo or timed lock).
        /// </summary>
        private void buttonGenerateTrialLicense_Click( object sender, EventArgs e ) {
            // Re-reads the duration box so a value typed since the last refresh is used and
            // clamped before generating.
            if( allowVariableTrialPeriod ) {
                UpdateVariableTrialPeriod();
            }

            if( AreEntriesValid() ) {
                // With invalid entries the key text is left as it is, and UpdateUIState then
                // decides whether it still stands.
                textBoxActivationKey.Text = CfmShared.Helpers.ActivationChecker.GenerateDemoActivationCode_D( textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim(), trialDurationInDays );
            }

            UpdateUIState();
            this.Invalidate( true );
        }

        /// <summary>
        /// Generate full license.
        /// </summary>
        private void buttonGenerateFullLicense_Click( object sender, EventArgs e ) {
            if( AreEntriesValid() ) {
                // Full keys take no duration; the result is shown through the same UpdateUIState
                // path as a trial key.
                textBoxActivationKey.Text = CfmShared.Helpers.ActivationChecker.GenerateActivationCode_A( textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim() );
            }

            UpdateUIState();
            this.Invalidate( true );
        }

        private void radioButton90Days_CheckedChanged( object sender, EventArgs e ) {
            // Both radio handlers test radioButton90Days, so whichever event fires, the field ends
            // at 90 or 120 to match the button now checked. In variable mode the field is left to
            // the text box.
            if( !allowVariableTrialPeriod ) {
                if( radioButton90Days.Checked ) {
                    trialDurationInDays = 90;
                }
                else {
                    trialDurationInDays = 120;
                }
            }

            UpdateUIState();
            this.Invalidate( true );
        }

        private void radioButton120Days_CheckedChanged( object sender, EventArgs e ) {
            if( !allowVariableTrialPeriod ) {
                if( radioButton90Days.Checked ) {
                    trialDurationInDays = 90;
                }
                else {
                    trialDurationInDays = 120;
                }
            }

            textBoxActivationKey.Text = "";
            UpdateUIState();
            this.Invalidate( true );
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose( bool disposing ) {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
