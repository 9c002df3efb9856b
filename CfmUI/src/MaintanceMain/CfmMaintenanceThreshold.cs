/*
 * Lets a maintenance user edit alert snooze time, amber and red impedance thresholds, the
 * impedance warning delay and two feature flags, holding edits in the controls and writing them to
 * CommonUserSettings only on Accept. Loading copies the stored settings into the controls, and
 * each change handler recomputes whether the controls differ from the stored values, enabling
 * Accept and Cancel only when they do. Saving writes the values and then reloads, so the controls
 * end up showing what was actually stored; Cancel just reloads. Reset fills the controls with
 * built-in defaults without saving them.
 */
using System;
using System.Windows.Forms;
using CfmShared.Environment;


namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceThreshold : UserControl
    {
        static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The defaults are strings so they can go straight into control Text. They are used both
        /// when loading fails and by the Reset button.
        /// </summary>
        static string DEFAULT_SNOOZE_PERIOD_IN_SECONDS = "5";
        static string DEFAULT_AMBER_IMPEDANCE_THRESHOLD_IN_OHMS = "10000";
        static string DEFAULT_RED_IMPEDANCE_THRESHOLD_IN_OHMS = "20000";
        static string DEFAULT_IMPEDANCE_WARNING_DELAY_IN_SECONDS = "0";

        const bool DEFAULT_SHOW_CROSS_CHANNEL_THRESHOLD_LINES = false;
        const bool DEFAULT_ENABLE_ALERTS_DISABLE = false;

        /// <summary>
        /// Read once in the constructor, this decides whether focusing a numeric text box shows the
        /// on-screen keyboard.
        /// </summary>
        private bool touchScreenKeyboard = true; 
  
        public CfmMaintenanceThreshold()
        {
            InitializeComponent();
            this.touchScreenKeyboard = CfmShared.SharedSettings.CommonGlobalSettings.TouchScreenKeyboard; 
        }

        /// <summary>
        /// Runs when the page is shown. It hides the keyboard so it appears only after a text box
        /// gets focus, then reloads stored values, which discards any unsaved edits.
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)       
        {
            this.cfmKeyboard.Visible = false;
            LoadThresholdSettings();               
        }

        private void buttonThresholdPageAccept_Click(object sender, EventArgs e)
        {
            SaveThresholdSettings(); 
        }

        private void buttonThresholdPageCancel_Click(object sender, EventArgs e)
        {
            LoadThresholdSettings();
        }

        private void UpdateButtons()
        {
            // Accept and Cancel are always enabled or disabled together, so with nothing changed
            // both are greyed out.
            bool dirty = IsPageDirty();
            this.buttonThresholdPageAccept.Enabled = dirty;
            this.buttonThresholdPageCancel.Enabled = dirty;
        }

        private void LoadThresholdSettings ()
        {
            // If any read throws, all six controls get defaults, including those already filled,
            // so the page never shows a mix of stored and default values.
            try
            {
                this.snoozeTime.Text = CfmShared.SharedSettings.CommonUserSettings.AlertsSnoozeTime.ToString();
                this.impedanceAmberThreshold.Text = CfmShared.SharedSettings.CommonUserSettings.ImpedanceCautionTreshold.ToString();
                this.impedanceRedThreshold.Text = CfmShared.SharedSettings.CommonUserSettings.ImpedanceWarningThreshold.ToString();
                this.impedanceWarningDelay.Text = CfmShared.SharedSettings.CommonUserSettings.ImpedanceAlertHysteresisInSeconds.ToString();
                this.checkBoxShowAdditionalGridlinesOnCross.Checked = CfmShared.SharedSettings.CommonUserSettings.ShowAdditionalGridlinesOnCross;
                this.checkBoxEnableAlertsDisable.Checked = CfmShared.SharedSettings.CommonUserSettings.EnableAlertsDisableFeature;
            }
            catch (System.Exception e)
            {               
                // Catch any expections 
                log.ErrorException("EXCEPTION:\r\n", e);

                this.snoozeTime.Text = DEFAULT_SNOOZE_PERIOD_IN_SECONDS;
                this.impedanceAmberThreshold.Text = DEFAULT_AMBER_IMPEDANCE_THRESHOLD_IN_OHMS;
                this.impedanceRedThreshold.Text = DEFAULT_RED_IMPEDANCE_THRESHOLD_IN_OHMS;
                this.impedanceWarningDelay.Text = DEFAULT_IMPEDANCE_WARNING_DELAY_IN_SECONDS;
                this.checkBoxShowAdditionalGridlinesOnCross.Checked = DEFAULT_SHOW_CROSS_CHANNEL_THRESHOLD_LINES;
                this.checkBoxEnableAlertsDisable.Checked = DEFAULT_ENABLE_ALERTS_DISABLE;
            }

            // Setting each control above already fired its change handler, but those calls ran
            // while later controls still held old values. This call computes the button state from
            // the complete set.
            UpdateButtons();
        }

        private void SaveThresholdSettings()
        {
            try
            {
                // Snooze is written before the other fields are parsed, so a parse failure further
                // down leaves snooze saved and the remaining settings unchanged; the reload then
                // shows that mix.
                CfmShared.SharedSettings.CommonUserSettings.AlertsSnoozeTime = (double)Convert.ToDouble(this.snoozeTime.Text);

                double impedanceAmberThreshold = (double)Convert.ToDouble(this.impedanceAmberThreshold.Text);

                double impedanceRedThreshold = (double)Convert.ToDouble(this.impedanceRedThreshold.Text);

                // The thresholds are stored only as a pair, and only when red is strictly above
                // amber and both are positive. For example, amber 10000 with red 20000 is stored,
                // but amber 20000 with red 10000 is skipped, and the reload puts the old pair back
                // while the delay and flags are still saved.
                if ((impedanceRedThreshold > impedanceAmberThreshold) && (impedanceRedThreshold > 0) && (impedanceAmberThreshold > 0))
                {
                    CfmShared.SharedSettings.CommonUserSettings.ImpedanceCautionTreshold = impedanceAmberThreshold;
                    CfmShared.SharedSettings.CommonUserSettings.ImpedanceWarningThreshold = impedanceRedThreshold;
                }

                // The delay must parse as a whole number; text that does not parse throws, and the
                // checkbox flags after it are then not saved.
                CfmShared.SharedSettings.CommonUserSettings.ImpedanceAlertHysteresisInSeconds = (int)Convert.ToInt32(this.impedanceWarningDelay.Text);

                CfmShared.SharedSettings.CommonUserSettings.ShowAdditionalGridlinesOnCross = this.checkBoxShowAdditionalGridlinesOnCross.Checked;

                CfmShared.SharedSettings.CommonUserSettings.EnableAlertsDisableFeature = this.checkBoxEnableAlertsDisable.Checked;
            }
            catch (System.Exception e)
            {
                // Catch any expections 
                log.ErrorException("EXCEPTION:\r\n", e);
            }

            // The reload runs whether or not saving succeeded, so the controls match the stored
            // values and the buttons go disabled when everything was stored.
            LoadThresholdSettings();    
        }

        private bool IsPageDirty()
        {
            // Values are compared as text using the same ToString formatting LoadThresholdSettings
            // uses, so loaded text compares equal. Typing "10000.0" for a stored 10000 counts as a
            // change even though the numbers match.
            string previousSnoozeTime = CfmShared.SharedSettings.CommonUserSettings.AlertsSnoozeTime.ToString();
            string previousAmberSetting = CfmShared.SharedSettings.CommonUserSettings.ImpedanceCautionTreshold.ToString();
            string previousRedSetting = CfmShared.SharedSettings.CommonUserSettings.ImpedanceWarningThreshold.ToString();
            string previousWarningDelaySetting = CfmShared.SharedSettings.CommonUserSettings.ImpedanceAlertHysteresisInSeconds.ToString();
            bool previousshowCrossChannelThresholds = CfmShared.SharedSettings.CommonUserSettings.ShowAdditionalGridlinesOnCross;
            bool previousEnableAlertsDisableFeature = CfmShared.SharedSettings.CommonUserSettings.EnableAlertsDisableFeature;

            bool dirty = false;

            if ((previousSnoozeTime != this.snoozeTime.Text) || (previousAmberSetting != this.impedanceAmberThreshold.Text) || (previousRedSetting != this.impedanceRedThreshold.Text) || (previousWarningDelaySetting != this.impedanceWarningDelay.Text) || (previousshowCrossChannelThresholds !=  this.checkBoxShowAdditionalGridlinesOnCross.Checked) || (previousEnableAlertsDisableFeature != this.checkBoxEnableAlertsDisable.Checked) ) 
            {
                dirty = true;
            }

            return dirty;
        }

        private void TextChangedEvent()
        {
            UpdateButtons();
        }

        private void CheckChangedEvent()
        {
            UpdateButtons();
        }
        
        //Other events
        private void impedanceSnooze_Enter(object sender, EventArgs e)
        {
            // Within this class, only OnControlSelected hides the keyboard again, so it stays
            // visible after focus leaves the box.
            if (this.touchScreenKeyboard) 
            {
                this.cfmKeyboard.Visible = true;
            }
        }

        private void impedanceAmberThreshold_Enter(object sender, EventArgs e)
        {
            if (this.touchScreenKeyboard) 
            {
                this.cfmKeyboard.Visible = true;
            }
        }

        private void impedanceRedThreshold_Enter(object sender, EventArgs e)
        {
            if (this.touchScreenKeyboard) 
            {
                this.cfmKeyboard.Visible = true;
            }
        }

        //Textboxes

        private void impedanceSnooze_TextChanged(object sender, EventArgs e)
        {

            TextChangedEvent();
        }

        private void impedanceAmberThreshold_TextChanged(object sender, EventArgs e)
        {

            TextChangedEvent();
        }

        private void impedanceRedThreshold_TextChanged(object sender, EventArgs e)
        {

            TextChangedEvent();
        }


        //Checkboxes

        private void CheckboxStateChanged_aEEG_Threshold_Indicators(object sender, EventArgs e)
        {

            CheckChangedEvent();
        }

        private void buttonResetThresholds_Click(object sender, EventArgs e)
        {
            this.snoozeTime.Text = DEFAULT_SNOOZE_PERIOD_IN_SECONDS;
            this.impedanceAmberThreshold.Text = DEFAULT_AMBER_IMPEDANCE_THRESHOLD_IN_OHMS;
            this.impedanceRedThreshold.Text = DEFAULT_RED_IMPEDANCE_THRESHOLD_IN_OHMS;
            this.impedanceWarningDelay.Text = DEFAULT_IMPEDANCE_WARNING_DELAY_IN_SECONDS;
            this.checkBoxShowAdditionalGridlinesOnCross.Checked = DEFAULT_SHOW_CROSS_CHANNEL_THRESHOLD_LINES;
            this.checkBoxEnableAlertsDisable.Checked = DEFAULT_ENABLE_ALERTS_DISABLE;

            // Reset values are not stored until Accept. If the stored settings already equal the
            // defaults, this leaves both buttons disabled.
            CheckChangedEvent(); 
        }

        private void impedanceWarningDelay_TextChanged(object sender, EventArgs e)
        {

            TextChangedEvent(); 
        }

        private void checkBoxEnableAlertsDisable_CheckStateChanged(object sender, EventArgs e)
        {

            CheckChangedEvent(); 
        }
    }
}
