/*
 * A user control that builds activation keys for one feature: the operator types a serial number
 * and machine ID, the control derives a product key with checksum, and the generate buttons ask
 * ActivationChecker for a full or trial activation key. Trial length lives in trialDurationInDays
 * and comes from either the 90/120 radio pair or a free-text box, depending on
 * allowVariableTrialPeriod. Nearly every change (text edits, radio switches, the property setter,
 * load, button clicks) ends in UpdateUIState. That method rebuilds the product key, drops an
 * activation key that no longer matches the inputs, and resets the labels, logos and button
 * enablement.
 */
using System;
using System.Windows.Forms;
using CfmShared.Helpers;

using NLog;

namespace CfmUI.KeyGenerator
{
    public partial class CfmKeyGeneratorRecogniZe : UserControl
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Feature code used both to build the product key from the serial number and to check that
        /// key, so keys made here are bound to this feature.
        /// </summary>
        private string featureCode = ActivationChecker.F_NSZ;
        private bool allowVariableTrialPeriod = false;
        /// <summary>
        /// Trial length passed to the trial key generator; it is changed by the radio handlers or
        /// by UpdateVariableTrialPeriod.
        /// </summary>
        private double trialDurationInDays = 90;
        /// <summary>
        /// Upper bound accepted from the free-text trial box; lower bound is 1 day.
        /// </summary>
        private double maxTrialPeriod = 120;

        public CfmKeyGeneratorRecogniZe()
        {
            InitializeComponent();
        }

        #region properties

        /// <summary>
        /// The setter refreshes the UI at once, so switching modes immediately swaps the radio pair
        /// for the text box and re-reads the typed duration.
        /// </summary>
        public bool AllowVariableTrialPeriod
        {
            get { return allowVariableTrialPeriod; }
            set { allowVariableTrialPeriod = value; UpdateUIState(); }
        }
        #endregion

        #region Control events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateUIState();
            Invalidate(true);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Checks the product key, not the raw serial number, so the result depends on
        /// UpdateUIState having rebuilt textBoxProductKey after the last serial edit.
        /// </summary>
        protected bool AreEntriesValid()
        {
            bool entriesAreValid = false;
            if (ActivationChecker.IsMachineIDConsistent(textBoxMachineID.Text.Trim())
                &&
                ActivationChecker.IsSerialNumberConsistent(featureCode, textBoxProductKey.Text.Trim()))
            {
                entriesAreValid = true;
            }
            return entriesAreValid;
        }

        /// <summary>
        /// Returns 0 for a full key or an expired trial. Otherwise it counts whole days plus hours
        /// as a fraction and ignores minutes. Example: 10 days 12 hours left gives 10 + 12/24 =
        /// 10.5.
        /// </summary>
        protected double GetRecogniZeExpiryDaysRemaining()
        {
            double daysRemaining = 0;
            string activationKey = textBoxActivationKey.Text.Trim();

            if (ActivationChecker.IsDemoActivation(activationKey))
            {
                DateTime expiryDate = DateTime.Today;
                expiryDate = ActivationChecker.DetermineExpiryDate(textBoxProductKey.Text.Trim(),
                                                                   textBoxMachineID.Text.Trim(),
                                                                   "",
                                                                   activationKey);

                // Current time is taken in UTC before comparing with the expiry date.
                DateTime now = DateTime.Now.ToUniversalTime();
                if (now < expiryDate)
                {
                    TimeSpan remaining = expiryDate - now;
                    daysRemaining = remaining.Days + (((double)remaining.Hours) / 24.0);
                }
            }
            return daysRemaining;
        }

