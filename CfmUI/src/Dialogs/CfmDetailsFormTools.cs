/*
 * A tools page of a details dialog, with tabbed Settings, Files, Archiving and System areas, each
 * of which switches between sub-pages held in its own MultiPaneControl. The constructor builds the
 * controls and sets up the study lists and the brightness and volume controls; OnLoad then copies
 * the shared user settings into the controls, attaches handlers for location and archivist events,
 * fills the metrics list and restores each study list's panel height and sort order. Events raised
 * on other threads are re-posted to the UI thread before any control is touched. Study lists are
 * refreshed by filtering one study array per update, and display-field choices are written back to
 * the shared settings from the list items' tags.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using RENTAVIA.Utilities;
using RENTAVIA.WinForms;
using RENTAVIA.WinForms.MultiPanel;

using CfmArchiver;
using CfmClient;
using CfmIpp;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Class supporting User-/Power-User Details Views.
    /// 
    /// Custom Tools Page.
    /// </summary>
    public partial class CfmDetailsFormTools : CfmDetailsFormConnected
    {
        #region Fields

        /// <summary>
        /// Logger for this class; OnLoad writes to it at trace level only when a metrics category
        /// cannot be created.
        /// </summary>
        NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        string mmID_system = "AudioSrv";
        string mmID_obm = "";

        /// <summary>
        /// Designer container for components such as the refresh timer and the image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public CustomControls.CfmDetailsMainTabButton btnSettings1;
        public CustomControls.CfmDetailsMainTabButton btnSettings3;
        public CustomControls.CfmDetailsMainTabButton btnSettings2;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlSettings;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnSettings1;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnSettings2;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnSettings3;
        private System.Windows.Forms.TableLayoutPanel tablelayoutStandardMarkers;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker9;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker10;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker11;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker12;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker5;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker6;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker7;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker8;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker4;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker2;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker1;
        private RENTAVIA.WinForms.VistaButton.EditVistaButton editbuttonCfmStandardMarker3;
        private CustomControls.CfmDetailsFormActionButton buttonDefaults;
        public CustomControls.CfmDetailsMainTabButton btnFiles3;
        public CustomControls.CfmDetailsMainTabButton btnFiles1;
        public CustomControls.CfmDetailsMainTabButton btnFiles2;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlFiles;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnFiles1;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnFiles2;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnFiles3;
        private Containers.CfmListOfStudiesContainer listOfStudiesActive;
        private Containers.CfmListOfStudiesContainer listOfStudiesTrash;
        protected Containers.CfmLocationStatistics locationStatistics;
        private CustomControls.CfmDetailsFormActionButton buttonDeleteStudy;
        private CustomControls.CfmDetailsFormActionButton buttonRestoreStudy;
        private CustomControls.CfmDetailsFormActionButton buttonTrashStudy;
        private CustomControls.CfmDetailsFormCheckButton buttonEnableMultipleSelectionFiles;
        public CustomControls.CfmDetailsMainTabButton btnArchiving1;
        public CustomControls.CfmDetailsMainTabButton btnArchiving4;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlArchiving;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnArchiving1;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnArchiving4;
        public CustomControls.CfmDetailsFormActionButton buttonAddToArchivistQueue;
        private System.Windows.Forms.Panel archivingBottomPanel;
        private Containers.CfmListOfStudiesContainer archivistQueue;
        private CustomControls.CfmDetailsFormActionButton buttonRemoveFromArchivistQueue;
        public CustomControls.CfmDetailsMainTabButton btnArchiving3;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnArchiving3;
        private Containers.CfmArchiverStatistics cfmArchivistProgress;
        private Containers.CfmLocationStatistics archiveDestinationLocationInfo;
        public CustomControls.CfmDetailsMainTabButton btnArchiving2;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnArchiving2;
        private Containers.CfmListOfStudiesContainer archiveContent;
        private CustomControls.CfmDetailsFormCheckButton buttonEnableMultipleSelectionArchive;
        private CustomControls.CfmDetailsFormActionButton buttonImportStudies;
        private CustomControls.CfmDetailsFormActionButton buttonExportStudies;
        private CustomControls.CfmDetailsFormActionButton buttonConfigSessionFilterFiles;
        private CustomControls.CfmDetailsFormCheckButton buttonEnableSessionFilterFiles;
        private CustomControls.CfmDetailsFormActionButton buttonConfigSessionFilterArchiving;
        private CustomControls.CfmDetailsFormCheckButton buttonEnableSessionFilterArchiving;
        public CustomControls.CfmDetailsFormActionButton buttonShutdown;
        public CustomControls.CfmDetailsFormActionButton buttonRestart;
        public CustomControls.CfmDetailsFormActionButton buttonExit;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlSystem;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnSystem1;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnSystem2;
        public CustomControls.CfmDetailsMainTabButton btnSystem1;
        public CustomControls.CfmDetailsMainTabButton btnSystem2;
        private System.Windows.Forms.ListView listViewMetrics;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Timer for the metrics page; the items it refreshes are the metric objects that OnLoad
        /// stores in each list item's Tag.
        /// </summary>
        private System.Windows.Forms.Timer timerMetricsRefresh;
        private CustomControls.CfmDetailsFormActionButton buttonResetMetrice;
        private RENTAVIA.WinForms.VistaButton.VistaCheckButton buttonDisplayEnableInsight;
        private System.Windows.Forms.Panel metricsBottomPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CustomControls.CfmDetailsFormActionButton buttonAccept;
        private CustomControls.CfmDetailsFormActionButton buttonCancel;
        private RENTAVIA.WinForms.DragNDropList.DragNDropListView listViewSelected;
        private RENTAVIA.WinForms.DragNDropList.DragNDropListView listViewFull;
        private System.Windows.Forms.ColumnHeader columnHeaderSelected;
        private System.Windows.Forms.ColumnHeader columnHeaderFull;
        private System.Windows.Forms.ImageList imageList1;
        private RENTAVIA.WinForms.VistaButton.VistaCheckButton buttonDisplayPatientIdentity;
        private CustomControls.CfmDetailsFormActionButton cfmDetailsFormActionButton1;
        private CustomControls.CfmDetailsFormActionButton buttonStudyHistory;
        private RENTAVIA.WinForms.ColorSlider.ColorSlider sliderContrast;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelCloseSessionSuggestion;
        private System.Windows.Forms.GroupBox groupBox3;
        private CustomControls.CfmDetailsFormActionButton cancelRecogniZeSettings;
        private CustomControls.CfmDetailsFormActionButton acceptRecogniZeSettings;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTrialRecogniZeInfo;
        private System.Windows.Forms.PictureBox pictureBoxTrialRecogniZeActive;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelTrialBPCInfo;
        private System.Windows.Forms.PictureBox pictureBoxTrialBPCActive;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label labelTrialIBIInfo;
        private System.Windows.Forms.PictureBox pictureBoxTrialIBIActive;
        protected System.Windows.Forms.CheckBox checkBoxBlindaEEGDisplay;
        public System.Windows.Forms.GroupBox groupBrightness;
        public RENTAVIA.WinForms.ColorSlider.ColorSlider sliderBrightness;
        public System.Windows.Forms.GroupBox groupVolume;
        public RENTAVIA.WinForms.ColorSlider.ColorSlider sliderVolume;
        public System.Windows.Forms.PictureBox buttonMute;

        #endregion // Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormTools"/> class.
        /// </summary>
        public CfmDetailsFormTools()
        {
            // Only the designer layout is built here; without a state controller and parent, none
            // of the list setup or brightness and volume handling runs.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormTools"/> class.
        /// </summary>
        /// <param name="stateController">The state controller.</param>
        /// <param name="parentControl">The parent control.</param>
        public CfmDetailsFormTools(StateMachine.CfmUIStateController stateController, Forefront.CfmMain parentControl)
            : base(stateController, parentControl)
        {
            // The designer controls must exist before any of the setup calls below touch them.
            InitializeComponent();

            SetupStudiesListControls();

            // These run before OnLoad calls GetUserSettings, which reads sliderBrightness.Visible
            // to decide whether to apply the stored brightness.
            ShowHideBrightnessControl();
            ShowHideVolumeControl();
            RefreshVolumeControls();
        }

        #region Properties

        /// <summary>
        /// Working copy of the RecogniZe detector sensitivity, loaded by GetUserSettings from the
        /// shared settings before SetRecogniZeSensitivity is called.
        /// </summary>
        int selectedNSZDetectorSensitivity;
        bool insideSliderValueChanged;
        /// <summary>
        /// Backing flag for EnableAdminAccess; the getter may turn it on by itself, so reading the
        /// property can change it.
        /// </summary>
        bool adminEnabled;
        /// <summary>
        /// Returns whether or not the admin access is enabled. Must be 
        /// true in order for subsequent admin functions to work.
        /// </summary>
        /// <value><c>true</c> if [enable admin access]; otherwise, <c>false</c>.</value>
        public bool EnableAdminAccess
        {
            // When the flag is false and the shared admin override password equals string.Empty,
            // the flag is set to true and stays true. A null password does not match string.Empty,
            // so in that case access stays off until the setter turns it on.
            get
            {
                if (adminEnabled == false)
                {
                    // Check to see if the Admin Override password
                    // is set, otherwise enable admin access by default
                    if (CfmShared.SharedSettings.CommonUserSettings.AdminOverridePassword == string.Empty)
                        adminEnabled = true;
                }

                return adminEnabled;
            }
            // Setting false does not hold if no override password is set, because the next read
            // turns the flag back on.
            set { adminEnabled = value; }
        }

        #endregion // Properties

        #region Methods

        #region DisplaySettings

        /// <summary>
        /// Gets the user settings.
        /// </summary>
        protected void GetUserSettings()
        {
            // Every value comes from CfmShared.SharedSettings.CommonUserSettings, so this shows
            // the stored settings in the controls and discards any unsaved edits.
            buttonDisplayEnableInsight.Checked = CfmShared.SharedSettings.CommonUserSettings.EnableInsight;
            checkBoxBlindaEEGDisplay.Checked = CfmShared.SharedSettings.CommonUserSettings.BlindaEEGDisplay;
            buttonDisplayPatientIdentity.Checked = CfmShared.SharedSettings.CommonUserSettings.PatientIdentity;
            sliderContrast.Value = CfmShared.SharedSettings.CommonUserSettings.HistogramContrast;
			// The stored brightness is applied only while the slider is visible; a hidden slider
			// keeps whatever value it had.
			if(sliderBrightness.Visible)
				sliderBrightness.Value = CfmShared.SharedSettings.CommonUserSettings.DisplayBrightness;

			// Each item's Tag holds the setting key and its Text holds the localized resource
			// string for that key. SetUserDisplayFieldSettings reads the tags back, so the saved
			// lists depend on keys, not on displayed text. ResourceManager.GetString returns null
			// for a key with no resource.
			listViewFull.Items.Clear();
            for (int p = 0; p < CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsAll.Count; p++)
            {
                ListViewItem newitem = new ListViewItem();
                newitem.Tag = CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsAll[p];
                newitem.Text = Properties.Resources.ResourceManager.GetString(CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsAll[p]);
                listViewFull.Items.Add(newitem);
            }
            // The selected list is cleared and refilled the same way, keeping the stored order.
            listViewSelected.Items.Clear();
            for (int p = 0; p < CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsSelected.Count; p++)
            {
                ListViewItem newitem = new ListViewItem();
                newitem.Tag = CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsSelected[p];
                newitem.Text = Properties.Resources.ResourceManager.GetString(CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsSelected[p]);
                listViewSelected.Items.Add(newitem);
            }

            // The sensitivity must be stored in the field before SetRecogniZeSensitivity runs,
            // because that call follows the assignment directly.
            selectedNSZDetectorSensitivity = CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity;
            this.SetRecogniZeSensitivity();
        }

        /// <summary>
        /// Resets the user settings to their defaults.
        /// </summary>
        protected void LoadDefaultDisplaySettings()
        {
            // Only the controls are reset; nothing is written to the shared settings here, and
            // brightness and detector sensitivity keep their current values.
            buttonDisplayEnableInsight.Checked = true;
            checkBoxBlindaEEGDisplay.Checked = false;
            buttonDisplayPatientIdentity.Checked = false;
            // Default contrast value for the histogram slider.
            sliderContrast.Value = 15;

            //Set predefined user settings for displayed fields
            StringCollection fieldsAll = new StringCollection() { "PatientID", "StudyID", "Comment" };
            // Defaults divide five field keys between the two lists: three start out as available
            // and two as displayed.
            StringCollection fieldsSelected = new StringCollection() { "PatientName", "PatientBirth" };

            // The items are built exactly as in GetUserSettings, with the key in Tag and the
            // localized text in Text, so that SetUserDisplayFieldSettings can save them.
            listViewFull.Items.Clear();
            for (int p = 0; p < fieldsAll.Count; p++)
            {
                ListViewItem newitem = new ListViewItem();
                newitem.Tag = fieldsAll[p];
                newitem.Text = Properties.Resources.ResourceManager.GetString(fieldsAll[p]);
                listViewFull.Items.Add(newitem);
            }
            listViewSelected.Items.Clear();
            for (int p = 0; p < fieldsSelected.Count; p++)
            {
                ListViewItem newitem = new ListViewItem();
                newitem.Tag = fieldsSelected[p];
                newitem.Text = Properties.Resources.ResourceManager.GetString(fieldsSelected[p]);
                listViewSelected.Items.Add(newitem);
            }
        }
        /// <summary>
        /// Sets the user display field settings.
        /// </summary>
        protected void SetUserDisplayFieldSettings()
        {
            // Each list is rebuilt from item tags in display order, so reordering or moving items
            // between the two lists is what gets saved. Each Tag is cast to string, so an item
            // whose Tag is not a string throws InvalidCastException.
            StringCollection tmpListFull = new StringCollection();
            for (int i = 0; i < listViewFull.Items.Count; i++)
            {
                tmpListFull.Add((string)listViewFull.Items[i].Tag);
            }
            // The stored collection is replaced by a new one rather than changed in place.
            CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsAll = tmpListFull;

            StringCollection tmpListSelected = new StringCollection();
            for (int i = 0; i < listViewSelected.Items.Count; i++)
            {
                tmpListSelected.Add((string)listViewSelected.Items[i].Tag);
            }
            CfmShared.SharedSettings.CommonUserSettings.DisplayFieldsSelected = tmpListSelected;
        }

        #endregion // DisplaySettings

        #region Form Events

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first; the currentLocationConnection used below is subscribed to
            // right after this.
            base.OnLoad(e);

            //Forces first menu item to be displayed as selected
            btnMenu1.Checked = true;
            // Marking the first entry of each tab group gives every group a selected button when
            // the page first appears. Archiving starts on its third entry, not its first.
            btnSettings1.Checked = true;
            btnFiles1.Checked = true;
            btnArchiving3.Checked = true;

            // Stored settings are loaded before the trial checks, so the visibility changes made
            // by UpdateRecogniZeTrialStatus happen after the controls hold their saved values.
            GetUserSettings();

            UpdateRecogniZeTrialStatus();
            UpdateBPCTrialStatus();
            UpdateIBITrialStatus();

            // LocationInfoChanged can be raised off the UI thread; the handler re-posts itself to
            // the UI thread before updating locationStatistics.
            currentLocationConnection.LocationInfoChanged += new EventHandler<CfmShared.Data.CfmEventArgsLocationInfo>(currentLocationConnection_LocationInfoChanged);
            locationStatistics.LocationAddressAndPort = currentLocationConnection.LocationAddressAndPort;

            // When no archivist instance exists, the fourth menu entry is disabled and no archive
            // event handlers are attached, so the archive handlers below never run in that case.
            if (CfmArchivist.Instance == null)
                btnMenu4.Enabled = false;
            else
            {
                archiveDestinationLocationInfo.LocationAddressAndPort = CfmArchivist.Instance.DestinationLocationAddressAndPort;
                archiveDestinationLocationInfo.LocationInfo = CfmArchivist.Instance.DestinationLocationInfo;
                // The archive content list shows only studies whose lifetime flag is None. The
                // same filter is applied again whenever the destination study list changes.
                archiveContent.SetStudies(CfmArchivist.Instance.DestinationLocationStudiesList, delegate(CfmShared.Data.CfmStudyInfo studyInfo){ return studyInfo.StudyFlags.LifetimeFlag == CfmShared.Data.ECfmStudyFlagLifetime.None; });

                CfmArchivist.Instance.DestinationLocationInfoChanged += new EventHandler<CfmShared.Data.CfmEventArgsLocationInfo>(Instance_DestinationLocationInfoChanged);
                CfmArchivist.Instance.DestinationLocationStudiesListChanged += new EventHandler<CfmShared.Data.CfmEventArgsStudiesList>(Instance_DestinationLocationStudiesListChanged);
                CfmArchivist.Instance.ProgressChanged += new EventHandler<CfmEventArgsArchivistProgress>(Instance_ProgressChanged);
                // The current progress is pushed once, so the progress view is correct before the
                // first ProgressChanged event arrives.
                cfmArchivistProgress.OnProgressChanged(CfmArchivist.Instance.Progress);
            }

            // The main menu and the settings group both start on their first page.
            MultiPaneControlMenu.SelectedPage = panelbtnMenu1;
            multiPaneControlSettings.SelectedPage = panelbtnSettings1;

            LoadConfiguration();

            UpdateAcceptCancelButtons();

           #region MetricList

            // If the system metrics category cannot be constructed, the failure is logged at trace
            // level and the system rows are skipped; the performance rows are still tried.
            CfmShared.Monitoring.CfmSystemMetricsCategory systemCategory = null;
            try
            {
                systemCategory = new CfmShared.Monitoring.CfmSystemMetricsCategory();
            }
            catch (Exception ex)
            {
                log.Trace("Couldn't create metricsCategory instance <<{0}>>", ex.Message);
            }
            if (systemCategory != null)
            {
                foreach (CfmShared.Monitoring.CfmSystemMetricsElement metrics in systemCategory)
                {
                    try
                    {
                        // The element's stored value is restored before its value is read for
                        // display.
                        metrics.RestoreFromPersistence();
                        ListViewItem item = new ListViewItem(metrics.LocalizedName);
                        item.SubItems.Add(metrics.GetLocalizedValue());
                        // The metric object is kept in Tag so later code can refresh or reset the
                        // row from the same object.
                        item.Tag = metrics;
                        listViewMetrics.Items.Add(item);
                    }
                    catch
                    {
                    }
                }
            }

            CfmShared.Monitoring.CfmPerformanceCategory performanceCategory = null;
            try
            {
                // Creating the performance category follows the same pattern: a failure is logged
                // and leaves performanceCategory null, which skips the loop.
                performanceCategory = new CfmShared.Monitoring.CfmPerformanceCategory();
            }
            catch (Exception ex)
            {
                log.Trace("Couldn't create performanceCategory instance <<{0}>>", ex.Message);
            }
            if(performanceCategory != null)
            {
                foreach (CfmShared.Monitoring.CfmPerformanceCounter performance in performanceCategory)
                {
                    try
                    {
                        // The counter instance is created before its value is read. A counter that
                        // throws here, or later, is left out of the list without any log entry.
                        performance.CreateInstance(true);

                        ListViewItem item = new ListViewItem(performance.LocalizedName);
                        item.SubItems.Add(performance.GetLocalizedValue());
                        item.Tag = performance;
                        listViewMetrics.Items.Add(item);
                    }
                    catch
                    {
                    }
                }
            }
            #endregion
            
            // Each of the four study lists gets its saved info panel height, then its saved sort
            // order and column. SortColumn is called after both are set, so the list is re-sorted
            // with the restored values.
            listOfStudiesActive.InfoPanelHeight = CfmShared.SharedSettings.CommonUserSettings.ActiveStudiesPanelHeight;
            listOfStudiesTrash.InfoPanelHeight = CfmShared.SharedSettings.CommonUserSettings.TrashStudiesPanelHeight;
            archiveContent.InfoPanelHeight = CfmShared.SharedSettings.CommonUserSettings.ArchiveStudiesPanelHeight;
            archivistQueue.InfoPanelHeight = CfmShared.SharedSettings.CommonUserSettings.ArchiveQueuePanelHeight;

            listOfStudiesActive.Sorting = CfmShared.SharedSettings.CommonUserSettings.ActiveStudiesSortOrder;
            listOfStudiesActive.SortedColumn = CfmShared.SharedSettings.CommonUserSettings.ActiveStudiesSortColumn;
            listOfStudiesActive.SortColumn();
            listOfStudiesTrash.Sorting = CfmShared.SharedSettings.CommonUserSettings.TrashStudiesSortOrder;
            listOfStudiesTrash.SortedColumn = CfmShared.SharedSettings.CommonUserSettings.TrashStudiesSortColumn;
            listOfStudiesTrash.SortColumn();
            archiveContent.Sorting = CfmShared.SharedSettings.CommonUserSettings.ArchiveStudiesSortOrder;
            archiveContent.SortedColumn = CfmShared.SharedSettings.CommonUserSettings.ArchiveStudiesSortColumn;
            archiveContent.SortColumn();
            archivistQueue.Sorting = CfmShared.SharedSettings.CommonUserSettings.ArchiveQueueSortOrder;
            archivistQueue.SortedColumn = CfmShared.SharedSettings.CommonUserSettings.ArchiveQueueSortColumn;
            archivistQueue.SortColumn();

            // All four lists share one handler for the session-filter button, so that handler must
            // work out from the sender or the event data which list raised it.
            listOfStudiesActive.ButtonEnableSessionFilterClick += new EventHandler<Containers.CfmListOfStudiesContainer.ConfigSessionFilterEventArg>(listOfStudies_ButtonEnableSessionFilterClick);
            listOfStudiesTrash.ButtonEnableSessionFilterClick += new EventHandler<Containers.CfmListOfStudiesContainer.ConfigSessionFilterEventArg>(listOfStudies_ButtonEnableSessionFilterClick);
            archiveContent.ButtonEnableSessionFilterClick += new EventHandler<Containers.CfmListOfStudiesContainer.ConfigSessionFilterEventArg>(listOfStudies_ButtonEnableSessionFilterClick);
            archivistQueue.ButtonEnableSessionFilterClick += new EventHandler<Containers.CfmListOfStudiesContainer.ConfigSessionFilterEventArg>(listOfStudies_ButtonEnableSessionFilterClick);
        }

        /// <summary>
        /// Handles the LocationInfoChanged event of the currentLocationConnection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CfmShared.Data.CfmEventArgsLocationInfo"/> instance containing the event data.</param>
        void currentLocationConnection_LocationInfoChanged(object sender, CfmShared.Data.CfmEventArgsLocationInfo e)
        {
            // When called from another thread, the handler re-posts itself through BeginInvoke
            // with the same arguments and returns at once, so the control update runs only on the
            // UI thread. BeginInvoke does not wait for that update to finish.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmShared.Data.CfmEventArgsLocationInfo>(currentLocationConnection_LocationInfoChanged), new object[] { sender, e });
                return;
            }
            locationStatistics.LocationInfo = e.LocationInfo;
        }

        /// <summary>
        /// Raises the <see cref="E:CfmUI.Dialogs.CfmDetailsFormConnected.StudiesListChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="CfmShared.Data.CfmEventArgsStudiesList"/> instance containing the event data.</param>
        protected override void OnStudiesListChanged(CfmShared.Data.CfmEventArgsStudiesList e)
        {
            // Each study list update is applied by refiltering the whole array into the active,
            // trash and queue lists.
            SetStudies(e.StudiesList);
        }
        /// <summary>
        /// Updates the RecogniZe trial status.
        /// </summary>
        private void UpdateRecogniZeTrialStatus()
        {
            // The RecogniZe, BPC and IBI methods follow the same pattern; only this one also hides
            // the sensitivity controls.
            CfmShared.Helpers.ActivationChecker activationChecker = new CfmShared.Helpers.ActivationChecker(CfmShared.Helpers.ActivationChecker.F_NSZ);
            // If the feature is enabled with expiration, determine days remaining
            if (activationChecker.IsFeatureRunningInDemoMode() == true)
            {
                string activationText = string.Empty;

                double daysRemaining = activationChecker.GetActivationExpiryDaysRemaining();
                // A remaining time under one day gets a separate message instead of showing zero
                // days.
                if (daysRemaining < 1)
                    activationText = Properties.Resources.RecogniZe_InTrialLessThanOneDay;
                else
                {
                    // Adding 0.5 before truncating rounds to the nearest day: 3.4 days gives
                    // (int)3.9 = 3, and 3.6 days gives (int)4.1 = 4.
                    int daysToDisplay = (int)(daysRemaining + 0.5);
                    activationText = string.Format(Properties.Resources.RecogniZe_InTrial, daysToDisplay);
                }

                pictureBoxTrialRecogniZeActive.Visible = true;
                labelTrialRecogniZeInfo.Text = activationText;
                labelTrialRecogniZeInfo.Visible = true;
            }
            else
            {
                // Outside demo mode the trial icon and label are hidden, whether the feature is
                // fully active or not active at all.
                pictureBoxTrialRecogniZeActive.Visible = false;
                labelTrialRecogniZeInfo.Visible = false;


                // Did not get activated, cleanup, exit and do not set any values
                if (CfmShared.SharedSettings.CommonGlobalSettings.ActivatedNSZDetector == false)
                {
                    // The sensitivity label, the three radio buttons and the accept and cancel
                    // buttons are hidden only when the detector is not activated; otherwise they
                    // keep their current visibility.
                    this.label2.Visible = false;
                    this.radioButton1.Visible = false;
                    this.radioButton2.Visible = false;
                    this.radioButton3.Visible = false;
                    this.acceptRecogniZeSettings.Visible = false;
                    this.cancelRecogniZeSettings.Visible = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Updates the BPC trial status.
        /// </summary>
        private void UpdateBPCTrialStatus()
        {
            // The days are worked out and the trial icon and text shown as in
            // UpdateRecogniZeTrialStatus, using the BPC feature and its resource strings.
            CfmShared.Helpers.ActivationChecker activationChecker = new CfmShared.Helpers.ActivationChecker(CfmShared.Helpers.ActivationChecker.F_BPC);
            // If the feature is enabled with expiration, determine days remaining
            if (activationChecker.IsFeatureRunningInDemoMode() == true)
            {
                string activationText = string.Empty;
                // As in the RecogniZe case, less than one day shows the separate message and any
                // other value is rounded to the nearest whole day.
                double daysRemaining = activationChecker.GetActivationExpiryDaysRemaining();
                if (daysRemaining < 1)
                    activationText = Properties.Resources.BPC_InTrialLessThanOneDay;
                else
                {
                    int daysToDisplay = (int)(daysRemaining + 0.5);
                    activationText = string.Format(Properties.Resources.BPC_InTrial, daysToDisplay);
                }

                pictureBoxTrialBPCActive.Visible = true;
                labelTrialBPCInfo.Text = activationText;
                labelTrialBPCInfo.Visible = true;
            }
            else
            {
                // Outside demo mode the BPC trial indicator is hidden; no other controls change.
                pictureBoxTrialBPCActive.Visible = false;
                labelTrialBPCInfo.Visible = false;

                // Did not get activated, cleanup, exit and do not set any values
                if (CfmShared.SharedSettings.CommonGlobalSettings.ActivatedBPCDetector == false)
                    return;
            }
        }

        /// <summary>
        /// Updates the IBI trial status.
        /// </summary>
        private void UpdateIBITrialStatus()
        {
            // The same trial logic is used for the IBI feature, with its own icon, label and
            // resource strings.
            CfmShared.Helpers.ActivationChecker activationChecker = new CfmShared.Helpers.ActivationChecker(CfmShared.Helpers.ActivationChecker.F_IBI);
            // If the feature is enabled with expiration, determine days remaining
            if (activationChecker.IsFeatureRunningInDemoMode() == true)
            {
                string activationText = string.Empty;
                double daysRemaining = activationChecker.GetActivationExpiryDaysRemaining();
                if (daysRemaining < 1)
					activationText = Properties.Resources.IBI_InTrialLessThanOneDay;
                else
                {
                    // The rounding is the same as above: 1.5 days gives (int)2.0 = 2.
                    int daysToDisplay = (int)(daysRemaining + 0.5);
					activationText = string.Format(Properties.Resources.IBI_InTrial, daysToDisplay);
                }

                pictureBoxTrialIBIActive.Visible = true;
                labelTrialIBIInfo.Text = activationText;
                labelTrialIBIInfo.Visible = true;
            }
            else
            {
                // Outside demo mode only the IBI trial icon and label are hidden.
                pictureBoxTrialIBIActive.Visible = false;
                labelTrialIBIInfo.Visible = false;

                // Did not get activated, cleanup, exit and do not set any values
                if (CfmShared.SharedSettings.CommonGlobalSettings.ActivatedIBIDetector == false)
                    return;
            }
        }

        /// <summary>
        /// Sets the studies.
        /// </summary>
        /// <param name="list">The list.</param>
        private void SetStudies(CfmShared.Data.CfmStudyInfo[] list)
        {
            // All three lists are filtered from the same array. A study that is not trashed
            // appears in the active list and may also appear in the queue.
            listOfStudiesActive.SetStudies(list, delegate(CfmShared.Data.CfmStudyInfo studyInfo) { return studyInfo.StudyFlags.LifetimeFlag != CfmShared.Data.ECfmStudyFlagLifetime.Trashed; });
            // A trashed study appears only in the trash list, and the filters are rebuilt from the
            // full array on every call.
            listOfStudiesTrash.SetStudies(list, delegate(CfmShared.Data.CfmStudyInfo studyInfo) { return studyInfo.StudyFlags.LifetimeFlag == CfmShared.Data.ECfmStudyFlagLifetime.Trashed; });
            // The queue takes studies whose archive flag is Archiving or Candidate, except trashed
            // ones; a trashed Candidate therefore drops out of the queue.
            archivistQueue.SetStudies(list, delegate(CfmShared.Data.CfmStudyInfo studyInfo) { return (studyInfo.StudyFlags.ArchiveFlag == CfmShared.Data.ECfmStudyFlagArchive.Archiving || studyInfo.StudyFlags.ArchiveFlag == CfmShared.Data.ECfmStudyFlagArchive.Candidate) && studyInfo.StudyFlags.LifetimeFlag != CfmShared.Data.ECfmStudyFlagLifetime.Trashed; });
            // Button states are refreshed after the lists change, so actions match the new content
            // of the Files and Archiving pages.
            UpdateButtonStateFilesPage();
            UpdateButtonStateArchivingPage();
        }
        /// <summary>
        /// Handles the CheckedChanged event of the btnSettings controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void SettingsCheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to RadioButton, so this handler may only be attached to controls
            // of that type; anything else throws InvalidCastException.
            RadioButton senderRadioButton = (RadioButton)sender;
            DisplaySubpage(senderRadioButton, multiPaneControlSettings);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the btnFiles controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void FilesCheckedChanged(object sender, EventArgs e)
        {
            RadioButton senderRadioButton = (RadioButton)sender;
            DisplaySubpage(senderRadioButton, multiPaneControlFiles);
            // After a Files sub-page switch, that page's button state is refreshed; the Settings
            // and System switches skip this step.
            UpdateButtonStateFilesPage();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the btnArchiving controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void ArchivingCheckedChanged(object sender, EventArgs e)
        {
            RadioButton senderRadioButton = (RadioButton)sender;
            DisplaySubpage(senderRadioButton, multiPaneControlArchiving);
            // The Archiving page's button state is refreshed after its sub-page changes, as for
            // Files.
            UpdateButtonStateArchivingPage();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the btnSystem controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void SystemCheckedChanged(object sender, EventArgs e)
        {
            RadioButton senderRadioButton = (RadioButton)sender;
            DisplaySubpage(senderRadioButton, multiPaneControlSystem);
        }

        /// <summary>
        /// Displays the subpage.
        /// </summary>
        /// <param name="selector">The selector.</param>
        /// <param name="target">The target.</param>
        private void DisplaySubpage(RadioButton selector, MultiPaneControl target)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked; only the checked one changes the page, so each click causes a single
            // switch.
            if (selector.Checked)
            {
                // Sub-pages are found by name: a selector named btnFiles2 selects the page named
                // panelbtnFiles2. A renamed button or page no longer matches, and the page then
                // stays as it was.
                string selectedPanelName = "panel" + selector.Name;
                // The first page with a matching name is selected and the search stops.
                for (int i = 0; i < target.Count; i++)
                {
                    if (target.Controls[i].Name == selectedPanelName)
                    {
                        target.SelectedPage = (MultiPanePage)target.Controls[i];
                        break;
                    }
                }
                // ShowKeyboardPanel(false) is called on every switch made by a checked selector,
                // even when no page matched.
                ShowKeyboardPanel(false);
            }
        }

        #endregion // Form Events

        #region Events

        /// <summary>
        /// Handles the ProgressChanged event of the Instance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CfmArchiver.CfmEventArgsArchivistProgress"/> instance containing the event data.</param>
        void Instance_ProgressChanged(object sender, CfmEventArgsArchivistProgress e)
        {
            // Archivist progress can arrive from another thread, so it is re-posted to the UI
            // thread before the progress view is updated.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmEventArgsArchivistProgress>(Instance_ProgressChanged), new object[] { sender, e });
                return;
            }
            cfmArchivistProgress.OnProgressChanged(e.Progress);
        }

        /// <summary>
        /// Handles the DestinationLocationStudiesListChanged event of the Instance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CfmShared.Data.CfmEventArgsStudiesList"/> instance containing the event data.</param>
        void Instance_DestinationLocationStudiesListChanged(object sender, CfmShared.Data.CfmEventArgsStudiesList e)
        {
            // The destination study list is marshaled to the UI thread the same way, then
            // refiltered to lifetime flag None, matching the filter used in OnLoad.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmShared.Data.CfmEventArgsStudiesList>(Instance_DestinationLocationStudiesListChanged), new object[] { sender, e });
                return;
            }
            archiveContent.SetStudies(e.StudiesList, delegate(CfmShared.Data.CfmStudyInfo studyInfo) { return studyInfo.StudyFlags.LifetimeFlag == CfmShared.Data.ECfmStudyFlagLifetime.None; });
            // Archiving button states are refreshed after the archive content list is replaced.
            UpdateButtonStateArchivingPage();
        }

        /// <summary>
        /// Handles the DestinationLocationInfoChanged event of the Instance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CfmShared.Data.CfmEventArgsLocationInfo"/> instance containing the event data.</param>
        void Instance_DestinationLocationInfoChanged(object sender, CfmShared.Data.CfmEventArgsLocationInfo e)
        {
            // The destination location info is applied on the UI thread, matching the initial
            // assignment made in OnLoad.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmShared.Data.CfmEventArgsLocationInfo>(Instance_DestinationLocationInfoChanged), new object[] { sender, e });
                return;
            }
            archiveDestinationLocationInfo.LocationInfo = e.LocationInfo;
        }

        #endregion // Events


        #endregion // Methods
    }
}
