/*
 * Lets an operator enter a serial number and machine ID, see the product key derived from them,
 * and generate either a full or a time-limited trial activation key for one feature code. Each
 * edit, radio change and button click ends in UpdateUIState, which recomputes the product key,
 * flags a malformed machine ID, and blanks an activation key that no longer checks out against the
 * current inputs. It also picks which info labels, logos and buttons are shown. The trial length
 * is held in trialDurationInDays and is set either by the 90/120-day radio pair or, when
 * AllowVariableTrialPeriod is on, by a free-text box.
 */
using System;
using System.Windows.Forms;
using NLog;
using CfmShared.Helpers;

namespace CfmUI.KeyGenerator
{
    public partial class CfmKeyGeneratorIBI : UserControl
    {
        // Attributes
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The same feature code builds the product key in UpdateUIState and validates it in
        /// AreEntriesValid, so a key built here always matches the code it is checked against.
        /// </summary>
        private string featureCode = ActivationChecker.F_IBI;
        /// <summary>
        /// Starts at 90 to match the radio button the designer checks. Variable mode also falls
        /// back to 90 when the typed value is out of range.
        /// </summary>
        private double trialDurationInDays = 90.0;
        /// <summary>
        /// Upper bound only for the free-text duration; radio mode is limited to 90 or 120 by its
        /// two buttons.
        /// </summary>
        private double maxTrialPeriod = 120.0;

        /// <summary>
        /// Written through the property so that UpdateUIState runs and swaps the text box for the
        /// radio pair or back.
        /// </summary>
        private bool allowVariableTrialPeriod;

        // Properties
        public bool AllowVariableTrialPeriod { get { return this.allowVariableTrialPeriod; } set { this.allowVariableTrialPeriod = value; UpdateUIState(); } }

        // Constructor
        public CfmKeyGeneratorIBI()
        {
            this.InitializeComponent();
        }

        // User Interface
        // -----------------------------------------------------------------

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs once the child controls exist, so the first display already reflects the empty
            // fields, for example with both generate buttons disabled.
            this.UpdateUIState();
            this.Invalidate(true);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// True only when the machine ID is consistent and the product key passes the check for
        /// featureCode. The activation key plays no part. This result gates both generate buttons
        /// and the logo display.
        /// </summary>
        protected bool AreEntriesValid()
        {
            bool result = false;

            if (ActivationChecker.IsMachineIDConsistent(textBoxMachineID.Text.Trim()))
            {
                if (ActivationChecker.IsSerialNumberConsistent(featureCode, textBoxProductKey.Text.Trim()))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 0 unless the activation key is a demo key whose expiry lies in the future.
        /// Example: 45 days 12 hours left gives 45 + 12/24 = 45.5. Minutes are ignored.
        /// </summary>
        protected double GetIBIExpiryDaysRemaining()
        {
            double daysRemaining = 0.0;

            if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text.Trim()))
            {
                DateTime expiryDate = System.DateTime.Today;
                expiryDate = ActivationChecker.DetermineExpiryDate(textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim(), "", textBoxActivationKey.Text.Trim());
                // If the expiry is at or before this moment, daysRemaining stays 0.
                DateTime nowRace = System.DateTime.Now.ToUniversalTime();
                TimeSpan expiresIn;
                if (nowRace < expiryDate)
                {
                    expiresIn = expiryDate - nowRace;
                    daysRemaining = (double)expiresIn.Days + ((double)expiresIn.Hours / 24.0);
                }
            }

            return daysRemaining;
        }

        protected void UpdateVariableTrialPeriod()
        {
            if (this.allowVariableTrialPeriod)
            {
                // Parse value
                try
                {
                    // A parse failure is swallowed and keeps the previous value, which is then
                    // range-checked below. Parsing uses the current culture.
                    this.trialDurationInDays = double.Parse(this.textBoxTrialDuration.Text);
                }
                catch
                {
                }

                // Check value
                if ((this.trialDurationInDays < 1.0) || (this.trialDurationInDays > this.maxTrialPeriod))
                {
                    // Example: "150" against a maximum of 120, or "0", resets both the field and
                    // the box to 90.
                    this.trialDurationInDays = 90.0;
                    this.textBoxTrialDuration.Text = "90";
                }
                else
                {
                    // Writes the normalised number back, so "045" shows as "45". The box has no
                    // TextChanged handler, so this does not re-enter UpdateUIState.
                    this.textBoxTrialDuration.Text = this.trialDurationInDays.ToString();
                }
            }
        }

