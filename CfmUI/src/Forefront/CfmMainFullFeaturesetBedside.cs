/*
 * Runs the main control for bedside mode and supports recovering a session after an unplanned
 * exit. The constructor builds a bedside-mode state controller, installs the bedside bars, logs
 * detector license info, refreshes the RecogniZe and BPC indicator buttons and applies the stored
 * display brightness. Each UI state change saves the state, the selected study's GUID and a
 * summary string to application settings. On the next start, the one-shot timer started in OnLoad
 * reads those settings back and may offer a recovery wizard. A normal close or a declined recovery
 * resets the saved values to NoStudy and Guid.Empty, so nothing is offered on the next start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared;
using CfmShared.Data;
using CfmUI.Dialogs;
using CfmUI.StateMachine;
using NLog;

using CfmUI.Properties;

namespace CfmUI.Forefront
{
    /// <summary>
    /// UserControl to serve as the CFM interface for the Bedside setting/use.
    /// </summary>
    public partial class CfmMainFullFeaturesetBedside : CfmMainFullFeatureset
    {
        #region Constants

        #endregion

        #region Static Fields and Properties

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Only this class reads it, but any code may set it; while it is true,
        /// SetAutoRecoveryFlags writes nothing, so the values saved last stay in place for the next
        /// start.
        /// </summary>
        public static bool IsAbnormalTermination { private get; set; }

        #endregion

        #region Instance Fields and Properties

        #endregion

        #region Constructors

        static CfmMainFullFeaturesetBedside()
        {
            // Starts false, so every state change is saved until outside code sets it.
            IsAbnormalTermination = false;
        }

        /// <summary>
        /// InitializeComponent must run before Initialize(this) and before the Custom*Bar
        /// assignments, because it is what creates the three bar controls assigned here.
        /// </summary>
        public CfmMainFullFeaturesetBedside()
            : base(new CfmUIStateController(ECfmUIOperationMode.AsBedside))
        {
            InitializeComponent();
            this.stateController.Initialize(this);

            this.CustomTaskBar = this.cfmTaskBarBedside;
            this.CustomStatusBar = this.cfmStatusBarBedside;
            this.CustomNavigationBar = this.cfmNavigationBarBedside;

            // All three detectors are logged, but only the RecogniZe and BPC buttons are refreshed
            // here; their return values are ignored, so no trial-expiry message box can appear
            // during construction.
            LogDetectorStatus();
            UpdateRecogniZeStatusIndicator();
            UpdateBPCDetectorStatusIndicator();

            // Applies the saved brightness, cast to byte, through the WMI helper.
            RENTAVIA.Utilities.Miscellaneous.WMI.SetBrightness((byte) CfmShared.SharedSettings.CommonUserSettings.DisplayBrightness);
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// These factories supply the bedside versions of the patient, tools and markers details
        /// forms.
        /// </summary>
        protected override CfmDetailsFormPatient CreateDetailsFormPatient(CfmUIStateController stateController, CfmMain parentControl)
        {
            return new CfmDetailsFormPatientBedside(stateController, parentControl);
        }
        protected override CfmDetailsFormTools CreateDetailsFormTools(CfmUIStateController stateController, CfmMain parentControl)
        {
            return new CfmDetailsFormToolsBedside(stateController, parentControl);
        }
        protected override CfmDetailsFormMarkers CreateDetailsFormMarkers(CfmUIStateController stateController, CfmMain parentControl)
        {
            return new CfmDetailsFormMarkersBedside(stateController, parentControl);
        }

        /// <summary>
        /// After the base handling, saves the new state for recovery and may show trial-expiry
        /// messages. With no selected study, Guid.Empty and an empty summary are saved, which
        /// timerRecovery_Tick treats as nothing to recover.
        /// </summary>
        protected override void OnUIStateChanged(CfmShared.Helpers.CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            base.OnUIStateChanged(e);

            var ecfmUIStateTag = e.Parameter;
            Guid studyGuid = Guid.Empty;
            string studyInfoSummary = string.Empty;
            var sessionInfo = this.stateController?.Data.SelectedStudyInfo;
            if (sessionInfo != null)
            {
                studyGuid = sessionInfo.Guid;
                studyInfoSummary = CreateStudySummaryString(sessionInfo);
            }

            SetAutoRecoveryFlags(ecfmUIStateTag, studyGuid, studyInfoSummary);

            // SamplingLive is the only state in which trial-expiry message boxes may appear; in
            // every other state the indicators are still refreshed.
            var notifyForTrialExpiry = false;
            switch (e.Parameter)
            {
                case ECfmUIStateTag.SamplingLive:
                    notifyForTrialExpiry = true;
                    break;
                default:
                    break;
            }

            // Each "given" flag is set before its box is shown, so later state changes skip the
            // box for as long as the flag stays true; the three detectors are checked one after
            // another, so up to three boxes can appear in a row.
            if (UpdateRecogniZeStatusIndicator())
            {
                if (notifyForTrialExpiry && !CfmShared.SharedSettings.CommonUserSettings.NSZDetectorTrialExpiryNotificationGiven)
                {
                    CfmShared.SharedSettings.CommonUserSettings.NSZDetectorTrialExpiryNotificationGiven = true;
                    MessageBox.Show(Properties.Resources.RecogniZe_InTrialExpired, "RecogniZe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (UpdateBPCDetectorStatusIndicator())
            {
                if (notifyForTrialExpiry && !CfmShared.SharedSettings.CommonUserSettings.BPCDetectorTrialExpiryNotificationGiven)
                {
                    CfmShared.SharedSettings.CommonUserSettings.BPCDetectorTrialExpiryNotificationGiven = true;
                    MessageBox.Show(Properties.Resources.BPC_InTrialExpired, Properties.Resources.BPC_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (UpdateIBIDetectorStatusIndicator())
            {
                if (notifyForTrialExpiry && !CfmShared.SharedSettings.CommonUserSettings.IBIDetectorTrialExpiryNotificationGiven)
                {
                    CfmShared.SharedSettings.CommonUserSettings.IBIDetectorTrialExpiryNotificationGiven = true;
                    MessageBox.Show(Properties.Resources.IBI_InTrialExpired, Properties.Resources.IBI_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Picks one of four forms: masked when deidentify is true, "Last, First" when both parts
        /// are set, otherwise whichever part is set. For example ("A", "") gives "A" and ("", "B")
        /// gives "B". A null name part throws on Equals, and CreateStudySummaryString catches that.
        /// </summary>
        private string assemblePatientDisplayName(string lastName, string firstName, bool deidentify)
        {
            string patientDisplayName;

            if(deidentify)
            {
                patientDisplayName = string.Format("{0}, {1}", "XXXXXXXXXX","XXXXXXXXXX");
            }
            else if (!lastName.Equals(String.Empty) && !firstName.Equals(String.Empty))
            {
                patientDisplayName = string.Format("{0}, {1}", lastName, firstName);
            }
            else if (lastName.Equals(String.Empty))
            {
                patientDisplayName = string.Format("{0}", firstName);
            }
            else
            {
                patientDisplayName = string.Format("{0}", lastName);
            }

            return patientDisplayName;
        }

        /// <summary>
        /// An empty ID always gives the asterisk placeholder, even when masking is on. Otherwise
        /// the PatientIdentity setting decides between the masked text and the ID itself. A null ID
        /// throws on Length, and the caller catches that.
        /// </summary>
        private string assemblePatientID(string patientID, bool deidentify)
        {
            string patientIDString;

            if ( (patientID.Length<1) ) 
            {
                patientIDString = "**********";
            } 
            else if (CfmShared.SharedSettings.CommonUserSettings.PatientIdentity)
            {
                patientIDString = string.Format("{0}","XXXXXXXXXXXXXXX");
            }
            else
            {
                patientIDString = string.Format("{0}",patientID );
            }

            return patientIDString;
        }

        /// <summary>
        /// Builds the summary string that is saved for recovery and shown later on the recovery
        /// wizard's first tab. A null study gives an empty string; any exception while building it
        /// gives the asterisk placeholder instead.
        /// </summary>
        protected string CreateStudySummaryString(CfmStudyInfo studyInfo)
        {
            string result = string.Empty;

            if (studyInfo != null)
            {
                try
                {
                    var patientID= assemblePatientID( studyInfo.RecordId,CfmShared.SharedSettings.CommonUserSettings.PatientIdentity );

                    var patientDisplayName = assemblePatientDisplayName(studyInfo.LastName,studyInfo.FirstName, CfmShared.SharedSettings.CommonUserSettings.PatientIdentity );

                    // Converts the UTC creation time to local time and formats it with the current
                    // culture.
                    var studyDateLocal = studyInfo.CreationDateTimeUtc.ToLocalTime().ToString();

                    // The resource format string receives four arguments: ID, display name, local
                    // date and approximate study period.
                    result = String.Format(Resources.RecoverySessionSummaryInfoFormat,
                        patientID,
                        patientDisplayName,
                        studyDateLocal,
                        studyInfo.ApproximateTotalStudyPeriod.ToString()
                        );

                }
                catch
                {
                    result = "**********";
                }
            }

            return result;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// The recovery check is moved out of OnLoad to the timer's first tick; the designer sets
        /// the interval to 1 ms.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //Note - the timer event handler will do all the real work.
            this.timerAutoRecovery.Start();
        }

        /// <summary>
        /// Resetting the saved state on a normal close means the next start offers no recovery. The
        /// reset goes through SetAutoRecoveryFlags, so nothing is written while
        /// IsAbnormalTermination is true.
        /// </summary>
        public override void OnParentClosing(FormClosingEventArgs e)
        {
            base.OnParentClosing(e);

            ClearAutoRecoveryFlags();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Stops the timer first so the check runs only once. It then reads the three saved values
        /// and decides whether to offer recovery and whether recording must restart.
        /// </summary>
        private void timerRecovery_Tick(object sender, EventArgs e)
        {
            this.timerAutoRecovery.Stop();

            var settings = Settings.Default; //for auto recovery

            var stateData = settings.BedsideSessionUIState;
            var studyGuid = settings.BedsideSessionId;
            var studyInfo = settings.BedsideSessionInfo;

                log.Debug("timerRecovery_Tick() - checking state...");

                bool shouldOfferAutoRecovery = false;
                bool wasRecording = false;

                // NoStudy or an empty GUID means there is nothing to recover. For example,
                // SamplingLive with a non-empty GUID offers recovery with wasRecording set, and
                // NotSamplingPlayback offers recovery without it.
                if ( (stateData != ECfmUIStateTag.NoStudy) && ( studyGuid != Guid.Empty) )
                {
                    switch (stateData)
                    {
                        case ECfmUIStateTag.NoStudy:
                        case ECfmUIStateTag.Loading:
                        case ECfmUIStateTag.ExitingApplication:
                            {
                                log.Debug("timerRecovery_Tick() - setting autoRecovery to false, previousUIState {0}", stateData.ToString());
                                shouldOfferAutoRecovery = false;
                                break;
                            }
                        case ECfmUIStateTag.NotSamplingNavigation:
                        case ECfmUIStateTag.NotSamplingPlayback:
                            {
                                log.Debug("timerRecovery_Tick() - setting autoRecovery to true, previousUIState {0}", stateData.ToString());
                                shouldOfferAutoRecovery = true;
                                break;
                            }
                        case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                        case ECfmUIStateTag.SamplingLive:
                        case ECfmUIStateTag.SamplingNavigation:
                        case ECfmUIStateTag.SamplingPlayback:
                            {
                                log.Debug("timerRecovery_Tick() - setting autoRecovery to true, wasRecording to true, previousUIState {0}", stateData.ToString());
                                shouldOfferAutoRecovery = true;
                                wasRecording = true;
                                break;
                            }
                        default:
                            {
                                log.Debug("timerRecovery_Tick() - unexpected state {0}", stateData.ToString());
                                // A state not listed here raises a trace assertion and leaves
                                // shouldOfferAutoRecovery false, so the saved state is reset
                                // below.
                                System.Diagnostics.Trace.Assert(false);
                                break;
                            }
                    }
                }
                else
                {
                    log.Debug("timerRecovery_Tick() - previousUIState {0}, studyGUID {1}", stateData.ToString(), studyGuid.ToString());
                }



                if (shouldOfferAutoRecovery)
                {
                    // CurtiansDown runs before the wizard opens, and both dialog outcomes call
                    // CurtiansUp again.
                    CurtiansDown();

                    // The tabs run in order: the saved summary text, then connection progress,
                    // then loading of the study with the saved GUID.
                    CfmPopupTab[] tabList =
                    {
                        new CfmPopupTabAutoRecovery(studyInfo),
                        new CfmPopupTabAutoRecoveryConnectingProgress(stateController),
                        new CfmPopupTabAutoRecoveryStudyLoadingProgress(stateController, studyGuid),
                    };

                    var studyOpenWizard = new CfmWizard(tabList, stateController);

                    var result = studyOpenWizard.ShowDialog(this.ParentForm);

                    // OK leaves the saved values as they are; the next state change overwrites
                    // them. Update repaints the control before recording is restarted. The result
                    // of StartRecordingForAutoRecovery only decides whether a log line is written.
                    if (result == DialogResult.OK)
                    {
                        log.Debug("timerRecovery_Tick() - requested to load previous session...");
                        CurtiansUp();
                        this.Update();

                        if (wasRecording)
                        {
                            if (this.stateController.StartRecordingForAutoRecovery())
                            {
                                log.Debug("timerRecovery_Tick() - start recording after termination recovery dialog...");
                            }
                        }
                    }
                    else
                    {
                        log.Debug("timerRecovery_Tick() - user canceled termination recovery");
                        // Declining resets the saved state so the same session is not offered
                        // again on the next start.
                        ClearAutoRecoveryFlags();
                        CurtiansUp();
                    }
                }
                else
                {
                    log.Debug("timerRecovery_Tick() - termination recovery not invoked");
                    ClearAutoRecoveryFlags();
                }
        }

        /// <summary>
        /// Writes all three values and calls Save so they outlast the process. Nothing is written
        /// while IsAbnormalTermination is true.
        /// </summary>
        private void SetAutoRecoveryFlags(ECfmUIStateTag stateTag, Guid studyGuid, string studyInfoSummary)
        {
            log.Debug("SetAutoRecoveryFlags - IsAbnormalTermination is '{0}' (recovery flags are frozen during abnormal termination), stateTag '{1}', studyGuid '{2}', infoSummery '{3}'", IsAbnormalTermination.ToString(), stateTag.ToString(), studyGuid.ToString(), studyInfoSummary);

            if (!IsAbnormalTermination)
            {
                var settings = Properties.Settings.Default;
                settings.BedsideSessionUIState = stateTag;
                settings.BedsideSessionId = studyGuid;
                settings.BedsideSessionInfo = studyInfoSummary;
                settings.Save();
            }
        }

        /// <summary>
        /// NoStudy with Guid.Empty is exactly the pair that timerRecovery_Tick rejects.
        /// </summary>
        private void ClearAutoRecoveryFlags()
        {
            SetAutoRecoveryFlags(ECfmUIStateTag.NoStudy, Guid.Empty, string.Empty);
        }
        #endregion

        #region Navigation Event Handlers

        /// <summary>
        /// Closes any open details window, then asks the state controller for the record menu; the
        /// viewer asks for the location menu instead.
        /// </summary>
        protected override void OnRecordOrLocationSelectionRequested()
        {
            CloseDetailsWindow();

            //Launch the Record Menu/Location Menu
            stateController.RecordRequested();
        }

        #endregion

        #region Solution Specific

        /// <summary>
        /// Hides the button first and shows it again only in two cases: when the detector is
        /// activated, whether or not it is enabled, or when it is not activated and its demo has
        /// expired. The image changes to disabled when the detector is not enabled, and to trial
        /// when it is enabled on a demo activation; otherwise the image is left unchanged. It
        /// returns true only when the detector is not activated and its demo has expired.
        /// </summary>
        private bool UpdateRecogniZeStatusIndicator()
        {
            bool notifyAboutRecogniZeTrialExpiry = false;

            buttonRecogniZeIndicator.Visible = false;

            var activationChecker = new CfmShared.Helpers.ActivationChecker( CfmShared.Helpers.ActivationChecker.F_NSZ);
            if (CfmShared.SharedSettings.CommonGlobalSettings.ActivatedNSZDetector)
            {
                // The license restriction call comes before EnableNSZDetector is read.
                CfmShared.SharedSettings.CommonUserSettings.NSZEnforceLicenseRestrictionsAsNecessary();

                if (!CfmShared.SharedSettings.CommonUserSettings.EnableNSZDetector)
                {
                    this.buttonRecogniZeIndicator.Image = Properties.Resources.RecogniZe_Logo_Disabled;
                    this.buttonRecogniZeIndicator.ImagePressed = Properties.Resources.RecogniZe_Logo_Disabled;
                }
                else
                {
                    if (activationChecker.IsFeatureUsingDemoActivation())
                    {
                        this.buttonRecogniZeIndicator.Image = Properties.Resources.RecogniZe_Logo_Trial;
                        this.buttonRecogniZeIndicator.ImagePressed = Properties.Resources.RecogniZe_Logo_Trial;
                    }
                }

                buttonRecogniZeIndicator.Visible = true;
            }
            else
            {
                //activated but never enabled
                if (activationChecker.IsFeatureUsingDemoActivation() && activationChecker.IsFeatureDemoModeExpired())
                {
                    this.buttonRecogniZeIndicator.Image = Properties.Resources.RecogniZe_Logo_Trial_Expired;
                    this.buttonRecogniZeIndicator.ImagePressed = Properties.Resources.RecogniZe_Logo_Trial_Expired;

                    buttonRecogniZeIndicator.Visible = true;
                    notifyAboutRecogniZeTrialExpiry = true;
                }
                else
                {
                    // the image was never changed since startup ... nothing to do.
                }

            }

            return notifyAboutRecogniZeTrialExpiry;
        }

        /// <summary>
        /// Follows the RecogniZe logic with the BPC settings, resources and button: it hides the
        /// button first, shows it when activated or when the demo has expired, and returns true
        /// only for an expired demo on a detector that is not activated.
        /// </summary>
        private bool UpdateBPCDetectorStatusIndicator()
        {
            bool notifyAboutTrialExpiry = false;

            buttonBPCIndicator.Visible = false;

			var activationChecker = new CfmShared.Helpers.ActivationChecker( CfmShared.Helpers.ActivationChecker.F_BPC);
            if (CfmShared.SharedSettings.CommonGlobalSettings.ActivatedBPCDetector)
            {
                CfmShared.SharedSettings.CommonUserSettings.BPCEnforceLicenseRestrictionsAsNecessary();

                if (!CfmShared.SharedSettings.CommonUserSettings.EnableBPCDetector)
                {
                    this.buttonBPCIndicator.Image = Properties.Resources.BPC_Logo_Disabled;
                    this.buttonBPCIndicator.ImagePressed = Properties.Resources.BPC_Logo_Disabled;
                }
                else
                {
					if (activationChecker.IsFeatureUsingDemoActivation())
                    {
                        this.buttonBPCIndicator.Image = Properties.Resources.BPC_Logo_Trial;
                        this.buttonBPCIndicator.ImagePressed = Properties.Resources.BPC_Logo_Disabled;
                    }
                }

                buttonBPCIndicator.Visible = true;
            }
            else
            {
                //activated but never enabled
                if (activationChecker.IsFeatureUsingDemoActivation() && activationChecker.IsFeatureDemoModeExpired())
                {
                    this.buttonBPCIndicator.Image = Properties.Resources.BPC_Logo_Trial_Expired;
                    this.buttonBPCIndicator.ImagePressed = Properties.Resources.BPC_Logo_Disabled;

                    buttonBPCIndicator.Visible = true;
                    notifyAboutTrialExpiry = true;
                }
                else
                {
                    // the image was never changed since startup ... nothing to do.
                }

            }

            return notifyAboutTrialExpiry;
        }

        /// <summary>
        /// IBI has no indicator button here; the method only computes whether an expiry notice is
        /// due, which is true only when the detector is not activated and its demo has expired.
        /// </summary>
        private bool UpdateIBIDetectorStatusIndicator()
        {
            bool notifyAboutTrialExpiry = false;

			var activationChecker = new CfmShared.Helpers.ActivationChecker( CfmShared.Helpers.ActivationChecker.F_IBI);

            if (CfmShared.SharedSettings.CommonGlobalSettings.ActivatedIBIDetector)
            {
                CfmShared.SharedSettings.CommonUserSettings.IBIEnforceLicenseRestrictionsAsNecessary();

                if (CfmShared.SharedSettings.CommonUserSettings.EnableIBIDetector)
                {
					if (activationChecker.IsFeatureUsingDemoActivation())
                    {
                    }
                }
            }
            else
            {
                //activated but never enabled
                if (activationChecker.IsFeatureUsingDemoActivation() && activationChecker.IsFeatureDemoModeExpired())
                {
                    notifyAboutTrialExpiry = true;
                }
            }

            return notifyAboutTrialExpiry;

        }

        /// <summary>
        /// Creates one checker for each of the three features with LogLicenseInfo on and calls
        /// IsActivated; the results are discarded.
        /// </summary>
        private void LogDetectorStatus()
        {
            var recogniZeActivationChecker = new CfmShared.Helpers.ActivationChecker( CfmShared.Helpers.ActivationChecker.F_NSZ);
            recogniZeActivationChecker.LogLicenseInfo = true;
            recogniZeActivationChecker.IsActivated();

            var bpcActivationChecker = new CfmShared.Helpers.ActivationChecker( CfmShared.Helpers.ActivationChecker.F_BPC);
            bpcActivationChecker.LogLicenseInfo = true;
            bpcActivationChecker.IsActivated();

            var ibiActivationChecker = new CfmShared.Helpers.ActivationChecker( CfmShared.Helpers.ActivationChecker.F_IBI);
            ibiActivationChecker.LogLicenseInfo = true;
            ibiActivationChecker.IsActivated();
        }

        #endregion
    }
}
