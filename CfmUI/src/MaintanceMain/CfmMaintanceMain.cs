using System;
using System.Windows.Forms;
using CfmShared.Environment;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmUI.Properties;
using NLog;
using RENTAVIA.WinForms.MultiPanel;

namespace CfmUI.MaintanceMain
{
    /// <summary>
    /// Maintenance main user interface
    /// </summary>
    public partial class CfmMaintanceMain : UserControl
    {
        #region Internal events
        /// <summary>
        /// Event called when UI language selection has changed on any of pages
        /// </summary>
        public event EventHandler UILanguageChanged;
        #endregion

        #region Private members
        /// <summary>
        /// Environment maintenance is opened in
        /// </summary>
        private readonly ECfmApplicationContext maintenanceContext;
        /// <summary>
        /// Container to hold user rights items
        /// </summary>
        private CfmUserRightsContainer userRightsContainer;

        /// <summary>
        /// Class logger instance
        /// </summary>
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new maintence user interface instance
        /// </summary>
        public CfmMaintanceMain()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the rights container reads panelMenu and
            // the login page's list and combo box. Without a context this constructor attaches no
            // page events and picks no start page.
            UserRightsSequence();
        }

        /// <summary>
        /// Creates a new maintance user interface instance with the specified maintenance context
        /// </summary>
        /// <param name="maintenanceContext">Environment maintenance is opened in</param>
        public CfmMaintanceMain(ECfmApplicationContext maintenanceContext)
        {
            InitializeComponent();
            this.maintenanceContext = maintenanceContext;

            // Must run before the start page is chosen below, which reads
            // userRightsContainer.HasUsers.
            UserRightsSequence();

            //Attach events
            cfmMaintenanceLanguage.SelectedLanguageChanged += SelectedLanguageChanged;
            // Attached before a start page is checked, so both handlers are in place when that
            // page's OnControlSelected runs.
            cfmMaintenanceLogin.LoggedInUserChanged += LoggedInUserChanged;

            //Special case for update from shell
            if (!CfmShellHelper.Default.UpdaterExitCode.HasValue)
            {
                // A set UpdaterExitCode means the shell restarted maintenance after an update.
                // That case opens the update page, and every other start opens login if users
                // exist, else language.
                if (userRightsContainer.HasUsers)
                {
                    buttonLogin.Checked = true;
                }
                else
                {
                    buttonLanguage.Checked = true;
                }
            }
            else
            {
                buttonUpdate.Checked = true;
                // Keeps maintenance as the shell's next target after an update run.
                CfmShellHelper.Default.SetNextShellTargetApplication(CfmShellHelper.Default.MaintanceUIApplicationGroupName);
            }

            log.Debug("Starting maintenance application");
        }

        /// <summary>
        /// Creates a user rights sequence container, loads a default user and applies it as logged in user
        /// </summary>
        private void UserRightsSequence()
        {
            // The container gets the menu panel, whose buttons carry CanDisableForUsers and
            // RightsDisplayOrder.
            userRightsContainer = new CfmUserRightsContainer(panelMenu);
            userRightsContainer.Load(cfmMaintenanceLogin.listBoxUsers, cfmMaintenanceLogin.comboBoxUser);
            // The login page needs the container before the default user's rights are applied.
            cfmMaintenanceLogin.UserRightsContainer = userRightsContainer;

            userRightsContainer.ApplyDefaultUserRights(cfmMaintenanceLogin.comboBoxUser);
        }
        #endregion

