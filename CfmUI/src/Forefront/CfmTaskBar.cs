/*
 * A WinForms user control lays out a row of task buttons in a table panel and turns their clicks
 * into its own public request events, which the owning form subscribes to. Each button's Click
 * goes through a private router that raises the matching event with the task bar as sender, while
 * MouseClose on the markers, help, tools, patient and reports buttons raises HomeRequested
 * instead. Assigning a state controller subscribes to its UIStateChanged event and applies the
 * current state at once. From then on, AdjustButtons sets the record button's state and each
 * button's Enabled flag on every state change, and subclasses can override it to change that
 * mapping.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmUI.CustomControls;
using CfmUI.Properties;
using CfmUI.StateMachine;
using System.Drawing;

namespace CfmUI.Forefront
{
    /// <summary>
    /// Task bar holding the buttons for the main tasks (home, patient, markers, reports, tools, help and record / location selection).
    /// The buttons are enabled or disabled according to the current UI state.
    /// </summary>
    public class CfmTaskBar : UserControl, ICfmUIStateControllerHolder
    {
        #region --- handled events ---
        /// <summary>
        /// Each request event is raised with this task bar as sender and EventArgs.Empty, so
        /// subscribers cannot tell which button raised it.
        /// </summary>
        public event EventHandler RecordOrLocationSelectionRequested;
        public event EventHandler PatientRequested;
        public event EventHandler MarkersRequested;
        public event EventHandler ToolsRequested;
        public event EventHandler ReportsRequested;
        public event EventHandler CfmHelpRequested;
        public event EventHandler HomeRequested;

        #endregion

        #region constructor

        public CfmTaskBar()
        {
            // The MouseClose wiring below must follow InitializeComponent, because the buttons are
            // created there and are still null before it runs.
            InitializeComponent();
            buttonMarkers.MouseClose += controlMarkers_MouseClose;
            buttonHelp.MouseClose += controlHelp_MouseClose;
            buttonTools.MouseClose += controlTools_MouseClose;
            buttonPatient.MouseClose += controlPatient_MouseClose;
            buttonReports.MouseClose += controlReports_MouseClose;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the five task buttons are cleared; the home and record buttons keep their state.
        /// </summary>
        public void ClearButtonChecks()
        {
            buttonMarkers.Checked = false;
            buttonPatient.Checked = false;
            buttonReports.Checked = false;
            buttonTools.Checked = false;
            buttonHelp.Checked = false;
        }

        #endregion

        #region --- private event routers---

        private void recordOrLocationSelection_Click(object sender, EventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call does not cause a null reference.
            EventHandler handler = this.RecordOrLocationSelectionRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void controlMarkers_Click(object sender, EventArgs e)
        {
            EventHandler handler = this.MarkersRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closing the markers button is treated like a Home click, so HomeRequested is raised and
        /// sender and e are ignored.
        /// </summary>
        private void controlMarkers_MouseClose(object sender, EventArgs e)
        {
            controlHome_Click(sender, e);
        }

        private void controlPatient_Click(object sender, EventArgs e)
        {
            EventHandler handler = this.PatientRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void controlPatient_MouseClose(object sender, EventArgs e)
        {
            controlHome_Click(sender, e);
        }

        private void controlTools_Click(object sender, EventArgs e)
        {
            EventHandler handler = ToolsRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void controlTools_MouseClose(object sender, EventArgs e)
        {
            controlHome_Click(sender, e);
        }

        private void controlHome_Click(object sender, EventArgs e)
        {
            EventHandler handler = this.HomeRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void controlHelp_Click(object sender, EventArgs e)
        {
            EventHandler handler = this.CfmHelpRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void controlHelp_MouseClose(object sender, EventArgs e)
        {
            controlHome_Click(sender, e);
        }

        private void controlReports_Click(object sender, EventArgs e)
        {
            EventHandler handler = this.ReportsRequested;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void controlReports_MouseClose(object sender, EventArgs e)
        {
            controlHome_Click(sender, e);
        }

        #endregion

        #region --- state event listener ---

        /// <summary>
        /// Backing field for StateController; it stays null until an owner assigns a controller.
        /// </summary>
        private CfmUIStateController stateController;

        /// <summary>
        /// Retrieves and sets the UIStateController
        /// </summary>
        public CfmUIStateController StateController
        {
            get
            {
                return stateController;
            }
            set
            {
                stateController = value;
                // Assigning null only clears the field, and the buttons keep whatever state they
                // last had.
                if (stateController != null)
                {
                    // From here on, every UIStateChanged notification reaches AdjustButtons
                    // through stateController_UIStateChanged.
                    stateController.UIStateChanged += new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(stateController_UIStateChanged);
                    // initialize by explicitly calling this iteratively.  This should be done whenever a new
                    // state controller is attached.
                    AdjustButtons(stateController.CurrentState.StateTag);
                }
            }
        }

        private void stateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            AdjustButtons(e.Parameter);
        }

        /// <summary>
        /// Adjust buttons at every state change.
        /// </summary>
        /// <param name="currentUIStateTag"></param>
        protected virtual void AdjustButtons(ECfmUIStateTag currentUIStateTag)
        {
            // The help and home buttons are never touched here, so they keep their designer
            // Enabled state in every UI state.
            switch (currentUIStateTag)
            {
                case ECfmUIStateTag.NoStudy:
                case ECfmUIStateTag.Loading:
                case ECfmUIStateTag.ExitingApplication://this state means CFM might be closing or "shutting down"
                    buttonRecordOrSelectLocation.RecordState = CfmRecordButton.eRecordState.RECOFF;
                    // For example, NoStudy gives Enabled true, while Loading and
                    // ExitingApplication give false, so the button is disabled while loading and
                    // while exiting.
                    buttonRecordOrSelectLocation.Enabled = (currentUIStateTag == ECfmUIStateTag.NoStudy); // only enabled for the "Study Select" in this one instance
                    // Enable or disable buttons as needed.
                    buttonMarkers.Enabled = false;
                    buttonPatient.Enabled = true;
                    buttonTools.Enabled = true;
                    buttonReports.Enabled = false;
                    break;
                case ECfmUIStateTag.NotSamplingNavigation:
                case ECfmUIStateTag.NotSamplingPlayback:
                    buttonRecordOrSelectLocation.RecordState = CfmRecordButton.eRecordState.RECOFF;
                    // NotSamplingNavigation enables the record button and NotSamplingPlayback
                    // disables it; markers and reports become available in both states.
                    buttonRecordOrSelectLocation.Enabled = (currentUIStateTag != ECfmUIStateTag.NotSamplingPlayback); // not available during PLAYBACK
                    buttonMarkers.Enabled = true;
                    buttonPatient.Enabled = true;
                    buttonTools.Enabled = true;
                    buttonReports.Enabled = true;

                    break;
                case ECfmUIStateTag.SamplingLive:
                case ECfmUIStateTag.SamplingNavigation:
                case ECfmUIStateTag.SamplingPlayback:
                    // RECON switches the record button into its recording state for all three
                    // sampling states, and only SamplingPlayback disables it.
                    buttonRecordOrSelectLocation.RecordState = CfmRecordButton.eRecordState.RECON;
                    buttonRecordOrSelectLocation.Enabled = (currentUIStateTag != ECfmUIStateTag.SamplingPlayback); // not available during PLAYBACK
                    buttonMarkers.Enabled = true;
                    buttonPatient.Enabled = true;
                    buttonTools.Enabled = true;
                    buttonReports.Enabled = true;
                    break;
                // This case never sets the record button's Enabled flag, so it keeps the value
                // left by the previous state while the four task buttons are all disabled.
                case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                    buttonRecordOrSelectLocation.RecordState = CfmRecordButton.eRecordState.RECON;
                    buttonMarkers.Enabled = false;
                    buttonPatient.Enabled = false;
                    buttonTools.Enabled = false;
                    buttonReports.Enabled = false;
                    break;
                default:
                    // Any tag not listed above, including values added to the enum later, throws,
                    // so a new UI state needs its own case here or in an override.
                    throw new ApplicationException("Unexpected UI state passed to CfmTaskBar.AdjustButtons " + currentUIStateTag);
            }
        }

        #endregion

        #region --- designer ---

        private IContainer components;
        private TableLayoutPanel tablelayoutMain;
        /// <summary>
        /// The buttons are public, so owners and subclasses such as the viewer task bar can change
        /// them directly.
        /// </summary>
        public CfmTaskButton buttonMarkers;
        public CfmTaskButton buttonPatient;
        public CfmTaskButton buttonTools;
        public CfmTaskButton buttonHelp;
        public CfmTaskButton buttonReports;
        public CfmRecordButton buttonRecordOrSelectLocation;
        private RENTAVIA.WinForms.VistaButton.VistaButton buttonHome;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when Dispose is called explicitly rather
            // than from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources loads each control's size, text and docking from this control's resource
        /// file. The buttons are then placed in the table by column: home in column 1, then
        /// patient, markers, reports, tools and help in columns 2 to 7, and the record button in
        /// column 9. Home and record each span two rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CfmTaskBar));
            this.tablelayoutMain = new TableLayoutPanel();
            this.buttonHome = new RENTAVIA.WinForms.VistaButton.VistaButton();
            this.buttonMarkers = new CfmTaskButton();
            this.buttonHelp = new CfmTaskButton();
            this.buttonTools = new CfmTaskButton();
            this.buttonPatient = new CfmTaskButton();
            this.buttonReports = new CfmTaskButton();
            this.buttonRecordOrSelectLocation = new CfmRecordButton();
            this.tablelayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablelayoutMain
            // 
            resources.ApplyResources(this.tablelayoutMain, "tablelayoutMain");
            this.tablelayoutMain.Controls.Add(this.buttonMarkers, 3, 0);
            this.tablelayoutMain.Controls.Add(this.buttonHelp, 7, 0);
            this.tablelayoutMain.Controls.Add(this.buttonTools, 6, 0);
            this.tablelayoutMain.Controls.Add(this.buttonPatient, 2, 0);
            this.tablelayoutMain.Controls.Add(this.buttonReports, 4, 0);
            this.tablelayoutMain.Controls.Add(this.buttonRecordOrSelectLocation, 9, 0);
            this.tablelayoutMain.Controls.Add(this.buttonHome, 1, 0);
            this.tablelayoutMain.Name = "tablelayoutMain";
            // 
            // buttonHome
            // 
            resources.ApplyResources(this.buttonHome, "buttonHome");
            this.buttonHome.BackColor = Color.Transparent;
            this.buttonHome.BackColorBaseline = Color.SteelBlue;
            this.buttonHome.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonHome.CornerRadius = 4;
            this.buttonHome.FlatAppearance.BorderSize = 0;
            this.buttonHome.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonHome.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonHome.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonHome.GlowOnFocus = false;
            this.buttonHome.Image = Resources.home2;
            this.buttonHome.ImageSize = new Size(32, 32);
            this.buttonHome.ImageSizePressed = new Size(32, 32);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.tablelayoutMain.SetRowSpan(this.buttonHome, 2);
            this.buttonHome.UseVisualStyleBackColor = true;
            this.buttonHome.Click += new EventHandler(this.controlHome_Click);
            // 
            // buttonMarkers
            // 
            resources.ApplyResources(this.buttonMarkers, "buttonMarkers");
            this.buttonMarkers.BackColor = Color.Transparent;
            this.buttonMarkers.BackColorBaseline = Color.SteelBlue;
            this.buttonMarkers.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonMarkers.CornerRadius = 4;
            this.buttonMarkers.FlatAppearance.BorderSize = 0;
            this.buttonMarkers.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonMarkers.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonMarkers.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonMarkers.GlowOnFocus = false;
            this.buttonMarkers.Name = "buttonMarkers";
            this.buttonMarkers.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.buttonMarkers.PressedButtonHoldDelay = 550;
            this.buttonMarkers.PressedButtonHoldEnabled = true;
            this.buttonMarkers.UseVisualStyleBackColor = true;
            this.buttonMarkers.Click += new EventHandler(this.controlMarkers_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = Color.Transparent;
            this.buttonHelp.BackColorBaseline = Color.SteelBlue;
            this.buttonHelp.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonHelp.CornerRadius = 4;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonHelp.GlowOnFocus = false;
            this.buttonHelp.ImageSize = new Size(28, 28);
            this.buttonHelp.ImageSizePressed = new Size(28, 28);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.buttonHelp.PressedButtonHoldDelay = 550;
            this.buttonHelp.PressedButtonHoldEnabled = true;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new EventHandler(this.controlHelp_Click);
            // 
            // buttonTools
            // 
            resources.ApplyResources(this.buttonTools, "buttonTools");
            this.buttonTools.BackColor = Color.Transparent;
            this.buttonTools.BackColorBaseline = Color.SteelBlue;
            this.buttonTools.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonTools.CornerRadius = 4;
            this.buttonTools.FlatAppearance.BorderSize = 0;
            this.buttonTools.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonTools.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonTools.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonTools.GlowOnFocus = false;
            this.buttonTools.Name = "buttonTools";
            this.buttonTools.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.buttonTools.PressedButtonHoldDelay = 550;
            this.buttonTools.PressedButtonHoldEnabled = true;
            this.buttonTools.UseVisualStyleBackColor = true;
            this.buttonTools.Click += new EventHandler(this.controlTools_Click);
            // 
            // buttonPatient
            // 
            resources.ApplyResources(this.buttonPatient, "buttonPatient");
            this.buttonPatient.BackColor = Color.Transparent;
            this.buttonPatient.BackColorBaseline = Color.SteelBlue;
            this.buttonPatient.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonPatient.CornerRadius = 4;
            this.buttonPatient.FlatAppearance.BorderSize = 0;
            this.buttonPatient.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonPatient.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonPatient.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonPatient.GlowOnFocus = false;
            this.buttonPatient.Name = "buttonPatient";
            this.buttonPatient.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.buttonPatient.PressedButtonHoldDelay = 550;
            this.buttonPatient.PressedButtonHoldEnabled = true;
            this.buttonPatient.UseVisualStyleBackColor = true;
            this.buttonPatient.Click += new EventHandler(this.controlPatient_Click);
            // 
            // buttonReports
            // 
            resources.ApplyResources(this.buttonReports, "buttonReports");
            this.buttonReports.BackColor = Color.Transparent;
            this.buttonReports.BackColorBaseline = Color.SteelBlue;
            this.buttonReports.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonReports.CornerRadius = 4;
            this.buttonReports.FlatAppearance.BorderSize = 0;
            this.buttonReports.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonReports.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonReports.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonReports.GlowOnFocus = false;
            this.buttonReports.ImageSize = new Size(28, 28);
            this.buttonReports.ImageSizePressed = new Size(28, 28);
            this.buttonReports.Name = "buttonReports";
            this.buttonReports.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.buttonReports.PressedButtonHoldDelay = 550;
            this.buttonReports.PressedButtonHoldEnabled = true;
            this.buttonReports.UseVisualStyleBackColor = false;
            this.buttonReports.Click += new EventHandler(this.controlReports_Click);
            // 
            // buttonRecordOrSelectLocation
            // 
            this.buttonRecordOrSelectLocation.BackColor = Color.Transparent;
            this.buttonRecordOrSelectLocation.BackColorBaseline = Color.SteelBlue;
            this.buttonRecordOrSelectLocation.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.buttonRecordOrSelectLocation.CornerRadius = 4;
            this.buttonRecordOrSelectLocation.FlatAppearance.BorderSize = 0;
            this.buttonRecordOrSelectLocation.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonRecordOrSelectLocation.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonRecordOrSelectLocation.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.buttonRecordOrSelectLocation, "buttonRecordOrSelectLocation");
            this.buttonRecordOrSelectLocation.GlowOnFocus = false;
            this.buttonRecordOrSelectLocation.Image = Resources.recordon;
            this.buttonRecordOrSelectLocation.ImageSize = new Size(32, 32);
            this.buttonRecordOrSelectLocation.ImageSizePressed = new Size(32, 32);
            this.buttonRecordOrSelectLocation.Name = "buttonRecordOrSelectLocation";
            this.buttonRecordOrSelectLocation.BackColorOverlayPressed = Color.OrangeRed;
            this.buttonRecordOrSelectLocation.RecordState = CfmRecordButton.eRecordState.RECOFF;
            this.tablelayoutMain.SetRowSpan(this.buttonRecordOrSelectLocation, 2);
            this.buttonRecordOrSelectLocation.UseVisualStyleBackColor = true;
            this.buttonRecordOrSelectLocation.Click += new EventHandler(this.recordOrLocationSelection_Click);
            // 
            // CfmTaskBar
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tablelayoutMain);
            this.Name = "CfmTaskBar";
            resources.ApplyResources(this, "$this");
            this.tablelayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }

}