        /// <summary>
        /// Acts only in variable mode. If parsing fails, the catch keeps the previous duration. A
        /// value outside 1..maxTrialPeriod resets to 90, and the box is rewritten either way.
        /// Example: "150" exceeds 120, so it becomes 90 and the box shows "90". "45.0" stays 45 and
        /// the box shows "45".
        /// </summary>
        protected void UpdateVariableTrialPeriod()
        {
            if (allowVariableTrialPeriod)
            {
                // get trial period
                try
                {
                    trialDurationInDays = double.Parse(textBoxTrialDuration.Text);
                }
                catch { }

                if (trialDurationInDays < 1 || trialDurationInDays > maxTrialPeriod)
                {
                    trialDurationInDays = 90;
                    textBoxTrialDuration.Text = "90";
                }
                else
                {
                    textBoxTrialDuration.Text = trialDurationInDays.ToString();
                }
            }
        }

        /// <summary>
        /// Order matters. The duration is settled first. The product key is rebuilt before the
        /// activation key is checked against it. Keys and labels are settled before AreEntriesValid
        /// decides the buttons and logos.
        /// </summary>
        protected void UpdateUIState()
        {
            textBoxTrialDuration.Visible = allowVariableTrialPeriod;
            radioButton90Days.Visible = !allowVariableTrialPeriod;
            radioButton120Days.Visible = !allowVariableTrialPeriod;

            if (allowVariableTrialPeriod)
            {
                UpdateVariableTrialPeriod();
            }
            else
            {
                // Assigning Checked raises CheckedChanged only when the value changes. That
                // re-enters UpdateUIState once, and the nested call finds the radio already set.
                if (trialDurationInDays > 90)
                {
                    radioButton120Days.Checked = true;
                }
                else
                {
                    radioButton90Days.Checked = true;
                }
            }

            // Update Product Key (with check sums) display
            textBoxProductKey.Text = ActivationChecker.GenerateSerialNumberWithChecksum(featureCode, textBoxSerialNumber.Text.Trim());

            // Check whether Machine ID is valid
            if (ActivationChecker.IsMachineIDConsistent(textBoxMachineID.Text.Trim()))
            {
                pictureBoxMachineIDError.Visible = false;
            }
            else
            {
                pictureBoxMachineIDError.Visible = true;
            }

            // Check whether we can generate a valid Activation Key
            if (!ActivationChecker.CheckActivationCode(textBoxProductKey.Text.Trim(),
                                              textBoxMachineID.Text.Trim(),
                                              "",
                                              textBoxActivationKey.Text.Trim()))
            {
                textBoxActivationKey.Text = "";
                labelTrialCopyInfo.Visible = false;
                labelFullCopyInfo.Visible = false;
            }
            else
            {
                // Only the copy label that matches the key type is shown, with its text set.
                if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text.Trim()))
                {
                    labelTrialCopyInfo.Visible = true;
                    labelFullCopyInfo.Visible = false;
                    labelTrialCopyInfo.Text = "Copy the <Product Key>, <Machine ID>, and <Activation Key> " +
                                              "to the master license list and mark this as a trial license. " +
                                              "Please note that these items are case-sensitive.";
                }
                else
                {
                    labelTrialCopyInfo.Visible = false;
                    labelFullCopyInfo.Visible = true;
                    labelFullCopyInfo.Text = "Copy the <Product Key>, <Machine ID>, and <Activation Key> " +
                                             "to the master license list and mark this as a full license. " +
                                             "Please note that these items are case-sensitive.";
                }
            }

            // Both generate buttons are enabled only when the machine ID and product key pass
            // their consistency checks.
            if (AreEntriesValid())
            {
                buttonGenerateFullLicense.Enabled = true;
                buttonGenerateTrialLicense.Enabled = true;

                // Has activation code been generated?
                if (ActivationChecker.IsActivationCodeConsistent(textBoxActivationKey.Text.Trim()))
                {
                    // The license is a trial
                    if (ActivationChecker.IsDemoActivation(textBoxActivationKey.Text.Trim()))
                    {
                        pictureBoxFullLicense.Visible = false;
                        pictureBoxTrialLicense.Visible = true;

                        // get current validity days remaining
                        labelTrialInfo.Text = string.Empty;

                        double daysRemaining = GetRecogniZeExpiryDaysRemaining();
                        // Rounds to the nearest day. Example: 10.5 gives 11 and 10.4 gives 10.
                        int validityDays = (int)(daysRemaining + 0.5);
                        string validityDaysRemainingString = String.Format("RecogniZe trial license period is {0} days", validityDays);
                        labelTrialInfo.Text = validityDaysRemainingString;
                    }
                    else // the license is full version
                    {
                        pictureBoxFullLicense.Visible = true;
                        pictureBoxTrialLicense.Visible = false;
                        labelTrialInfo.Text = string.Empty;
                    }
                }
                else
                {
                    // Valid entries but no consistent key yet, so neither logo is shown.
                    pictureBoxFullLicense.Visible = false;
                    pictureBoxTrialLicense.Visible = false;
                    labelTrialInfo.Text = string.Empty;
                }
            }
            else
            {
                // Invalid entries disable generation and hide all license indicators.
                buttonGenerateFullLicense.Enabled = false;
                buttonGenerateTrialLicense.Enabled = false;
                pictureBoxFullLicense.Visible = false;
                pictureBoxTrialLicense.Visible = false;
                labelTrialInfo.Text = string.Empty;
            }
        }
        #endregion

        #region Button clicks
        /// <summary>
        /// Runs on every keystroke, so the product key and key checks stay in step with the typed
        /// serial number.
        /// </summary>
        private void textBoxSerialNumber_TextChanged(object sender, EventArgs e)
        {
            UpdateUIState();
        }

        private void textBoxMachineID_TextChanged(object sender, EventArgs e)
        {
            UpdateUIState();
        }

        /// <summary>
        /// In variable mode the typed duration is read first, so the key uses the current box
        /// contents. With invalid entries the activation key is left as it was before UpdateUIState
        /// runs.
        /// </summary>
        private void buttonGenerateTrialLicense_Click(object sender, EventArgs e)
        {
            if (allowVariableTrialPeriod)
            {
                UpdateVariableTrialPeriod();
            }

            if (AreEntriesValid())
            {
                textBoxActivationKey.Text = ActivationChecker.GenerateDemoActivationCode_D((textBoxProductKey.Text.Trim()),
                                                                textBoxMachineID.Text.Trim(),
                                                                trialDurationInDays);
            }
            UpdateUIState();
            Invalidate(true);
        }

        /// <summary>
        /// Generates a non-trial key from the trimmed product key and machine ID. UpdateUIState
        /// then shows the full-license logo and copy text.
        /// </summary>
        private void buttonGenerateFullLicense_Click(object sender, EventArgs e)
        {
            if (AreEntriesValid())
            {
                textBoxActivationKey.Text = ActivationChecker.GenerateActivationCode_A(textBoxProductKey.Text.Trim(),
                                                                textBoxMachineID.Text.Trim());
            }
            UpdateUIState();
            Invalidate(true);
        }

        /// <summary>
        /// Both radio handlers derive the duration from radioButton90Days.Checked, so either one
        /// firing gives the same result. In variable mode the radios are hidden and the duration is
        /// left alone.
        /// </summary>
        private void radioButton90Days_CheckedChanged(object sender, EventArgs e)
        {
            if (!allowVariableTrialPeriod)
            {
                if (radioButton90Days.Checked)
                {
                    trialDurationInDays = 90;
                }
                else
                {
                    trialDurationInDays = 120;
                }
            }
            UpdateUIState();
            Invalidate(true);
        }

        /// <summary>
        /// Switching the pair changes both buttons' Checked, so this handler runs on every switch
        /// and clears the activation key whenever the trial length changes.
        /// </summary>
        private void radioButton120Days_CheckedChanged(object sender, EventArgs e)
        {

            if (!allowVariableTrialPeriod)
            {
                if (radioButton90Days.Checked)
                {
                    trialDurationInDays = 90;
                }
                else
                {
                    trialDurationInDays = 120;
                }
            }

            textBoxActivationKey.Text = "";

            UpdateUIState();
            Invalidate(true);
        }

        #endregion
    }
}
