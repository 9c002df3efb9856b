/*
 * Lets the user adjust the calibration control's ruler position, units and dot pitch, then keep or
 * discard those values against the shared user settings. LoadScreenSettings copies the stored
 * values into the control at construction, on selection and on cancel, and SaveScreenSettings
 * writes them back on accept. The control's ScreenPitchChanged event enables the accept and cancel
 * buttons, and each of those handlers disables both again after acting. A separate button starts
 * an external calibration application from the first of three configured paths that exists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;


using NLog;

using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmClient;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceScreen : UserControl
    {
        #region Constructor
        /// <summary>
        /// The event is hooked before settings are loaded, and the launch button is enabled if any
        /// of the three calibration paths exists; otherwise it keeps the Enabled state from the
        /// designer and resources.
        /// </summary>
        public CfmMaintenanceScreen()
        {
            // required for windows forms designer
            InitializeComponent();

            // hook up events
            customCfmScreenCalibration.ScreenPitchChanged += customCfmScreenCalibration_ScreenPitchChanged;

            // load settings
            LoadScreenSettings();

            // Enable Start Touch Screen Application only if a calibration application file is available
            if (File.Exists(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPath))
            {
                this.buttonStartTouchScreenApplication.Enabled = true;
            }
            else if (File.Exists(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPathAlt1))
            {
                this.buttonStartTouchScreenApplication.Enabled = true;
            }
            else if (File.Exists(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPathAlt2))
            {
                this.buttonStartTouchScreenApplication.Enabled = true;
            }
        }
        #endregion

        #region Selection Event
        /// <summary>
        /// The context argument is not used; each selection resets the control to the stored
        /// settings, dropping any pitch change that was not accepted.
        /// </summary>
        public void OnControlSelected(CfmShared.Environment.ECfmApplicationContext maintenanceContext)
        {
            // load screen properties
            LoadScreenSettings();
        }
        #endregion

        #region UI events

        private void buttonDPIAccept_Click(object sender, EventArgs e)
        {
            // Persisting first and then disabling both buttons means a new pitch change is needed
            // before accept or cancel can act again.
            SaveScreenSettings();
            this.buttonAcceptDPI.Enabled = false;
            this.buttonCancelDPI.Enabled = false;
        }

        private void buttonDPICancel_Click(object sender, EventArgs e)
        {
            // Cancel restores the last stored values rather than the values the page opened with.
            LoadScreenSettings();
            this.buttonAcceptDPI.Enabled = false;
            this.buttonCancelDPI.Enabled = false;
        }

        #endregion


        #region Helper Methods

        /// <summary>
        /// Shared by the constructor, selection and cancel, so all three show the same stored
        /// state.
        /// </summary>
        private void LoadScreenSettings()
        {
            this.customCfmScreenCalibration.RulerPosition = SharedSettings.CommonUserSettings.RulerPosition;
            this.customCfmScreenCalibration.RulerUnits = SharedSettings.CommonUserSettings.RulerUnits;
            this.customCfmScreenCalibration.DotPitch = SharedSettings.CommonUserSettings.DisplayDotPitchMmPixel;
        }

        /// <summary>
        /// The exact reverse of LoadScreenSettings: the same three values in the same order.
        /// </summary>
        private void SaveScreenSettings()
        {
            SharedSettings.CommonUserSettings.RulerPosition = this.customCfmScreenCalibration.RulerPosition;
            SharedSettings.CommonUserSettings.RulerUnits = this.customCfmScreenCalibration.RulerUnits;
            SharedSettings.CommonUserSettings.DisplayDotPitchMmPixel = this.customCfmScreenCalibration.DotPitch;
        }

        #endregion


        #region Event Handlers
        /// <summary>
        /// The only place that re-enables accept and cancel.
        /// </summary>
        void customCfmScreenCalibration_ScreenPitchChanged(object sender, EventArgs e)
        {
            this.buttonAcceptDPI.Enabled = true;
            this.buttonCancelDPI.Enabled = true;
        }
        #endregion

        /// <summary>
        /// The paths are tried in the same order as in the constructor; only the first existing
        /// file is started, and if none exist the click does nothing.
        /// </summary>
        private void buttonStartTouchScreenApplication_Click(object sender, EventArgs e)
        {
            // Start screen calibration application for the various application configuration names
            if (File.Exists(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPath))
            {
                Process.Start(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPath);
            }
            else if (File.Exists(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPathAlt1))
            {
                Process.Start(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPathAlt1);
            }
            else if (File.Exists(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPathAlt2))
            {
                Process.Start(SharedSettings.CommonGlobalSettings.ScreenCalibrationApplicationPathAlt2);
            }
        }

        #region Logging

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion

    }
}
