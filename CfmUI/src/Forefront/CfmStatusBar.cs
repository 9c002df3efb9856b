/*
 * Shows a status strip with a clock, two configurable patient/study lines, acquisition, clinical
 * and system status LEDs, an operation-mode LED, a shutdown button and an alert-mute check button.
 * A 500 ms timer refreshes the date and time and passes each tick to an overridable hook. Once a
 * CfmUIStateController is assigned through StateController, its UI state changes enable or disable
 * the two buttons or reset the LEDs. Its data-model events re-render the patient lines through
 * SetStudyInformation, using the shared display-field and patient-identity settings. Subclasses
 * adjust behaviour through the protected flags and the virtual tick and connection-count hooks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.CustomControls;
using CfmUI.Properties;
using CfmUI.StateMachine;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using RENTAVIA.WinForms.VistaButton;

namespace CfmUI.Forefront
{
    /// <summary>
    /// This class represents the status bar.
    /// </summary>
    public class CfmStatusBar : UserControl, ICfmUIStateControllerHolder
    {
        #region Fields

        /// <summary>
        /// Set to true only by a click on the operation-mode LED. This class never reads it back,
        /// so the public LockNow property is how the request is seen and cleared.
        /// </summary>
        private bool lockNow;
        /// <summary>
        /// Backing field for AlertsDisabled. Nothing in this class reads it, so its meaning comes
        /// from subclasses.
        /// </summary>
        private bool alertsDisabled;
        /// <summary>
        /// Defaults to true. In the active UI states the shutdown button takes this value, so it
        /// stays usable unless a subclass turns it off.
        /// </summary>
        private bool enableShutdownButton = true;
        /// <summary>
        /// Defaults to true. In the active UI states the alert-mute button takes this value, just
        /// as the shutdown button takes enableShutdownButton.
        /// </summary>
        private bool enabledAlertsDisabledButton = true;

        /// <summary>
        /// The state controller.
        /// </summary>
        protected CfmUIStateController stateController;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayout;
        private System.Windows.Forms.Label time;
        private System.Windows.Forms.Label date;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// The patient lines and the three status LEDs are public so other code can write to them
        /// directly. The controls below are protected for subclasses.
        /// </summary>
        public System.Windows.Forms.Label patientLine1;
        public System.Windows.Forms.Label patientLine2;
        public CfmUI.CustomControls.CfmStatusLed acquisitionLed;
        public CfmUI.CustomControls.CfmStatusLed systemStatusLed;
        public CfmUI.CustomControls.CfmStatusLed clinicalLed;
        /// <summary>
        /// Starts at image index 3 of operationModeImages, the image keyed
        /// "operational_mode_unknown.png". It is also the control whose click sets LockNow.
        /// </summary>
        protected CfmUI.CustomControls.CfmStatusLed operationModeLed;
        /// <summary>
        /// Holds eight images. Indices 4 to 7 carry the same key names as 0 to 3 with a "_remote"
        /// suffix.
        /// </summary>
        protected System.Windows.Forms.ImageList operationModeImages;
        protected RENTAVIA.WinForms.VistaButton.VistaButton buttonShutdown;
        protected RENTAVIA.WinForms.VistaButton.VistaCheckButton buttonDisableAlerts;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the CfmUI application should be locked now.
        /// </summary>
        /// <value><c>true</c> if lock; otherwise, <c>false</c>.</value>
        public bool LockNow
        {
            get { return lockNow; }
            set { lockNow = value; }
        }

        /// <summary>
        /// Gets/Sets the enabled property for the alerts disabled button.
        /// </summary>
        /// <value><c>true</c> if Alerts Disabled button enabled; otherwise, <c>false</c>.</value>
        protected bool EnableAlertsDisabledButton
        {
            get { return enabledAlertsDisabledButton; }
            set { enabledAlertsDisabledButton = value; }
        }

        /// <summary>
        /// Gets/Sets the visibility of the alerts disabled button.
        /// </summary>
        /// <value><c>true</c> if alerts are disabled; otherwise, <c>false</c>.</value>
        protected bool AlertsDisabled
        {
            get { return alertsDisabled; }
            set { alertsDisabled = value; }
        }

        /// <summary>
        /// Gets/Sets the enabled property for the Shutdown Button.
        /// </summary>
        /// <value><c>true</c> if Shutdown Button enabled; otherwise, <c>false</c>.</value>
        protected bool EnableShutdownButton
        {
            get { return enableShutdownButton; }
            set { enableShutdownButton = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmStatusBar"/> class.
        /// </summary>
        public CfmStatusBar()
        {
            // Builds the layout and starts the timer, which the designer code sets to Enabled with
            // a 500 ms interval. Date and time labels are therefore filled within half a second of
            // creation.
            InitializeComponent();
        }


        #region Private Methods

        /// <summary>
        /// Handles each 500 ms tick, so the clock updates twice a second. A seconds change shows no
        /// later than half a second after it happens.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The designer also creates this control, and this check keeps the clock and the
            // virtual hook from running there.
            if (!DesignMode)
            {
                // One DateTime value is read once and shared by both labels and the hook. This
                // keeps date, time and subclass logic consistent even across midnight.
                DateTime now = DateTime.Now;
                date.Text = now.ToShortDateString();
                time.Text = now.ToLongTimeString();
                OnRefreshTimerTick(now);
            }
        }

        /// <summary>
        /// Builds the name shown on a patient line. With deidentify true, both parts are replaced
        /// by fixed masks whatever the input. Otherwise "Last, First" is used when both are
        /// present, and the single non-empty part when one is missing. For example, ("Doe", "")
        /// gives "Doe". Both arguments must be non-null, since Equals is called on them. Callers
        /// check for the both-empty case before calling.
        /// </summary>
        private string assemblePatientDisplayName(string lastName, string firstName, bool deidentify)
        {
            string retVal;
            if (deidentify)
            {
                retVal = String.Format("{0}, {1}", "XXXXXXXXXX", "XXXXXXXXXX");
            }
            else
            {
                // Order matters here. Once the both-present case fails, an empty lastName means
                // only firstName is left to show. The else branch covers an empty firstName.
                if (!lastName.Equals(string.Empty) && !firstName.Equals(string.Empty))
                {
                    retVal = String.Format("{0}, {1}", lastName, firstName);
                }
                else if (lastName.Equals(string.Empty))
                {
                    retVal = String.Format("{0}", firstName);
                }
                else
                {
                    retVal = String.Format("{0}", lastName);
                }
            }
            return retVal;
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Raises the refresh timer tick.
        /// </summary>
        /// <param name="now">The now.</param>
        protected virtual void OnRefreshTimerTick(DateTime now)
        {
        }

        /// <summary>
        /// Sets the study to be displayed in the top information panel.
        /// </summary>
        /// <param name="study">The study.</param>
        public void SetStudyInformation(CfmStudyInfo study)
        {
            // A null study clears both lines and leaves their colours unchanged. This happens, for
            // example, when the selected study becomes null.
            if (study == null)
            {
                patientLine1.Text = string.Empty;
                patientLine2.Text = string.Empty;
                return;
            }

            // Colours are reset to black first because any "not set" branch below turns a line
            // silver. Without this reset, a silver line would stay grey after switching to a study
            // where the field is present.
            patientLine1.ForeColor = Color.Black;
            patientLine2.ForeColor = Color.Black;

            string comment;

            // line1 selection
            if (SharedSettings.CommonUserSettings.DisplayFieldsSelected.Count > 0)
            {
                switch (SharedSettings.CommonUserSettings.DisplayFieldsSelected[0])
                {
                    case "PatientID":
                        if (study.RecordId.Equals(string.Empty))
                        {
                            patientLine1.Text = Resources.PatientIDNotSet;
                            patientLine1.ForeColor = Color.Silver;
                        }
                        else
                        {
                            // When the PatientIdentity setting is true, the record id is replaced
                            // by a fixed mask. The same setting drives name masking through
                            // assemblePatientDisplayName.
                            if (SharedSettings.CommonUserSettings.PatientIdentity)
                                patientLine1.Text = String.Format("{0}", "XXXXXXXXXXXXXXX");
                            else
                                patientLine1.Text = String.Format("{0}", study.RecordId);
                        }
                        break;
                    case "PatientName":
                        if (study.LastName.Equals(string.Empty) && study.FirstName.Equals(string.Empty))
                        {
                            patientLine1.Text = Resources.PatientNameNotSet;
                            patientLine1.ForeColor = Color.Silver;
                        }
                        else
                        {
                            patientLine1.Text = assemblePatientDisplayName(study.LastName, study.FirstName, SharedSettings.CommonUserSettings.PatientIdentity);
                        }
                        break;
                    case "PatientBirth":
                        // The birth field has no empty check and no silver styling. Its text comes
                        // entirely from the study's own formatting, called with the "d" date and
                        // "t" time patterns joined by a space.
                        patientLine1.Text = study.FormatDateTimeOfBirthForUI("d", "t", " ");
                        break;
                    case "StudyID":
                        if (study.StudyId.Equals(string.Empty))
                        {
                            patientLine1.Text = Resources.StudyIDNotSet;
                            patientLine1.ForeColor = Color.Silver;
                        }
                        else
                        {
                            patientLine1.Text = String.Format("{0}", study.StudyId);
                        }
                        break;
                    case "Comment":
                        if (study.Comment.Equals(string.Empty))
                        {
                            patientLine1.Text = Resources.CommentNotSet;
                            patientLine1.ForeColor = Color.Silver;
                        }
                        else
                        {
                            comment = study.Comment;
                            // Long comments are cut to their first 30 characters with " (...) "
                            // appended. A 45-character comment shows as 30 characters plus the
                            // marker, while a comment of exactly 30 characters is shown whole.
                            if (study.Comment.Length > 30)
                            {
                                comment = study.Comment.Substring(0, 30);
                                comment += " (...) ";
                            }
                            patientLine1.Text = String.Format("{0}", comment);
                        }
                        break;
                }
            }
            else
            {
                patientLine1.Text = string.Empty;
                patientLine2.Text = string.Empty;
            }


            if (SharedSettings.CommonUserSettings.DisplayFieldsSelected.Count > 1) // need to check in case someone decides to stupidly remove one of the two selection
            {
                switch (SharedSettings.CommonUserSettings.DisplayFieldsSelected[1])
                {
                    case "PatientID":
                        if (study.RecordId.Equals(string.Empty))
                        {
                            patientLine2.Text = Resources.PatientIDNotSet;
                            patientLine2.ForeColor = Color.Silver;
                        }
                        else
                        {
                            if (SharedSettings.CommonUserSettings.PatientIdentity)
                                patientLine2.Text = String.Format("{0}", "XXXXXXXXXXXXXXX");
                            else
                                patientLine2.Text = String.Format("{0}", study.RecordId);
                        }
                        break;
                    case "PatientName":
                        if (study.LastName.Equals(string.Empty) && study.FirstName.Equals(string.Empty))
                        {
                            patientLine2.Text = Resources.PatientNameNotSet;
                            patientLine2.ForeColor = Color.Silver;
                        }
                        else
                        {
                            patientLine2.Text = assemblePatientDisplayName(study.LastName, study.FirstName, SharedSettings.CommonUserSettings.PatientIdentity);
                        }
                        break;
                    case "PatientBirth":
                        patientLine2.Text = study.FormatDateTimeOfBirthForUI("d", "t", " ");
                        break;
                    case "StudyID":
                        if (study.StudyId.Equals(string.Empty))
                        {
                            patientLine2.Text = Resources.StudyIDNotSet;
                            patientLine2.ForeColor = Color.Silver;
                        }
                        else
                        {
                            patientLine2.Text = String.Format("{0}", study.StudyId);
                        }
                        break;
                    case "Comment":
                        if (study.Comment.Equals(string.Empty))
                        {
                            patientLine2.Text = Resources.CommentNotSet;
                            patientLine2.ForeColor = Color.Silver;
                        }
                        else
                        {
                            comment = study.Comment;
                            if (study.Comment.Length > 30)
                            {
                                comment = study.Comment.Substring(0, 30);
                                comment += " (...) ";
                            }
                            patientLine2.Text = String.Format("{0}", comment);
                        }
                        break;
                }
            }
            else
            {
                patientLine2.Text = string.Empty;
            }
        }

        #endregion

        #region CfmUIState Events

        /// <summary>
        /// Runs on every UI state change. Both buttons are disabled first, so any state not named
        /// in the first group leaves them disabled.
        /// </summary>
        private void stateController_UIStateChanged(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            buttonShutdown.Enabled = false;
            buttonDisableAlerts.Enabled = false;

            switch (e.Parameter)
            {
                case ECfmUIStateTag.NoStudy:
                case ECfmUIStateTag.NotSamplingNavigation:
                case ECfmUIStateTag.NotSamplingPlayback:
                // In these six states the buttons follow the protected enable flags rather than
                // being forced on. A subclass can keep either button off here.
                case ECfmUIStateTag.SamplingLive:
                case ECfmUIStateTag.SamplingNavigation:
                case ECfmUIStateTag.SamplingPlayback:
                    buttonShutdown.Enabled = EnableShutdownButton;
                    buttonDisableAlerts.Enabled = EnableAlertsDisabledButton;
                    break;
                // Loading, waiting for the first slice and exiting keep both buttons disabled and
                // leave the LEDs unchanged.
                case ECfmUIStateTag.Loading:
                case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                case ECfmUIStateTag.ExitingApplication:
                    break;
                // Every other state also resets all three status LEDs to no alert, while the
                // buttons stay disabled.
                default:
                    // the rest are error conditions or not applicable states and all should reset the led states
                    clinicalLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
                    acquisitionLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
                    systemStatusLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
                    break;
            }
        }

        #region CfmUIData Evnets

        /// <summary>
        /// Fires when the data model selects another study. The event's study, which may be null,
        /// is shown directly.
        /// </summary>
        private void dataModel_SelectedStudyInfoChanged(object sender, CfmEventArgsStudyInfo e)
        {
            SetStudyInformation(e.StudyInfo);
        }

        /// <summary>
        /// A change to the selected display fields re-renders the current study, so the new field
        /// choice appears at once. The null check applies because the controller can be reassigned
        /// to null.
        /// </summary>
        private void dataModel_SettingsDisplayChanged(object sender, EventArgs e)
        {
            if (stateController != null)
                SetStudyInformation(stateController.Data.SelectedStudyInfo);
        }

        /// <summary>
        /// A change to the patient-identity setting re-renders the current study, so masking turns
        /// on or off immediately.
        /// </summary>
        private void dataModel_SettingsPatientIdentityChanged(object sender, EventArgs e)
        {
            if (stateController != null)
                SetStudyInformation(stateController.Data.SelectedStudyInfo);
        }

        /// <summary>
        /// Forwards only the new connection count to the virtual hook, so subclasses never handle
        /// the event arguments themselves.
        /// </summary>
        private void dataModel_NumberOfExternalConnectionsChanged(object sender, CfmEventArgsNumberOfExternalConnectionsChanged e)
        {
            OnNumberOfExternalConnectionsChanged(e.NewNumber);
        }

        /// <summary>
        /// Raises the <see cref="E:NumberOfExternalConnectionsChanged" /> event.
        /// </summary>
        protected virtual void OnNumberOfExternalConnectionsChanged(int numberOfExternalConnections)
        {
        }

        #endregion
        #endregion

        #region Properties

        /// <inheritdoc />
        /// <summary>
        /// Gets or sets the <see cref="T:CfmUI.StateMachine.CfmUIStateController" /> for the <see cref="T:CfmUI.StateMachine.ICfmUIStateControllerHolder" />.
        /// </summary>
        public virtual CfmUIStateController StateController
        {
            get { return stateController; }
            set
            {
                // Assigning a controller stores it and then subscribes the five handlers to it and
                // its Data model. Assigning null only stores null, and no handler is attached.
                stateController = value;
                if (stateController != null)
                {
                    // Subscribing here, rather than in the constructor, lets the control be
                    // created before any controller exists. Updates begin only after this setter
                    // runs with a non-null value.
                    stateController.UIStateChanged += stateController_UIStateChanged;
                    stateController.Data.SelectedStudyInfoChanged += dataModel_SelectedStudyInfoChanged;
                    stateController.Data.SettingsDisplayChanged += dataModel_SettingsDisplayChanged;
                    stateController.Data.SettingsPatientIdentityChanged += dataModel_SettingsPatientIdentityChanged;
                    stateController.Data.NumberOfExternalConnectionsChanged += dataModel_NumberOfExternalConnectionsChanged;
                }
            }
        }

        #endregion

        /// <summary>
        /// A click on the operation-mode LED only raises the LockNow request. Acting on it and
        /// clearing it is left to whoever reads the property.
        /// </summary>
        private void operationModeLed_Click(object sender, EventArgs e)
        {
            LockNow = true;
        }

        #region Cleanup
        /// <inheritdoc />
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the image list and the timer. Disposing it releases
            // the images and stops and disposes the timer, so no tick runs against a disposed
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmStatusBar));
            this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.time = new System.Windows.Forms.Label();
            this.systemStatusLed = new CfmUI.CustomControls.CfmStatusLed();
            this.clinicalLed = new CfmUI.CustomControls.CfmStatusLed();
            this.patientLine1 = new System.Windows.Forms.Label();
            this.patientLine2 = new System.Windows.Forms.Label();
            this.acquisitionLed = new CfmUI.CustomControls.CfmStatusLed();
            this.date = new System.Windows.Forms.Label();
            this.operationModeLed = new CfmUI.CustomControls.CfmStatusLed();
            this.operationModeImages = new System.Windows.Forms.ImageList(this.components);
            this.buttonShutdown = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.buttonDisableAlerts = new RENTAVIA.WinForms.VistaButton.VistaCheckButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            resources.ApplyResources(this.tableLayout, "tableLayout");
            this.tableLayout.Controls.Add(this.time, 7, 1);
            this.tableLayout.Controls.Add(this.systemStatusLed, 5, 0);
            this.tableLayout.Controls.Add(this.clinicalLed, 4, 0);
            this.tableLayout.Controls.Add(this.patientLine1, 2, 0);
            this.tableLayout.Controls.Add(this.patientLine2, 2, 1);
            this.tableLayout.Controls.Add(this.acquisitionLed, 3, 0);
            this.tableLayout.Controls.Add(this.date, 7, 0);
            this.tableLayout.Controls.Add(this.operationModeLed, 1, 0);
            this.tableLayout.Controls.Add(this.buttonShutdown, 0, 0);
            this.tableLayout.Controls.Add(this.buttonDisableAlerts, 6, 0);
            this.tableLayout.Name = "tableLayout";
            // 
            // time
            // 
            resources.ApplyResources(this.time, "time");
            this.time.ForeColor = System.Drawing.Color.Black;
            this.time.Name = "time";
            // 
            // systemStatusLed
            // 
            this.systemStatusLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
            resources.ApplyResources(this.systemStatusLed, "systemStatusLed");
            this.systemStatusLed.HideWhenUnknown = false;
            this.systemStatusLed.ImageIndex = -1;
            this.systemStatusLed.ImageList = null;
            this.systemStatusLed.IsBlinking = false;
            this.systemStatusLed.Name = "systemStatusLed";
            this.tableLayout.SetRowSpan(this.systemStatusLed, 2);
            // 
            // clinicalLed
            // 
            this.clinicalLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
            resources.ApplyResources(this.clinicalLed, "clinicalLed");
            this.clinicalLed.HideWhenUnknown = false;
            this.clinicalLed.ImageIndex = -1;
            this.clinicalLed.ImageList = null;
            this.clinicalLed.IsBlinking = false;
            this.clinicalLed.Name = "clinicalLed";
            this.tableLayout.SetRowSpan(this.clinicalLed, 2);
            // 
            // patientLine1
            // 
            resources.ApplyResources(this.patientLine1, "patientLine1");
            this.patientLine1.ForeColor = System.Drawing.Color.Black;
            this.patientLine1.Name = "patientLine1";
            // 
            // patientLine2
            // 
            resources.ApplyResources(this.patientLine2, "patientLine2");
            this.patientLine2.ForeColor = System.Drawing.Color.Black;
            this.patientLine2.Name = "patientLine2";
            // 
            // acquisitionLed
            // 
            this.acquisitionLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
            resources.ApplyResources(this.acquisitionLed, "acquisitionLed");
            this.acquisitionLed.HideWhenUnknown = false;
            this.acquisitionLed.ImageIndex = -1;
            this.acquisitionLed.ImageList = null;
            this.acquisitionLed.IsBlinking = false;
            this.acquisitionLed.Name = "acquisitionLed";
            this.tableLayout.SetRowSpan(this.acquisitionLed, 2);
            // 
            // date
            // 
            resources.ApplyResources(this.date, "date");
            this.date.ForeColor = System.Drawing.Color.Black;
            this.date.Name = "date";
            // 
            // operationModeLed
            // 
            this.operationModeLed.AlertLevel = ECfmAlertLevel.cfmAlertLevel_None;
            this.operationModeLed.BackColor = System.Drawing.Color.Transparent;
            this.operationModeLed.HideWhenUnknown = false;
            this.operationModeLed.ImageIndex = 3;
            this.operationModeLed.ImageList = this.operationModeImages;
            this.operationModeLed.IsBlinking = false;
            resources.ApplyResources(this.operationModeLed, "operationModeLed");
            this.operationModeLed.Name = "operationModeLed";
            this.tableLayout.SetRowSpan(this.operationModeLed, 2);
            this.operationModeLed.Click += new System.EventHandler(this.operationModeLed_Click);
            // 
            // operationModeImages
            // 
            this.operationModeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("operationModeImages.ImageStream")));
            this.operationModeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.operationModeImages.Images.SetKeyName(0, "operational_mode_initializing.png");
            this.operationModeImages.Images.SetKeyName(1, "operational_mode_review.png");
            this.operationModeImages.Images.SetKeyName(2, "operational_mode_live.png");
            this.operationModeImages.Images.SetKeyName(3, "operational_mode_unknown.png");
            this.operationModeImages.Images.SetKeyName(4, "operational_mode_initializing_remote.png");
            this.operationModeImages.Images.SetKeyName(5, "operational_mode_review_remote.png");
            this.operationModeImages.Images.SetKeyName(6, "operational_mode_live_remote.png");
            this.operationModeImages.Images.SetKeyName(7, "operational_mode_unknown_remote.png");
            // 
            // buttonShutdown
            // 
            this.buttonShutdown.BackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonShutdown.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            this.buttonShutdown.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            resources.ApplyResources(this.buttonShutdown, "buttonShutdown");
            this.buttonShutdown.FlatAppearance.BorderSize = 0;
            this.buttonShutdown.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.Image = Resources.power_off_16x16;
            this.buttonShutdown.ImageSize = new System.Drawing.Size(16, 16);
            this.buttonShutdown.ImageSizePressed = new System.Drawing.Size(16, 16);
            this.buttonShutdown.Name = "buttonShutdown";
            this.tableLayout.SetRowSpan(this.buttonShutdown, 2);
            this.buttonShutdown.TextMaximumFontSize = ((byte)(70));
            this.buttonShutdown.TextMinimumFontSize = ((byte)(2));
            this.buttonShutdown.UseVisualStyleBackColor = false;
            // 
            // buttonDisableAlerts
            // 
            resources.ApplyResources(this.buttonDisableAlerts, "buttonDisableAlerts");
            this.buttonDisableAlerts.BackColor = System.Drawing.Color.Transparent;
            this.buttonDisableAlerts.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonDisableAlerts.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            this.buttonDisableAlerts.BackColorOverlayPressed = System.Drawing.Color.Orange;
            this.buttonDisableAlerts.FlatAppearance.BorderSize = 0;
            this.buttonDisableAlerts.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDisableAlerts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDisableAlerts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDisableAlerts.Image = Resources.soundon;
            this.buttonDisableAlerts.ImagePressed = Resources.soundoff;
            this.buttonDisableAlerts.Name = "buttonDisableAlerts";
            this.tableLayout.SetRowSpan(this.buttonDisableAlerts, 2);
            this.buttonDisableAlerts.TextMaximumFontSize = ((byte)(70));
            this.buttonDisableAlerts.TextMinimumFontSize = ((byte)(2));
            this.buttonDisableAlerts.UseVisualStyleBackColor = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CfmStatusBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayout);
            resources.ApplyResources(this, "$this");
            this.Name = "CfmStatusBar";
            this.tableLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