        protected void UpdateUIState()
        {
            // Trial duration.
            this.textBoxTrialDuration.Visible = this.allowVariableTrialPeriod;
            this.radioButton90Days.Visible = !this.allowVariableTrialPeriod;
            this.radioButton120Days.Visible = !this.allowVariableTrialPeriod;

            if (this.allowVariableTrialPeriod)
            {
                // Update variable trial period
                this.UpdateVariableTrialPeriod();
            }
            else
            {
                // Setting Checked raises CheckedChanged only when the value changes. The nested
                // UpdateUIState run from those handlers finds the button already set, so the
                // nesting stops there.
                if (this.trialDurationInDays > 90.0)
                {
                    this.radioButton120Days.Checked = true;
                }
                else
                {
                    this.radioButton90Days.Checked = true;
                }
            }

            // The product key box has no handler, so rewriting it here on every pass does not
            // loop.
            this.textBoxProductKey.Text = ActivationChecker.GenerateSerialNumberWithChecksum(featureCode, textBoxSerialNumber.Text.Trim());

            if (ActivationChecker.IsMachineIDConsistent(textBoxMachineID.Text.Trim()))
            {
                this.pictureBoxMachineIDError.Visible = false;
            }
            else
            {
                this.pictureBoxMachineIDError.Visible = true;
            }

            // Editing the serial number or machine ID after generating a key blanks that key, so a
            // key never stays shown beside inputs it was not made for.
            if (!ActivationChecker.CheckActivationCode(textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim(), "", textBoxActivationKey.Text.Trim()))
            {
                this.textBoxActivationKey.Text = "";

                this.labelTrialCopyInfo.Visible = false;
                this.labelFullCopyInfo.Visible = false;
            }
            else if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text.Trim()))
            {
                this.labelTrialCopyInfo.Visible = true;
                this.labelFullCopyInfo.Visible = false;

                this.labelTrialCopyInfo.Text = "Copy the <Product Key>, <Machine ID>, and <Activation Key> to the master license list and mark this as a trial license. Please note that these items are case-sensitive.";
            }
            else
            {
                this.labelTrialCopyInfo.Visible = false;
                this.labelFullCopyInfo.Visible = true;

                this.labelFullCopyInfo.Text = "Copy the <Product Key>, <Machine ID>, and <Activation Key> to the master license list and mark this as a full license. Please note that these items are case-sensitive.";
            }

            if (this.AreEntriesValid())
            {
                this.buttonGenerateFullLicense.Enabled = true;
                this.buttonGenerateTrialLicense.Enabled = true;

                // The logo and trial text appear only when entries are valid and the activation
                // key itself is consistent. Otherwise both logos are hidden.
                if (ActivationChecker.IsActivationCodeConsistent(textBoxActivationKey.Text.Trim()))
                {
                    if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text.Trim()))
                    {
                        this.pictureBoxFullLicense.Visible = false;
                        this.pictureBoxTrialLicense.Visible = true;
                        this.labelTrialInfo.Text = string.Empty;

                        double iBIDays = GetIBIExpiryDaysRemaining();
                        // Rounds half up, for example 45.5 + 0.5 truncates to 46.
                        int displayDays = (int)(iBIDays + 0.5);

                        string text = String.Format("IBI trial license period is {0} days", displayDays);
                        this.labelTrialInfo.Text = text;
                    }
                    else
                    {
                        this.pictureBoxFullLicense.Visible = true;
                        this.pictureBoxTrialLicense.Visible = false;
                        this.labelTrialInfo.Text = string.Empty;
                    }
                }
                else
                {
                    this.pictureBoxFullLicense.Visible = false;
                    this.pictureBoxTrialLicense.Visible = false;
                    this.labelTrialInfo.Text = string.Empty;

                }
            }
            else
            {
                this.buttonGenerateFullLicense.Enabled = false;
                this.buttonGenerateTrialLicense.Enabled = false;
                this.pictureBoxFullLicense.Visible = false;
                this.pictureBoxTrialLicense.Visible = false;
                this.labelTrialInfo.Text = string.Empty;
            }
        }

        private void textBoxSerialNumber_TextChanged(object sender, EventArgs e)
        {
            this.UpdateUIState();
        }

        private void textBoxMachineID_TextChanged(object sender, EventArgs e)
        {
            this.UpdateUIState();
        }

        private void buttonGenerateTrialLicense_Click(object sender, EventArgs e)
        {
            // Update variable trial period
            if (this.allowVariableTrialPeriod)
            {
                // In variable mode, the typed length is read and clamped just before use. In radio
                // mode, trialDurationInDays was already set by CheckedChanged.
                this.UpdateVariableTrialPeriod();
            }

            if (this.AreEntriesValid())
            {
                // The new key is then checked by UpdateUIState, which shows the trial logo, the
                // copy instructions and the remaining days.
                this.textBoxActivationKey.Text = ActivationChecker.GenerateDemoActivationCode_D(textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim(), this.trialDurationInDays);
            }

            this.UpdateUIState();
            this.Invalidate(true);
        }

        private void buttonGenerateFullLicense_Click(object sender, EventArgs e)
        {
            if (this.AreEntriesValid())
            {
                this.textBoxActivationKey.Text = ActivationChecker.GenerateActivationCode_A(textBoxProductKey.Text.Trim(), textBoxMachineID.Text.Trim());
            }

            this.UpdateUIState();
            this.Invalidate(true);
        }

        private void radioButton90Days_CheckedChanged(object sender, EventArgs e)
        {
            // Variable mode ignores the radio buttons, which are hidden then.
            if (!this.allowVariableTrialPeriod)
            {
                if (this.radioButton90Days.Checked)
                {
                    this.trialDurationInDays = 90.0;
                }
                else
                {
                    this.trialDurationInDays = 120.0;
                }
            }

            this.UpdateUIState();
            this.Invalidate(true);
        }

        private void radioButton120Days_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.allowVariableTrialPeriod)
            {
                // Both handlers fire on one switch, because the other button unchecks, and both
                // read radioButton90Days so that they agree on the result.
                if (this.radioButton90Days.Checked)
                {
                    this.trialDurationInDays = 90.0;
                }
                else
                {
                    this.trialDurationInDays = 120.0;
                }
            }

            // Since this handler fires on every switch between the pair, any change of trial
            // length blanks the current activation key, so it must be regenerated.
            this.textBoxActivationKey.Text = "";

            this.UpdateUIState();
            this.Invalidate(true);
        }
    }
}
