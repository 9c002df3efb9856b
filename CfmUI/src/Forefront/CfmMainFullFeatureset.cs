/*
 * Builds the main bedside screen on top of the layout made by InitializeComponent. It hands one
 * CfmUIStateController to the child containers and bars, and keeps the CFM and impedance-area tab
 * selections in step with each other. Data-model events (caret, viewport, scoring mode, compact
 * display) flow back into the time label, the top bars and the scoring buttons, while button
 * clicks go the other way as calls on the state controller. A single DetailsWindow slot holds the
 * open details form: each task-bar handler toggles it when a form of the same kind is showing, or
 * replaces it through ShowDetailsWindow. Derived classes supply the task, status and navigation
 * bars and the patient, tools and markers forms, whose factory methods here return null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using CfmShared.Data;
using CfmShared.Helpers;
using CfmShared.SharedSettings;

using CfmUI.DataModel;
using CfmUI.Dialogs;
using CfmUI.SideBars;
using CfmUI.StateMachine;

namespace CfmUI.Forefront
{
  /// <summary>
  /// The final Bedside UI. This control contains all the 
  /// controls and graphs as well as the sidebars around the graph areas.
  /// </summary>
  public partial class CfmMainFullFeatureset : CfmMainWithUsbSupport
  {
    #region Custom Properties
    /// <summary>
    /// OnLoad and PropagateStateController skip this bar when null. The details-window handlers and
    /// CloseDetailsWindow read its buttons without a check, so those paths expect a derived class
    /// to have set it.
    /// </summary>
    protected CfmTaskBar CustomTaskBar { get; set; }

    /// <summary>
    /// Read only by LockNow and PropagateStateController, and both skip it when null.
    /// </summary>
    protected CfmStatusBar CustomStatusBar { get; set; }

    /// <summary>
    /// Read only by PropagateStateController, and only when not null.
    /// </summary>
    protected CfmNavigationBar CustomNavigationBar { get; set; }
    #endregion

    #region Constructor         
    /// <summary>
    /// Outside the designer, both the visibility and the enabled state of the IBI selector follow
    /// the shared IBI-detector setting. At design time the button keeps its designed state.
    /// </summary>
    private void ApplyConfiguration()
    {
      if (!DesignMode)
      {
        // The chained assignment sets Visible, then gives Enabled the same value.
        buttonIbiAreaSelector.Enabled = buttonIbiAreaSelector.Visible = CommonGlobalSettings.ActivatedIBIDetector;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CfmMainFullFeatureset"/> class.
    /// </summary>
    public CfmMainFullFeatureset(CfmUIStateController stateController)
      : base(stateController)
    {
      // Must run before ApplyConfiguration and the subscriptions below, because both use controls
      // that InitializeComponent creates.
      InitializeComponent();
      this.ApplyConfiguration();

      // Each of these three side-bar requests is forwarded unchanged to the state controller by
      // its handler further down. The parameterless constructor does not make these subscriptions.
      sidebarLeftImpedanceArea.SpeedChangeRequested += leftSideBarImpedanceArea_SpeedChangeRequested;
      sidebarLeftImpedanceArea.EegSmoothingModeChangeRequested += leftSideBarImpedanceArea_EegSmoothingModeChangeRequested;
      sidebarLeftImpedanceArea.ApplyNotchFilterChangeRequested += leftSideBarImpedanceArea_ApplyNotchFilterChangeRequested;
    }

    /// <summary>
    /// This version returns null. taskBar_PatientRequested uses the result without a null check, so
    /// a derived class that exposes the patient button must override it.
    /// </summary>
    protected virtual CfmDetailsFormPatient CreateDetailsFormPatient(CfmUIStateController stateController, CfmMain parentControl)
    {
      return null;
    }

    /// <summary>
    /// This version returns null. taskBar_ToolsRequested uses the result without a null check, so a
    /// derived class that exposes the tools button must override it.
    /// </summary>
    protected virtual CfmDetailsFormTools CreateDetailsFormTools(CfmUIStateController stateController, CfmMain parentControl)
    {
      return null;
    }

    /// <summary>
    /// This version returns null. ShowMarkerForm checks for null, and in that case it shows no form
    /// but still checks the task-bar markers button.
    /// </summary>
    protected virtual CfmDetailsFormMarkers CreateDetailsFormMarkers(CfmUIStateController stateController, CfmMain parentControl)
    {
      return null;
    }

    /// <summary>
    /// Used without a state controller. The left side-bar requests stay unsubscribed.
    /// </summary>
    public CfmMainFullFeatureset()
    {
      InitializeComponent();
      this.ApplyConfiguration();
    }
    #endregion

    #region Protected Overriden Methods
    /// <summary>
    /// Subscriptions are made here rather than in the constructor. A derived constructor runs after
    /// this class's constructor, so CustomTaskBar is only set by now, and ParentForm exists only
    /// once the control is hosted.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Attach the window move and resize event.
      //
      if (this.ParentForm != null)
      {
        // Moves and resizes of the host form are passed on to the open details window so it can
        // reposition and resize itself.
        this.ParentForm.Move += new System.EventHandler(this.CfmBedsideMain_Move);
        this.ParentForm.SizeChanged += new System.EventHandler(this.CfmBedsideMain_SizeChanged);
      }

      // Attach all taskbar event handler.
      //
      if (CustomTaskBar != null)
      {
        // Every task-bar request is handled in this class. The record/location request is passed
        // on to the virtual hook OnRecordOrLocationSelectionRequested.
        this.CustomTaskBar.RecordOrLocationSelectionRequested += new System.EventHandler(this.taskBar_RecordOrLocationSelectionRequested);
        this.CustomTaskBar.PatientRequested += new System.EventHandler(this.taskBar_PatientRequested);
        this.CustomTaskBar.MarkersRequested += new System.EventHandler(this.taskBar_MarkersRequested);
        this.CustomTaskBar.ToolsRequested += new System.EventHandler(this.taskBar_ToolsRequested);
        this.CustomTaskBar.ReportsRequested += new System.EventHandler(this.taskBar_ReportsRequested);
        this.CustomTaskBar.CfmHelpRequested += new System.EventHandler(this.taskBar_CfmHelpRequested);
        this.CustomTaskBar.HomeRequested += new EventHandler(taskBar_HomeRequested);
      }

      // Attach the single or bilateral tab selection handler.
      //
      containersCfmArea.tabControl.SelectedIndexChanged += new EventHandler(cfmArea_tabControl_SelectedIndexChanged);

      // Both marker bars share one handler. It opens the markers form on its edit page, whichever
      // marker was clicked.
      this.containersMarkersBarTop.MarkerClicked += new EventHandler<CfmSingleParameterEventArgs<CfmDiscreteStreamElementEnvelopeMarker>>(this.containersMarkersBar_MarkerClicked);
      this.containersImpedanceArea.cfmMarkersBarBottom.MarkerClicked += new EventHandler<CfmSingleParameterEventArgs<CfmDiscreteStreamElementEnvelopeMarker>>(this.containersMarkersBar_MarkerClicked);
    }

    /// <summary>
    /// Enables or disables the scoring buttons by UI state, swapping each button's image between
    /// dimmed and normal to match. Under NoStudy, Loading and ExitingApplication the scoring mode
    /// is forced to None and the buttons are disabled, but only when the controller and its Data
    /// exist; otherwise the buttons are left unchanged. Under SamplingWaitingForFirstSlice they are
    /// disabled only if no scoring mode is active. The five navigation, playback and live states
    /// enable them all. Any other tag leaves them untouched.
    /// </summary>
    protected override void OnUIStateChanged(CfmSingleParameterEventArgs<ECfmUIStateTag> e)
    {
      ECfmUIStateTag newState = e.Parameter;

      if (newState == ECfmUIStateTag.NoStudy)
      {
        // Uses the same two-digit pattern that cfmTCaretPositionChanged_Handler writes.
        labelTimeCursor.Text = "00:00.00";
      }

      switch (e.Parameter)
      {
        case ECfmUIStateTag.NoStudy:
        case ECfmUIStateTag.Loading:
        case ECfmUIStateTag.ExitingApplication:
          {
            if ((stateController != null) && (stateController.Data != null))
            {
              // Scoring is ended before the buttons that could end it are disabled. SetScoringMode
              // is only called when the mode actually differs.
              if (stateController.Data.ScoringMode != ECfmScoringMode.None)
              {
                stateController.SetScoringMode(ECfmScoringMode.None);
              }
              buttonScoringMark.Enabled = false;
              buttonScoringMark.Image = Properties.Resources.cfmarea_selector_marking_dimmed;
              buttonScoringView.Enabled = false;
              buttonScoringView.Image = Properties.Resources.cfmarea_selector_view_scoring_dimmed;
              this.buttonCompactScoringDisplay.Enabled = false;
            }

            break;
          }

        case ECfmUIStateTag.SamplingWaitingForFirstSlice:
          {
            if ((stateController != null) && (stateController.Data != null))
            {
              // An active scoring mode keeps the buttons in whatever state they already had while
              // the first slice is awaited.
              if (stateController.Data.ScoringMode == ECfmScoringMode.None)
              {
                buttonScoringMark.Enabled = false;
                buttonScoringMark.Image = Properties.Resources.cfmarea_selector_marking_dimmed;
                buttonScoringView.Enabled = false;
                buttonScoringView.Image = Properties.Resources.cfmarea_selector_view_scoring_dimmed;
                this.buttonCompactScoringDisplay.Enabled = false;
              }
            }

            break;
          }

        case ECfmUIStateTag.NotSamplingNavigation:
        case ECfmUIStateTag.NotSamplingPlayback:
        case ECfmUIStateTag.SamplingLive:
        case ECfmUIStateTag.SamplingNavigation:
        case ECfmUIStateTag.SamplingPlayback:
          {
            // Image is switched together with Enabled because the button shows its Image property
            // rather than greying itself out.
            buttonScoringMark.Enabled = true;
            buttonScoringMark.Image = Properties.Resources.cfmarea_selector_marking;
            buttonScoringView.Enabled = true;
            buttonScoringView.Image = Properties.Resources.cfmarea_selector_view_scoring;
            this.buttonCompactScoringDisplay.Enabled = true;

            break;
          }
      }
    }

    /// <summary>
    /// Subscribed in PropagateStateController. Every listed state tag reaches a case that takes no
    /// action.
    /// </summary>
    private void StateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
    {
      switch (e.Parameter)
      {
        case ECfmUIStateTag.NoStudy:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.Loading:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.NotSamplingNavigation:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.NotSamplingPlayback:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.SamplingWaitingForFirstSlice:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.SamplingLive:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.SamplingNavigation:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.SamplingPlayback:
          {
            // Do nothing.
            break;
          }
        case ECfmUIStateTag.ExitingApplication:
          {
            // Do nothing.
            break;
          }
      }
    }

    /// <summary>
    /// Gives the controller to each child that takes one, skipping any custom bar that is null. It
    /// then subscribes this control to the controller's UI-state event and, when Data exists at
    /// this moment, to four data-model events.
    /// </summary>
    protected override void PropagateStateController(CfmUIStateController stateController)
    {      
      if (CustomStatusBar != null) { CustomStatusBar.StateController = stateController; }
      containersTimeBarTop.StateController = stateController;      
      if (CustomNavigationBar != null) { CustomNavigationBar.StateController = stateController; }
      containersImpedanceArea.StateController = stateController;
      containersMarkersBarTop.StateController = stateController;
      sidebarLeftImpedanceArea.StateController = stateController;
      containersCfmArea.StateController = stateController;  
      if (CustomTaskBar != null) { CustomTaskBar.StateController = stateController; }

      // Attach the UI State Changed event handler.
      //
      if (stateController != null)
      {
        stateController.UIStateChanged += new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(this.StateController_UIStateChanged);
        if (stateController.Data != null)
        {
          // The handlers subscribed below read stateController.Data without a null check in some
          // cases. They are only attached when Data was present at subscription time.
          stateController.Data.CaretPositionChangded += new EventHandler<CfmTwoParametersEventArgs<Int32, Int32>>(this.cfmTCaretPositionChanged_Handler);
          stateController.Data.ScoringModeChanged += new EventHandler(this.DataModal_ScoringModeChanged);
          stateController.Data.CompactScoringDisplayChanged += new EventHandler(this.DataModal_CompactScoringDisplayChanged);
          stateController.Data.ViewportPositionChanged += new EventHandler<CfmSingleParameterEventArgs<Int32>>(this.DataModel_ViewportPositionChanged);
        }
      }
    }

    /// <summary>
    /// Any selected tab other than standard counts as bilateral, so the bilateral graph is returned
    /// in that case.
    /// </summary>
    public override Control GetCfmGraphControl()
    {
      return (containersCfmArea.tabControl.SelectedTab != containersCfmArea.standard)
        ? containersCfmArea.cfmGraphWithVerticalAxesCfmBilateral1.CfmGraph
        : containersCfmArea.cfmGraphWithVerticalAxesCfmSingle.CfmGraph;
    }

    public override Control GetEegGraphControl()
    {
      return containersImpedanceArea.GetEegGraphConrol();      
    }

    /// <summary>
    /// Proxies the status bar's lock flag. With no status bar, it reads false and writes are
    /// dropped.
    /// </summary>
    public Boolean LockNow
    {
      get
      {
        Boolean isNowLocked = false;
        if (this.CustomStatusBar != null)
        {
          isNowLocked = CustomStatusBar.LockNow;
        }
        return isNowLocked;
      }
      set
      {
        if (this.CustomStatusBar != null)
        {
          CustomStatusBar.LockNow = value;
        }
      }
    }
    #endregion

    #region Custom Task Bar Event Handlers
    /// <summary>
    /// Forwarded to a virtual hook that does nothing here.
    /// </summary>
    private void taskBar_RecordOrLocationSelectionRequested(object sender, EventArgs e)
    {
      OnRecordOrLocationSelectionRequested();
    }

    /// <summary>
    /// Empty here; derived classes override it to react to the request.
    /// </summary>
    protected virtual void OnRecordOrLocationSelectionRequested() { }

    /// <summary>
    /// Toggles an open markers form. Otherwise ShowMarkerForm gets an empty description, which
    /// SetMarkerFormActivePage turns into the scoring page when a scoring mode is active, and the
    /// first menu page when none is.
    /// </summary>
    private void taskBar_MarkersRequested(object sender, EventArgs e)
    {
      // If details window is already shown for markers, just toggle it.
      //
      if ((DetailsWindow != null) && (DetailsWindow is CfmDetailsFormMarkers))
      {
        // Toggle the already-shown details form.
        //
        DetailsWindow.Toggle();
        return;
      }

      // Jump to the Markers & Scoring page.
      //
      ShowMarkerForm(string.Empty);
    }

    /// <summary>
    /// Same kind of form already open: Toggle it. No form or a different one: build a new form and
    /// let ShowDetailsWindow swap it in, closing the old one.
    /// </summary>
    private void taskBar_PatientRequested(object sender, EventArgs e)
    {
      // If details window is already shown for patient info, just toggle it.
      //
      if ((DetailsWindow != null) && (DetailsWindow is CfmDetailsFormPatient))
      {
        // Toggle the already-shown details form.
        //
        DetailsWindow.Toggle();
        return;
      }

      // Create the new details window and show it.
      //
      CfmDetailsFormPatient patientDetails = CreateDetailsFormPatient(stateController, this);
      // RelatedControl ties the form to its task-bar button, so DetailsWindow_FormClosed can
      // uncheck that button when the form is cancelled.
      patientDetails.RelatedControl = CustomTaskBar.buttonPatient;
      ShowDetailsWindow(patientDetails);
    }

    private void taskBar_ToolsRequested(object sender, EventArgs e)
    {
      // If details window is already shown for tools, just toggle it.
      //
      if ((DetailsWindow != null) && (DetailsWindow is CfmDetailsFormTools))
      {
        // Toggle the already-shown details form.
        //
        DetailsWindow.Toggle();
        return;
      }

      // Create the new details window and show it.
      //
      CfmDetailsFormTools toolsDetails = CreateDetailsFormTools(stateController, this);
      toolsDetails.RelatedControl = CustomTaskBar.buttonTools;
      ShowDetailsWindow(toolsDetails);
    }

    /// <summary>
    /// The report form is built directly, not through an overridable factory.
    /// </summary>
    private void taskBar_ReportsRequested(object sender, EventArgs e)
    {
      // If details window is already shown for reports, just toggle it.
      //
      if ((DetailsWindow != null) && (DetailsWindow is CfmDetailsFormReport))
      {
        // Toggle the already-shown details form.
        //
        DetailsWindow.Toggle();
        return;
      }

      // Create the new details window and show it.
      //
      CfmDetailsFormReport reportDetails = new CfmDetailsFormReport(stateController, this);
      reportDetails.RelatedControl = CustomTaskBar.buttonReports;
      ShowDetailsWindow(reportDetails);
    }

    /// <summary>
    /// Any open help form is toggled, including one opened from the BPC indicator in a BPC mode. A
    /// new help form always opens in OBM mode.
    /// </summary>
    private void taskBar_CfmHelpRequested(object sender, EventArgs e)
    {
      // If details window is already shown for help, just toggle it.
      //
      if ((DetailsWindow != null) && (DetailsWindow is CfmDetailsFormHelp))
      {
        // Toggle the already-shown details form.
        //
        DetailsWindow.Toggle();
        return;
      }

      var helpMode = CfmDetailsFormHelp.EHelpMode.OBM;
      // Create the new details window and show it.
      //
      CfmDetailsFormHelp helpDetails = new CfmDetailsFormHelp(stateController, this, helpMode);
      helpDetails.RelatedControl = CustomTaskBar.buttonHelp;

      // The help form's alert is started with sound turned off.
      bool playSound = false;
      helpDetails.InitiateAudibleAlert(playSound);

      ShowDetailsWindow(helpDetails);
    }

    private void taskBar_HomeRequested(object sender, EventArgs e)
    {
      // The override below also clears the task-bar button checks. The left impedance side bar is
      // then closed too.
      CloseDetailsWindow();
      sidebarLeftImpedanceArea.CloseSidebar();
    }

    /// <summary>
    /// Decides whether a closing form gives up the DetailsWindow slot. With DialogResult.Cancel,
    /// its related radio button is unchecked and the slot is set to null. Any other result leaves
    /// the slot untouched. For example, a form replaced by ShowDetailsWindow closes with Retry, and
    /// the slot must keep pointing at the new form.
    /// </summary>
    private void DetailsWindow_FormClosed(object sender, FormClosedEventArgs e)
    {
      // A direct cast: a null sender yields null and skips to the final check, while any other
      // type would throw.
      CfmBaseForm detailsWindow = (CfmBaseForm)sender;

      Boolean dispose = false;
      if (detailsWindow != null)
      {
        dispose = (detailsWindow.DialogResult != DialogResult.Cancel);

        if (!dispose)
        {
          // Uncheck the buttons used to open this dialog.
          //
          if (detailsWindow.RelatedControl != null)
          {
            // Related controls that are not radio buttons are left as they are.
            RadioButton asRadioButton = detailsWindow.RelatedControl as RadioButton;
            if (asRadioButton != null)
            {
              asRadioButton.Checked = false;
            }
          }
        }
      }

      if (!dispose)
      {
        this.DetailsWindow = null;
      }
    }

    /// <summary>
    /// The new form takes the slot and is shown before the old one is closed. The old form is
    /// marked Retry first, so its FormClosed handler sees a non-Cancel result and does not clear
    /// the slot that now holds the new form.
    /// </summary>
    public void ShowDetailsWindow(CfmBaseForm details)
    {
      CfmBaseForm oldDetails = this.DetailsWindow;

      this.DetailsWindow = details;
      this.DetailsWindow.FormClosed += new FormClosedEventHandler(DetailsWindow_FormClosed);
      this.DetailsWindow.Show();

      if (oldDetails != null)
      {
        oldDetails.DialogResult = System.Windows.Forms.DialogResult.Retry;
        oldDetails.Close();
      }
    }

    /// <summary>
    /// With no details window open, moving the host form does nothing here.
    /// </summary>
    private void CfmBedsideMain_Move(object sender, EventArgs e)
    {
      if (this.DetailsWindow != null)
      {
        this.DetailsWindow.ChangeLocations();
      }
    }

    /// <summary>
    /// The details window adjusts its size first, and then each direct child of this control is
    /// refreshed. Nothing happens when no window is open.
    /// </summary>
    private void CfmBedsideMain_SizeChanged(object sender, EventArgs e)
    {
      if (this.DetailsWindow != null)
      {
        this.DetailsWindow.ChangeSize();

        for (Int32 idxController = 0; idxController < this.Controls.Count; idxController++)
        {
          this.Controls[idxController].Refresh();
        }
      }
    }
    #endregion

    #region Object overrides
    /// <summary>
    /// Delegated to the impedance area container.
    /// </summary>
    public override Boolean IsEegActive
    {
      get
      {
        return containersImpedanceArea.IsEegActive;
      }
    }
    #endregion

    #region Event Handler (User Tasks)    
    /// <summary>
    /// Both selectors are radio buttons, so one switch raises CheckedChanged twice, and only the
    /// newly checked sender acts. The single selector picks the standard tab and any other sender
    /// picks bilateral. Changing the tab raises SelectedIndexChanged, which runs
    /// cfmArea_tabControl_SelectedIndexChanged to match the impedance area. With a non-empty study
    /// and an active scoring mode, the scoring graph is then reset by passing null.
    /// </summary>
    private void cfmBilateralSelector_CheckedChanged(object sender, EventArgs e)
    {
      // We are ignoring events on the uncheck sender.
      //
      if (((RadioButton)sender).Checked)
      {
        // Switch the graph.
        //
        this.containersCfmArea.tabControl.SelectedTab = sender == this.buttonCfmAreaSingleSelector
          ? containersCfmArea.standard
          : containersCfmArea.bilateral;

        if ((stateController != null) && (stateController.Data != null)
          && (!stateController.Data.IsEmpty))
        {
          if (stateController.Data.ScoringMode != ECfmScoringMode.None)
          {
            stateController.SetScoringActiveCfmGraph(null);
          }
        }
      }
    }

    /// <summary>
    /// Keeps the impedance area's channel layout in line with the CFM tab. Standard switches a
    /// bilateral EEG or impedance tab to single; bilateral switches single to bilateral. Only the
    /// inner tab of the currently shown outer tab changes. Any inner tab that is neither single nor
    /// bilateral stays put: for example, with tabIbi showing, a switch to bilateral CFM leaves the
    /// IBI view in place.
    /// </summary>
    private void cfmArea_tabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // CFM Area - 1 Channel.
      //
      if (containersCfmArea.tabControl.SelectedTab == this.containersCfmArea.standard)
      {
        // EEG - Bilateral.
        //
        if (this.containersImpedanceArea.tabControl.SelectedTab == this.containersImpedanceArea.tabEeg)
        {
          if (this.containersImpedanceArea.tabControlAllEeg.SelectedTab == this.containersImpedanceArea.tabEegBilateral)
          {
            this.containersImpedanceArea.tabControlAllEeg.SelectedTab = containersImpedanceArea.tabEegSingle;
          }
        }
        // Imp - 2 Channel.
        //
        else if (this.containersImpedanceArea.tabControl.SelectedTab == this.containersImpedanceArea.tabImpedanceAndIbi)
        {
          if (this.containersImpedanceArea.tabControlImpedanceAndIbi.SelectedTab == this.containersImpedanceArea.tabImpedanceBilateral)
          {
            this.containersImpedanceArea.tabControlImpedanceAndIbi.SelectedTab = containersImpedanceArea.tabImpedanceSingle;
          }
        }
      }
      // CFM Area - Bilateral.
      //
      else if (containersCfmArea.tabControl.SelectedTab == containersCfmArea.bilateral)
      {
        // EEG - 1 Channel.
        if (this.containersImpedanceArea.tabControl.SelectedTab == this.containersImpedanceArea.tabEeg)
        {
          if (this.containersImpedanceArea.tabControlAllEeg.SelectedTab == this.containersImpedanceArea.tabEegSingle)
          {
            this.containersImpedanceArea.tabControlAllEeg.SelectedTab = containersImpedanceArea.tabEegBilateral;
          }
        }
        // Imp - 8 Channel.
        else if (this.containersImpedanceArea.tabControl.SelectedTab == this.containersImpedanceArea.tabImpedanceAndIbi)
        {
          if (this.containersImpedanceArea.tabControlImpedanceAndIbi.SelectedTab == this.containersImpedanceArea.tabImpedanceSingle)
          {
            this.containersImpedanceArea.tabControlImpedanceAndIbi.SelectedTab = containersImpedanceArea.tabImpedanceBilateral;
          }
        }
      }
    }

    /// <summary>
    /// The three area selectors share this handler, and only the newly checked one acts. Each
    /// selects the outer tab, then the inner tab, and then tells the left side bar which area is
    /// showing. Impedance and EEG choose single or bilateral from the current CFM tab; IBI always
    /// selects tabIbi.
    /// </summary>
    private void impedanceAreaImpedanceSelector_CheckedChanged(object sender, EventArgs e)
    {
      // We are ignoring events on the uncheck sender.
      //    
      if (((RadioButton)sender).Checked)
      {
        if (sender == this.buttonImpedanceAreaSelector)
        {
          this.containersImpedanceArea.tabControl.SelectedTab = containersImpedanceArea.tabImpedanceAndIbi;

          // Select the 1 or 2 channel Impedance.
          //
          this.containersImpedanceArea.tabControlImpedanceAndIbi.SelectedTab = (this.containersCfmArea.tabControl.SelectedTab == containersCfmArea.standard)
            ? containersImpedanceArea.tabImpedanceSingle
            : containersImpedanceArea.tabImpedanceBilateral;

          this.sidebarLeftImpedanceArea.SetSelection(CfmLeftSideBarImpedanceArea.ECfmImpedanceAreaSelection.Impedance);
        }
        else if (sender == this.buttonIbiAreaSelector)
        {
          // Select the IBI Window.
          //
          this.containersImpedanceArea.tabControl.SelectedTab = containersImpedanceArea.tabImpedanceAndIbi;
          this.containersImpedanceArea.tabControlImpedanceAndIbi.SelectedTab = containersImpedanceArea.tabIbi;

          this.sidebarLeftImpedanceArea.SetSelection(CfmLeftSideBarImpedanceArea.ECfmImpedanceAreaSelection.Ibi);
        }
        else if (sender == this.buttonEegAreaSelector)
        {
          // Select the EEG Window.
          //
          this.containersImpedanceArea.tabControl.SelectedTab = containersImpedanceArea.tabEeg;

          // Select the 1 or 8 channel EEG.
          //
          this.containersImpedanceArea.tabControlAllEeg.SelectedTab = (this.containersCfmArea.tabControl.SelectedTab == containersCfmArea.standard)
            ? containersImpedanceArea.tabEegSingle
            : containersImpedanceArea.tabEegBilateral;

          this.sidebarLeftImpedanceArea.SetSelection(CfmLeftSideBarImpedanceArea.ECfmImpedanceAreaSelection.Eeg);
        }
      }
    }

    /// <summary>
    /// Only the EEG speed changes here; stateController must be set, because this handler is only
    /// subscribed by the constructor that takes one.
    /// </summary>
    private void leftSideBarImpedanceArea_SpeedChangeRequested(object sender, CfmSingleParameterEventArgs<ECfmAllowedEegSpeedMmSec> e)
    {
      // Change the speed of the Impedance/EEG, but do not change the speed of the CFM wave forms.
      //
      this.stateController.SetEegSpeed(e.Parameter);
    }

    private void leftSideBarImpedanceArea_EegSmoothingModeChangeRequested(object sender, CfmSingleParameterEventArgs<SmoothingMode> e)
    {
      // Forwarded as is; subscribed only by the constructor that takes a controller.
      stateController.SetEegSmoothingMode(e.Parameter);
    }

    private void leftSideBarImpedanceArea_ApplyNotchFilterChangeRequested(object sender, CfmSingleParameterEventArgs<Boolean> e)
    {
      stateController.SetApplyNotchFilter(e.Parameter);
    }

    /// <summary>
    /// The clicked marker in the event is not used; the form always opens on its edit page.
    /// </summary>
    private void containersMarkersBar_MarkerClicked(object sender, CfmSingleParameterEventArgs<CfmDiscreteStreamElementEnvelopeMarker> e)
    {
      this.ShowMarkerForm("EditPage");
    }

    /// <summary>
    /// The event's two integers are not used. The time comes from the start of the current slice
    /// time frame, converted to local time. Hour, minute and second are written as two digits each:
    /// 9:05:07 becomes "09:05.07".
    /// </summary>
    private void cfmTCaretPositionChanged_Handler(object sender, CfmTwoParametersEventArgs<Int32, Int32> e)
    {
      DateTime timeBarTime = stateController.Data.CurrentSliceTimeFrame.Start.ToLocalTime();
      labelTimeCursor.Text = string.Format("{0:D2}:{1:D2}.{2:D2}", timeBarTime.Hour, timeBarTime.Minute, timeBarTime.Second);
    }

    /// <summary>
    /// The two top bars are redrawn so they follow the new viewport position.
    /// </summary>
    private void DataModel_ViewportPositionChanged(object sender, CfmSingleParameterEventArgs<Int32> e)
    {
      containersTimeBarTop.Refresh();
      containersMarkersBarTop.Refresh();
    }

    private void DataModal_CompactScoringDisplayChanged(object sender, EventArgs e)
    {
      if ((this.stateController == null) || (this.stateController.Data == null))
      {
        return;
      }

      // Compact shows the page_forward2 image. Any other display value restores the image set in
      // the designer.
      if (this.stateController.Data.CompactScoringDisplay == ECfmScoringDisplay.Compact)
      {
        this.buttonCompactScoringDisplay.BackgroundImage = Properties.Resources.page_forward2;
      }
      else
      {
        this.buttonCompactScoringDisplay.BackgroundImage = Properties.Resources.location_selector_selection_available;
      }
    }

    /// <summary>
    /// Mirrors the data model's scoring mode onto the pair of buttons. Marking checks only Mark,
    /// Editing checks only View, and any other mode unchecks both. This keeps the buttons correct
    /// when the mode changes elsewhere, such as the reset in OnUIStateChanged.
    /// </summary>
    private void DataModal_ScoringModeChanged(object sender, EventArgs e)
    {
      if ((this.stateController == null) || (this.stateController.Data == null))
      {
        return;
      }

      if (this.stateController.Data.ScoringMode == ECfmScoringMode.Marking)
      {
        this.buttonScoringMark.Checked = true;
        this.buttonScoringView.Checked = false;
      }
      else if (stateController.Data.ScoringMode == ECfmScoringMode.Editing)
      {
        this.buttonScoringMark.Checked = false;
        this.buttonScoringView.Checked = true;
      }
      else
      {
        this.buttonScoringMark.Checked = false;
        this.buttonScoringView.Checked = false;
      }
    }

    /// <summary>
    /// Reads Checked as it stands when Click is raised. Checked sets the Editing mode and opens the
    /// scoring page. Unchecked ends scoring and closes the markers form, but only if that form is
    /// on its scoring page.
    /// </summary>
    private void buttonScoringView_Click(object sender, EventArgs e)
    {
      if ((this.stateController == null) || (this.stateController.Data == null))
      {
        return;
      }

      if (this.buttonScoringView.Checked)
      {
        this.stateController.SetScoringMode(ECfmScoringMode.Editing);
        this.ShowMarkerForm("ScoringPage");
      }
      else
      {
        this.stateController.SetScoringMode(ECfmScoringMode.None);

        // Close the scoring details form.
        //
        if ((this.DetailsWindow != null) && (this.DetailsWindow is CfmDetailsFormMarkers)
          && ((CfmDetailsFormMarkers)this.DetailsWindow).IsScoringPageActive())
        {
          this.CloseDetailsWindow();
        }
      }
    }

    /// <summary>
    /// When Mark is unchecked the mode falls back to Editing, not None, so scoring stays in view
    /// mode instead of ending.
    /// </summary>
    private void buttonScoringMark_Click(object sender, EventArgs e)
    {
      if ((this.stateController == null) || (this.stateController.Data == null))
      {
        return;
      }

      if (this.buttonScoringMark.Checked)
      {
        this.stateController.SetScoringMode(ECfmScoringMode.Marking);
        this.ShowMarkerForm("ScoringPage");
      }
      else
      {
        // Change the mode to Editing.
        //
        this.stateController.SetScoringMode(ECfmScoringMode.Editing);
      }
    }

    /// <summary>
    /// Flips between the two display values. Any value other than Compact switches to Compact.
    /// </summary>
    private void buttonCompactScoringDisplay_Click(object sender, EventArgs e)
    {
      if ((this.stateController == null) || (this.stateController.Data == null))
      {
        return;
      }

      if (this.stateController.Data.CompactScoringDisplay == ECfmScoringDisplay.Compact)
      {
        this.stateController.SetCompactScoringDisplay(ECfmScoringDisplay.Full);
      }
      else
      {
        this.stateController.SetCompactScoringDisplay(ECfmScoringDisplay.Compact);
      }
    }

    /// <summary>
    /// An open markers form is reused, with only its page switched. Otherwise a new form gets its
    /// page set before it is shown. The task-bar markers button is checked in this branch even when
    /// the factory returns no form.
    /// </summary>
    private void ShowMarkerForm(String activePageDescription)
    {
      // Switch the details window.
      //
      if ((this.DetailsWindow != null) && (this.DetailsWindow is CfmDetailsFormMarkers))
      {
        this.SetMarkerFormActivePage((CfmDetailsFormMarkers)this.DetailsWindow, activePageDescription);
      }
      else
      {
        // Create the new details window if needed
        //
        CfmDetailsFormMarkers markerDetails = CreateDetailsFormMarkers(stateController, this);
        if (markerDetails != null)
        {
          markerDetails.RelatedControl = CustomTaskBar.buttonMarkers;
          this.SetMarkerFormActivePage(markerDetails, activePageDescription);
          ShowDetailsWindow(markerDetails);
        }

        // Set the task bar button.
        //
        if (!CustomTaskBar.buttonMarkers.Checked)
        {
          CustomTaskBar.buttonMarkers.Checked = true;
        }
      }
    }

    /// <summary>
    /// Maps a page description onto one of the form's menu buttons. A null or empty description
    /// becomes "ScoringPage" when a scoring mode is active, and stays as passed otherwise.
    /// "EditPage" checks btnMenu2 and "ScoringPage" checks btnMenu4. Any other string, including an
    /// empty one, and null both check btnMenu1. For example, an empty description with no scoring
    /// mode selects btnMenu1.
    /// </summary>
    private void SetMarkerFormActivePage(CfmDetailsFormMarkers details, String pageDescription)
    {
      String useDescription = pageDescription;
      if (String.IsNullOrEmpty(useDescription))
      {
        if ((this.stateController != null) && (this.stateController.Data != null)
          && (this.stateController.Data.ScoringMode != ECfmScoringMode.None))
        {
          useDescription = "ScoringPage";
        }
      }

      // If we actually have page description...
      //
      if (!Object.ReferenceEquals(useDescription, null))
      {
        switch (useDescription)
        {
          case "EditPage":
            {
              details.btnMenu2.Checked = true;
              break;
            }

          case "ScoringPage":
            {
              details.btnMenu4.Checked = true;
              break;
            }

          default:
            {
              // Default is "1" (Markers-Edit)
              details.btnMenu1.Checked = true;
              break;
            }
        }
      }
      else
      {
        // Default is "1" (Markers-Edit)
        details.btnMenu1.Checked = true;
      }
    }

    /// <summary>
    /// Opens the Report Form and goes into the "File" upload section.
    /// </summary>
    public void ShowReportFormFilePage()
    {
      // Close the details window if showing already.
      //
      this.CloseDetailsWindow();

      // Always create a new form.
      //
      CfmDetailsFormReport detailsReport = new CfmDetailsFormReport(stateController, this);
      // The report form opens on its second menu page and already expanded.
      detailsReport.RelatedControl = CustomTaskBar.buttonReports;
      detailsReport.btnMenu2.Checked = true;
      detailsReport.IsExpanded = true;

      // Create the new details window and show it.
      //               
      this.ShowDetailsWindow(detailsReport);
    }

    /// <summary>
    /// CustomTaskBar must be set, because its button checks are cleared once the base has closed
    /// the form.
    /// </summary>
    public override void CloseDetailsWindow()
    {
      // Close the form.
      //
      base.CloseDetailsWindow();

      // Clear the check buttons.
      //
      CustomTaskBar.ClearButtonChecks();
    }


    /// <summary>
    /// Any open help form is toggled. Otherwise the help mode comes from the last detected BPC
    /// transition setting, parsed ignoring case. BPC1 to BPC5 map to the matching help modes. Any
    /// other value, or a string Enum.Parse rejects (null, empty or an unknown name), leaves the
    /// generic BPC mode.
    /// </summary>
    private void buttonBPCIndicator_Click(object sender, EventArgs e)
    {
      // If details window is already shown for BPC, just toggle it.
      //
      if ((DetailsWindow != null) && (DetailsWindow is CfmDetailsFormHelp))
      {
        // Toggle the already-shown details form.
        //
        DetailsWindow.Toggle();
        return;
      }
      var helpMode = CfmDetailsFormHelp.EHelpMode.BPC;

      string enumBpcString = CommonUserSettings.LastBpcTransitionDetected;

      ECfmScoringEventType enumBPC;
      try
      {
        enumBPC = (ECfmScoringEventType)Enum.Parse(typeof(ECfmScoringEventType), enumBpcString, true);
        switch (enumBPC)
        {
          case ECfmScoringEventType.BPC1:
            helpMode = CfmDetailsFormHelp.EHelpMode.BPC1;
            break;
          case ECfmScoringEventType.BPC2:
            helpMode = CfmDetailsFormHelp.EHelpMode.BPC2;
            break;
          case ECfmScoringEventType.BPC3:
            helpMode = CfmDetailsFormHelp.EHelpMode.BPC3;
            break;
          case ECfmScoringEventType.BPC4:
            helpMode = CfmDetailsFormHelp.EHelpMode.BPC4;
            break;
          case ECfmScoringEventType.BPC5:
            helpMode = CfmDetailsFormHelp.EHelpMode.BPC5;
            break;
          default:
            break;
        }
      }
      catch (Exception)
      {
      }

      // Create the new details window and show it.
      //
      CfmDetailsFormHelp helpDetails = new CfmDetailsFormHelp(stateController, this, helpMode);
      // The form is tied to the help button, so cancelling it unchecks that button.
      helpDetails.RelatedControl = CustomTaskBar.buttonHelp;

      //BPC
      bool playSound = false;
      bool enableClinicalAlerts = CfmShared.SharedSettings.CommonUserSettings.EnableBPCClinicalAlerts;
      // The alert is started with sound turned off, as in the OBM help path.
      helpDetails.InitiateAudibleAlert(playSound);

      ShowDetailsWindow(helpDetails);
    }

    #endregion
  }
}