        #region Component events
        /// <summary>
        /// Raises the <see cref="E:Load"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only Bedside and Viewer are accepted. Any other context throws at runtime, while
            // DesignMode is let through so the designer can host the control.
            switch (maintenanceContext)
            {
                case ECfmApplicationContext.Bedside:
                    AdjustForBedside();
                    break;
                case ECfmApplicationContext.Viewer:
                    AdjustForViewer();
                    break;
                default:
                    if (!DesignMode)
                    {
                        log.Error("Unexpected maintenance context passed to CfmMaintenanceMain. Throwing.");
                        throw new InvalidOperationException("Unexpected maintenance context");
                    }
                    break;
            }
        }
        #endregion

        #region UI settings
        /// <summary>
        /// Disables the page buttons that are non-accessible in viewer mode
        /// </summary>
        private void AdjustForViewer()
        {
            // Reapplied after each login change so these four controls stay disabled in viewer
            // mode whatever the new user's rights set.
            buttonExit.Text = Resources.ViewerMaintenanceButtonExitText;
            buttonDesktop.Enabled = false;
            buttonUpdate.Enabled = false;
            buttonDetectors.Enabled = false;
            tabButtonThresholds.Enabled = false;
        }

        /// <summary>
        /// Adjusts the UI for bedside.
        /// </summary>
        private void AdjustForBedside()
        {
        }
        #endregion

        #region Events
        /// <summary>
        /// Fires the <see cref="UILanguageChanged"/> event
        /// </summary>
        private void SelectedLanguageChanged(object sender, EventArgs e)
        {
            // Null when nothing has subscribed.
            if (UILanguageChanged != null)
            {
                UILanguageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adjusts the UI when user rights have changed
        /// </summary>
        private void LoggedInUserChanged(object sender, EventArgs e)
        {
            if (maintenanceContext == ECfmApplicationContext.Viewer)
            {
                AdjustForViewer();
            }
        }
        #endregion

        #region Main page navigation
        /// <summary>
        /// Menu button has been "checked".
        /// </summary>
        private void menuButton_Checked(object sender, EventArgs e)
        {
            // buttonSettings raises this from Click, not CheckedChanged, so each click on it
            // re-runs the settings selection. Unchecking it never reaches DeselectMainPage.
            CustomControls.CfmMaintanceUIRadioButton menuButton = sender as CustomControls.CfmMaintanceUIRadioButton;
            if (menuButton != null)
            {
                if (menuButton.Tag is MultiPanePage)
                {
                    if (menuButton.Checked)
                    {
                        //Navigate
                        SelectMainPage((MultiPanePage)menuButton.Tag);
                    }
                    else
                    {
                        // Only the date/time page reacts to being left; every other page is
                        // ignored here.
                        DeselectMainPage((MultiPanePage)menuButton.Tag);
                    }
                }
            }
            else
            {
                // Any sender that is not a menu radio button points the shell at the bedside
                // application and exits.
                CfmShellHelper.Default.SetNextShellTargetApplication(CfmShellHelper.Default.BedsideUIApplicationGroupName);
                Application.Exit();
            }
        }

        /// <summary>
        /// Select a new page and raise the appropriate events.
        /// </summary>
        private void SelectMainPage(MultiPanePage page)
        {
            // The pane is switched before the page is notified, so its control is already shown
            // when OnControlSelected runs.
            multiPaneControlMain.SelectedPage = page;
            if (page == pageLanguage)
            {
                OnLanguagePageSelected();
            }
            if (page == pageDateTime)
            {
                OnDateTimePageSelected();
            }
            if (page == pageUpdate)
            {
                OnUpdaterPageSelected();
            }
            if (page == pageSettings)
            {
                OnSettingsPageSelected();
            }
            if (page == pageDiagnostics)
            {
                OnDiagnosticsPageSelected();
            }
            if (page == pageLocations)
            {
                OnLocationsPageSelected();
            }
            if (page == pageLogin)
            {
                OnLoginPageSelected();
            }
            if (page == pageDesktop)
            {
                OnDesktopPageSelected();
            }
            if (page == pageHelp)
            {
                OnHelpPageSelected();
            }
            if (page == pageDetectors)
            {
                OnDetectorsPageSelected();
            }
        }

        /// <summary>
        /// De-select a new page and raise the appropriate events.
        /// </summary>
        private void DeselectMainPage(MultiPanePage page)
        {
            if (page == pageDateTime)
            {
                OnDateTimePageDeSelected();
            }
        }

        /// <summary>
        /// Exit button was clicked.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Only bedside sets the next shell target. Viewer exits without changing it.
            if (maintenanceContext == ECfmApplicationContext.Bedside)
            {
                CfmShellHelper.Default.SetNextShellTargetApplication(CfmShellHelper.Default.BedsideUIApplicationGroupName);
            }
            Application.Exit();
        }
        #endregion

        #region Language page events
        /// <summary>
        /// Called when the language page is selected
        /// </summary>
        private void OnLanguagePageSelected()
        {
            cfmMaintenanceLanguage.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region DateTime page events
        /// <summary>
        /// Called when the date time page is selected
        /// </summary>
        private void OnDateTimePageSelected()
        {
            cfmMaintenanceDateTime.OnControlSelected(maintenanceContext);
        }

        /// <summary>
        /// Called when the date time page is deselected
        /// </summary>
        private void OnDateTimePageDeSelected()
        {
            cfmMaintenanceDateTime.OnControlDeSelected();
        }
        #endregion

        #region Updater page events
        /// <summary>
        /// Called when the Updater page is selected
        /// </summary>
        private void OnUpdaterPageSelected()
        {
            cfmMaintenanceUpdate.OnControlSelected(maintenanceContext);
        }
        #endregion 

        #region Settings page events
        /// <summary>
        /// Settings page has been selected - select the default inner page
        /// </summary>
        private void OnSettingsPageSelected()
        {
            // Setting Checked raises settingsPageTabButton_CheckedChanged only when the tab was
            // unchecked. The designer leaves tabButtonScreen checked while the printer pane is
            // shown, so the explicit call below is what selects the screen page on the first
            // visit. When the event does fire, the screen page is notified twice.
            tabButtonScreen.Checked = true; //So, we also get the notification
            SelectSettingsPage(pageSettingsScreen);
        }

        /// <summary>
        /// Settings page tab button checked changed event
        /// </summary>
        private void settingsPageTabButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each tab switch raises this twice, once for the button losing its check and once for
            // the one gaining it. Only the checked one navigates.
            CustomControls.CfmMaintanceUITabButton tabButton = sender as CustomControls.CfmMaintanceUITabButton;
            if (tabButton == null || tabButton.Tag == null || !(tabButton.Tag is MultiPanePage))
                return;

            if (tabButton.Checked)
            {
                //Navigate
                SelectSettingsPage((MultiPanePage)tabButton.Tag);
            }
        }

        /// <summary>
        /// Select a new page and raise the appropriate events.
        /// </summary>
        private void SelectSettingsPage(MultiPanePage page)
        {
            // Pane first, then notification, matching SelectMainPage.
            multiPaneControlSettings.SelectedPage = page;
            if (page == pageSettingsPrinter)
            {
                OnPrinterPageSelected();
            }
            if (page == pageSettingsScreen)
            {
                OnScreenPageSelected();
            }
            if (page == pageSettingsSaveRestore)
            {
                OnSaveRestorePageSelected();
            }
            if (page == pageSettingsThresholds)
            {
                OnThresholdsPageSelected();
            }
        }

        /// <summary>
        /// Called when the printer page is selected
        /// </summary>
        private void OnPrinterPageSelected()
        {
            cfmMaintenancePrinter.OnControlSelected(maintenanceContext);
        }

        /// <summary>
        /// Called when the screen page is selected
        /// </summary>
        private void OnScreenPageSelected()
        {
            cfmMaintenanceScreen.OnControlSelected(maintenanceContext);
        }

        /// <summary>
        /// Called when the save and restore page is selected
        /// </summary>
        private void OnSaveRestorePageSelected()
        {
            cfmMaintenanceSaveRestore.OnControlSelected(maintenanceContext);
        }

        /// <summary>
        /// Called when the thresholds page is selected
        /// </summary>
        private void OnThresholdsPageSelected()
        {
            cfmMaintenanceThresholds.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region Diagnostics page events
        /// <summary>
        /// Called when the diagnostics page is selected
        /// </summary>
        private void OnDiagnosticsPageSelected()
        {
            cfmMaintenanceDiagnostics.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region Locations page events
        /// <summary>
        /// Called when the locations page is selected
        /// </summary>
        private void OnLocationsPageSelected()
        {
            cfmMaintenanceLocations.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region Login page events
        /// <summary>
        /// Called when the login page is selected
        /// </summary>
        private void OnLoginPageSelected()
        {
            cfmMaintenanceLogin.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region Desktop page events
        /// <summary>
        /// Called when the desktop page is selected
        /// </summary>
        private void OnDesktopPageSelected()
        {
            cfmMaintenanceDesktop.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region Help page events
        /// <summary>
        /// Called when the help page is selected
        /// </summary>
        private void OnHelpPageSelected()
        {
            cfmMaintenanceHelp.OnControlSelected(maintenanceContext);
        }
        #endregion

        #region Detectors page events
        /// <summary>
        /// Detectors page has been selected - select the default inner page
        /// </summary>
        private void OnDetectorsPageSelected()
        {
            // Same pattern as the settings page: tabButtonRecogniZe starts checked in the
            // designer, so no event fires on the first visit and the call below does the
            // selection. When the event does fire, the page is notified twice.
            tabButtonRecogniZe.Checked = true; //So, we also get the notification
            SelectDetectorsPage(pageDetectorsRecogniZe);
        }

        /// <summary>
        /// Detectors page tab button checked changed event
        /// </summary>
        private void detectorsPageTabButton_CheckedChanged(object sender, EventArgs e)
        {
            CustomControls.CfmMaintanceUITabButton tabButton = sender as CustomControls.CfmMaintanceUITabButton;
            if (tabButton == null || tabButton.Tag == null || !(tabButton.Tag is MultiPanePage))
                return;

            if (tabButton.Checked)
            {
                //Navigate
                SelectDetectorsPage((MultiPanePage)tabButton.Tag);
            }
        }

        /// <summary>
        /// Select a new page and raise the appropriate events.
        /// </summary>
        private void SelectDetectorsPage(MultiPanePage page)
        {
            // Pane first, then notification. At most one branch matches, since the three pages are
            // distinct.
            multiPaneControlDetectors.SelectedPage = page;
            if (page == pageDetectorsRecogniZe)
            {
                OnRecogniZePageSelected();
            }
            else if (page == pageDetectorsBPC)
            {
                OnBPCPageSelected();
            }
            else if (page == pageDetectorsIBI)
            {
                OnIBIPageSelected();
            }
        }

        /// <summary>
        /// Called when the recogniZe page is selected
        /// </summary>
        private void OnRecogniZePageSelected()
        {
            cfmMaintenanceDetectors.OnControlSelected(maintenanceContext);
        }

        /// <summary>
        /// Called when the BPC page is selected
        /// </summary>
        private void OnBPCPageSelected()
        {
            cfmMaintenanceDetectorsBPC.OnControlSelected(maintenanceContext);
        }

        /// <summary>
        /// Called when the IBI page is selected
        /// </summary>
        private void OnIBIPageSelected()
        {
            cfmMaintenanceDetectorsIBI.OnControlSelected(maintenanceContext);
        }
        #endregion
    }
}
