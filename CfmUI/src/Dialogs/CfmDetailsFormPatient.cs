/*
 * Lists the server's open studies, keeping only those whose lifetime flag is Session, and shows
 * the selected study's patient data in an editor whose accepted edits go back to the server
 * through the state controller. The open button reads its current action from its Tag. Open calls
 * SelectCurrentStudy in a retry loop. On success it swaps the list for a loading progress control,
 * and that control's completion handler closes the form and reports the result. A tabbed area
 * holds the patient editor, a snapshot list with preview, copy, print and delete, and three
 * detector lists. Helper methods keep the filter buttons and the open button in step with the
 * list, and OnClosed saves the list layout that OnLoad restores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CfmUI.Containers;
using NLog;
using CfmShared.Data;
using CfmShared.SharedSettings;
using CfmShared.Streams;
using CfmUI.CustomControls;
using CfmUI.DataModel;
using CfmUI.Forefront;
using ZalrorioUIControls.DateTimePicker;
using System.Drawing.Printing;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    //this is the very first form shown in the application user interface
    //once operator identification has been chosen (patient selection task)
    //it shows all studies currently open in the CFM server, along with their properties in a grid
    //operators should be able to resume and close existing studies
    //in case there are no studies running, operators should be able to create a new study
    public class CfmDetailsFormPatient : CfmDetailsFormConnected
    {
        #region instance variables

        /// <summary>
        /// Holds a value only from a successful open in OnButtonOpenActionOpen until
        /// loadingProgress_LoadingCompleted sets it back to null. OnButtonOpenActionCancelLoad
        /// reads it directly and so depends on that window.
        /// </summary>
        CfmStudyLoadingProgress loadingProgress;
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static and shared by every instance. The static constructor fills it, and the
        /// ButtonOpenAction setter reads it to choose the open button's text for the action being
        /// set.
        /// </summary>
        protected static Dictionary<EButtonOpenAction, string> buttonOpenLabels;
        /// <summary>
        /// Scratch value for the snapshot selection handler. It keeps the preview scroll position
        /// read before a new image is set, so the same position can be written back afterwards.
        /// </summary>
        protected int previewPosition;

        #endregion

        #region static constructor

        /// <summary>
        /// Runs once, before either instance constructor, so the label map is complete by the time
        /// a constructor assigns ButtonOpenAction and the setter looks up a label.
        /// </summary>
        static CfmDetailsFormPatient()
        {
            // Filled once per type, with one label per EButtonOpenAction value. A new enum value
            // must be added here as well.
            buttonOpenLabels = new Dictionary<EButtonOpenAction, string>();
            buttonOpenLabels.Add(EButtonOpenAction.Open, Properties.Resources.CfmDetailsFormPatientButonOpen_Open);
            buttonOpenLabels.Add(EButtonOpenAction.CancelLoad, Properties.Resources.CfmDetailsFormPatientButonOpen_CancelLoad);
            buttonOpenLabels.Add(EButtonOpenAction.CancelConnect, Properties.Resources.CfmDetailsFormPatientButonOpen_CancelConnect);
        }

        #endregion

        #region contructors

        /// <summary>
        /// Configurate UI according to CfmSettings.Setup
        /// This function change the 'Enabled' flag and when 'Enabled' equals false the detector will not be shown 
        /// in the UI.
        /// </summary>
        private void ApplyConfiguration() 
        {
            // Detector tabs are enabled or disabled by the shared settings.
            btnInfo3.Enabled = CommonGlobalSettings.ActivatedIBIDetector;
            btnInfo4.Enabled = CommonGlobalSettings.ActivatedNSZDetector;
            btnInfo5.Enabled = CommonGlobalSettings.ActivatedBPCDetector;
        }

        /// <summary>
        /// initial constructor for a details form, automatically called by the designer
        /// don't remove unless you know what you are doing
        /// </summary>
        public CfmDetailsFormPatient() : base()
        {
            // InitializeComponent must come first: ApplyConfiguration and the ButtonOpenAction
            // setter use controls it creates. This constructor stops after these three steps. It
            // subscribes no editor or picker events, sets no stream ids and gives the list no
            // filter name.
            InitializeComponent();
            ApplyConfiguration();
            ButtonOpenAction = EButtonOpenAction.Open;
        }

        /// <summary>
        /// constructor for a details form
        /// </summary>
        /// <param name="stateController">the state controller object, identifies the UI context within client application settings</param>
        /// <param name="parentControl">the main frame control, identifies the container where the dialog resides</param>
        public CfmDetailsFormPatient(CfmUIStateController stateController, CfmMain parentControl) : base(stateController, parentControl)
        {
            // Same order as the parameterless constructor. Controls must exist before
            // ApplyConfiguration, the ButtonOpenAction setter and the event subscriptions below
            // touch them.
            InitializeComponent();
            ApplyConfiguration();
            ButtonOpenAction = EButtonOpenAction.Open;
            // Accepting edits in the patient panel sends them to the server through
            // CustomOnAcceptEvent.
            customPatientInformationEdit.OnAcceptEvent += new EventHandler(CustomOnAcceptEvent);
            // The editor reports which field was entered as an integer index.
            // cfmEnterFieldEvent_Handler uses it to choose the date picker, the time picker or the
            // keyboard page.
            customPatientInformationEdit.cfmEnterFieldEvent += new EventHandler<CfmShared.Helpers.CfmSingleParameterEventArgs<int>>(cfmEnterFieldEvent_Handler);
            // GetLocationPolicy is virtual and is called while the object is still being built, so
            // an override in a derived edition runs before that edition's own constructor body.
            customPatientInformationEdit.SetLocationPolicy(GetLocationPolicy());

            // These stream ids tell each list which server stream it shows.
            this.containerCfmDiscreteElementsListSnapshot.TargetStreamId = "StudySnapshots";
            this.containerCfmDiscreteElementsListIBI.TargetStreamId = "DetectorIBI";
            this.containerCfmDiscreteElementsListNSZ.TargetStreamId = "DetectorNSZ";
            this.containerCfmDiscreteElementsListBPC.TargetStreamId = "CompoundBPC";

            // The pickers sit in panels that ShowKeyboardPanel reveals. Their change events hand
            // each picked date or time straight back to the patient editor.
            this.datePicker.SelectedDateChanged += new EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(datePicker_SelectedDateChanged);
            this.timePicker.SelectedTimeChanged += new EventHandler<ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs>(timePicker_SelectedTimeChanged);

            // Names the stored session filter this list uses. The filter wizard receives the same
            // name.
            this.openStudies.SessionFilterName = "SessionFilter_PatientOpen";
        }
        #endregion
        #region public interface 


        /// <summary>
        /// True only when the menu pane shows panelbtnMenu3, the page that holds the info tab
        /// buttons and the patient editor. It does not check which info tab inside that page is
        /// selected.
        /// </summary>
        private bool IsStudyInfoOpenForEdit()
        {
            return multiPaneControlMenu.SelectedPage == panelbtnMenu3;
        }
        /// <summary>
        /// Called by the base class with each new study list. It refreshes the list, refreshes the
        /// patient fields unless they are being edited, and then brings the filter and open buttons
        /// up to date.
        /// </summary>
        protected override void OnStudiesListChanged(CfmEventArgsStudiesList e)
        {
            // Only studies whose lifetime flag is Session are listed. Archived studies and studies
            // restored for viewing are left out.
            openStudies.SetStudies(e.StudiesList
                    , (studyInfo) => studyInfo.StudyFlags.LifetimeFlag == ECfmStudyFlagLifetime.Session); //all patients, only true sessions (not archived, and not restored for viewing)

            // While the study info page is open for editing, server updates must not overwrite
            // what the operator is typing.
            if (!IsStudyInfoOpenForEdit())
                SetStudyInformation(this.stateController.Data.SelectedStudyInfo);

            // Must follow SetStudies, because filter button visibility depends on the list's
            // ItemCount. For example, a list going from zero studies to two makes both filter
            // buttons visible.
            UpdateButtonStateOpenPage();
        }

        /// <summary>
        /// Adds nothing to the base behaviour: the base handler runs unchanged.
        /// </summary>
        protected override void MainMenuCheckedChanged(object sender, EventArgs e)
        {
            base.MainMenuCheckedChanged(sender, e);
        }

        #endregion


        #region UI events

        /// <summary>
        /// The designer wires this to both Click and CheckedChanged, so one press can run it twice.
        /// Both runs pass the same Checked value, and the panel ends in the same state.
        /// </summary>
        private void buttonPreview_CheckedChanged(object sender, EventArgs e)
        {
            ShowKeyboardPanel(buttonPreview.Checked, KEYBOARD_CTL_PAGES.PAGE_PREVIEW);
        }
        #endregion

        /// <summary>
        /// Open selects and loads the chosen study, CancelLoad cancels the load in progress, and
        /// CancelConnect only disables the button. The value is stored boxed in buttonOpen.Tag.
        /// </summary>
        protected enum EButtonOpenAction
        {
            Open,
            CancelLoad,
            CancelConnect
        }

        protected EButtonOpenAction ButtonOpenAction
        {
            // The open button's Tag holds the current action. Both constructors set it before any
            // read, because unboxing a null Tag would throw.
            get { return (EButtonOpenAction)this.buttonOpen.Tag; }
            // Tag and Text always change together here, so the stored action and the visible label
            // cannot drift apart. Enabled state and colours are left to
            // UpdateOpenPageBottomButton.
            set
            {
                this.buttonOpen.Tag = value;
                // Every EButtonOpenAction value needs a label in buttonOpenLabels. A missing one
                // throws KeyNotFoundException.
                this.buttonOpen.Text = buttonOpenLabels[value];
            }
        }

        /// <summary>
        /// Maps each UI state to the menu buttons that may be used. Any state tag not listed
        /// throws, so a new state must be added here.
        /// </summary>
        protected override void AdjustToCurrentUIState(ECfmUIStateTag currentUIStateTag)
        {
            switch (currentUIStateTag)
            {
                // ExitingApplication shares the NoStudy layout, so menu buttons 1 and 2 stay
                // usable and button 2 is checked even while the application is exiting.
                case ECfmUIStateTag.NoStudy:
                case ECfmUIStateTag.ExitingApplication:
                    this.btnMenu1.Enabled = true;
                    this.btnMenu2.Enabled = true;
                    this.btnMenu3.Enabled = false;
                    this.btnMenu4.Enabled = false;
                    this.btnMenu2.Checked = true;
                    break;
                // Every menu button is off during loading, which leaves the open button, now a
                // cancel button, as the only action on this page.
                case ECfmUIStateTag.Loading:
                    this.btnMenu1.Enabled = false;
                    this.btnMenu2.Enabled = false;
                    this.btnMenu3.Enabled = false;
                    this.btnMenu4.Enabled = false;
                    // Only the Loading state changes the open button's action.
                    // OnConnectorStateMediumPresent sets it back to Open.
                    this.ButtonOpenAction = EButtonOpenAction.CancelLoad;
                    break;
                // Without sampling, menu buttons 3 and 4 are both usable. The sampling group below
                // differs only in keeping button 4 disabled.
                case ECfmUIStateTag.NotSamplingNavigation:
                case ECfmUIStateTag.NotSamplingPlayback:
                    this.btnMenu1.Enabled = false;
                    this.btnMenu2.Enabled = false;
                    this.btnMenu3.Enabled = true;
                    this.btnMenu4.Enabled = true;
                    this.btnMenu3.Checked = true;
                    break;
                // All four sampling states share one layout: only menu button 3 is enabled, and it
                // is checked.
                case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                case ECfmUIStateTag.SamplingLive:
                case ECfmUIStateTag.SamplingNavigation:
                case ECfmUIStateTag.SamplingPlayback:
                    this.btnMenu1.Enabled = false;
                    this.btnMenu2.Enabled = false;
                    this.btnMenu3.Enabled = true;
                    this.btnMenu4.Enabled = false;
                    this.btnMenu3.Checked = true;
                    break;
                default:
                    throw new ApplicationException("Unexpected UI state passed to AdjustToCurrentUIState in CfmDetailsFormPatient" + currentUIStateTag.ToString());
            }

            // Runs after every handled state. The open button's colour and image then follow the
            // action, including the CancelLoad set by the Loading case.
            UpdateButtonStateOpenPage();
        }


        /// <summary>
        /// Runs when loading finishes or is cancelled. It removes the progress control and shows
        /// the list again, then closes this form with Cancel. Only after that does it hand the
        /// result to the state controller and raise the curtains.
        /// </summary>
        private void loadingProgress_LoadingCompleted(object sender, CfmShared.Helpers.CfmTwoParametersEventArgs<DataModel.ECfmLoadingCompletedResult, Exception> e)
        {
            // The progress control was added to openStudies.Parent when loading started, so it is
            // removed from that same collection. The list is shown again below.
            if (this.openStudies.Parent != null)
                this.openStudies.Parent.Controls.Remove(this.loadingProgress);
            this.loadingProgress.Parent = null;
            // Clearing the field ends the window in which OnButtonOpenActionCancelLoad can use the
            // progress control.
            this.loadingProgress = null;
            this.openStudies.Visible = true;

            this.DialogResult = DialogResult.Cancel;
            this.Close();

            // e.Parameter1 carries the completion result and e.Parameter2 an exception. Both go to
            // the state controller unchanged.
            this.stateController.ReportLoadingCompleted(e.Parameter1, e.Parameter2);
            this.stateController.Data.MainFrameControl.CurtiansUp();
        }

        private void InfoCheckedChanged(object sender, EventArgs e)
        {
            // btnInfo1 and btnInfo2 are wired to both Click and CheckedChanged, while btnInfo3 to
            // btnInfo5 use Click only. The handler may therefore run twice for one press, and
            // every step below must tolerate repeats.
            RadioButton btn = (RadioButton)sender;
            // An unchecked event, from the button losing its check, skips the page lookup. The
            // page checks further down still run against whatever page is currently selected.
            if (btn.Checked)
            {
                // Pages are found by naming convention: btnInfo2 selects the page named
                // panelbtnInfo2. Renaming a button or its page breaks the lookup, and the page
                // then stays unchanged.
                string panelname = "panel" + btn.Name;
                // Scans the pages in multiPaneControlInfo.Controls in order and stops at the first
                // name match. With no match, SelectedPage keeps its previous value.
                for (int i = 0; i < multiPaneControlInfo.Count; i++)
                {
                    if (multiPaneControlInfo.Controls[i].Name == panelname)
                    {
                        multiPaneControlInfo.SelectedPage = (RENTAVIA.WinForms.MultiPanel.MultiPanePage)multiPaneControlInfo.Controls[i];
                        break;
                    }
                }
                // Any tab change hides the keyboard panel, so a date or time picker opened from
                // the patient editor does not stay on screen over another tab.
                ShowKeyboardPanel(false);
            }
            
            // These checks run on every call, whether or not a button became checked. Only the
            // snapshot page shows the multiple selection button.
            if (multiPaneControlInfo.SelectedPage == this.panelbtnInfo1)
            {
                this.buttonEnableMultipleSelection.Visible = false;
            }

            if (multiPaneControlInfo.SelectedPage == this.panelbtnInfo2)
            {
                // Each list gets the state controller only when its page is first shown. Until
                // then its StateController is null from the designer.
                this.containerCfmDiscreteElementsListSnapshot.StateController = this.stateController;
                this.buttonEnableMultipleSelection.Visible = true;
                // Brings the snapshot buttons in line with the current selection when the snapshot
                // page appears.
                UpdateButtons();
            }

            if (multiPaneControlInfo.SelectedPage == this.panelbtnInfo3)
            {
                this.containerCfmDiscreteElementsListIBI.StateController = this.stateController;
                this.buttonEnableMultipleSelection.Visible = false;
            }

            if (multiPaneControlInfo.SelectedPage == this.panelbtnInfo4)
            {
                this.containerCfmDiscreteElementsListNSZ.StateController = this.stateController;
                this.buttonEnableMultipleSelection.Visible = false;
            }

            if (multiPaneControlInfo.SelectedPage == this.panelbtnInfo5)
            {
                this.containerCfmDiscreteElementsListBPC.StateController = this.stateController;
                this.buttonEnableMultipleSelection.Visible = false;
            }
        }


        /// <summary>
        /// After the base expansion logic, restores the preview panel that a collapse would have
        /// hidden, but only when the snapshot tab with preview is still current.
        /// </summary>
        protected override void OnExpanded()
        {
            base.OnExpanded();
            // The preview keyboard panel comes back only when all three hold: the session menu
            // page, the snapshot tab and the preview button are active.
            if (multiPaneControlMenu.SelectedPage == this.panelbtnMenu3)
                if (multiPaneControlInfo.SelectedPage == this.panelbtnInfo2)
                    if (buttonPreview.Checked == true)
                        this.ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_PREVIEW);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // When btnInfo1 was not checked yet, setting Checked raises CheckedChanged.
            // InfoCheckedChanged then selects the patient page, replacing the snapshot page the
            // designer selected.
            this.btnInfo1.Checked = true;

            // The guard covers a form built without a state controller, such as one made by the
            // parameterless constructor.
            if (this.stateController != null)
            {
                CfmStudyInfo info = this.stateController.Data.SelectedStudyInfo;
                this.SetStudyInformation(info);
            }
            
            // Restores the list layout saved in OnClosed. SortColumn applies the restored order.
            this.openStudies.InfoPanelHeight = CommonUserSettings.PatientInfoPanelHeight;
            this.openStudies.Sorting = CommonUserSettings.PatientInfoSortOrder;
            this.openStudies.SortedColumn = CommonUserSettings.PatientInfoSortColumn;
            // Session filter clicks in the list keep buttonEnableSessionFilter in step with the
            // list's own state.
            this.openStudies.SortColumn();

            //register user filter click
            this.openStudies.ButtonEnableSessionFilterClick += new EventHandler<CfmListOfStudiesContainer.ConfigSessionFilterEventArg>(listOfStudies_ButtonEnableSessionFilterClick);
        }

        /// <summary>
        /// The state tag is read on every call, so the answer follows the state at that moment. The
        /// returned handler is the one the close session button also uses.
        /// </summary>
        protected override EventHandler GetCloseStudyDelegate()
        {
            // A null delegate means no close button is offered. That happens when no study is
            // open.
            if (this.stateController.CurrentState.StateTag == ECfmUIStateTag.NoStudy)
                return null; //no study - no close button 
            else
                return closeSession_Click;
        }

        /// <summary>
        /// Called when the list changes, on load, after a successful open and on reconnect. It is
        /// also called with the previous values when the server rejects an edit.
        /// </summary>
        public void SetStudyInformation(CfmStudyInfo study)
        {

            // A null study clears every field, and date and time of birth become null.
            if (study == null)
            {
                this.customPatientInformationEdit.RecordId = String.Empty;
                this.customPatientInformationEdit.StudyId = String.Empty;
                this.customPatientInformationEdit.FirstName = String.Empty;
                this.customPatientInformationEdit.LastName = String.Empty;
                this.customPatientInformationEdit.WeightBirth = String.Empty;
                this.customPatientInformationEdit.WeightCurrent = String.Empty;
                this.customPatientInformationEdit.GestationalAge = String.Empty;
                this.customPatientInformationEdit.ClinicianInitials = String.Empty;
                this.customPatientInformationEdit.Comment = String.Empty;
                this.customPatientInformationEdit.Gender = String.Empty;
                this.customPatientInformationEdit.DateOfBirth = null;
                this.customPatientInformationEdit.TimeOfBirth = null;
            }

            else
            {
                this.customPatientInformationEdit.RecordId = study.RecordId;
                this.customPatientInformationEdit.StudyId = study.StudyId;
                this.customPatientInformationEdit.FirstName = study.FirstName;
                this.customPatientInformationEdit.LastName = study.LastName;
                this.customPatientInformationEdit.WeightBirth = study.WeightBirth;
                this.customPatientInformationEdit.WeightCurrent = study.WeightCurrent;
                this.customPatientInformationEdit.GestationalAge = study.GestationalAge;
                this.customPatientInformationEdit.ClinicianInitials = study.ClinicianInitials;
                this.customPatientInformationEdit.Comment = study.Comment;
                this.customPatientInformationEdit.Gender = study.Gender;

                // Both parts are nullable, so a study without a recorded birth date or time shows
                // empty pickers rather than a default value.
                DateTime? dof;
                DateTime? tob;
                // The stored birth date and time are turned into local time before they are shown.
                study.GetDateTimeOfBirthInLocalTime(out dof, out tob);

                this.customPatientInformationEdit.DateOfBirth = dof;
                this.customPatientInformationEdit.TimeOfBirth = tob;
            }
            // Runs on both paths, after every field has been assigned, so the editor receives the
            // complete set of values at once.
            customPatientInformationEdit.Accept();
        }

   
        /// <summary>
        /// Wired to buttonCloseSession and also handed out by GetCloseStudyDelegate. Both routes
        /// lead to the same CloseStudy call.
        /// </summary>
        private void closeSession_Click(object sender, EventArgs e)
        {
            this.stateController.CloseStudy();
        }

        /// <summary>
        /// Wired to buttonCreateStudy on the New page. All the work is in the virtual
        /// CreateStudyInContext, which does nothing in this class.
        /// </summary>
        private void createStudy_Click(object sender, EventArgs e)
        {
            this.CreateStudyInContext();
        }

        protected virtual void CreateStudyInContext()
        {
            //implemented by inherited client editions
        }

        /// <summary>
        /// Derived editions can override this. The value is passed to the patient editor in the
        /// constructor.
        /// </summary>
        protected virtual ECfmLocationPolicy GetLocationPolicy()
        {
            return ECfmLocationPolicy.AllowDemographicOverride;
        }

        /// <summary>
        /// The action is read once from the Tag and only that handler runs. The default throws,
        /// because each of the three enum values has its own case.
        /// </summary>
        private void openOpen_Click(object sender, EventArgs e)
        {
            EButtonOpenAction action = this.ButtonOpenAction;
            switch (action)
            {
                case EButtonOpenAction.Open:
                    this.OnButtonOpenActionOpen();
                    break;
                case EButtonOpenAction.CancelLoad:
                    this.OnButtonOpenActionCancelLoad();
                    break;
                case EButtonOpenAction.CancelConnect:
                    this.OnButtonOpenActionCancelConnect();
                    break;
                default:
                    throw new ApplicationException("Unexpected buttonOpen action on click");
            }
        }

        protected void OnButtonOpenActionCancelConnect()
        {
            // Disables the button only. No other step is taken here.
            this.buttonOpen.Enabled = false;
        }

        protected void OnButtonOpenActionCancelLoad()
        {
            // Cancel the load in progress. loadingProgress exists only between a successful open
            // and its completion handler.
            this.loadingProgress.CancelLoading();
        }

        /// <summary>
        /// Derived editions can override this. The subscription type is passed to
        /// SelectCurrentStudy when a study is opened.
        /// </summary>
        protected virtual ECfmStudyDataSubscriptionType ClientSubscriptionType
        {
            get { return ECfmStudyDataSubscriptionType.AcquisitionNetworkStreams; }
        }
      
        protected void OnButtonOpenActionOpen()
        {
            // With nothing selected the method returns before lowering the curtains, so no curtain
            // state needs restoring.
            if (this.openStudies.SelectedItems.Count == 0)
                return;

            // The curtains go down before the attempt. Choices 1 and 2 raise them below. On
            // success (-1) they stay down until loadingProgress_LoadingCompleted raises them after
            // loading ends.
            this.stateController.Data.MainFrameControl.CurtiansDown();
            // The list is built with MultiSelect false, so the first selected item is the only
            // one. Its Tag must hold a CfmStudyInfo, or the cast throws.
            CfmStudyInfo openStudyInfo = (CfmStudyInfo)this.openStudies.SelectedItems[0].Tag;
            int localOption;
            // Retry loop for opening the selected study. -1 means the study was selected, and 0 is
            // the first dialog choice ("repeat"), which tries SelectCurrentStudy again. Any other
            // choice leaves the loop, and the switch below handles it.
            do 
            {
                // Reset on every pass, so a success after retries still leaves -1. Example: the
                // first attempt fails and the operator picks 0, the second attempt succeeds, the
                // loop ends and case -1 runs.
                localOption = -1;
                // The study's Guid, the current location address and port, and the subscription
                // type from ClientSubscriptionType are passed on each attempt.
                if (!this.stateController.SelectCurrentStudy(openStudyInfo.Guid, this.stateController.Data.CurrentLocationAddressAndPort, true, ClientSubscriptionType))
                {
                    // The form stays hidden while the choice dialog runs. Only case -1 makes it
                    // visible again, and choice 1 closes it instead.
                    this.Visible = false;
                    localOption = CfmWizard.ShowMultichoice(Properties.Resources.OpenStudyErrorHeader, Properties.Resources.OpenStudyErrorQuestion, this.stateController,
                        new string[] { Properties.Resources.OpenStudyErrorChoiceRepeat, Properties.Resources.OpenStudyErrorChoiceBackToUI, Properties.Resources.OpenStudyErrorExitApplication });
                }
            } while (localOption == 0);

            // Only -1, 1 and 2 can reach here. Choice 0 never leaves the loop, so the case for 0
            // and the default both throw.
            switch (localOption)
            {
                case -1:
                    this.Visible = true;
                    // Fills the editor from the study the controller now reports as selected,
                    // before the list is emptied.
                    SetStudyInformation(this.stateController.Data.SelectedStudyInfo);
                    // The studies list is emptied and hidden so the loading progress control can
                    // sit in its place. Hiding it fires VisibleChanged, which hides the session
                    // filter buttons.
                    this.openStudies.SetStudies(null, null);
                    this.openStudies.Visible = false;
                    UpdateButtonStateOpenPage();
                    // The progress control gets buttonOpen. Loading switches the UI state to
                    // Loading, and that turns the button into CancelLoad.
                    this.loadingProgress = new CfmStudyLoadingProgress(this.stateController,
                        this.buttonOpen);
                    // Centred horizontally in the list's parent, 100 px from the top. For example,
                    // a parent 800 px wide and a control 300 px wide put it at x = 250.
                    this.loadingProgress.Location = new Point((openStudies.Parent.Width - loadingProgress.Width) / 2, 100);
                    // Added to the list's parent rather than to this form, so the completion
                    // handler can remove it from openStudies.Parent.Controls.
                    this.openStudies.Parent.Controls.Add(this.loadingProgress);
                    loadingProgress.Parent = this.openStudies.Parent;
                    loadingProgress.BringToFront();
                    // Subscribed before StartLoading, so a completion raised during or right after
                    // the start still reaches the handler.
                    loadingProgress.LoadingCompleted += new EventHandler<CfmShared.Helpers.CfmTwoParametersEventArgs<ECfmLoadingCompletedResult, Exception>>(loadingProgress_LoadingCompleted);
                    // Pending window messages are processed so the hidden list and the new
                    // progress control are painted before loading starts.
                    Application.DoEvents();
                    loadingProgress.StartLoading();
                    break;
                case 0:
                    throw new ApplicationException("Wrong failure recovery choice 0");
                case 1:
                    // Closes this form with Cancel and raises the curtains. The study is not
                    // opened.
                    this.DialogResult = DialogResult.Cancel;
                    this.stateController.Data.MainFrameControl.CurtiansUp();
                    Close();
                    break;
                case 2:
                    // The curtains come up before the exit request, so they are not left down if
                    // the exit needs the main frame.
                    this.stateController.Data.MainFrameControl.CurtiansUp();
                    this.stateController.ExitApplication();
                    break;
                default:
                    throw new ApplicationException("Wrong failure recovery choice " + localOption);
            }
        }

        /// <summary>
        /// Handler for the editor's OnAcceptEvent. It builds updated study info from every editor
        /// field and sends it to the server in one update.
        /// </summary>
        void CustomOnAcceptEvent(object sender, EventArgs e)
        {
            // Edits go onto a copy with the same study origin. The old object stays unchanged so
            // the fields can be reverted.
            CfmStudyInfo oldStudyInfo = this.stateController.Data.SelectedStudyInfo;
            // A selected study is a precondition: Copy is called on it directly. Only a null copy
            // result takes the closing branch below.
            CfmStudyInfo newStudyInfo = oldStudyInfo.Copy(true, oldStudyInfo.StudyOrigin, false); //with the same study origin as the original 
            if (newStudyInfo != null)
            {
                newStudyInfo.RecordId = customPatientInformationEdit.RecordId;
                newStudyInfo.StudyId = customPatientInformationEdit.StudyId;
                newStudyInfo.FirstName = customPatientInformationEdit.FirstName;
                newStudyInfo.LastName = customPatientInformationEdit.LastName;
                newStudyInfo.WeightBirth = customPatientInformationEdit.WeightBirth;
                newStudyInfo.WeightCurrent = customPatientInformationEdit.WeightCurrent;
                newStudyInfo.GestationalAge = customPatientInformationEdit.GestationalAge;
                newStudyInfo.ClinicianInitials = customPatientInformationEdit.ClinicianInitials;
                newStudyInfo.Comment = customPatientInformationEdit.Comment;
                newStudyInfo.Gender = customPatientInformationEdit.Gender;
                // Date and time of birth are passed together as two nullable parts, matching the
                // split read by GetDateTimeOfBirthInLocalTime.
                newStudyInfo.SetDateTimeOfBirth(customPatientInformationEdit.DateOfBirth, customPatientInformationEdit.TimeOfBirth);
                
                // If the server rejects the update, the fields show the old values again.
                if (!this.stateController.UpdateStudyInfo(newStudyInfo))
                    SetStudyInformation(oldStudyInfo);

            }
            else
            {
                // A failed copy closes the form without sending anything.
                Close();
            }
        }

        /// <summary>
        /// The three values saved here are read back in OnLoad, so the next instance of this form
        /// restores the same sort and panel height.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            //save current settings
            CommonUserSettings.PatientInfoSortOrder = this.openStudies.Sorting;
            CommonUserSettings.PatientInfoSortColumn = this.openStudies.SortedColumn;
            CommonUserSettings.PatientInfoPanelHeight = this.openStudies.InfoPanelHeight;

            // The base runs after saving, while openStudies still holds its current state.
            base.OnClosed(e);
        }

        private void buttonCopyToUsb_Click(object sender, EventArgs e)
        {
            // The selection is copied first, so the wizard works on a fixed list of snapshots.
            List<CfmDiscreteStreamElementEnvelopeSnapshot> items = new List<CfmDiscreteStreamElementEnvelopeSnapshot>();

            // The foreach casts each selected item to the snapshot envelope type. Any other item
            // type throws InvalidCastException.
            foreach (CfmDiscreteStreamElementEnvelopeSnapshot item in this.containerCfmDiscreteElementsListSnapshot.SelectedItems)
            {
                items.Add(item);

            }

            // The form is hidden and the curtains lowered while the modal wizard runs. Both are
            // restored after ShowDialog returns.
            this.Hide();

            this.stateController.Data.MainFrameControl.CurtiansDown();

            // The copy tab receives the current location address and port along with the
            // snapshots. The print tab below receives only the snapshots.
            CfmReportTab tabCopy = new CfmReportTabCopySnapshot(items, stateController.Data.CurrentLocationAddressAndPort);
           
            CfmWizard wizard = new CfmWizard(tabCopy);

            // ShowDialog blocks until the wizard closes, and the main frame's parent form owns it,
            // so the restore steps below run only afterwards.
            wizard.ShowDialog(this.stateController.Data.MainFrameControl.ParentForm);

            this.Show();
            this.stateController.Data.MainFrameControl.CurtiansUp();
        }

        /// <summary>
        /// Same sequence as copy: collect the selected snapshots, hide the form, lower the
        /// curtains, run the wizard modally, then show the form and raise the curtains.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            List<CfmDiscreteStreamElementEnvelopeSnapshot> items = new List<CfmDiscreteStreamElementEnvelopeSnapshot>();

            foreach (CfmDiscreteStreamElementEnvelopeSnapshot item in this.containerCfmDiscreteElementsListSnapshot.SelectedItems)
            {
                items.Add(item);
            }

            this.Hide();
           
            this.stateController.Data.MainFrameControl.CurtiansDown();

            // The print tab is given the fixed list built above.
            CfmReportTab tabDetail = new CfmReportTabPrintSnapshot(items);        

            CfmWizard wizard = new CfmWizard(tabDetail);
            wizard.ShowDialog(this.stateController.Data.MainFrameControl.ParentForm);

            this.Show();
            this.stateController.Data.MainFrameControl.CurtiansUp();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Owned by this form and modal. It asks for confirmation before anything is sent to
            // the server.
            CfmMessageBox msg = new CfmMessageBox("  ", Properties.Resources.PermanentlyDeleteSnapshotsText,
                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning, this);

            msg.ShowDialog();

            // Any answer other than Yes leaves the snapshots untouched.
            if (msg.DialogResult == DialogResult.Yes)
            {
                List<CfmStreamSnapshots> snapshots = new List<CfmStreamSnapshots>();

                foreach (CfmDiscreteStreamElementEnvelopeSnapshot item in this.containerCfmDiscreteElementsListSnapshot.SelectedItems)
                {
                    // item.Data is the underlying stream snapshot that the server delete works on.
                    snapshots.Add(item.Data);
                }

                // Confirming with nothing selected sends no delete.
                if (snapshots.Count > 0)
                    DeleteSnapshot(snapshots.ToArray());
            }

        }

        /// <summary>
        /// Repeats the empty check made by the caller, so it can also be called with null or an
        /// empty array and return quietly.
        /// </summary>
        private void DeleteSnapshot(CfmStreamSnapshots[] snapshots)
        {
            if (snapshots == null || snapshots.Length == 0)
                return;


            CfmDataFrame localDataFrame;

            // One delete call per snapshot. For example, three selected snapshots give three data
            // frames, each keyed at its own interval start, and three DeleteDiscreteStreamItem
            // calls.
            foreach (var item in snapshots)
            {
                // Each snapshot is wrapped in its own data frame, keyed at its interval start, and
                // deleted with a separate call.
                localDataFrame = new CfmDataFrame(item.TimeInterval.Start);
                localDataFrame.AddStreamBuffer(item);
                this.stateController.DeleteDiscreteStreamItem(localDataFrame);
            }
        }
        /// <summary>
        /// Runs on snapshot selection changes and when the snapshot page appears. The preview,
        /// delete and copy buttons need at least one selected snapshot.
        /// </summary>
        private void UpdateButtons()
        {
            if (this.containerCfmDiscreteElementsListSnapshot.SelectedItems.Count > 0)
            {
                // Example: one snapshot selected and no printers installed enables preview, delete
                // and copy but leaves print disabled.
                this.buttonPreview.Enabled = true;                
                this.buttonDelete.Enabled = true;
                this.buttonCopyToUsb.Enabled = true;

                // Printing is offered only when at least one printer is installed.
                this.buttonPrint.Enabled = PrinterSettings.InstalledPrinters.Count > 0;
            }
            else
            {
                // Unchecking preview fires CheckedChanged, which hides the preview keyboard panel.
                this.buttonPreview.Checked = false;
                this.buttonPreview.Enabled = false;
                this.buttonDelete.Enabled = false;
                this.buttonCopyToUsb.Enabled = false;
                this.buttonPrint.Enabled = false;
            }
        }

        /// <summary>
        /// The base runs first. The list is then rebuilt from the location with the same
        /// Session-only filter as OnStudiesListChanged.
        /// </summary>
        protected override void OnConnectorStateMediumPresent()
        {
            base.OnConnectorStateMediumPresent();

            // Reconnection always puts the open button back to Open and reloads the study list
            // straight from the location.
            this.ButtonOpenAction = EButtonOpenAction.Open;
            // The connection must implement ICfmLocationFunctionality, or this cast throws
            // InvalidCastException.
            CfmStudyInfo[] studiesInfo = ((CfmClient.ICfmLocationFunctionality)this.currentLocationConnection).GetStudies();
            this.openStudies.SetStudies(studiesInfo
                    , (studyInfo) => studyInfo.StudyFlags.LifetimeFlag == ECfmStudyFlagLifetime.Session); //all patients, only true sessions (not archived, and not restored for viewing)
            this.SetStudyInformation(this.stateController.Data.SelectedStudyInfo);
            // Runs last, after SetStudies has set ItemCount, which decides whether the filter
            // buttons are shown.
            this.UpdateButtonStateOpenPage();
        }

        private void cfmEnterFieldEvent_Handler(object sender, CfmShared.Helpers.CfmSingleParameterEventArgs<int> e)
        {
            // Field index 1 is the date of birth and 2 the time of birth. Each opens its own
            // picker, preset to the current value. Any other field opens the keyboard.
            switch (e.Parameter)
            {
                case 1: //DateOfBirth
                    // The date picker is preset to the editor's current value, which may be null,
                    // before its panel is shown.
                    this.datePicker.SelectedDate = this.customPatientInformationEdit.DateOfBirth;
                    ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_DATE);
                    break;
                case 2: //TimeOfBirth
                    this.timePicker.SelectedTime = this.customPatientInformationEdit.TimeOfBirth;
                    ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_TIME);
                    break;
                default:
                    ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_KEYBOARD);
                    break;
            }
        }

        /// <summary>
        /// Each date chosen in the picker is handed straight to the editor. The study info is not
        /// changed until the editor accepts.
        /// </summary>
        private void datePicker_SelectedDateChanged(object sender, ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            customPatientInformationEdit.SetDateOfBirthByUser(e.Date);
        }

        /// <summary>
        /// Same for the time of birth: the value goes to the editor, and the study info is not
        /// touched here.
        /// </summary>
        private void timePicker_SelectedTimeChanged(object sender, ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs e)
        {
            customPatientInformationEdit.SetTimeOfBirthByUser(e.Time);

        }

        private void containerCfmDiscreteElementsListIBI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.containerCfmDiscreteElementsListIBI.SelectedItems.Count > 0)
            {
            }
        }

        private void containerCfmDiscreteElementsListNSZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.containerCfmDiscreteElementsListNSZ.SelectedItems.Count > 0)
            {
            }
        }

        private void containerCfmDiscreteElementsListBPC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.containerCfmDiscreteElementsListBPC.SelectedItems.Count > 0)
            {
            }
        }

        //*** User Filter

        private void buttonConfigSessionFilter_Click(object sender, EventArgs e)
        {
            // The first tab receives the list's session filter name, so the wizard works on the
            // filter stored for this list.
            CfmWizard wizard = new CfmWizard(
                new CfmSessionFilterTabSetupFilter(this.openStudies.SessionFilterName),
                new CfmSessionFilterTabSaveFilter(),
                new CfmSessionFilterTabManageFilters());

            this.Hide();
            this.stateController.Data.MainFrameControl.CurtiansDown();
            
            DialogResult result = wizard.ShowDialog(this.stateController.Data.MainFrameControl.ParentForm);
            // Only OK turns the filter on and filters the list again. Any other result only
            // refreshes the template list.
            if (result == DialogResult.OK)
            {
                // Ending the filter wizard with OK turns the filter on if it was off, then filters
                // the list again.
                if (!buttonEnableSessionFilter.Checked)
                {
                    buttonEnableSessionFilter.Checked = true;
                    // The check button and the list are both set here because setting Checked in
                    // code raises no Click, so buttonEnableSessionFilter_Click does not run.
                    this.openStudies.SessionFilterEnabled = true;
                }

                // TemplateListModified is called on both outcomes, so the list sees templates
                // saved or removed in the wizard even without OK.
                this.openStudies.TemplateListModified();
                this.openStudies.FilterStudies(this.openStudies.GetSelectedStudies());
            }
            else
            {
                this.openStudies.TemplateListModified();
            }
            // Curtains come up before the form is shown, the reverse of the copy and print
            // handlers.
            this.stateController.Data.MainFrameControl.CurtiansUp();
            Show();

            // The filtered list may have lost the selected study, so the open button is brought up
            // to date.
            this.UpdateOpenPageBottomButton();
        }

        /// <summary>
        /// Copies the button's check state to the list, filters the list again and refreshes the
        /// open button.
        /// </summary>
        private void buttonEnableSessionFilter_Click(object sender, EventArgs e)
        {
            this.openStudies.SessionFilterEnabled = buttonEnableSessionFilter.Checked;
            this.openStudies.FilterStudies(this.openStudies.GetSelectedStudies());
            this.UpdateOpenPageBottomButton();
        }

        /// <summary>
        /// Raised by the list when its own filter button is clicked. The form's check button then
        /// mirrors the list's SessionFilterEnabled.
        /// </summary>
        void listOfStudies_ButtonEnableSessionFilterClick(object sender, CfmUI.Containers.CfmListOfStudiesContainer.ConfigSessionFilterEventArg e)
        {
            CfmListOfStudiesContainer view = this.openStudies;
            if (view != null)
            {
                buttonEnableSessionFilter.Checked = view.SessionFilterEnabled;
            }
        }

        /// <summary>
        /// Runs on list visibility changes, study list updates, UI state changes and reconnects.
        /// </summary>
        private void UpdateButtonStateOpenPage()
        {
            // The filter buttons show only while the list is visible and has at least one item.
            bool userFilterAvailable = this.openStudies.Visible && this.openStudies.ItemCount > 0;

            buttonEnableSessionFilter.Visible = userFilterAvailable;
            buttonConfigSessionFilter.Visible = userFilterAvailable;
            // The check state is copied from the list even when the buttons are hidden, so the
            // button is correct when it reappears.
            buttonEnableSessionFilter.Checked = this.openStudies.SessionFilterEnabled;
            this.UpdateOpenPageBottomButton();
        }

        /// <summary>
        /// Example: action Open with one study selected gives an enabled button in DarkOrchid with
        /// the note image on the left. With none selected it is disabled, Silver, with no image.
        /// </summary>
        private void UpdateOpenPageBottomButton()
        {
            // In Open mode the button works only with a study selected. For the two cancel actions
            // it is always enabled.
            if (this.ButtonOpenAction == EButtonOpenAction.Open)
            {
                this.buttonOpen.Enabled = this.openStudies.SelectedItems.Count > 0;
                if (this.buttonOpen.Enabled)
                {
                    this.buttonOpen.BackColorBaseline = Color.DarkOrchid;
                    this.buttonOpen.Image = CfmUI.Properties.Resources.cfm_note_small;
                    this.buttonOpen.ImageAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    this.buttonOpen.BackColorBaseline = Color.Silver;
                    this.buttonOpen.Image = null;
                }
            }
            else
            {
                // Cancel actions must stay usable whatever the list holds, because the list is
                // empty and hidden while loading.
                this.buttonOpen.Enabled = true;
                this.buttonOpen.BackColorBaseline = Color.Silver;
                this.buttonOpen.Image = null;
            }
        
        
        }

        /// <summary>
        /// Switching mode replaces the whole selection rule. SelectionMode.One allows one item, and
        /// MultiSimple lets each click toggle an item.
        /// </summary>
        private void buttonEnableMultipleSelection_Click(object sender, EventArgs e)
        {
            // Checked means several snapshots can be selected, unchecked means one.
            containerCfmDiscreteElementsListSnapshot.SelectionMode = this.buttonEnableMultipleSelection.Checked ? SelectionMode.MultiSimple : SelectionMode.One;
        }

        private void cfmDiscreteElementsListSnapshot_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview position is saved before the image changes and restored afterwards, so
            // scrolling stays put.
            previewPosition = PreviewPosition;
            // In SelectionMode.One the first selected item is previewed, and an empty selection
            // clears the preview.
            if (containerCfmDiscreteElementsListSnapshot.SelectionMode == SelectionMode.One)
            {
                if (containerCfmDiscreteElementsListSnapshot.SelectedItems.Count > 0)
                {
                    CfmDiscreteStreamElementEnvelopeSnapshot item = containerCfmDiscreteElementsListSnapshot.SelectedItems[0] as CfmDiscreteStreamElementEnvelopeSnapshot;
                    {
                        // The helper is disposed once the image is created.
                        using (CfmSnapshotHelper helper = new CfmSnapshotHelper())
                        {
                            Image snapShotImage = helper.CreateSnapshotImage(item.Data.SnapshotData, false);
                            SetPreviewImage(snapShotImage);
                            PreviewPosition = previewPosition;
                        }
                    }
                }
                else
                    SetPreviewImage(null);
            }
            else
            {
                // In multiple selection mode the event carries the item index and whether it
                // became selected. A newly selected item is previewed. When an item is deselected,
                // the first item still selected is shown, or nothing if none remain.
                if (e is CfmUI.Containers.EventArgsIndex)
                {
                    CfmUI.Containers.EventArgsIndex ee = (CfmUI.Containers.EventArgsIndex)(e);
                    // ee.index refers to Items, not SelectedItems, so the changed item is found
                    // even when it was just deselected.
                    CfmDiscreteStreamElementEnvelopeSnapshot item = containerCfmDiscreteElementsListSnapshot.Items[ee.index] as CfmDiscreteStreamElementEnvelopeSnapshot;
                    if (ee.selected)
                    {
                        using (CfmSnapshotHelper helper = new CfmSnapshotHelper())
                        {
                            Image snapShotImage = helper.CreateSnapshotImage(item.Data.SnapshotData, false);
                            SetPreviewImage(snapShotImage);
                            PreviewPosition = previewPosition;
                        }
                    }
                    else
                    {
                        bool imageSet = false;
                        // Example: two items selected and one deselected. The loop finds the
                        // remaining one, previews it, and sets imageSet so the preview is not
                        // cleared.
                        if (containerCfmDiscreteElementsListSnapshot.Items.Count > 0)
                        {
                            if (containerCfmDiscreteElementsListSnapshot.SelectedItems.Count > 0)
                            {
                                foreach (CfmDiscreteStreamElementEnvelopeSnapshot newItem in containerCfmDiscreteElementsListSnapshot.SelectedItems)
                                {
                                    using (CfmSnapshotHelper helper = new CfmSnapshotHelper())
                                    {
                                        Image snapShotImage = helper.CreateSnapshotImage(newItem.Data.SnapshotData, false);
                                        SetPreviewImage(snapShotImage);
                                        PreviewPosition = previewPosition;
                                        // Only the first remaining selection is used, and the loop
                                        // leaves at once.
                                        imageSet = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!imageSet)
                            SetPreviewImage(null);
                    }
                }
            }
            // The buttons follow the selection in every mode, including an empty selection.
            UpdateButtons();
        }

        /// <summary>
        /// Choosing a study only changes whether the open button is enabled and how it looks.
        /// </summary>
        private void openStudies_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateOpenPageBottomButton();
        }

        /// <summary>
        /// Hiding the list during loading, or showing it after completion, hides or shows the
        /// filter buttons through this handler.
        /// </summary>
        private void openStudies_VisibleChanged(object sender, EventArgs e)
        {
            this.UpdateButtonStateOpenPage();
        }

        /// <summary>
        /// The components container is disposed only if it exists. InitializeComponent never
        /// assigns it, so the null check matters.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates this form's own controls and configures the menu buttons, menu pages, pickers
        /// and menu pane owned by the base class. Layout is suspended on every container first and
        /// resumed at the end. Stream ids, state controllers and the filter name are set later.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmDetailsFormPatient));
            this.buttonCreateStudy = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonOpen = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.openStudies = new CfmUI.Containers.CfmListOfStudiesContainer();
            this.customPatientInformationEdit = new CfmStudyInfoEditExtended();
            this.buttonEnableMultipleSelection = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.tablelayoutpanelSnapshot = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDelete = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonPreview = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonCopyToUsb = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonPrint = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.containerCfmDiscreteElementsListSnapshot = new CfmUI.Containers.CfmDiscreteElementsListSnapshot();
            this.buttonCloseSession = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.tableLayoutPanelNew = new System.Windows.Forms.TableLayoutPanel();
            this.panelLocation = new System.Windows.Forms.Panel();
            this.btnInfo1 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnInfo2 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.multiPaneControlInfo = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnInfo1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.panelbtnInfo2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.panelbtnInfo3 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.containerCfmDiscreteElementsListIBI = new CfmUI.Containers.CfmDiscreteElementsListDetectorIBI();
            this.panelbtnInfo4 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.containerCfmDiscreteElementsListNSZ = new CfmUI.Containers.CfmDiscreteElementsListDetectorNSZ();
            this.panelbtnInfo5 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.containerCfmDiscreteElementsListBPC = new CfmUI.Containers.CfmDiscreteElementsListDetectorNSZ();
            this.tableLayoutPanelEnd = new System.Windows.Forms.TableLayoutPanel();
            this.btnInfo3 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnInfo4 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.buttonConfigSessionFilter = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonEnableSessionFilter = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.btnInfo5 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.panelbtnMenu1.SuspendLayout();
            this.panelbtnMenu2.SuspendLayout();
            this.panelbtnMenu3.SuspendLayout();
            this.panelbtnMenu4.SuspendLayout();
            this.multiPaneControlMenu.SuspendLayout();
            this.tablelayoutpanelSnapshot.SuspendLayout();
            this.tableLayoutPanelNew.SuspendLayout();
            this.panelLocation.SuspendLayout();
            this.multiPaneControlInfo.SuspendLayout();
            this.panelbtnInfo1.SuspendLayout();
            this.panelbtnInfo2.SuspendLayout();
            this.panelbtnInfo3.SuspendLayout();
            this.panelbtnInfo4.SuspendLayout();
            this.panelbtnInfo5.SuspendLayout();
            this.tableLayoutPanelEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMenu4
            // 
            this.btnMenu4.FlatAppearance.BorderSize = 0;
            this.btnMenu4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu4, "btnMenu4");
            // 
            // btnMenu3
            // 
            this.btnMenu3.FlatAppearance.BorderSize = 0;
            this.btnMenu3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu3, "btnMenu3");
            // 
            // btnMenu1
            // 
            this.btnMenu1.FlatAppearance.BorderSize = 0;
            this.btnMenu1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu1, "btnMenu1");
            // 
            // btnMenu2
            // 
            this.btnMenu2.FlatAppearance.BorderSize = 0;
            this.btnMenu2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu2, "btnMenu2");
            // 
            // panelbtnMenu1
            // 
            this.panelbtnMenu1.BackColor = System.Drawing.Color.Transparent;
            this.panelbtnMenu1.CaptionText = "New";
            this.panelbtnMenu1.Controls.Add(this.tableLayoutPanelNew);
            resources.ApplyResources(this.panelbtnMenu1, "panelbtnMenu1");
            // 
            // panelbtnMenu2
            // 
            this.panelbtnMenu2.BackColor = System.Drawing.Color.Transparent;
            this.panelbtnMenu2.Caption = true;
            this.panelbtnMenu2.CaptionHeight = 40;
            this.panelbtnMenu2.CaptionText = "";
            this.panelbtnMenu2.CaptionTextAlignment = System.Drawing.StringAlignment.Center;
            this.panelbtnMenu2.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnMenu2.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu2.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnMenu2.Controls.Add(this.buttonEnableSessionFilter);
            this.panelbtnMenu2.Controls.Add(this.buttonConfigSessionFilter);
            this.panelbtnMenu2.Controls.Add(this.panelLocation);
            this.panelbtnMenu2.Controls.Add(this.openStudies);
            resources.ApplyResources(this.panelbtnMenu2, "panelbtnMenu2");
            // 
            // panelbtnMenu3
            // 
            this.panelbtnMenu3.BackColor = System.Drawing.Color.Transparent;
            this.panelbtnMenu3.Caption = true;
            this.panelbtnMenu3.CaptionHeight = 40;
            this.panelbtnMenu3.CaptionText = "";
            this.panelbtnMenu3.CaptionTextAlignment = System.Drawing.StringAlignment.Center;
            this.panelbtnMenu3.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnMenu3.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu3.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnMenu3.Controls.Add(this.buttonEnableMultipleSelection);
            this.panelbtnMenu3.Controls.Add(this.btnInfo5);
            this.panelbtnMenu3.Controls.Add(this.btnInfo4);
            this.panelbtnMenu3.Controls.Add(this.btnInfo3);
            this.panelbtnMenu3.Controls.Add(this.btnInfo1);
            this.panelbtnMenu3.Controls.Add(this.btnInfo2);
            this.panelbtnMenu3.Controls.Add(this.multiPaneControlInfo);
            resources.ApplyResources(this.panelbtnMenu3, "panelbtnMenu3");
            // 
            // panelbtnMenu4
            // 
            this.panelbtnMenu4.BackColor = System.Drawing.Color.Transparent;
            this.panelbtnMenu4.CaptionText = "End Session";
            this.panelbtnMenu4.Controls.Add(this.tableLayoutPanelEnd);
            resources.ApplyResources(this.panelbtnMenu4, "panelbtnMenu4");
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            // 
            // multiPaneControlMenu
            // 
            resources.ApplyResources(this.multiPaneControlMenu, "multiPaneControlMenu");
            this.multiPaneControlMenu.SelectedIndex = 2;
            this.multiPaneControlMenu.SelectedPage = this.panelbtnMenu3;
            this.multiPaneControlMenu.SelectedTab = this.panelbtnMenu3;
            // 
            // buttonCreateStudy
            // 
            resources.ApplyResources(this.buttonCreateStudy, "buttonCreateStudy");
            this.buttonCreateStudy.BackColor = System.Drawing.Color.Transparent;
            this.buttonCreateStudy.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCreateStudy.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCreateStudy.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonCreateStudy.FlatAppearance.BorderSize = 0;
            this.buttonCreateStudy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCreateStudy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCreateStudy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCreateStudy.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCreateStudy.Name = "buttonCreateStudy";
            this.buttonCreateStudy.TextMaximumFontSize = ((byte)(70));
            this.buttonCreateStudy.TextMinimumFontSize = ((byte)(2));
            this.buttonCreateStudy.UseVisualStyleBackColor = true;
            this.buttonCreateStudy.Click += new System.EventHandler(this.createStudy_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.BackColor = System.Drawing.Color.Transparent;
            this.buttonOpen.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonOpen.BackColorOverlay = System.Drawing.Color.White;
            this.buttonOpen.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonOpen.FlatAppearance.BorderSize = 0;
            this.buttonOpen.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.TextMaximumFontSize = ((byte)(70));
            this.buttonOpen.TextMinimumFontSize = ((byte)(2));
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.openOpen_Click);
            // 
            // openStudies
            // 
            resources.ApplyResources(this.openStudies, "openStudies");
            this.openStudies.BackColor = System.Drawing.Color.GhostWhite;
            this.openStudies.InfoPanelHeight = 34;
            this.openStudies.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.openStudies.MinHeightForActiveInfoPanel = 450;
            this.openStudies.MultiSelect = false;
            this.openStudies.Name = "openStudies";
            this.openStudies.SessionFilterEnabled = false;
            this.openStudies.SessionFilterName = null;
            this.openStudies.ShowArchivingState = false;
            this.openStudies.ShowButtonConfigSessionFilter = false;
            this.openStudies.ShowButtonEnableSessionFilter = false;
            this.openStudies.SortedColumn = -1;
            this.openStudies.Sorting = System.Windows.Forms.SortOrder.None;
            this.openStudies.VisibleChanged += new System.EventHandler(this.openStudies_VisibleChanged);
            this.openStudies.SelectedIndexChanged += new System.EventHandler(this.openStudies_SelectedIndexChanged);
            // 
            // customPatientInformationEdit
            // 
            resources.ApplyResources(this.customPatientInformationEdit, "customPatientInformationEdit");
            this.customPatientInformationEdit.BackColor = System.Drawing.Color.Transparent;
            this.customPatientInformationEdit.ClinicianInitials = "";
            this.customPatientInformationEdit.Comment = "";
            this.customPatientInformationEdit.DateOfBirth = new System.DateTime(2008, 7, 15, 16, 27, 10, 0);
            this.customPatientInformationEdit.FirstName = "";
            this.customPatientInformationEdit.Gender = "";
            this.customPatientInformationEdit.GestationalAge = "";
            this.customPatientInformationEdit.LastName = "";
            this.customPatientInformationEdit.Name = "customPatientInformationEdit";
            this.customPatientInformationEdit.RecordId = "";
            this.customPatientInformationEdit.StudyId = "";
            this.customPatientInformationEdit.TimeOfBirth = null;
            this.customPatientInformationEdit.WeightBirth = "";
            this.customPatientInformationEdit.WeightCurrent = "";
            // 
            // buttonEnableMultipleSelection
            // 
            resources.ApplyResources(this.buttonEnableMultipleSelection, "buttonEnableMultipleSelection");
            this.buttonEnableMultipleSelection.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelection.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableMultipleSelection.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableMultipleSelection.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableMultipleSelection.FlatAppearance.BorderSize = 0;
            this.buttonEnableMultipleSelection.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelection.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableMultipleSelection.Image = CfmUI.Properties.Resources.single_selection;
            this.buttonEnableMultipleSelection.ImagePressed = CfmUI.Properties.Resources.multiple_selection;
            this.buttonEnableMultipleSelection.ImageSize = new System.Drawing.Size(72, 32);
            this.buttonEnableMultipleSelection.ImageSizePressed = new System.Drawing.Size(72, 32);
            this.buttonEnableMultipleSelection.Name = "buttonEnableMultipleSelection";
            this.buttonEnableMultipleSelection.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableMultipleSelection.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableMultipleSelection.UseVisualStyleBackColor = true;
            this.buttonEnableMultipleSelection.Click += new System.EventHandler(this.buttonEnableMultipleSelection_Click);
            // 
            // tablelayoutpanelSnapshot
            // 
            resources.ApplyResources(this.tablelayoutpanelSnapshot, "tablelayoutpanelSnapshot");
            this.tablelayoutpanelSnapshot.Controls.Add(this.buttonDelete, 2, 0);
            this.tablelayoutpanelSnapshot.Controls.Add(this.buttonPreview, 1, 0);
            this.tablelayoutpanelSnapshot.Controls.Add(this.buttonCopyToUsb, 0, 0);
            this.tablelayoutpanelSnapshot.Controls.Add(this.buttonPrint, 3, 0);
            this.tablelayoutpanelSnapshot.Name = "tablelayoutpanelSnapshot";
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonDelete.BackColorOverlay = System.Drawing.Color.White;
            this.buttonDelete.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDelete.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.TextMaximumFontSize = ((byte)(70));
            this.buttonDelete.TextMinimumFontSize = ((byte)(2));
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.BackColor = System.Drawing.Color.Transparent;
            this.buttonPreview.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonPreview.BackColorOverlay = System.Drawing.Color.White;
            this.buttonPreview.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonPreview.FlatAppearance.BorderSize = 0;
            this.buttonPreview.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPreview.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.TextMaximumFontSize = ((byte)(70));
            this.buttonPreview.TextMinimumFontSize = ((byte)(2));
            this.buttonPreview.UseVisualStyleBackColor = false;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_CheckedChanged);
            this.buttonPreview.CheckedChanged += new System.EventHandler(this.buttonPreview_CheckedChanged);
            // 
            // buttonCopyToUsb
            // 
            this.buttonCopyToUsb.BackColor = System.Drawing.Color.Transparent;
            this.buttonCopyToUsb.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCopyToUsb.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCopyToUsb.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonCopyToUsb, "buttonCopyToUsb");
            this.buttonCopyToUsb.FlatAppearance.BorderSize = 0;
            this.buttonCopyToUsb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCopyToUsb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCopyToUsb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCopyToUsb.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCopyToUsb.Name = "buttonCopyToUsb";
            this.buttonCopyToUsb.TextMaximumFontSize = ((byte)(70));
            this.buttonCopyToUsb.TextMinimumFontSize = ((byte)(2));
            this.buttonCopyToUsb.UseVisualStyleBackColor = true;
            this.buttonCopyToUsb.Click += new System.EventHandler(this.buttonCopyToUsb_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonPrint.BackColorOverlay = System.Drawing.Color.White;
            this.buttonPrint.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.TextMaximumFontSize = ((byte)(70));
            this.buttonPrint.TextMinimumFontSize = ((byte)(2));
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // containerCfmDiscreteElementsListSnapshot
            // 
            resources.ApplyResources(this.containerCfmDiscreteElementsListSnapshot, "containerCfmDiscreteElementsListSnapshot");
            this.containerCfmDiscreteElementsListSnapshot.BackColor = System.Drawing.Color.Transparent;
            this.containerCfmDiscreteElementsListSnapshot.HorizontalScrollbar = false;
            this.containerCfmDiscreteElementsListSnapshot.Name = "containerCfmDiscreteElementsListSnapshot";
            this.containerCfmDiscreteElementsListSnapshot.SelectedItem = null;
            this.containerCfmDiscreteElementsListSnapshot.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.containerCfmDiscreteElementsListSnapshot.StateController = null;
            this.containerCfmDiscreteElementsListSnapshot.TargetStreamId = "";
            this.containerCfmDiscreteElementsListSnapshot.SelectedIndexChanged += new System.EventHandler(this.cfmDiscreteElementsListSnapshot_SelectedIndexChanged);
            // 
            // buttonCloseSession
            // 
            resources.ApplyResources(this.buttonCloseSession, "buttonCloseSession");
            this.buttonCloseSession.BackColor = System.Drawing.Color.Transparent;
            this.buttonCloseSession.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCloseSession.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCloseSession.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonCloseSession.FlatAppearance.BorderSize = 0;
            this.buttonCloseSession.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCloseSession.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCloseSession.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCloseSession.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCloseSession.Name = "buttonCloseSession";
            this.buttonCloseSession.TextMaximumFontSize = ((byte)(70));
            this.buttonCloseSession.TextMinimumFontSize = ((byte)(2));
            this.buttonCloseSession.UseVisualStyleBackColor = true;
            this.buttonCloseSession.Click += new System.EventHandler(this.closeSession_Click);
            // 
            // tableLayoutPanelNew
            // 
            this.tableLayoutPanelNew.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.tableLayoutPanelNew, "tableLayoutPanelNew");
            this.tableLayoutPanelNew.Controls.Add(this.buttonCreateStudy, 1, 1);
            this.tableLayoutPanelNew.Name = "tableLayoutPanelNew";
            // 
            // panelLocation
            // 
            resources.ApplyResources(this.panelLocation, "panelLocation");
            this.panelLocation.BackColor = System.Drawing.Color.DarkGray;
            this.panelLocation.Controls.Add(this.buttonOpen);
            this.panelLocation.Name = "panelLocation";
            // 
            // btnInfo1
            // 
            resources.ApplyResources(this.btnInfo1, "btnInfo1");
            this.btnInfo1.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo1.BackColorBaseline = System.Drawing.Color.White;
            this.btnInfo1.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnInfo1.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnInfo1.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnInfo1.FlatAppearance.BorderSize = 0;
            this.btnInfo1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnInfo1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfo1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfo1.Name = "btnInfo1";
            this.btnInfo1.TabStop = true;
            this.btnInfo1.TextMaximumFontSize = ((byte)(70));
            this.btnInfo1.TextMinimumFontSize = ((byte)(2));
            this.btnInfo1.UseVisualStyleBackColor = true;
            this.btnInfo1.Click += new System.EventHandler(this.InfoCheckedChanged);
            this.btnInfo1.CheckedChanged += new System.EventHandler(this.InfoCheckedChanged);
            // 
            // btnInfo2
            // 
            resources.ApplyResources(this.btnInfo2, "btnInfo2");
            this.btnInfo2.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo2.BackColorBaseline = System.Drawing.Color.White;
            this.btnInfo2.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnInfo2.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnInfo2.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnInfo2.FlatAppearance.BorderSize = 0;
            this.btnInfo2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnInfo2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfo2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfo2.Name = "btnInfo2";
            this.btnInfo2.TabStop = true;
            this.btnInfo2.TextMaximumFontSize = ((byte)(70));
            this.btnInfo2.TextMinimumFontSize = ((byte)(2));
            this.btnInfo2.UseVisualStyleBackColor = true;
            this.btnInfo2.Click += new System.EventHandler(this.InfoCheckedChanged);
            this.btnInfo2.CheckedChanged += new System.EventHandler(this.InfoCheckedChanged);
            // 
            // multiPaneControlInfo
            // 
            resources.ApplyResources(this.multiPaneControlInfo, "multiPaneControlInfo");
            this.multiPaneControlInfo.BackColor = System.Drawing.Color.DarkGray;
            this.multiPaneControlInfo.Controls.Add(this.panelbtnInfo1);
            this.multiPaneControlInfo.Controls.Add(this.panelbtnInfo2);
            this.multiPaneControlInfo.Controls.Add(this.panelbtnInfo3);
            this.multiPaneControlInfo.Controls.Add(this.panelbtnInfo4);
            this.multiPaneControlInfo.Controls.Add(this.panelbtnInfo5);
            this.multiPaneControlInfo.Name = "multiPaneControlInfo";
            this.multiPaneControlInfo.SelectedIndex = 1;
            this.multiPaneControlInfo.SelectedPage = this.panelbtnInfo2;
            this.multiPaneControlInfo.SelectedTab = this.panelbtnInfo2;
            // 
            // panelbtnInfo1
            // 
            this.panelbtnInfo1.Border = true;
            this.panelbtnInfo1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnInfo1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnInfo1.BorderWidth = 1;
            this.panelbtnInfo1.Caption = false;
            this.panelbtnInfo1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnInfo1.CaptionHeight = 24;
            this.panelbtnInfo1.CaptionText = "Panel";
            this.panelbtnInfo1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnInfo1.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnInfo1.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnInfo1.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnInfo1.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnInfo1.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnInfo1.Controls.Add(this.customPatientInformationEdit);
            resources.ApplyResources(this.panelbtnInfo1, "panelbtnInfo1");
            this.panelbtnInfo1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnInfo1.ImageInCaption = null;
            this.panelbtnInfo1.ImageShow = false;
            this.panelbtnInfo1.Name = "panelbtnInfo1";
            this.panelbtnInfo1.TextAntialias = true;
            // 
            // panelbtnInfo2
            // 
            this.panelbtnInfo2.Border = true;
            this.panelbtnInfo2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnInfo2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnInfo2.BorderWidth = 1;
            this.panelbtnInfo2.Caption = false;
            this.panelbtnInfo2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnInfo2.CaptionHeight = 24;
            this.panelbtnInfo2.CaptionText = "Panel";
            this.panelbtnInfo2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnInfo2.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnInfo2.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnInfo2.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnInfo2.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnInfo2.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnInfo2.Controls.Add(this.containerCfmDiscreteElementsListSnapshot);
            this.panelbtnInfo2.Controls.Add(this.tablelayoutpanelSnapshot);
            resources.ApplyResources(this.panelbtnInfo2, "panelbtnInfo2");
            this.panelbtnInfo2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnInfo2.ImageInCaption = null;
            this.panelbtnInfo2.ImageShow = false;
            this.panelbtnInfo2.Name = "panelbtnInfo2";
            this.panelbtnInfo2.TextAntialias = true;
            // 
            // panelbtnInfo3
            // 
            this.panelbtnInfo3.Border = true;
            this.panelbtnInfo3.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnInfo3.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnInfo3.BorderWidth = 1;
            this.panelbtnInfo3.Caption = false;
            this.panelbtnInfo3.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnInfo3.CaptionHeight = 24;
            this.panelbtnInfo3.CaptionText = "Panel Caption";
            this.panelbtnInfo3.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnInfo3.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnInfo3.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnInfo3.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnInfo3.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnInfo3.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnInfo3.Controls.Add(this.containerCfmDiscreteElementsListIBI);
            resources.ApplyResources(this.panelbtnInfo3, "panelbtnInfo3");
            this.panelbtnInfo3.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnInfo3.ImageInCaption = null;
            this.panelbtnInfo3.ImageShow = false;
            this.panelbtnInfo3.Name = "panelbtnInfo3";
            this.panelbtnInfo3.TextAntialias = true;
            // 
            // containerCfmDiscreteElementsListIBI
            // 
            resources.ApplyResources(this.containerCfmDiscreteElementsListIBI, "containerCfmDiscreteElementsListIBI");
            this.containerCfmDiscreteElementsListIBI.BackColor = System.Drawing.Color.Transparent;
            this.containerCfmDiscreteElementsListIBI.HorizontalScrollbar = false;
            this.containerCfmDiscreteElementsListIBI.Name = "containerCfmDiscreteElementsListIBI";
            this.containerCfmDiscreteElementsListIBI.SelectedItem = null;
            this.containerCfmDiscreteElementsListIBI.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.containerCfmDiscreteElementsListIBI.StateController = null;
            this.containerCfmDiscreteElementsListIBI.TargetStreamId = null;
            this.containerCfmDiscreteElementsListIBI.SelectedIndexChanged += new System.EventHandler(this.containerCfmDiscreteElementsListIBI_SelectedIndexChanged);
            // 
            // panelbtnInfo4
            // 
            this.panelbtnInfo4.Border = true;
            this.panelbtnInfo4.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnInfo4.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnInfo4.BorderWidth = 1;
            this.panelbtnInfo4.Caption = false;
            this.panelbtnInfo4.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnInfo4.CaptionHeight = 24;
            this.panelbtnInfo4.CaptionText = "Panel Caption";
            this.panelbtnInfo4.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnInfo4.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnInfo4.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnInfo4.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnInfo4.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnInfo4.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnInfo4.Controls.Add(this.containerCfmDiscreteElementsListNSZ);
            resources.ApplyResources(this.panelbtnInfo4, "panelbtnInfo4");
            this.panelbtnInfo4.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnInfo4.ImageInCaption = null;
            this.panelbtnInfo4.ImageShow = false;
            this.panelbtnInfo4.Name = "panelbtnInfo4";
            this.panelbtnInfo4.TextAntialias = true;
            // 
            // containerCfmDiscreteElementsListNSZ
            // 
            resources.ApplyResources(this.containerCfmDiscreteElementsListNSZ, "containerCfmDiscreteElementsListNSZ");
            this.containerCfmDiscreteElementsListNSZ.BackColor = System.Drawing.Color.Transparent;
            this.containerCfmDiscreteElementsListNSZ.HorizontalScrollbar = false;
            this.containerCfmDiscreteElementsListNSZ.Name = "containerCfmDiscreteElementsListNSZ";
            this.containerCfmDiscreteElementsListNSZ.SelectedItem = null;
            this.containerCfmDiscreteElementsListNSZ.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.containerCfmDiscreteElementsListNSZ.StateController = null;
            this.containerCfmDiscreteElementsListNSZ.TargetStreamId = null;
            this.containerCfmDiscreteElementsListNSZ.SelectedIndexChanged += new System.EventHandler(this.containerCfmDiscreteElementsListNSZ_SelectedIndexChanged);
            // 
            // panelbtnInfo5
            // 
            this.panelbtnInfo5.Border = false;
            this.panelbtnInfo5.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnInfo5.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnInfo5.BorderWidth = 1;
            this.panelbtnInfo5.Caption = false;
            this.panelbtnInfo5.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnInfo5.CaptionHeight = 24;
            this.panelbtnInfo5.CaptionText = "Panel Caption";
            this.panelbtnInfo5.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnInfo5.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnInfo5.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnInfo5.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnInfo5.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnInfo5.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnInfo5.Controls.Add(this.containerCfmDiscreteElementsListBPC);
            this.panelbtnInfo5.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnInfo5.ImageInCaption = null;
            this.panelbtnInfo5.ImageShow = false;
            this.panelbtnInfo5.Name = "panelbtnInfo5";
            resources.ApplyResources(this.panelbtnInfo5, "panelbtnInfo5");
            this.panelbtnInfo5.TextAntialias = true;
            // 
            // containerCfmDiscreteElementsListBPC
            // 
            resources.ApplyResources(this.containerCfmDiscreteElementsListBPC, "containerCfmDiscreteElementsListBPC");
            this.containerCfmDiscreteElementsListBPC.BackColor = System.Drawing.Color.Transparent;
            this.containerCfmDiscreteElementsListBPC.HorizontalScrollbar = false;
            this.containerCfmDiscreteElementsListBPC.Name = "containerCfmDiscreteElementsListBPC";
            this.containerCfmDiscreteElementsListBPC.SelectedItem = null;
            this.containerCfmDiscreteElementsListBPC.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.containerCfmDiscreteElementsListBPC.StateController = null;
            this.containerCfmDiscreteElementsListBPC.TargetStreamId = null;
            this.containerCfmDiscreteElementsListBPC.SelectedIndexChanged += new System.EventHandler(this.containerCfmDiscreteElementsListBPC_SelectedIndexChanged);
            // 
            // tableLayoutPanelEnd
            // 
            this.tableLayoutPanelEnd.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.tableLayoutPanelEnd, "tableLayoutPanelEnd");
            this.tableLayoutPanelEnd.Controls.Add(this.buttonCloseSession, 1, 1);
            this.tableLayoutPanelEnd.Name = "tableLayoutPanelEnd";
            // 
            // btnInfo3
            // 
            resources.ApplyResources(this.btnInfo3, "btnInfo3");
            this.btnInfo3.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo3.BackColorBaseline = System.Drawing.Color.White;
            this.btnInfo3.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnInfo3.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnInfo3.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnInfo3.FlatAppearance.BorderSize = 0;
            this.btnInfo3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnInfo3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfo3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfo3.Name = "btnInfo3";
            this.btnInfo3.TabStop = true;
            this.btnInfo3.TextMaximumFontSize = ((byte)(70));
            this.btnInfo3.TextMinimumFontSize = ((byte)(2));
            this.btnInfo3.UseVisualStyleBackColor = true;
            this.btnInfo3.Click += new System.EventHandler(this.InfoCheckedChanged);
            // 
            // btnInfo4
            // 
            resources.ApplyResources(this.btnInfo4, "btnInfo4");
            this.btnInfo4.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo4.BackColorBaseline = System.Drawing.Color.White;
            this.btnInfo4.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnInfo4.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnInfo4.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnInfo4.FlatAppearance.BorderSize = 0;
            this.btnInfo4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnInfo4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfo4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfo4.Name = "btnInfo4";
            this.btnInfo4.TabStop = true;
            this.btnInfo4.TextMaximumFontSize = ((byte)(70));
            this.btnInfo4.TextMinimumFontSize = ((byte)(2));
            this.btnInfo4.UseVisualStyleBackColor = true;
            this.btnInfo4.Click += new System.EventHandler(this.InfoCheckedChanged);
            // 
            // buttonConfigSessionFilter
            // 
            resources.ApplyResources(this.buttonConfigSessionFilter, "buttonConfigSessionFilter");
            this.buttonConfigSessionFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonConfigSessionFilter.BackColorOverlay = System.Drawing.Color.White;
            this.buttonConfigSessionFilter.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonConfigSessionFilter.FlatAppearance.BorderSize = 0;
            this.buttonConfigSessionFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilter.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonConfigSessionFilter.Image = CfmUI.Properties.Resources.session_filter_setup;
            this.buttonConfigSessionFilter.Name = "buttonConfigSessionFilter";
            this.buttonConfigSessionFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonConfigSessionFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonConfigSessionFilter.UseVisualStyleBackColor = true;
            this.buttonConfigSessionFilter.Click += new System.EventHandler(this.buttonConfigSessionFilter_Click);
            // 
            // buttonEnableSessionFilter
            // 
            resources.ApplyResources(this.buttonEnableSessionFilter, "buttonEnableSessionFilter");
            this.buttonEnableSessionFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableSessionFilter.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableSessionFilter.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableSessionFilter.FlatAppearance.BorderSize = 0;
            this.buttonEnableSessionFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilter.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableSessionFilter.Image = CfmUI.Properties.Resources.session_filter_disabled;
            this.buttonEnableSessionFilter.ImagePressed = CfmUI.Properties.Resources.session_filter_enabled;
            this.buttonEnableSessionFilter.Name = "buttonEnableSessionFilter";
            this.buttonEnableSessionFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableSessionFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableSessionFilter.UseVisualStyleBackColor = true;
            this.buttonEnableSessionFilter.Click += new System.EventHandler(this.buttonEnableSessionFilter_Click);
            // 
            // btnInfo5
            // 
            resources.ApplyResources(this.btnInfo5, "btnInfo5");
            this.btnInfo5.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo5.BackColorBaseline = System.Drawing.Color.White;
            this.btnInfo5.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnInfo5.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnInfo5.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnInfo5.FlatAppearance.BorderSize = 0;
            this.btnInfo5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnInfo5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInfo5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInfo5.Name = "btnInfo5";
            this.btnInfo5.TabStop = true;
            this.btnInfo5.TextMaximumFontSize = ((byte)(70));
            this.btnInfo5.TextMinimumFontSize = ((byte)(2));
            this.btnInfo5.UseVisualStyleBackColor = true;
            this.btnInfo5.Click += new System.EventHandler(this.InfoCheckedChanged);
            // 
            // CfmDetailsFormPatient
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources(this, "$this");
            this.DoubleBuffered = true;
            this.Name = "CfmDetailsFormPatient";
            this.panelbtnMenu1.ResumeLayout(false);
            this.panelbtnMenu2.ResumeLayout(false);
            this.panelbtnMenu3.ResumeLayout(false);
            this.panelbtnMenu4.ResumeLayout(false);
            this.multiPaneControlMenu.ResumeLayout(false);
            this.tablelayoutpanelSnapshot.ResumeLayout(false);
            this.tableLayoutPanelNew.ResumeLayout(false);
            this.panelLocation.ResumeLayout(false);
            this.multiPaneControlInfo.ResumeLayout(false);
            this.panelbtnInfo1.ResumeLayout(false);
            this.panelbtnInfo2.ResumeLayout(false);
            this.panelbtnInfo3.ResumeLayout(false);
            this.panelbtnInfo4.ResumeLayout(false);
            this.panelbtnInfo5.ResumeLayout(false);
            this.tableLayoutPanelEnd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Study list on the second menu page, built with MultiSelect off. Its visibility and item
        /// count decide whether the filter buttons appear, and it is hidden during loading.
        /// </summary>
        protected CfmUI.Containers.CfmListOfStudiesContainer openStudies;
        /// <summary>
        /// Its Tag holds the current EButtonOpenAction. The progress control also receives it while
        /// loading.
        /// </summary>
        protected CfmUI.CustomControls.CfmDetailsFormActionButton buttonOpen;
        protected CfmUI.CustomControls.CfmDetailsFormActionButton buttonCreateStudy;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonCloseSession;
        /// <summary>
        /// Snapshot list on the snapshot tab. Its selection mode follows
        /// buttonEnableMultipleSelection, and its selection drives the preview and the snapshot
        /// buttons.
        /// </summary>
        private CfmUI.Containers.CfmDiscreteElementsListSnapshot containerCfmDiscreteElementsListSnapshot;
        private System.Windows.Forms.TableLayoutPanel tablelayoutpanelSnapshot;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonCopyToUsb;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonDelete;
        private CfmUI.CustomControls.CfmDetailsFormCheckButton buttonPreview;
        private CfmUI.CustomControls.CfmDetailsFormCheckButton buttonEnableMultipleSelection;
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnInfo1;
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnInfo2;
        /// <summary>
        /// InfoCheckedChanged finds its pages by name, so each page's name must be panel followed
        /// by the name of its tab button.
        /// </summary>
        protected RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlInfo;
        protected RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnInfo1;
        protected RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnInfo2;
        /// <summary>
        /// Holds buttonOpen on the study list page.
        /// </summary>
        protected System.Windows.Forms.Panel panelLocation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNew;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEnd;
        /// <summary>
        /// Patient editor on the first info tab. It is filled by SetStudyInformation and read back
        /// in CustomOnAcceptEvent.
        /// </summary>
        protected CfmStudyInfoEditExtended customPatientInformationEdit;
        /// <summary>
        /// Enabled or disabled by ApplyConfiguration from the NSZ detector setting.
        /// </summary>
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnInfo4;
        /// <summary>
        /// Enabled or disabled by ApplyConfiguration from the IBI detector setting.
        /// </summary>
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnInfo3;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnInfo3;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnInfo4;
        /// <summary>
        /// Receives stream id DetectorIBI in the constructor, and the state controller when its tab
        /// is first shown.
        /// </summary>
        private CfmUI.Containers.CfmDiscreteElementsListDetectorIBI containerCfmDiscreteElementsListIBI;
        private CfmUI.Containers.CfmDiscreteElementsListDetectorNSZ containerCfmDiscreteElementsListNSZ;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonConfigSessionFilter;
        private CfmUI.CustomControls.CfmDetailsFormCheckButton buttonEnableSessionFilter;
        /// <summary>
        /// Enabled or disabled by ApplyConfiguration from the BPC detector setting.
        /// </summary>
        public CfmUI.CustomControls.CfmDetailsMainTabButton btnInfo5;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnInfo5;
        /// <summary>
        /// Receives stream id CompoundBPC in the constructor, and the state controller when its tab
        /// is first shown.
        /// </summary>
        private CfmUI.Containers.CfmDiscreteElementsListDetectorNSZ containerCfmDiscreteElementsListBPC;
        /// <summary>
        /// Enabled by UpdateButtons only when a snapshot is selected and at least one printer is
        /// installed.
        /// </summary>
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonPrint;
    }
}
