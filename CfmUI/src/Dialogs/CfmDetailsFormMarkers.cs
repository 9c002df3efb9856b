/*
 * Runs a collapsible details form for study markers and scoring events, with four menu pages: Add,
 * Edit, List and Scoring. The Scoring page has two sub-pages: the current event and the track
 * mapping. Each user action builds a CfmDataFrame holding one stream buffer and hands it to the
 * state controller to create, update or delete a stream item. Events raised by the data model then
 * refresh whichever page is visible. The Edit page works from a cached snapshot of the marker
 * stream (markerList) and an index into it (currentMarkerIndex), and every lookup goes through
 * these two. The constructor attaches the data-model handlers and OnClosed detaches the same set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using CfmShared;
using CfmShared.Helpers;
using CfmShared.Data;
using CfmShared.Streams;

using CfmUI.DataModel;
using CfmUI.Forefront;
using CfmUI.StateMachine;
using CfmUI.Graphs;
using CfmUI.Containers;
using CfmUI.CustomControls;
using CfmUI.Properties;

using RENTAVIA.WinForms.MultiPanel;
using RENTAVIA.WinForms.VistaButton;

using NLog;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Displays the details for the marker values.
    /// </summary>
    public class CfmDetailsFormMarkers : CfmDetailsForm
    {
        internal const string EditPage = "EditPage";
        internal const string ScoringPage = "ScoringPage";

        /// <summary>
        /// NLog logger shared by every instance. The marker lookup helpers log errors here and
        /// return null or -1 instead of throwing. MarkNewScoringEvent logs a warning when a marked
        /// pixel has no timeline slice.
        /// </summary>
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The current marker envelope index
        /// </summary>
        private int currentMarkerIndex = -1;

        /// <summary>
        /// The cached marker list
        /// </summary>
        List<CfmDiscreteStreamElementEnvelope> markerList;

        /// <summary>
        /// SaveSelectedScoringEvent sets this after it asks the model to delete the selected event.
        /// DataModel_ScoringSelectedEventDeleted reads it to decide whether to warn that the event
        /// was deleted elsewhere.
        /// </summary>
        bool deletingSelectedScoringEvent = false;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormMarkers"/> class.
        /// </summary>
        public CfmDetailsFormMarkers()
        {
            // Builds the controls only. No list controller is set and no data-model handlers are
            // attached here.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormMarkers"/> class.
        /// </summary>
        /// <param name="stateController">The <see cref="CfmUIStateController"/> for the UI.</param>
        /// <param name="parentControl">The parent control of this dialog.</param>
        public CfmDetailsFormMarkers(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
            // The controls must exist before the lines below run, because they use the list, the
            // type picker and the menu pane that InitializeComponent assigns.
            InitializeComponent();
            // The marker list control is given the same state controller that this form uses.
            customCfmDiscreteElementsList.StateController = stateController;

            // These handlers are removed in OnClosed. Any handler added here must also be removed
            // there, or the data model keeps this closed form alive.
            if (stateController != null && stateController.Data != null)
            {
                // The three stream element events drive the Edit page snapshot reload and the
                // Prev/Next state on the Scoring page.
                stateController.Data.DiscreteStreamElementCreated += DataModel_DiscreteStreamElementCreated;
                stateController.Data.DiscreteStreamElementChanged += DataModel_DiscreteStreamElementChanged;
                stateController.Data.DiscreteStreamElementDeleted += DataModel_DiscreteStreamElementDeleted;
                // The marker selection and caret events keep the Edit and List pages, and the
                // Editing-mode navigation buttons, in step with the timeline.
                stateController.Data.SelectedMarkerChanged += DataModel_SelectedMarkerChanged;
                stateController.Data.CaretPositionChangded += DataModel_CaretPositionChanged;
                // Every Scoring* handler below returns at once unless the current-event sub-page
                // (panelbtnScoring1) is the selected one.
                stateController.Data.ScoringModeChanged += DataModel_ScoringModeChanged;
                stateController.Data.ScoringActiveStreamChanged += DataModel_ScoringActiveStreamChanged;
                stateController.Data.ScoringSelectedEventChanged += DataModel_ScoringSelectedEventChanged;
                stateController.Data.ScoringMarkingRangeChanged += DataModel_ScoringMarkingRangeChanged;
                stateController.Data.ScoringSelectedEventChanging += DataModel_ScoringSelectedEventChanging;
                stateController.Data.ScoringSelectedEventUpdated += DataModel_ScoringSelectedEventUpdated;
                stateController.Data.ScoringSelectedEventDeleted += DataModel_ScoringSelectedEventDeleted;
            }

            // Picking a type only re-checks whether Apply may be pressed. Nothing is written until
            // Apply is clicked.
            cfmScoringEventTypePicker.ScoringEventTypeSelected += cfmScoringEventTypePicker_ScoringEventTypeSelected;

            // A page change on the main menu runs that page's setup in
            // multiPaneControlMenu_SelectedPageChanged.
            multiPaneControlMenu.SelectedPageChanged += multiPaneControlMenu_SelectedPageChanged;

            // The form starts with the first menu button checked.
            btnMenu1.Checked = true;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Handles the Load event of the CfmDetailsFormMarkers control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CfmDetailsFormMarkers_Load(object sender, EventArgs e)
        {
            // Without a controller or a data model, the form keeps the designer's button texts and
            // the UI state is left as it is.
            if (stateController == null || stateController.Data == null)
            {
                return;
            }
            // Loading the form puts the UI into navigation mode before the marker buttons get
            // their saved texts.
            stateController.SwitchToNavigationMode();
            // Stored texts are matched to the standard marker buttons by each button's numeric
            // Tag.
            LoadConfiguration();

        } // END event handler CfmDetailsFormMarkers_Load

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closed"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnClosed(EventArgs e)
        {
            // This is the same guard the constructor used, so exactly the handlers added there are
            // removed here.
            if (stateController != null && stateController.Data != null)
            {
                stateController.Data.DiscreteStreamElementCreated -= DataModel_DiscreteStreamElementCreated;
                stateController.Data.DiscreteStreamElementChanged -= DataModel_DiscreteStreamElementChanged;
                stateController.Data.DiscreteStreamElementDeleted -= DataModel_DiscreteStreamElementDeleted;
                stateController.Data.SelectedMarkerChanged -= DataModel_SelectedMarkerChanged;
                stateController.Data.CaretPositionChangded -= DataModel_CaretPositionChanged;
                stateController.Data.ScoringModeChanged -= DataModel_ScoringModeChanged;
                stateController.Data.ScoringActiveStreamChanged -= DataModel_ScoringActiveStreamChanged;
                stateController.Data.ScoringSelectedEventChanged -= DataModel_ScoringSelectedEventChanged;
                stateController.Data.ScoringMarkingRangeChanged -= DataModel_ScoringMarkingRangeChanged;
                stateController.Data.ScoringSelectedEventChanging -= DataModel_ScoringSelectedEventChanging;
                stateController.Data.ScoringSelectedEventUpdated -= DataModel_ScoringSelectedEventUpdated;
                stateController.Data.ScoringSelectedEventDeleted -= DataModel_ScoringSelectedEventDeleted;
            }

            // The base close handling runs last, after this form has detached from the model.
            base.OnClosed(e);
        }
        #endregion

        #region CfmDetailsForm overrides
        /// <summary>
        /// Adjusts to current UI state.
        /// </summary>
        /// <param name="currentUIStateTag">The current UI state tag.</param>
        protected override void AdjustToCurrentUIState(ECfmUIStateTag currentUIStateTag)
        {
            switch (currentUIStateTag)
            {
                // Close the dialog when no study is open or the application is exiting
                case ECfmUIStateTag.NoStudy:
                case ECfmUIStateTag.ExitingApplication:
                    // Close runs from inside the state callback. OnClosed then detaches the
                    // data-model handlers.
                    this.Close();
                    break;
                //The following states don't need anything additional to be handled
                case ECfmUIStateTag.Loading:
                // Not Sampling Mode
                case ECfmUIStateTag.NotSamplingNavigation:
                case ECfmUIStateTag.NotSamplingPlayback:
                // Sampling Mode
                case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                case ECfmUIStateTag.SamplingLive:
                case ECfmUIStateTag.SamplingNavigation:
                case ECfmUIStateTag.SamplingPlayback:
                    break;
                // A new UI state must be added to this switch, or this exception is thrown.
                default:
                    throw new ApplicationException("Unexpected UI state passed to AdjustToCurrentUIState in CfmDetailsFormMarkers" + currentUIStateTag.ToString());
            } // END switch (uiTag)
        } // END private method AdjustToCurrentUIState
        #endregion

        #region Custom Event Handler
        /// <summary>
        /// Runs the setup for whichever main page became visible, then sets whether btnMenu2 is
        /// enabled. A page that matches none of the four gets no setup.
        /// </summary>
        private void multiPaneControlMenu_SelectedPageChanged(object sender, EventArgs e)
        {
            if (this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu1)
            {
                // Add
                this.AddPageSelected();
            }
            else if (this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu2)
            {
                // Edit
                this.EditPageSelected();
            }
            else if (this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu3)
            {
                // List
                this.ListPageSelected();
            }
            else if (this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu4)
            {
                // Scoring
                this.ScoringPageSelected();
            }

            // Edit can be reached only from the List page when an item is selected. It stays
            // enabled while on Edit and is disabled elsewhere.
            if (this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu2)
            {
                this.btnMenu2.Enabled = true;
            }
            else if(this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu3)
            {
                // On the List page, Edit depends on the list selection at the moment of switching.
                // customCfmDiscreteElementsList_ItemClick updates it after each later click.
                this.btnMenu2.Enabled = (this.customCfmDiscreteElementsList.SelectedItem != null);
            }
            else
            {
                this.btnMenu2.Enabled = false;
            }
        }

        /// <summary>
        /// Gets the collapsed left top position.
        /// </summary>
        /// <value>The collapsed left top position.</value>
        protected override Point CollapsedLeftTopPosition
        {
            get
            {
                // With no parent control, the position cached in the base form is returned
                // unchanged.
                if (parentControl != null)
                {
                    // The search recurses through all of the parent's child controls, and the
                    // first match is used.
                    Control[] foundControls = parentControl.Controls.Find("navigationBarPlaceholderBack", true);
                    if (foundControls.Length > 0 && foundControls[0] != null)
                    {
                        // The collapsed panel sits 20 px inside the left edge of the main window
                        // and 2 px below the navigation bar placeholder. It keeps its last
                        // position if the placeholder is not found.
                        collapsedLeftTopPosition.X = parentControl.ParentForm.DesktopBounds.Left + 20;
                        // Example: a placeholder at screen Y 100 with a height of 50 gives a
                        // collapsed top of 152.
                        collapsedLeftTopPosition.Y = parentControl.ParentForm.PointToScreen(foundControls[0].Location).Y + foundControls[0].Height + 2;
                    }
                }
                return collapsedLeftTopPosition;
            }
        }

        /// <summary>
        /// Handles closed keyboard panel events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void multiPaneControlMenu_Click(object sender, EventArgs e)
        {
            // A click on the menu pane background hides the on-screen keyboard panel. The handlers
            // below do the same for other background areas, while clicks on text boxes show the
            // keyboard.
            this.ShowKeyboardPanel(false);
        }

        /// <summary>
        /// Handles closed keyboard panel events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tablelayoutStandardMarkers_Click(object sender, EventArgs e)
        {
            this.ShowKeyboardPanel(false);
        }

        /// <summary>
        /// Handles closed keyboard panel events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void panelbtnMenu1_Click(object sender, EventArgs e)
        {
            this.ShowKeyboardPanel(false);
        }

        /// <summary>
        /// Handles closed keyboard panel events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void groupBoxEditMarker_Click(object sender, EventArgs e)
        {
            this.ShowKeyboardPanel(false);
        }

        /// <summary>
        /// Handles the click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void panelMain_Click(object sender, EventArgs e)
        {
            this.ShowKeyboardPanel(false);
        }

        /// <summary>
        /// Event handler for DataModel.DiscreteStreamElementCreated event
        /// This event is raised when the created DiscreteStreamElement (a frame) is calculated and UI is notified. 
        /// It does not matter the source of the creation (from external stream events or from any other UI controls)
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments containing the discrete stream element</param>
        private void DataModel_DiscreteStreamElementCreated(object sender, CfmSingleParameterEventArgs<Dictionary<string, object>> e)
        {
            // The marker list is cached, so it is reloaded only when the Edit page is visible and
            // the created frame holds study markers.
            if (this.Visible && e.Parameter.ContainsKey("StudyMarkers") && this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu2)
            {
                // Only the snapshot is replaced. currentMarkerIndex and the fields on screen stay
                // as they were.
                this.RefreshMarkerList();
            }

            // New events in a scoring stream can change whether a previous or next event exists.
            if (this.Visible && this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu4 && this.multiPaneControlScoring.SelectedPage == this.panelbtnScoring1
                && CfmScoringEventSettings.Default.ContainsScoringEventStream(e.Parameter))
            {
                // Only the Prev/Next buttons are recomputed. The event shown on the page is
                // unchanged.
                this.UpdateScoringEventNavigationButtons();
            }
        }

        /// <summary>
        /// Event handler for DataModel.DiscreteStreamElementChanged event
        /// This event is raised when the created DiscreteStreamElement (a frame) is calculated and UI is notified. 
        /// It does not matter the source of the creation (from external stream events or from any other UI controls)
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments containing the discrete stream element</param>
        private void DataModel_DiscreteStreamElementChanged(object sender, CfmSingleParameterEventArgs<Dictionary<string, object>> e)
        {
            // Changes this form made are skipped, because SaveChangesToCurrentMarker already
            // updated the cached marker.
            if (sender != this && this.Visible && e.Parameter.ContainsKey("StudyMarkers") && this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu2)
            {
                // This is the same reload as on creation, for markers changed by any other source.
                this.RefreshMarkerList();
            }
        }

        /// <summary>
        /// Event handler for DataModel.DiscreteStreamElementDeleted event
        /// This event is raised when the created DiscreteStreamElement (a frame) is calculated and UI is notified. 
        /// It does not matter the source of the creation (from external stream events or from any other UI controls)
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments containing the discrete stream element</param>
        private void DataModel_DiscreteStreamElementDeleted(object sender, CfmSingleParameterEventArgs<Dictionary<string, object>> e)
        {
            // Deleting an event in a scoring stream can remove the only earlier or later event, so
            // Prev/Next are recomputed.
            if (this.Visible && this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu4 && this.multiPaneControlScoring.SelectedPage == this.panelbtnScoring1
                && CfmScoringEventSettings.Default.ContainsScoringEventStream(e.Parameter))
            {
                this.UpdateScoringEventNavigationButtons();
            }
        }

        /// <summary>
        /// Events when the Add page is selected in the panel.
        /// </summary>
        private void AddPageSelected()
        {
            // The custom-marker button stays off until text is typed.
            // textBoxAddPageEventText_TextChanged turns it back on.
            this.buttonAddPageAddCustom.Enabled = false;
        }

        /// <summary>
        /// Loads the configuration for custom markers
        /// </summary>
        private void LoadConfiguration()
        {
            // The array is sized to the number of VistaButton children. Each button's Tag, a
            // number counted from 1, gives its slot. Example: the button tagged "5" fills slot 4.
            int buttonCounter = 0;

            // Get how many buttons are customized
            foreach (Control c in this.tablelayoutStandardMarkers.Controls)
            {
                if (c is VistaButton)
                {
                    buttonCounter++;
                }
            }

            // Make sure that it is at least equals to the number of default menu buttons.
            string[] newConfiguration = new string[buttonCounter];
            foreach (Control c in this.tablelayoutStandardMarkers.Controls)
            {
                if (c is VistaButton)
                {
                    VistaButton VB = (VistaButton)c;

                    // Organize in array according to its tag.
                    int tag = int.Parse(VB.Tag.ToString()) - 1;
                    // Tags must be distinct whole numbers from 1 up to the button count, or the
                    // parse or the array index throws. The helper receives the current captions in
                    // these slots.
                    newConfiguration[tag] = VB.Text;
                }
            }

            MarkersSettingsHelper helper = new MarkersSettingsHelper();
            // When the helper returns true, it has filled the array with the stored texts, which
            // are then given back to the buttons by the same Tag rule.
            if (helper.GetConfiguration(newConfiguration))
            {
                // Change the configuration
                foreach (Control c in this.tablelayoutStandardMarkers.Controls)
                {
                    if (c is VistaButton)
                    {
                        VistaButton VB = (VistaButton)c;

                        // Get the correct tag.
                        int tag = int.Parse(VB.Tag.ToString()) - 1;
                        VB.Text = newConfiguration[tag];
                    }
                }
            } // END if (helper.GetConfiguration(newConfiguration))
        }

        /// <summary>
        /// Sets an event as a "set marker" click event.
        /// Sets a new marker when clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SetAMarkerClick(object sender, EventArgs e)
        {
            // The clicked button's caption is the marker name. A caption loaded by
            // LoadConfiguration therefore becomes the name of every marker that button adds.
            AddNewMarker(((Button)sender).Text as string);
        }

        /// <summary>
        /// Common method to add new marker in database. 
        /// Also update UI and text fields, etc.
        /// </summary>
        /// <param name="markerName">Name of the marker.</param>
        private void AddNewMarker(string markerName)
        {
            // Markers are added only when a study is loaded and the name is not empty. The marker
            // takes the current slice's time and id.
            if (stateController.Data != null && !stateController.Data.IsEmpty && !string.IsNullOrEmpty(markerName))
            {
                // The marker takes the current slice's time frame and id, and its source comes
                // from the derived form's EventSource.
                CfmStreamMarkers markerPacket =
                    new CfmStreamMarkers(stateController.Data.CurrentSliceTimeFrame,
                                         stateController.Data.CurrentSliceId,
                                         new CfmMarkerData(markerName, string.Empty, EventSource));
                // The frame is keyed by the packet's start time and carries this single stream
                // buffer.
                CfmDataFrame dataFrame = new CfmDataFrame(markerPacket.StartTime);
                dataFrame.AddStreamBuffer(markerPacket);

                // Creation goes through the state controller. The form keeps no copy of the new
                // marker and learns about it only through the model's events.
                this.stateController.CreateDiscreteStreamItem(dataFrame);
            }
        }

        /// <summary>
        /// Adds the custom marker.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonAddPageAddCustom_Click(object sender, EventArgs e)
        {
            // AddNewMarker ignores an empty name. The button is enabled only while the text box
            // has text.
            AddNewMarker(textBoxAddPageEventText.Text);
            // The form collapses through the base IsExpanded property after a custom marker is
            // added.
            this.IsExpanded = false;

            // Clean up
            textBoxAddPageEventText.Clear();
            // Clear raises TextChanged, which also disables the button. This line sets the same
            // state directly.
            this.buttonAddPageAddCustom.Enabled = false;
        }

        /// <summary>
        /// Description, MarkerOccur and Marker event character limit.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void textBoxAddPageEventText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Printable characters are blocked once the limit is reached, while control keys still
            // pass. Pasted text does not come through KeyPress, so it is not limited here.
            if (this.textBoxAddPageEventText.Text.Length >= Properties.Settings.Default.MarkerName_MaximumLength && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exhibits the set marker keyboard.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxAddPageEventText_Click(object sender, EventArgs e)
        {
            // Shows the base form's keyboard panel on its keyboard page, so the text can be typed
            // by touch.
            this.ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_KEYBOARD);
        }

        /// <summary>
        /// Button state.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxAddPageEventText_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces still counts as non-empty and enables the button.
            this.buttonAddPageAddCustom.Enabled = !string.IsNullOrEmpty(this.textBoxAddPageEventText.Text);
        }

        /// <summary>
        /// Called when edit page is selected in the panel
        /// </summary>
        private void EditPageSelected()
        {
            // Load marker data
            RefreshMarkerList();
            // The snapshot must be reloaded before ShowMarker looks up the selected marker's index
            // in it. A null selection, or a marker missing from the snapshot, gives index -1 and
            // leaves the Edit fields disabled.
            ShowMarker(stateController.Data.GetSelectedMarker());
        }

        /// <summary>
        /// Refreshes the marker list and index.
        /// </summary>
        private void RefreshMarkerList()
        {
            if (stateController.Data == null)
            {
                return;
            }
            // The marker list is a snapshot. Indexes into it, including currentMarkerIndex, hold
            // only until the next refresh.
            markerList = stateController.Data.Timeline.DiscreteStreams["StudyMarkers"].GetSequential();

            // A null snapshot is only logged. The envelope-based helpers then return null or -1,
            // and ShowMarker(envelope) returns without showing anything.
            if (markerList == null)
            {
                log.Error("RefreshMarkerList, {0}", "markerList is null");
            }
        }

        /// <summary>
        /// Returns the marker at the specified index
        /// </summary>
        /// <param name="index">The index.</param>
        private CfmDiscreteStreamElementEnvelopeMarker GetMarkerEnvelopeFromIndex(int index)
        {
            // A missing list or an out-of-range index is logged and answered with null. Callers
            // treat null as "no marker".
            if (markerList == null || index < 0 || index >= markerList.Count)
            {
                log.Error("GetMarkerFromIndex: index {0} is out of range [0, {1}]", index, markerList == null ? 0 : markerList.Count);
                return null;
            }

            // An element that is not a marker envelope casts to null and is logged in the same
            // way.
            CfmDiscreteStreamElementEnvelopeMarker markerEnvelope = markerList[index] as CfmDiscreteStreamElementEnvelopeMarker;
            if (markerEnvelope == null)
            {
                log.Error("GetMarkerFromIndex: null marker envelope at {0}", index);
                return null;
            }
            return markerEnvelope;
        }

        /// <summary>
        /// Returns the marker at the specified index
        /// </summary>
        /// <param name="index">The index.</param>
        private CfmStreamMarkers GetMarkerFromIndex(int index)
        {
            CfmDiscreteStreamElementEnvelopeMarker markerEnvelope = GetMarkerEnvelopeFromIndex(index);
            if (markerEnvelope == null)
            {
                return null;
            }
            // Beyond the envelope lookup, the envelope must also carry its Data, or the result is
            // null.
            if (markerEnvelope.Data == null)
            {
                log.Error("GetMarkerFromIndex: null markerEnvelope.Data at {0}", index);
                return null;
            }
            return markerEnvelope.Data;
        }

        /// <summary>
        /// Returns the index of the specified marker envelope
        /// </summary>
        /// <param name="markerEnvelope">The marker envelope.</param>
        private int GetIndexOfMarker(CfmDiscreteStreamElementEnvelopeMarker markerEnvelope)
        {
            if (markerEnvelope == null)
            {
                return -1;
            }
            if (markerList == null)
            {
                return -1;
            }
            // An envelope missing from the current snapshot gives -1, which ShowMarker treats as
            // nothing to show.
            int index = markerList.IndexOf(markerEnvelope);
            if (index < 0)
            {
                log.Error("GetIndexOfMarker, can't find marker {0} from markerList", markerEnvelope.ToString());
            }
            return index;
        }

        /// <summary>
        /// Shows the marker.
        /// </summary>
        /// <param name="markerEnvelope">The marker envelope.</param>
        private void ShowMarker(CfmDiscreteStreamElementEnvelopeMarker markerEnvelope)
        {
            // With no snapshot, nothing is shown and the Edit controls keep their last enabled
            // state, because this return comes before the overload's finally block.
            if (markerList == null)
            {
                return;
            }
            int index = GetIndexOfMarker(markerEnvelope);
            ShowMarker(index);
        }

        /// <summary>
        /// Shows the marker data on the UI.
        /// </summary>
        /// <param name="index">The index of the marker data to display.</param>
        private void ShowMarker(int index)
        {
            // Set current marker index to an invalid number so that any text changes will not trigger the caret to move
            currentMarkerIndex = -1;
            // The finally block runs on every exit, early returns included, so the buttons always
            // match currentMarkerIndex. Example: 5 markers at index 4 gives Next off and Previous
            // on, and index -1 turns all four controls off.
            try
            {
                // Precondition: markerList is not null, because both this check and the finally
                // block read its Count.
                if (index < 0 || index >= markerList.Count)
                {
                    return;
                }
                CfmDiscreteStreamElementEnvelopeMarker markerEnvelope = GetMarkerEnvelopeFromIndex(index);
                if (markerEnvelope == null)
                {
                    log.Error("SaveChangesToCurrentMarker, can't get marker at index {0}", index);
                    return;
                }
                CfmStreamMarkers marker = markerEnvelope.Data;
                if (marker == null)
                {
                    log.Error("SaveChangesToCurrentMarker, Data of marker {0} is empty", markerEnvelope);
                    return;
                }

                textBoxEditPageEvent.Text = marker.MarkerData.Name;
                textBoxEditPageDescription.Text = marker.MarkerData.Details;
                // The caret is placed at the end of each text so that further typing appends.
                textBoxEditPageEvent.Select(textBoxEditPageEvent.Text.Length, 0);
                textBoxEditPageDescription.Select(textBoxEditPageDescription.Text.Length, 0);
                // A marker with no OriginalMarkerData shows an empty label.
                labelEditPageOriginalLabelText.Text = marker.OriginalMarkerData != null ? markerEnvelope.Data.OriginalMarkerData.Name : ""; 
                // Position is the marker's interval start and the created label shows
                // LastModifiedTime. Both are UTC values turned into local text.
                labelEditPagePositionText.Text = UtcTimeToLocalTimeString(marker.TimeInterval.Start);
                labelEditPageWhenCreatedText.Text = UtcTimeToLocalTimeString(marker.LastModifiedTime);
                // Markers from the beside-machine source get the local icon. All other sources get
                // the remote icon.
                pictureBoxMarkerSource.Image = (marker.MarkerData.Source == ECfmEventSource.BesideMachine) ? Properties.Resources.marker_crest : Properties.Resources.marker_crest_remote;

                // Centering on the marker's caret position makes the timeline follow the Edit
                // page.
                if (stateController != null)
                {
                    // Navigate to marker
                    stateController.CenterPixel(markerEnvelope.CorrespondingCaretPosition);
                }

                // The index is stored only after every step has succeeded, so a failed lookup
                // leaves -1 behind.
                currentMarkerIndex = index;
            }
            finally
            {
                // Next needs a following marker and Previous needs an earlier one. Both text boxes
                // are enabled for any valid index, the first and last markers included.
                this.buttonEditPageNext.Enabled = (currentMarkerIndex >= 0 && currentMarkerIndex < markerList.Count - 1);
                this.buttonEditPagePrevious.Enabled = (currentMarkerIndex > 0);
                this.textBoxEditPageEvent.Enabled = (currentMarkerIndex >= 0 && currentMarkerIndex <= markerList.Count - 1);
                this.textBoxEditPageDescription.Enabled = (currentMarkerIndex >= 0 && currentMarkerIndex <= markerList.Count - 1);

                // Showing a marker always starts clean: Accept and Cancel are off, and the Add and
                // List menu buttons are on.
                UpdateButtons(false);
            }
        }
        /// <summary>
        /// Formats a UTC time as the local short date followed by the long time, using the
        /// machine's time zone and the current culture. MinValue and MaxValue count as unset and
        /// give an empty string.
        /// </summary>
        private string UtcTimeToLocalTimeString(DateTime utcTime)
        {
            if (utcTime == DateTime.MaxValue || utcTime == DateTime.MinValue)
            {
                return "";
            }
            DateTime localTime = utcTime.ToLocalTime();
            return string.Format("{0} {1}", localTime.ToShortDateString(), localTime.ToLongTimeString());
        }
        /// <summary>
        /// Switches the Edit page between its clean and dirty layouts. While the page is dirty, the
        /// Add and List menu buttons are disabled, so Edit cannot be left with unsaved text.
        /// </summary>
        private void UpdateButtons(bool isMarkerDirty)
        {
            if (isMarkerDirty)
            {
                // Yes/No
                this.buttonEditPageAccept.Enabled = true;
                this.buttonEditPageCancel.Enabled = true;
                this.btnMenu1.Enabled = false;
                this.btnMenu3.Enabled = false;
            }
            else
            {
                // Close
                this.buttonEditPageAccept.Enabled = false;
                this.buttonEditPageCancel.Enabled = false;
                this.btnMenu1.Enabled = true;
                this.btnMenu3.Enabled = true;
            }
        }

        /// <summary>
        /// Save changes to current marker if needed and change the marker to display.
        /// </summary>
        private void SaveChangesToCurrentMarker()
        {
            // Uses the marker at currentMarkerIndex, so this must run before the index changes to
            // another marker.
            CfmStreamMarkers marker = GetMarkerFromIndex(currentMarkerIndex);
            // A missing marker is logged and nothing is saved. The text boxes keep the typed text.
            if (marker == null)
            {
                log.Error("SaveChangesToCurrentMarker, can't get marker at index {0}", currentMarkerIndex);
                return;
            }
            // Unchanged text sends no frame at all.
            if (!IsMarkerModified(marker))
            {
                return;
            }
            // The saved data takes this form's EventSource, so an edited marker carries the source
            // of the form that edited it.
            CfmMarkerData markerData = new CfmMarkerData(textBoxEditPageEvent.Text, textBoxEditPageDescription.Text, EventSource);
            // A copy carries the new data in a Replace frame. Only after the update is accepted is
            // the cached marker updated in place, so the list shows the new text without waiting
            // for the change event.
            CfmStreamMarkers newMarker = new CfmStreamMarkers(marker);
            newMarker.MarkerData = markerData;
            newMarker.UpdatePolicy = ECfmStreamUpdatePolicy.Replace;

            // The frame uses the marker's interval start, so the update is addressed at the same
            // time as the stored marker.
            CfmDataFrame dataFrame = new CfmDataFrame(newMarker.TimeInterval.Start);
            dataFrame.AddStreamBuffer(newMarker);

            // If the update is refused, the cached marker keeps its old data while the boxes keep
            // the typed text, so IsMarkerModified still reports a change.
            if (stateController.UpdateDiscreteStreamItem(dataFrame))
            {
                // Update successfully, no need to wait for the event. Update the marker directly so that the list in UI will get updated as long as posible.
                marker.MarkerData = markerData;
                marker.UpdatePolicy = ECfmStreamUpdatePolicy.Replace;
            }
        }

        /// <summary>
        /// Moves to the assigned marker if possible, save changes to current marker if needed or will save a request if needed
        /// </summary>
        /// <param name="markerEnvelope">MarkerEnvelope to show</param>
        private void MoveToMarker(CfmDiscreteStreamElementEnvelopeMarker markerEnvelope)
        {
            // currentMarkerIndex is -1 before any marker has been shown and after a failed show,
            // so there are no edits to reconcile.
            if (currentMarkerIndex < 0)
            {
                // No marker currently being viewed, show this marker directly
                ShowMarker(markerEnvelope);
                return;
            }

            // If this lookup fails, currentMarkerEnvelope is null, and any non-null target counts
            // as a different marker.
            CfmDiscreteStreamElementEnvelopeMarker currentMarkerEnvelope = GetMarkerEnvelopeFromIndex(currentMarkerIndex);
            // Picking the marker already shown does nothing, so its unsaved edits are kept.
            if (markerEnvelope != currentMarkerEnvelope)
            {
                // This is a different marker, the changes to the current marker (the data contained in the fields of this form) must be reconciled
                MoveFromCurrentMarker(markerEnvelope, true);
            }
        }

        /// <summary>
        /// Moves from the current marker.
        /// </summary>
        /// <param name="callerParameter">The caller parameter is Next/Previous Button, or the marker envelope to move to directly.</param>
        /// <param name="checkCurrentMarker">if set to <c>true</c>, will check the currently displaying marker for any change and will ask for save if needed.</param>
        private void MoveFromCurrentMarker(object callerParameter, bool checkCurrentMarker)
        {
            // With checkCurrentMarker false, the unsaved-changes question is skipped. Of the
            // callers here, only msgForm_FormClosed passes false.
            if (checkCurrentMarker && currentMarkerIndex >= 0)
            {
                CfmStreamMarkers marker = GetMarkerFromIndex(currentMarkerIndex);
                if (marker == null)
                {
                    // If the current marker cannot be read, the whole move is dropped, not just
                    // the check.
                    log.Error("MoveFromCurrentMarker, can't get marker at index {0}", currentMarkerIndex);
                    return;
                }

                if (IsMarkerModified(marker))
                {
                    // The dialog is not modal: the move is postponed to msgForm_FormClosed, and
                    // the target is kept in Tag.
                    CfmMessageBox msgForm = new CfmMessageBox(
                        Resources.MarkersEditUnsavedChangesCaption,
                        Resources.MarkersEditUnsavedChangesText,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        this); 
                    msgForm.FormClosed += msgForm_FormClosed;
                    // The closed handler calls MoveFromCurrentMarker with checkCurrentMarker
                    // false, so the user is not asked twice about the same edits.
                    msgForm.Tag = callerParameter; // So that it won't need to check it again
                    msgForm.Show();
                    return;
                }
            }
            // The target is the Previous button, the Next button or a marker envelope, and these
            // cases exclude each other.
            if (callerParameter == this.buttonEditPagePrevious)
            {
                // Previous and Next start from currentMarkerIndex, which ShowMarker set when the
                // current marker was shown.
                MoveToPreviousMarker();
            }
            if (callerParameter == this.buttonEditPageNext)
            {
                MoveToNextMarker();
            }
            // A marker envelope target comes from MoveToMarker, that is, from a selection made in
            // another view.
            if (callerParameter is CfmDiscreteStreamElementEnvelopeMarker)
            {
                ShowMarker(callerParameter as CfmDiscreteStreamElementEnvelopeMarker);
            }
        }
        /// <summary>
        /// The marker counts as modified when either the stored name or the stored details differ
        /// from the two Edit text boxes. Example: a stored name of null and an empty name box count
        /// as equal.
        /// </summary>
        private bool IsMarkerModified(CfmStreamMarkers marker)
        {
            if ( !CompareStringsCaseAndCultureSensitive(marker.MarkerData.Name, textBoxEditPageEvent.Text) ||
                 !CompareStringsCaseAndCultureSensitive(marker.MarkerData.Details, textBoxEditPageDescription.Text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compare two strings with consideration of cases and cultures. The two null strings are considered to be equal.
        /// </summary>
        /// <param name="s1">The s1.</param>
        /// <param name="s2">The s2.</param>
        /// <returns>
        /// Return true if equal, otherwise, return false.
        /// </returns>
        private bool CompareStringsCaseAndCultureSensitive(string s1, string s2)
        {
            // Null and empty count as equal. Otherwise the comparison is case-sensitive under the
            // current culture.
            if (string.IsNullOrEmpty(s1) && string.IsNullOrEmpty(s2))
            {
                return true;
            }
            // Example: "Seizure" and "seizure" differ, because ignoreCase is false.
            if (string.Compare(s1, s2, false, System.Globalization.CultureInfo.CurrentCulture) == 0)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Moves to next marker.
        /// </summary>
        private void MoveToNextMarker()
        {
            // There is nothing to move from when no marker is shown or there is no snapshot.
            if (markerList == null || currentMarkerIndex < 0)
            {
                return;
            }
            // The index is clamped to the last marker, so on the last marker this redisplays it
            // instead of failing.
            int index = currentMarkerIndex + 1;
            if (index > markerList.Count - 1)
            {
                index = markerList.Count - 1;
            }
            ShowMarker(index);
            // The selection is raised with this form as sender, so DataModel_SelectedMarkerChanged
            // skips the echo.
            stateController.DataModelControl.SetSelectedMarker(this, GetMarkerEnvelopeFromIndex(index));
        }

        /// <summary>
        /// Moves to prev marker.
        /// </summary>
        private void MoveToPreviousMarker()
        {
            if (currentMarkerIndex < 0)
            {
                return;
            }
            // The index is clamped to 0, so on the first marker this redisplays it.
            int index = currentMarkerIndex - 1;
            if (index < 0)
            {
                index = 0;
            }
            ShowMarker(index);
            // This mirrors MoveToNextMarker: the page is shown first, then the model's selection
            // follows with this form as sender.
            stateController.DataModelControl.SetSelectedMarker(this, GetMarkerEnvelopeFromIndex(index));
        }

        /// <summary>
        /// Saves the marker and closes the popup screen.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonEditPageAccept_Click(object sender, EventArgs e)
        {
            // The save comes first, then the marker is shown again from the cache, which
            // SaveChangesToCurrentMarker updated on success. After a refused update, this
            // redisplay puts the stored text back into the boxes.
            SaveChangesToCurrentMarker();
            ShowMarker(currentMarkerIndex);
            UpdateButtons(false);
            // The form collapses after Accept, but not after Cancel.
            if (IsExpanded)
            {
                Collapse();
            }
        }

        /// <summary>
        /// Restores the previous marker.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonEditPageCancel_Click(object sender, EventArgs e)
        {
            // Cancel shows the cached marker again. This drops the typed text without sending
            // anything to the model.
            ShowMarker(currentMarkerIndex);
            UpdateButtons(false);
        }

        /// <summary>
        /// Handles the Click event of buttonEditPagePrevious or buttonEditPageNext.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonEditPagePrevNext_Click(object sender, EventArgs e)
        {
            // The clicked button is itself the move target that MoveFromCurrentMarker compares
            // against.
            MoveFromCurrentMarker(sender, true);
        }

        /// <summary>
        /// Saves the changes if confirmed and moves on to the requested marker.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void msgForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Check the result
            CfmMessageBox msgForm = sender as CfmMessageBox;
            // Yes saves and No discards. Either way the move goes ahead, because the box offers no
            // way to stay.
            if (msgForm.DialogResult == DialogResult.Yes)
            {
                SaveChangesToCurrentMarker();
            }
            // Tag holds the target that was stored before the box was shown.
            MoveFromCurrentMarker(msgForm.Tag as object, false);
        }
        
        /// <summary>
        /// Both Edit text boxes share this handler and the KeyPress handler below.
        /// </summary>
        private void textBoxEditPage_Click(object sender, EventArgs e)
        {
            this.ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_KEYBOARD);
        }
        private void textBoxEditPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender == textBoxEditPageEvent)
            {
                // Only the name box has a length limit. Control keys such as Backspace always
                // pass, so an over-long name can still be shortened.
                if (textBoxEditPageEvent.Text.Length >= Settings.Default.MarkerName_MaximumLength && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            // Any key press, editing keys included, marks the marker dirty. That turns on
            // Accept/Cancel and locks the Add and List tabs until the edits are saved or dropped.
            UpdateButtons(true);
        }

        /// <summary>
        /// Called when marker list is selected in the panel
        /// </summary>
        private void ListPageSelected()
        {
            // Load marker data
            MarkerListShowMarker(stateController.Data.GetSelectedMarker());
        }

        /// <summary>
        /// show the corresponding marker if not null. Otherwise, remove the highlight
        /// </summary>
        /// <param name="marker"></param>
        private void MarkerListShowMarker(CfmDiscreteStreamElementEnvelopeMarker marker)
        {
            if (marker == null)
            {
                this.customCfmDiscreteElementsList.SelectedItem = null;
                return;
            }
            // The marker is highlighted only when the caret is on it and it is not already
            // selected. Otherwise the highlight is cleared and the list scrolls to the marker.
            if (stateController.Data.CaretPixelPosition == marker.CorrespondingCaretPosition && this.customCfmDiscreteElementsList.SelectedItem != marker)
            {
                // Example: with the caret on a marker that is not selected, the marker is
                // highlighted. Picking the same marker again clears the highlight and scrolls the
                // list to it.
                this.customCfmDiscreteElementsList.SelectedItem = marker;
                return;
            }
            else
            {
                this.customCfmDiscreteElementsList.SelectedItem = null;
                this.customCfmDiscreteElementsList.FirstVisibleItem = marker;
            }
        }

        /// <summary>
        /// Handles custom event - item click for CfmDiscreteElementsList
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments containing the CfmDiscreteStreamElementEnvelope</param>
        private void customCfmDiscreteElementsList_ItemClick(object sender, EventArgs e)
        {
            // The cast yields null when nothing, or a non-marker item, is selected, and that null
            // is passed on to the model.
            CfmDiscreteStreamElementEnvelopeMarker markerEnvelope = (this.customCfmDiscreteElementsList.SelectedItem as CfmDiscreteStreamElementEnvelopeMarker);
            stateController.DataModelControl.SetSelectedMarker(this, markerEnvelope);

            this.btnMenu2.Enabled = (this.customCfmDiscreteElementsList.SelectedItem != null);
        }

        /// <summary>
        /// Data model after selected marker changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void DataModel_SelectedMarkerChanged(object sender, CfmTwoParametersEventArgs<object, CfmDiscreteStreamElementEnvelopeMarker> e)
        {
            // Changes this form started are skipped, since it already applied them before raising
            // the event.
            if (IsDisposed || e.Parameter1 == this)
            {
                // The caller is this form itself, this update request has been processed before sending out the event
                return;
            }

            // The model may raise this event on a worker thread, so it is passed to the UI thread
            // before any control is touched.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues this same handler, which runs again on the UI thread and then
                // passes the InvokeRequired check.
                this.BeginInvoke(new EventHandler<CfmTwoParametersEventArgs<object, CfmDiscreteStreamElementEnvelopeMarker>>(DataModel_SelectedMarkerChanged), sender, e);
                return;
            }

            // On Edit, the form moves to the marker and asks about unsaved edits. On List, it only
            // highlights or scrolls. Other pages ignore the change.
            if (Visible && MultiPaneControlMenu.SelectedPage == panelbtnMenu2)
            {
                MoveToMarker(e.Parameter2);
            }
            else if (Visible && MultiPaneControlMenu.SelectedPage == panelbtnMenu3)
            {
                MarkerListShowMarker(e.Parameter2);
            }
        }
        #endregion // Custom Event Handler

        #region Scoring Tab
        /// <summary>
        /// Checks whether the Scoring tab page is selected or not.
        /// </summary>
        /// <returns>True if the Scoring tab page is selected.</returns>
        public bool IsScoringPageActive()
        {
            // Compares page objects, so the result is true only while the Scoring page is the
            // selected one.
            return this.MultiPaneControlMenu.SelectedPage == this.panelbtnMenu4;
        }

        /// <summary>
        /// Picks the Scoring sub-page on entry. Checking a sub-tab button raises
        /// btnScoring_CheckedChanged, which switches the pane and fills it. If the chosen button is
        /// already checked, no event fires and the sub-page is not refreshed.
        /// </summary>
        private void ScoringPageSelected()
        {
            if(stateController == null || stateController.Data == null)
            {
                return;
            }
            if (stateController.Data.IsEmpty)
            {
                // Not Dataset opend case
                this.btnScoring2.Checked = true;
            }
            else
            {
                // The Track page is forced when there is no scoring mode, or when the current mode
                // has no mapped track. Otherwise the chosen sub-page is kept, and Current is the
                // default when neither is checked.
                if (stateController.Data.ScoringMode == ECfmScoringMode.None)
                {
                    // Always For "Not Dataset opend" case
                    this.btnScoring2.Checked = true;
                }
                else if (stateController.Data.ScoringMode == ECfmScoringMode.Editing && !CfmScoringSettings.Default.HasMappedTrack(false))
                {
                    // In Once Dataset Opened and scoring mode is Edit,
                    // Goto Track page if mapped track does not exist, otherwise maintain the current view.
                    this.btnScoring2.Checked = true;
                }
                else if (stateController.Data.ScoringMode == ECfmScoringMode.Marking && !CfmScoringSettings.Default.HasMappedTrack(true))
                {
                    // In Once Dataset Opened and scoring mode is Marking,
                    // Goto Track page if mapped track does not exist, otherwise maintain the current view.
                    this.btnScoring2.Checked = true;
                }
                else if (!btnScoring1.Checked && !btnScoring2.Checked)
                {
                    this.btnScoring1.Checked = true;
                }
            }
        }

        /// <summary>
        /// Changes the page of the sub tab control.
        /// </summary>
        /// <param name="sender">Either btnScoring1 or btnScoring2.</param>
        /// <param name="e">Not used.</param>
        private void btnScoring_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button acts. The button being unchecked also raises
            // CheckedChanged and is ignored here.
            if (sender is RadioButton)
            {
                RadioButton cb = (RadioButton)sender;
                if (cb != null && cb.Checked)
                {
                    // Sub-page lookup relies on the naming rule that each tab button's page is
                    // named "panel" + the button's name (btnScoring1 to panelbtnScoring1).
                    string controlName = "panel" + cb.Name;// Kind of hard coding
                    for (int i = 0; i < this.multiPaneControlScoring.Count; i++)
                    {
                        if (this.multiPaneControlScoring.Controls[i].Name == controlName)
                        {
                            this.multiPaneControlScoring.SelectedPage = (MultiPanePage)this.multiPaneControlScoring.Controls[i];
                            // break out of the for loop (Only 2 page exist in this panel)
                            break;
                        }
                    }

                    // If no page name matches, the previous sub-page stays selected and is
                    // refreshed again.
                    if (this.multiPaneControlScoring.SelectedPage == this.panelbtnScoring1)
                    {
                        this.CurrentPageSelected();
                    }
                    else if (this.multiPaneControlScoring.SelectedPage == this.panelbtnScoring2)
                    {
                        this.TrackPageSelected();
                    }
                }
            }
        }

        /// <summary>
        /// Specifies the event source.
        /// </summary>
        /// <exception cref="NotSupportedException">This is specified by a derived form.</exception>
        protected virtual ECfmEventSource EventSource
        {
            get
            {
                // The base form has no event source. A derived form must override this, or adding
                // or saving markers and events throws.
                throw new NotSupportedException("The event source is specified by a derived form.");
            }
        }

        private void DataModel_CaretPositionChanged(object sender, EventArgs e)
        {
            // Caret moves made while the form is hidden leave the navigation buttons as they were.
            if (!this.Visible)
            {
                return;
            }
            // Caret moves matter only in Editing with no selected event. Then the navigation start
            // slice follows the caret, so the Prev/Next state is refreshed.
            if (stateController.Data == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }
            if (stateController.Data.ScoringMode != ECfmScoringMode.Editing)
            {
                return;
            }
            if (stateController.Data.ScoringSelectedEvent != null)
            {
                // No need to change the UI
                return;
            }
            UpdateScoringEventNavigationButtons();
        }

        private void DataModel_ScoringModeChanged(object sender, EventArgs e)
        {
            // Only the current-event sub-page reacts to a mode change. UpdateAll rebuilds every
            // control on it for the new mode.
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }

            UpdateAll();
        }

        private void DataModel_ScoringActiveStreamChanged(object sender, EventArgs e)
        {
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }

            // A new active stream changes the picker's stream, the description text and which
            // events Prev/Next can reach.
            UpdateAll();
        }

        /// <summary>
        /// Handles the Changed event for the ScoringMarkingRange.
        /// </summary>
        private void DataModel_ScoringMarkingRangeChanged(object sender, EventArgs e)
        {
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }
            // Range changes outside Marking are ignored. In Editing, the score label shows the
            // selected event instead.
            if (stateController.Data.ScoringMode != ECfmScoringMode.Marking)
            {
                return;
            }

            // The score label shows the marked range in the same form Apply will store, and the
            // source label shows this form's location as manual.
            this.ShowScoringMarkingInfo();
            UpdateApplyButton();
        }

        private void DataModel_ScoringSelectedEventChanged(object sender, EventArgs e)
        {
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }

            UpdateAll();
        }

        private void DataModel_ScoringSelectedEventChanging(object sender, EventArgs e)
        {
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }

            // Runs before the selection moves away, so unsaved type or comment edits to the old
            // event can be saved while it is still selected.
            if (IsSelectedScoringEventDirty())
            {
                // Show returns the user's answer, so the save finishes before this handler returns
                // and the selection moves.
                if (CfmMessageBox.Show(Resources.ScoringPageSaveChanges_Caption, Resources.ScoringPageSaveChanges_Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) == DialogResult.Yes)
                {
                    this.SaveSelectedScoringEvent();
                    UpdateApplyButton();
                }
            }
        }

        private void DataModel_ScoringSelectedEventUpdated(object sender, EventArgs e)
        {
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }

            // Append means the event is still growing: a clean panel is reloaded, and a panel with
            // unsaved edits gets only its duration refreshed, so the edits are kept.
            if (stateController.Data.ScoringSelectedEvent.Data.UpdatePolicy == ECfmStreamUpdatePolicy.Append)
            {
                if (!this.IsSelectedScoringEventDirty())
                {
                    this.ShowSelectedScoringEvent();
                }
                else
                { // Only update length
                    this.UpdateSelectedScoringEventDuration();
                }
            }
            else if (stateController.Data.ScoringSelectedEvent.Data.UpdatePolicy == ECfmStreamUpdatePolicy.Replace
                && IsSelectedScoringEventDirty())
            {
                // For a Replace update over unsaved edits, the user decides: Yes reloads the
                // stored event and drops the edits, and No keeps the typed values.
                if (CfmMessageBox.Show(Resources.ScoringPageSelectedEvent_Caption, Resources.ScoringPageSelectedEvent_Changed, MessageBoxButtons.YesNo, MessageBoxIcon.Question, this) == DialogResult.Yes)
                {
                    this.ShowSelectedScoringEvent();
                }
            }
        }

        private void DataModel_ScoringSelectedEventDeleted(object sender, EventArgs e)
        {
            if (this.multiPaneControlScoring.SelectedPage != this.panelbtnScoring1)
            {
                return;
            }
            // Only deletions made outside this panel are reported to the user. A deletion made by
            // SaveSelectedScoringEvent sets the flag first.
            if (!deletingSelectedScoringEvent)
            {
                CfmMessageBox.Show(Resources.ScoringPageSelectedEvent_Caption, Resources.ScoringPageSelectedEvent_Deleted, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this);
            }
            // The panel is cleared in both cases, because the selected event no longer exists.
            ShowScoringEvent(null);
        }

        private void cfmScoringEventTypePicker_ScoringEventTypeSelected(object sender, CfmScoringEventTypePicker.CfmScoringEventTypePickerEventArgs e)
        {
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }
            UpdateApplyButton();
        }

        private void textBoxScoringPageComment_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke in the comment re-checks whether the event is dirty, so Apply turns
            // on as soon as the text differs from the stored comment.
            UpdateApplyButton();
        }

        /// <summary>
        /// Exhibits the keyboard.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxScoringPageComment_Click(object sender, EventArgs e)
        {
            this.ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_KEYBOARD);
        }

        private void btnScoringPageApply_Click(object sender, EventArgs e)
        {
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }
            if (stateController.Data.ScoringMode == ECfmScoringMode.None)
            {
                return;
            }

            if (stateController.Data.ScoringMode == ECfmScoringMode.Marking)
            {
                // After marking, the mode changes to Editing, so the new event can be browsed and
                // edited at once.
                this.MarkNewScoringEvent();
                // The switch to Editing happens after MarkNewScoringEvent returns, whether or not
                // it wrote an event.
                stateController.SetScoringMode(ECfmScoringMode.Editing);
            }
            else
            {
                // In Editing, Apply saves the selected event's type and comment, or deletes the
                // event when the picked type is None.
                this.SaveSelectedScoringEvent();
                UpdateApplyButton();
            }

            if (this.IsExpanded)
            {
                this.Collapse();
            }
        }

        private void btnScoringPagePrev_Click(object sender, EventArgs e)
        {
            // Backward and Forward share one search in FindNextScoringEvent, which also decides
            // whether each button is enabled.
            OnEventNavigation(ECfmDirection.Backward);
        }

        private void btnScoringPageNext_Click(object sender, EventArgs e)
        {
            OnEventNavigation(ECfmDirection.Forward);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The report form is set to export the marked region before it opens. MainFrameControl
            // must be a CfmMainFullFeatureset for this cast to succeed.
            CfmUI.Properties.Settings.Default.ReportSelect_ExportRegion = CfmUI.Properties.ECfmExportRegionSelection.MarkedRegion;
            ((CfmMainFullFeatureset)stateController.Data.MainFrameControl).ShowReportFormFilePage();
        }

        private void CurrentPageSelected()
        {
            this.UpdateAll();
        }

        /// <summary>
        /// Rebuilds the current-event sub-page. UpdateApplyButton runs after
        /// ShowSelectedScoringEvent, so it compares against the type and comment just loaded from
        /// the stored event.
        /// </summary>
        private void UpdateAll()
        {
            this.UpdateScoringEventStreamRelatedControls();
            this.ShowSelectedScoringEvent();
            this.UpdateScoringEventNavigationButtons();
            this.UpdateApplyButton();
            this.EnableCommentTextBox();
            this.EnableExportButton();
        }

        private void UpdateScoringEventStreamRelatedControls()
        {
            if (stateController == null || stateController.Data == null)
            {
                return;
            }
            // An unknown active stream id gives a null definition, which hides the picker and
            // blanks the description.
            ScoringEventStreamDefinition scoringEventStreamDefinition = CfmScoringEventSettings.Default[stateController.Data.ScoringActiveStreamId];
            if (stateController.Data.IsEmpty || scoringEventStreamDefinition == null)
            {
                this.cfmScoringEventTypePicker.Visible = false;
                this.labelScoringPageStreamDescription.Text = string.Empty;
                return;
            }
            this.cfmScoringEventTypePicker.Visible = true;
            this.cfmScoringEventTypePicker.StreamId = scoringEventStreamDefinition.StreamId;

            this.labelScoringPageStreamDescription.Text = scoringEventStreamDefinition.Description;

            bool enabled = false;
            // In Editing the type picker is enabled only with a selected event on a manual stream.
            // In any other mode it stays enabled.
            if (stateController.Data.ScoringMode == ECfmScoringMode.Editing)
            {
                if (stateController.Data.ScoringSelectedEvent != null)
                {
                    enabled = CfmScoringEventSettings.Default.IsManualScoringEventStream(stateController.Data.ScoringActiveStreamId);
                }
            }
            else
            {
                enabled = true;
            }
            this.cfmScoringEventTypePicker.Enabled = enabled;
        }

        private void UpdateScoringEventNavigationButtons()
        {
            if (stateController == null || stateController.Data == null)
            {
                return;
            }
            string streamId = stateController.Data.ScoringActiveStreamId;
            ScoringEventStreamDefinition scoringEventStreamDefinition = CfmScoringEventSettings.Default[streamId];
            // Navigation is offered only in Editing, with an active graph and a known stream. In
            // every other case both buttons are disabled.
            if (stateController.Data.IsEmpty || stateController.Data.ScoringMode != ECfmScoringMode.Editing || stateController.Data.ScoringActiveCfmGraph == null || scoringEventStreamDefinition == null)
            {
                this.btnScoringPagePrev.Enabled = false;
                this.btnScoringPageNext.Enabled = false;
                return;
            }
            // Navigation starts at the selected event's slice when one is selected, otherwise at
            // the current slice. OnEventNavigation uses the same start, so button state and the
            // actual move agree.
            int startSliceIndex = (stateController.Data.ScoringSelectedEvent != null) ?
                                  stateController.Data.ScoringSelectedEvent.CorrespondingSlice.IndexInStudy :
                                  stateController.Data.CurrentSliceId;

            // Each button state comes from a full search, so a button is on exactly when pressing
            // it would find an event.
            bool prevEnabled = (this.FindNextScoringEvent(streamId, startSliceIndex, ECfmDirection.Backward) != null);
            bool nextEnabled = (this.FindNextScoringEvent(streamId, startSliceIndex, ECfmDirection.Forward) != null);
            this.btnScoringPagePrev.Enabled = prevEnabled;
            this.btnScoringPageNext.Enabled = nextEnabled;
        }

        private void UpdateApplyButton()
        {
            if (stateController == null || stateController.Data == null)
            {
                return;
            }
            bool enabled = false;
            // Marking needs a complete mark and Editing needs unsaved changes. With no mode, Apply
            // stays off.
            if (stateController.Data.ScoringMode == ECfmScoringMode.Marking)
            {
                enabled = this.IsReadyToMarkScoringEvent();
            }
            else if (stateController.Data.ScoringMode == ECfmScoringMode.Editing)
            {
                enabled = this.IsSelectedScoringEventDirty();
            }
            this.btnScoringPageApply.Enabled = enabled;
        }

        private void EnableCommentTextBox()
        {
            if (stateController == null || stateController.Data == null)
            {
                return;
            }
            if (stateController.Data.IsEmpty)
            {
                this.textBoxScoringPageComment.Enabled = false;
                return;
            }
            bool enabled = false;
            // Marking always allows a comment for the new event. Editing allows one only while an
            // event is selected. With no mode the box is disabled.
            if (stateController.Data.ScoringMode == ECfmScoringMode.Marking)
            {
                enabled = true;
            }
            else if (stateController.Data.ScoringMode == ECfmScoringMode.Editing)
            {
                enabled = (stateController.Data.ScoringSelectedEvent != null);
            }
            this.textBoxScoringPageComment.Enabled = enabled;
        }
        private void EnableExportButton()
        {
            // The export button is shown only on the current-event page for the "ExportRegion"
            // stream, and can be pressed only in Editing.
            this.buttonExport.Visible = (this.multiPaneControlScoring.SelectedPage == this.panelbtnScoring1 && stateController.Data.ScoringActiveStreamId == "ExportRegion");
            // Example: Marking mode on the ExportRegion stream shows the button but disables it.
            this.buttonExport.Enabled = (stateController.Data.ScoringMode == ECfmScoringMode.Editing && stateController.Data.ScoringActiveStreamId == "ExportRegion");
        }

        private void OnEventNavigation(ECfmDirection direction)
        {
            if(stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }
            int startSliceIndex = (stateController.Data.ScoringSelectedEvent != null) ? 
                                  stateController.Data.ScoringSelectedEvent.CorrespondingSlice.IndexInStudy :
                                  stateController.Data.CurrentSliceId;

            CfmDiscreteStreamElementEnvelopeScoringEvent nextEventEnvelope = this.FindNextScoringEvent(stateController.Data.ScoringActiveStreamId, startSliceIndex, direction);
            if (nextEventEnvelope == null)
            {
                return;
            }
            stateController.SetScoringSelectedEvent(nextEventEnvelope);

            // An event at or beyond the visible edges is centered in the view. An event already on
            // screen only moves the caret, so the view does not jump.
            if (nextEventEnvelope.CorrespondingCaretPosition >= stateController.Data.RightmostVisiblePixel - 1 || nextEventEnvelope.CorrespondingCaretPosition <= stateController.Data.LeftmostVisiblePixel)
            {
                // Example: with visible pixels 100 to 500, an event at 499 or at 100 is centered,
                // while one at 300 only moves the caret.
                stateController.CenterPixel(nextEventEnvelope.CorrespondingCaretPosition);
            }
            else
            {
                stateController.TryToSetCaret(false, nextEventEnvelope.CorrespondingCaretPosition);
            }
        }

        /// <summary>
        /// Current selected event.
        /// </summary>
        private void ShowSelectedScoringEvent()
        {
            if (stateController == null || stateController.Data == null)
            {
                return;
            }
            ShowScoringEvent(stateController.Data.ScoringSelectedEvent);
        }

        /// <summary>
        /// Marking a new event.
        /// </summary>
        private void ShowScoringMarkingInfo()
        {
            // Precondition: the start pixel maps to a timeline slice, because
            // GetScoringMarkingRange reads it without a check.
            this.labelScoringPageScoreContent.Text = GetScoringTimeString(this.GetScoringMarkingRange());
            // A new mark is always shown as manual, with this form's event source.
            this.labelScoringPageSourceContent.Text = GetScoringSourceString(EventSource, true);
        }

        /// <summary>
        /// Only update duration.
        /// </summary>
        private void UpdateSelectedScoringEventDuration()
        {
            if(stateController == null || stateController.Data == null)
            {
                return;
            }
            if (stateController.Data.ScoringMode == ECfmScoringMode.Editing)
            {
                CfmDiscreteStreamElementEnvelopeScoringEvent envelope = stateController.Data.ScoringSelectedEvent;
                if (envelope != null)
                {
                    this.labelScoringPageScoreContent.Text = GetScoringTimeString(envelope.Data.TimeInterval);
                }
            }
        }
        private void SaveSelectedScoringEvent()
        {
            // A clean event sends nothing.
            if (!this.IsSelectedScoringEventDirty())
            {
                return;
            }

            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }

            CfmDiscreteStreamElementEnvelopeScoringEvent envelope = stateController.Data.ScoringSelectedEvent;
            if (envelope == null)
            {
                return;
            }

            // SelectedScoringEventType has a value here, because IsSelectedScoringEventDirty
            // returned true only when HasValue holds.
            ECfmScoringEventType selectedEventType = this.cfmScoringEventTypePicker.SelectedScoringEventType.Value;
            // Choosing "None" for an existing event deletes it. The flag stops
            // DataModel_ScoringSelectedEventDeleted from showing the "deleted elsewhere" message
            // for a deletion made here.
            if (selectedEventType == ECfmScoringEventType.None)
            {
                this.DeleteScoringEventStreamItem(envelope.Data);
                this.deletingSelectedScoringEvent = true;
                return;
            }
            // The original values
            ECfmScoringEventType originalEventType = envelope.Data.EventData.EventType;
            // The stored event object is changed in place, each old value saved first, and that
            // live object is what the frame below carries.
            envelope.Data.EventData.EventType = selectedEventType;
            string originalComment = envelope.Data.EventData.Comment;
            envelope.Data.EventData.Comment = this.textBoxScoringPageComment.Text;
            // The original and new eventLocation
            ECfmEventSource originalEventLocation = envelope.Data.EventData.EventLocation;
            // Every save overwrites EventLocation with this form's source.
            envelope.Data.EventData.EventLocation = this.EventSource;

            ECfmStreamUpdatePolicy originalStreamUpdatePolicy = envelope.Data.UpdatePolicy;
            envelope.Data.UpdatePolicy = ECfmStreamUpdatePolicy.Replace;

            // The frame is keyed by the event's own start time, like the frames built by the
            // create and delete paths.
            CfmDataFrame dataFrame = new CfmDataFrame(envelope.Data.StartTime);
            dataFrame.AddStreamBuffer(envelope.Data);

            // If the update is refused, every changed field is restored and the panel and main
            // frame are redrawn, so the screen matches the stored event again.
            if (!stateController.UpdateDiscreteStreamItem(dataFrame))
            {
                // Restore changes
                envelope.Data.EventData.EventType = originalEventType;
                envelope.Data.EventData.Comment = originalComment;
                envelope.Data.EventData.EventLocation = originalEventLocation;
                envelope.Data.UpdatePolicy = originalStreamUpdatePolicy;

                this.ShowScoringEvent(envelope);
                stateController.Data.MainFrameControl.Refresh();
            }
        }

        private void MarkNewScoringEvent()
        {
            if (!this.IsReadyToMarkScoringEvent())
            {
                return;
            }
            // The mark pixels come from the model. IsReadyToMarkScoringEvent has already rejected
            // negative values.
            int startPixel = stateController.Data.ScoringMarkStartPixel;
            int endPixel = stateController.Data.ScoringMarkEndPixel;
            // The drag can go either way across the traces, so the pixels are ordered before they
            // are turned into slices.
            int start = Math.Min(startPixel, endPixel);
            int end = Math.Max(startPixel, endPixel);

            // ByPixel maps a screen pixel to its timeline slice. A pixel with no slice gives null,
            // and the mark is dropped with a warning.
            CfmTimelineSliceEnvelope startTimelineEnvelope = stateController.Data.Timeline.ByPixel[start];
            CfmTimelineSliceEnvelope endTimelineEnvelope = stateController.Data.Timeline.ByPixel[end];
            if (startTimelineEnvelope == null || endTimelineEnvelope == null)
            {
                log.Warn("CreateManualScoringEvent, null startTimelineEnvelope for pixel {0} or endTimelineEnvelope for pixel {1}", start, end);
                return;
            }
            // The active graph decides, through the events' channels, which events count as
            // overlapping.
            CfmGraphCfm cfmGraph = stateController.Data.ScoringActiveCfmGraph;
            if (cfmGraph == null)
            {
                return;
            }
            string streamId = stateController.Data.ScoringActiveStreamId;
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[streamId];
            if (container == null)
            {
                return;
            }
            // The filter keeps only scoring events whose channels pass the active graph's
            // CheckChannels for this stream. Events on other channels inside the range are left
            // alone.
            List<CfmDiscreteStreamElementEnvelope> envelopes = container.FindEventsBetweenTimelineSlices(startTimelineEnvelope, endTimelineEnvelope, delegate(CfmDiscreteStreamElementEnvelope eventEnvelope)
            {
                return (eventEnvelope != null && eventEnvelope is CfmDiscreteStreamElementEnvelopeScoringEvent && cfmGraph.CheckChannels(streamId, ((CfmDiscreteStreamElementEnvelopeScoringEvent)eventEnvelope).Data.EventData.Channels));
            });

            if (envelopes != null && envelopes.Count > 0)
            {
                // The foreach casts each envelope to a scoring event. The filter above admits only
                // that type.
                foreach (CfmDiscreteStreamElementEnvelopeScoringEvent e in envelopes)
                {
                    // The filter returns only events that overlap [start, end], so this branch is
                    // an assertion path and is never taken by design.
                    if (e == null || e.StartPixelPosition > end || e.EndPixelPosition < start)
                    {
                        Trace.Assert(false);
                        continue;
                    }
                    // Delete old events which intercect with the new event
                    this.DeleteScoringEventStreamItem(e.Data);

                    // Split the old events into two if the old event has longger interval than the new event
                    if (e.StartPixelPosition < start)
                    {
                        // Splitting: the part of the old event before the new range is re-created
                        // from the old event's own start slice up to the slice just before the new
                        // start. Example: old slices 10..30, new 15..20 gives a left piece 10..14.
                        this.CreateScoringEventStreamItem(streamId, e.CorrespondingSlice, stateController.Data.Timeline.ByIndex[startTimelineEnvelope.IndexInStudy - 1], e.Data.EventData.Channels, e.Data.EventData.EventType, e.Data.EventData.Comment);
                    }
                    if (e.EndPixelPosition > end)
                    {
                        // The part after the new range is re-created from the slice just after the
                        // new end up to the old event's end pixel. Example: old 10..30, new 15..20
                        // gives a right piece 21..30. Both pieces keep the old channels, type and
                        // comment.
                        this.CreateScoringEventStreamItem(streamId, stateController.Data.Timeline.ByIndex[endTimelineEnvelope.IndexInStudy + 1], stateController.Data.Timeline.ByPixel[e.EndPixelPosition], e.Data.EventData.Channels, e.Data.EventData.EventType, e.Data.EventData.Comment);
                    }
                }
            }

            // Save the new event
            ECfmScoringEventType newEventType = this.cfmScoringEventTypePicker.SelectedScoringEventType.Value;
            // A "None" type clears the range: overlapping events are deleted and split above, but
            // no new event is written.
            if (newEventType != ECfmScoringEventType.None)
            {
                // The new event runs from the ordered start slice to the end slice and takes the
                // active graph's channel list, not the channels of the events it replaced.
                this.CreateScoringEventStreamItem(streamId, startTimelineEnvelope, endTimelineEnvelope, stateController.Data.ScoringActiveCfmGraph.GetChannelList(streamId), newEventType, this.textBoxScoringPageComment.Text);
            }
        }

        /// <summary>
        /// Builds a single scoring item for one of three known streams and sends it to the state
        /// controller for creation. MarkNewScoringEvent uses this both for the new event and for
        /// the split pieces of old events.
        /// </summary>
        private void CreateScoringEventStreamItem(string streamId, CfmTimelineSliceEnvelope startTimelineEnvelope, CfmTimelineSliceEnvelope endTimelineEnvelope, string[] channels, ECfmScoringEventType eventType, string comment)
        {
            // A None type writes nothing, whichever caller passes it.
            if (eventType == ECfmScoringEventType.None)
            {
                return;
            }
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }

            // The start time comes from the first slice and the end time from the last slice, so
            // the interval covers whole slices.
            DateTime start = startTimelineEnvelope.Data.TimeFrame.Start;
            DateTime end = endTimelineEnvelope.Data.TimeFrame.End;
            // One tick is taken off the end so the interval stays inside the end slice instead of
            // reaching the next slice's start. Example: slices 00:00-00:01 through 00:04-00:05
            // give a period of 4.9999999 s, not 5 s.
            end = end.AddTicks(-1);

            // The interval is stored as a start plus a length.
            CfmTimeInterval timeInterval = new CfmTimeInterval(start, end - start);
            // The item is attached to the start slice's index in the study.
            int sliceId = startTimelineEnvelope.IndexInStudy;

            CfmStreamScoringEvent stream = null;
            // Only these three stream ids can be created here. Any other id trips the assertion
            // and nothing is written.
            if (streamId == "Manual_BPC")
            {
                CfmManualBpcEventData eventData = new CfmManualBpcEventData(channels, EventSource, eventType, comment);
                stream = new CfmStreamManualBpcEvent(timeInterval, sliceId, eventData);
            }
            else if (streamId == "Manual_Seizure")
            {
                CfmManualSeizureEventData eventData = new CfmManualSeizureEventData(channels, EventSource, eventType, comment);
                stream = new CfmStreamManualSeizureEvent(timeInterval, sliceId, eventData);
            }
            else if (streamId == "ExportRegion")
            {
                CfmExportRegionData eventData = new CfmExportRegionData(channels, EventSource, eventType, comment);
                stream = new CfmStreamExportRegion(timeInterval, sliceId, eventData);
            }
            else
            {
                Trace.Assert(false);
                return;
            }
            // stream is always set when this point is reached, because the unknown-id branch has
            // already returned.
            if (stream != null)
            {
                // The frame is keyed by the start slice's start time, the same start the interval
                // uses.
                CfmDataFrame dataFrame = new CfmDataFrame(startTimelineEnvelope.Data.TimeFrame.Start);
                dataFrame.AddStreamBuffer(stream);

                this.stateController.CreateDiscreteStreamItem(dataFrame);
            }
        }

        /// <summary>
        /// Deletion sends a frame holding the event itself, keyed by its start time, in the same
        /// frame shape the create and update paths use.
        /// </summary>
        private void DeleteScoringEventStreamItem(CfmStreamScoringEvent scoringEvent)
        {
            if (scoringEvent == null)
            {
                return;
            }
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return;
            }
            CfmDataFrame dataFrame = new CfmDataFrame(scoringEvent.StartTime);
            dataFrame.AddStreamBuffer(scoringEvent);
            this.stateController.DeleteDiscreteStreamItem(dataFrame);
        }

        /// <summary>
        /// Example: BesideMachine with isManual true gives the beside text, a comma, then the
        /// manual text.
        /// </summary>
        private string GetScoringSourceString(ECfmEventSource eventLocation, bool isManual)
        {
            return string.Format("{0}, {1}", GetScoringEventLocationString(eventLocation), (isManual ? Resources.ScoringEventSource_Manual : Resources.ScoringEventSource_Automatic));
        }

        private string GetScoringEventLocationString(ECfmEventSource eventLocation)
        {
            switch (eventLocation)
            {
                case ECfmEventSource.BesideMachine: return Resources.ScoringEventLocation_Beside;
                case ECfmEventSource.Viewer: return Resources.ScoringEventLocation_Viewer;
                // Any source other than the two listed shows the unknown text.
                default: return Resources.ScoringEventLocation_Unknown;
            }
        }
                
        /// <summary>
        /// Turns the model's mark pixels into the time interval shown while marking.
        /// </summary>
        private CfmTimeInterval GetScoringMarkingRange()
        {
            int startPixel = stateController.Data.ScoringMarkStartPixel;
            int endPixel = stateController.Data.ScoringMarkEndPixel;
            int start = startPixel;
            int end = endPixel;
            // An end pixel of 0 means no end has been marked yet. The range is then the start
            // slice alone, with zero length, and the pixels are not reordered.
            if (endPixel != 0)
            {
                start = Math.Min(startPixel, endPixel);
                end = Math.Max(startPixel, endPixel);
            }
            // Precondition: the start pixel maps to a timeline slice.
            CfmTimelineSliceEnvelope startTimelineEnvelope = stateController.Data.Timeline.ByPixel[start];
            CfmTimelineSliceEnvelope endTimelineEnvelope = null;
            if (end != 0)
            {
                endTimelineEnvelope = stateController.Data.Timeline.ByPixel[end];
            }

            DateTime startTime = startTimelineEnvelope.Data.TimeFrame.Start;
            DateTime endTime = startTime;
            if (endTimelineEnvelope != null)
            {
                endTime = endTimelineEnvelope.Data.TimeFrame.End;
                // As in CreateScoringEventStreamItem, one tick is taken off so the shown range
                // matches the interval that Apply will store.
                endTime = endTime.AddTicks(-1);
            }
            // Example: with one 1-second slice and no end marked, the interval has zero length.
            // With the end on that same slice, it is 1 s minus one tick.
            return new CfmTimeInterval(startTime, endTime - startTime);
        }

        /// <summary>
        /// Formats an interval as the local start time followed by the duration rounded to whole
        /// seconds.
        /// </summary>
        private string GetScoringTimeString(CfmTimeInterval timeInterval)
        {
            DateTime localStart = timeInterval.Start.ToLocalTime();
            // The duration is rounded to whole seconds: the millisecond part is removed and then 0
            // or 1 second is added back. Example: 00:01:04.600 becomes 00:01:05 and 00:01:04.400
            // becomes 00:01:04. Output is "local start, d.hh:mm:ss".
            TimeSpan dur = timeInterval.Period - TimeSpan.FromMilliseconds(timeInterval.Period.Milliseconds) + TimeSpan.FromSeconds((int)Math.Round(timeInterval.Period.Milliseconds / ((float)1000))); ;
            // Days are printed without padding and the other parts with two digits. Example: 65 s
            // gives "0.00:01:05" after the start time.
            return String.Format("{0}, {1}.{2:d2}:{3:d2}:{4:d2}", localStart.ToLongTimeString(), dur.Days, dur.Hours, dur.Minutes, dur.Seconds);
        }

        /// <summary>
        /// Fills the current-event controls from one event, or clears them when there is nothing to
        /// show.
        /// </summary>
        private void ShowScoringEvent(CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope)
        {
            if(stateController == null || stateController.Data == null)
            {
                return;
            }
            // Outside Editing, or with no event, the panel is emptied.
            if (stateController.Data.IsEmpty || stateController.Data.ScoringMode != ECfmScoringMode.Editing || eventEnvelope == null)
            {
                this.ClearEventContentControls();
                return;
            }

            ScoringEventDefinition eventDefinition = CfmScoringEventSettings.Default[eventEnvelope.Data.EventData.EventType];
            // An event type with no definition leaves the panel exactly as it was, without
            // clearing it.
            if (eventDefinition == null)
            {
                return;
            }
            this.cfmScoringEventTypePicker.SelectedScoringEventType = eventDefinition.EventType;
            this.labelScoringPageScoreContent.Text = GetScoringTimeString(eventEnvelope.Data.TimeInterval);
            // The manual or automatic part follows the event's own stream, not the active stream.
            this.labelScoringPageSourceContent.Text = GetScoringSourceString(eventEnvelope.Data.EventData.EventLocation, CfmScoringEventSettings.Default.IsManualScoringEventStream(eventEnvelope.Data.StreamId));
            // Setting the comment raises TextChanged, which re-checks Apply against the event just
            // loaded.
            this.textBoxScoringPageComment.Text = eventEnvelope.Data.EventData.Comment;
        }

        /// <summary>
        /// Empties the current-event controls.
        /// </summary>
        private void ClearEventContentControls()
        {
            // A null type leaves the picker with no selection, which keeps Apply off in both
            // Marking and Editing.
            this.cfmScoringEventTypePicker.SelectedScoringEventType = null;
            this.labelScoringPageScoreContent.Text = string.Empty;
            this.labelScoringPageSourceContent.Text = string.Empty;
            this.textBoxScoringPageComment.Clear();
        }

        /// <summary>
        /// True only when Apply in Marking mode would write to a manual stream with a type picked
        /// and both ends of the mark set.
        /// </summary>
        private bool IsReadyToMarkScoringEvent()
        {
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return false;
            }
            if (stateController.Data.ScoringMode != ECfmScoringMode.Marking)
            {
                return false;
            }

            // A type must be picked first. None counts as picked here, and applying it clears the
            // marked range.
            if (!this.cfmScoringEventTypePicker.SelectedScoringEventType.HasValue)
            {
                return false;
            }
            string streamId = stateController.Data.ScoringActiveStreamId;
            // Only manual scoring streams accept newly marked events.
            if (string.IsNullOrEmpty(streamId) || !CfmScoringEventSettings.Default.IsManualScoringEventStream(streamId))
            {
                return false;
            }

            int startPixel = stateController.Data.ScoringMarkStartPixel;
            int endPixel = stateController.Data.ScoringMarkEndPixel;
            // Negative pixels mean a start or end has not been marked. An end of 0 passes this
            // check, and the range then covers the start slice only.
            if (startPixel < 0 || endPixel < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the selected event is still stored in the active stream and the picked type or
        /// the comment differs from it. Used for Apply, for saving, and for the unsaved-edits
        /// prompts.
        /// </summary>
        private bool IsSelectedScoringEventDirty()
        {
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return false;
            }
            if (stateController.Data.ScoringMode != ECfmScoringMode.Editing)
            {
                return false;
            }
            CfmDiscreteStreamElementEnvelopeScoringEvent envelope = stateController.Data.ScoringSelectedEvent;
            if (envelope == null)
            {
                return false;
            }
            // An event that is no longer in the active stream's container, for example after a
            // deletion, is never treated as dirty.
            if (!stateController.Data.Timeline.DiscreteStreams.ContainsKey(stateController.Data.ScoringActiveStreamId))
            {
                return false;
            }
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[stateController.Data.ScoringActiveStreamId];
            if (container == null || !container.ContainsItem(envelope))
            {
                return false;
            }
            ECfmScoringEventType? selectedEventType = this.cfmScoringEventTypePicker.SelectedScoringEventType;
            if (!selectedEventType.HasValue)
            {
                return false;
            }
            // Dirty means the picked type or the comment differs from the stored event. The
            // comment is compared by ordinal value, so a change of case alone counts as an edit.
            if (envelope.Data.EventData.EventType == this.cfmScoringEventTypePicker.SelectedScoringEventType 
                && string.CompareOrdinal(envelope.Data.EventData.Comment, this.textBoxScoringPageComment.Text) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the nearest event in streamId from startSliceIndex in the given direction whose
        /// channels match the active graph, or null. Results are checked in slice-key order, as
        /// returned by GetSortedByItemId.
        /// </summary>
        private CfmDiscreteStreamElementEnvelopeScoringEvent FindNextScoringEvent(string streamId, int startSliceIndex, ECfmDirection direction)
        {
            // A negative start slice or an empty stream id leaves nothing to search from.
            if (string.IsNullOrEmpty(streamId) || startSliceIndex < 0)
            {
                return null;
            }
            if (stateController == null || stateController.Data == null || stateController.Data.IsEmpty)
            {
                return null;
            }
            CfmGraphCfm cfmGraph = stateController.Data.ScoringActiveCfmGraph;
            if (cfmGraph == null)
            {
                return null;
            }
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[streamId];
            if (container == null)
            {
                return null;
            }
            // Keys are slice indexes, and each value lists the events on that slice.
            SortedList<int, List<CfmDiscreteStreamElementEnvelope>> sortedList = container.GetSortedByItemId();
            if (sortedList == null || sortedList.Count == 0)
            {
                return null;
            }
            // The selected event decides whether events on the start slice itself can still
            // qualify.
            CfmDiscreteStreamElementEnvelopeScoringEvent selectedEvent = stateController.Data.ScoringSelectedEvent;
            bool hasSelectedEvent = (selectedEvent != null);
            if (direction == ECfmDirection.Backward)
            {
                // The container picks the first list index to scan. hasSelectedEvent tells it
                // whether the start slice's own events may still qualify.
                int startIdx = container.FindEventIndexBeforeTimelineSlice(startSliceIndex, hasSelectedEvent);
                if (startIdx < 0)
                {
                    return null;
                }
                // Example: with keys 3, 7 and 9 and start slice 8, key 9 fails the test below, so
                // the scan reaches 7 before 3.
                for (int i = startIdx; i >= 0; i--)
                {
                    int key = sortedList.Keys[i];
                    // Only slices at or before the start slice count, and the search walks newest
                    // to oldest so the nearest earlier event is found first.
                    if (key <= startSliceIndex && sortedList[key] != null && sortedList[key].Count > 0)
                    {
                        // Within one slice the events are read from last to first, the reverse of
                        // the forward scan.
                        for (int j = sortedList[key].Count - 1; j >= 0; j--)
                        {
                            // The direct cast assumes that a scoring stream's container holds only
                            // scoring-event envelopes.
                            CfmDiscreteStreamElementEnvelopeScoringEvent envelope = (CfmDiscreteStreamElementEnvelopeScoringEvent)sortedList[key][j];
                            if (envelope != null && cfmGraph.CheckChannels(streamId, envelope.Data.EventData.Channels))
                            {
                                // On the start slice itself, only events that start before the
                                // selected event count as "previous". Without this check,
                                // navigation could return the selected event or one after it in
                                // the same slice.
                                if (!(key == startSliceIndex && selectedEvent != null && selectedEvent.Data.StartTime <= envelope.Data.StartTime))
                                {
                                    // Example: the selected event starts at 10:00:05 on the start
                                    // slice. A same-slice event at 10:00:02 qualifies as previous,
                                    // but one at 10:00:05 or later does not.
                                    return envelope;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                int startIdx = container.FindEventIndexAfterTimelineSlice(startSliceIndex, hasSelectedEvent);
                if (startIdx < 0)
                {
                    return null;
                }
                for (int i = startIdx; i < sortedList.Count; i++)
                {
                    int key = sortedList.Keys[i];
                    // Slices before the start slice are skipped, so the forward scan never returns
                    // an earlier event, whatever index the container chose to start from.
                    if (key >= startSliceIndex && sortedList[key] != null && sortedList[key].Count > 0)
                    {
                        foreach (CfmDiscreteStreamElementEnvelopeScoringEvent envelope in sortedList[key])
                        {
                            if (cfmGraph.CheckChannels(streamId, envelope.Data.EventData.Channels))
                            {
                                // On the start slice itself, only events that start after the
                                // selected event count as "next", so repeated presses move on
                                // instead of staying on the same slice.
                                if (!(key == startSliceIndex && selectedEvent != null && selectedEvent.Data.StartTime >= envelope.Data.StartTime))
                                {
                                    // Example: the selected event starts at 10:00:05. A same-slice
                                    // event at 10:00:08 qualifies as next, but one at 10:00:05
                                    // does not, because equal start times are excluded.
                                    return envelope;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when every remaining event fails either the channel test or the same-slice
            // test.
            return null;
        }
        #endregion

        #region Track Tab
        private void TrackPageSelected()
        {
            // The Track page never shows the export button. EnableExportButton shows it only on
            // the current-event page.
            this.buttonExport.Visible = false;
            // The combos are filled on the first visit only. On later visits PopulateComboBox
            // returns at once, and the selections stay as UpdateComboBoxes last set them.
            this.PopulateComboBoxes();
            // The group buttons' Tags are boxed ints set by the designer, and the cast assumes
            // this.
            this.buttonScoringTrackPage1.Checked = CfmScoringSettings.Default.GroupIndex == (int)this.buttonScoringTrackPage1.Tag;
            this.buttonScoringTrackPage2.Checked = CfmScoringSettings.Default.GroupIndex == (int)this.buttonScoringTrackPage2.Tag;
            // When a group button's checked state changes here,
            // buttonScoringTrackPage_CheckedChanged sends the same group index back and refreshes
            // the combos.
            this.buttonScoringTrackPage3.Checked = CfmScoringSettings.Default.GroupIndex == (int)this.buttonScoringTrackPage3.Tag;
        }

        private void PopulateComboBoxes()
        {
            // Each combo's Tag is its track index, from 0 to 3.
            this.PopulateComboBox(this.comboBoxScoringTrackPageTrack1);
            this.PopulateComboBox(this.comboBoxScoringTrackPageTrack2);
            this.PopulateComboBox(this.comboBoxScoringTrackPageTrack3);
            this.PopulateComboBox(this.comboBoxScoringTrackPageTrack4);
        }

        private void UpdateComboBoxes()
        {
            this.UpdateComboBox(this.comboBoxScoringTrackPageTrack1);
            this.UpdateComboBox(this.comboBoxScoringTrackPageTrack2);
            this.UpdateComboBox(this.comboBoxScoringTrackPageTrack3);
            this.UpdateComboBox(this.comboBoxScoringTrackPageTrack4);
        }

        private void PopulateComboBox(ComboBox combo)
        {
            // Each combo is filled once, with "None" first and then every stream definition. Later
            // calls only update the selection.
            if (combo == null || combo.Tag == null || combo.Items.Count > 0)
            {
                return;
            }
            // Item 0 is the None resource string. The other items are definition objects, shown
            // through their ToString.
            combo.Items.Add(Resources.ScoringEventStream_None);
            foreach (ScoringEventStreamDefinition scoringEventStream in CfmScoringEventSettings.Default.ScoringEventStreamDefinitions)
            {
                combo.Items.Add(scoringEventStream);
            }

            // The first fill also selects the track's current mapping, which raises
            // SelectedIndexChanged. The handler sends a mapping only when it differs from the
            // stored one.
            this.UpdateComboBox(combo);
        }

        private void UpdateComboBox(ComboBox combo)
        {
            if (combo == null || combo.Tag == null || combo.Items.Count == 0)
            {
                return;
            }
            string mappedStreamId = CfmScoringSettings.Default.GetMappedStreamId((int)combo.Tag);
            ScoringEventStreamDefinition scoringEventStreamDefinition = CfmScoringEventSettings.Default[mappedStreamId];
            object selectedObject = Resources.ScoringEventStream_None;
            if (scoringEventStreamDefinition != null)
            {
                selectedObject = scoringEventStreamDefinition;
            }
            // A track with no valid mapping shows "None".
            combo.SelectedItem = selectedObject;
        }

        private void comboBoxScoringTrackPageTrack_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The direct cast expects a ComboBox. Only the four track combos are wired to this
            // handler.
            ComboBox combo = (ComboBox)sender;
            if (combo == null || combo.Tag == null)
            {
                return;
            }
            ScoringEventStreamDefinition scoringEventStream = combo.SelectedItem as ScoringEventStreamDefinition;
            // Choosing "None" maps the track to an empty stream id. Unchanged mappings are not
            // sent again, so setting the selection in code does not start a new update.
            string streamId = (scoringEventStream == null) ? string.Empty : scoringEventStream.StreamId;
            int trackIndex = (int)combo.Tag;
            if (!CfmScoringSettings.Default.IsTrackMappedToStream(trackIndex, streamId))
            {
                // The new mapping goes through the state controller, not straight into the
                // settings.
                stateController.SetScoringTrackMappedStream(trackIndex, streamId);
            }
        }

        private void buttonScoringTrackPage_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = sender as RadioButton;
            // The button being unchecked also raises this event and is ignored.
            if (btn == null || btn.Tag == null || !btn.Checked)
            {
                return;
            }
            // A checked group button's Tag is its group index from 0 to 2. The combos are
            // refreshed because each group keeps its own track mappings.
            this.stateController.SetScoringTracksCurrentGroupIndex((int)((Control)sender).Tag);
            this.UpdateComboBoxes();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose through the control tree. components
            // covers only designer components that are not controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out every control. Most sizes, positions and texts come from the form's
        /// resources through ApplyResources. It also sets up the menu buttons, menu pages and
        /// pickers that are fields of the base form. Standard marker buttons get Tags "1" to "12",
        /// track combos 0 to 3, and group buttons 0 to 2, which the code above parses or casts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmDetailsFormMarkers));
            this.customCfmDiscreteElementsList = new CfmUI.CfmDiscreteElementsList();
            this.groupBoxEditMarker = new System.Windows.Forms.Panel();
            this.pictureBoxMarkerSource = new System.Windows.Forms.PictureBox();
            this.labelEditPageWhenCreated = new System.Windows.Forms.Label();
            this.labelEditPageOriginalLabel = new System.Windows.Forms.Label();
            this.labelEditPageWhenCreatedText = new System.Windows.Forms.Label();
            this.labelEditPageOriginalLabelText = new System.Windows.Forms.Label();
            this.labelEditPagePositionText = new System.Windows.Forms.Label();
            this.labelEditPagePosition = new System.Windows.Forms.Label();
            this.labelEditPageEvent = new System.Windows.Forms.Label();
            this.labelEditDescription = new System.Windows.Forms.Label();
            this.textBoxEditPageEvent = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxEditPageDescription = new CfmUI.CustomControls.CfmTextBox();
            this.buttonEditPageAccept = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonEditPageCancel = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonEditPageNext = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonEditPagePrevious = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.tablelayoutStandardMarkers = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCfmStandardMarker12 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker11 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker10 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker8 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker7 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker6 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker5 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker4 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker3 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker2 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker1 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.buttonCfmStandardMarker9 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.labelAddPageEvent = new System.Windows.Forms.Label();
            this.textBoxAddPageEventText = new CfmUI.CustomControls.CfmTextBox();
            this.buttonAddPageAddCustom = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.cfmStandardMarkerButton1 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton2 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton3 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton4 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton5 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton6 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton7 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton8 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton9 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.cfmStandardMarkerButton10 = new CfmUI.CustomControls.CfmStandardMarkerButton();
            this.tableLayoutCustomMarkers = new System.Windows.Forms.TableLayoutPanel();
            this.btnScoring1 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnScoring2 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.multiPaneControlScoring = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnScoring1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmScoringEventTypePicker = new CfmUI.Containers.CfmScoringEventTypePicker();
            this.labelScoringPageSourceContent = new System.Windows.Forms.Label();
            this.labelScoringPageScoreContent = new CfmUI.CustomControls.CfmTextBox();
            this.btnScoringPageApply = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.btnScoringPageNext = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.btnScoringPagePrev = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.textBoxScoringPageComment = new CfmUI.CustomControls.CfmTextBox();
            this.labelScoringPageStreamDescription = new System.Windows.Forms.Label();
            this.panelbtnScoring2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonScoringTrackPage3 = new CfmUI.CustomControls.CfmScoringTrackPageButton();
            this.buttonScoringTrackPage2 = new CfmUI.CustomControls.CfmScoringTrackPageButton();
            this.buttonScoringTrackPage1 = new CfmUI.CustomControls.CfmScoringTrackPageButton();
            this.comboBoxScoringTrackPageTrack4 = new System.Windows.Forms.ComboBox();
            this.comboBoxScoringTrackPageTrack3 = new System.Windows.Forms.ComboBox();
            this.comboBoxScoringTrackPageTrack2 = new System.Windows.Forms.ComboBox();
            this.comboBoxScoringTrackPageTrack1 = new System.Windows.Forms.ComboBox();
            this.buttonExport = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            System.Windows.Forms.Label labelScoringPageComment = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelScoringPageSource = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelScoringPageScore = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelScoringTrackPageTrack1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelScoringTrackPageTrack2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelScoringTrackPageTrack3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelScoringTrackPageTrack4 = new System.Windows.Forms.Label();
            this.panelbtnMenu1.SuspendLayout();
            this.panelbtnMenu2.SuspendLayout();
            this.panelbtnMenu3.SuspendLayout();
            this.panelbtnMenu4.SuspendLayout();
            this.multiPaneControlMenu.SuspendLayout();
            this.groupBoxEditMarker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMarkerSource)).BeginInit();
            this.tablelayoutStandardMarkers.SuspendLayout();
            this.tableLayoutCustomMarkers.SuspendLayout();
            this.multiPaneControlScoring.SuspendLayout();
            this.panelbtnScoring1.SuspendLayout();
            this.panelbtnScoring2.SuspendLayout();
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
            this.panelbtnMenu1.CaptionText = "Panel";
            this.panelbtnMenu1.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu1.Controls.Add(this.tableLayoutCustomMarkers);
            this.panelbtnMenu1.Controls.Add(this.tablelayoutStandardMarkers);
            resources.ApplyResources(this.panelbtnMenu1, "panelbtnMenu1");
            this.panelbtnMenu1.Click += new System.EventHandler(this.panelbtnMenu1_Click);
            // 
            // panelbtnMenu2
            // 
            this.panelbtnMenu2.CaptionText = "Panel";
            this.panelbtnMenu2.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu2.Controls.Add(this.groupBoxEditMarker);
            this.panelbtnMenu2.Controls.Add(this.buttonEditPagePrevious);
            this.panelbtnMenu2.Controls.Add(this.buttonEditPageNext);
            this.panelbtnMenu2.Controls.Add(this.buttonEditPageCancel);
            this.panelbtnMenu2.Controls.Add(this.buttonEditPageAccept);
            resources.ApplyResources(this.panelbtnMenu2, "panelbtnMenu2");
            // 
            // panelbtnMenu3
            // 
            this.panelbtnMenu3.CaptionText = "Panel";
            this.panelbtnMenu3.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu3.Controls.Add(this.customCfmDiscreteElementsList);
            resources.ApplyResources(this.panelbtnMenu3, "panelbtnMenu3");
            // 
            // panelbtnMenu4
            // 
            this.panelbtnMenu4.Caption = true;
            this.panelbtnMenu4.CaptionHeight = 40;
            this.panelbtnMenu4.CaptionText = "";
            this.panelbtnMenu4.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu4.Controls.Add(this.buttonExport);
            this.panelbtnMenu4.Controls.Add(this.multiPaneControlScoring);
            this.panelbtnMenu4.Controls.Add(this.btnScoring2);
            this.panelbtnMenu4.Controls.Add(this.btnScoring1);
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
            // 
            // labelScoringPageComment
            // 
            labelScoringPageComment.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringPageComment, "labelScoringPageComment");
            labelScoringPageComment.Name = "labelScoringPageComment";
            // 
            // labelScoringPageSource
            // 
            labelScoringPageSource.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringPageSource, "labelScoringPageSource");
            labelScoringPageSource.Name = "labelScoringPageSource";
            // 
            // labelScoringPageScore
            // 
            labelScoringPageScore.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringPageScore, "labelScoringPageScore");
            labelScoringPageScore.Name = "labelScoringPageScore";
            // 
            // labelScoringTrackPageTrack1
            // 
            labelScoringTrackPageTrack1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringTrackPageTrack1, "labelScoringTrackPageTrack1");
            labelScoringTrackPageTrack1.Name = "labelScoringTrackPageTrack1";
            // 
            // labelScoringTrackPageTrack2
            // 
            labelScoringTrackPageTrack2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringTrackPageTrack2, "labelScoringTrackPageTrack2");
            labelScoringTrackPageTrack2.Name = "labelScoringTrackPageTrack2";
            // 
            // labelScoringTrackPageTrack3
            // 
            labelScoringTrackPageTrack3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringTrackPageTrack3, "labelScoringTrackPageTrack3");
            labelScoringTrackPageTrack3.Name = "labelScoringTrackPageTrack3";
            // 
            // labelScoringTrackPageTrack4
            // 
            labelScoringTrackPageTrack4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelScoringTrackPageTrack4, "labelScoringTrackPageTrack4");
            labelScoringTrackPageTrack4.Name = "labelScoringTrackPageTrack4";
            // 
            // customCfmDiscreteElementsList
            // 
            resources.ApplyResources(this.customCfmDiscreteElementsList, "customCfmDiscreteElementsList");
            this.customCfmDiscreteElementsList.BackColor = System.Drawing.Color.Transparent;
            this.customCfmDiscreteElementsList.HorizontalScrollbar = false;
            this.customCfmDiscreteElementsList.Name = "customCfmDiscreteElementsList";
            this.customCfmDiscreteElementsList.SelectedItem = null;
            this.customCfmDiscreteElementsList.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.customCfmDiscreteElementsList.StateController = null;
            this.customCfmDiscreteElementsList.TargetStreamId = "StudyMarkers";
            this.customCfmDiscreteElementsList.ItemClick += new System.EventHandler(this.customCfmDiscreteElementsList_ItemClick);
            // 
            // groupBoxEditMarker
            // 
            resources.ApplyResources(this.groupBoxEditMarker, "groupBoxEditMarker");
            this.groupBoxEditMarker.BackColor = System.Drawing.Color.DarkGray;
            this.groupBoxEditMarker.Controls.Add(this.pictureBoxMarkerSource);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPageWhenCreated);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPageOriginalLabel);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPageWhenCreatedText);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPageOriginalLabelText);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPagePositionText);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPagePosition);
            this.groupBoxEditMarker.Controls.Add(this.labelEditPageEvent);
            this.groupBoxEditMarker.Controls.Add(this.labelEditDescription);
            this.groupBoxEditMarker.Controls.Add(this.textBoxEditPageEvent);
            this.groupBoxEditMarker.Controls.Add(this.textBoxEditPageDescription);
            this.groupBoxEditMarker.Name = "groupBoxEditMarker";
            this.groupBoxEditMarker.Click += new System.EventHandler(this.groupBoxEditMarker_Click);
            // 
            // pictureBoxMarkerSource
            // 
            resources.ApplyResources(this.pictureBoxMarkerSource, "pictureBoxMarkerSource");
            this.pictureBoxMarkerSource.Image = CfmUI.Properties.Resources.marker_crest;
            this.pictureBoxMarkerSource.Name = "pictureBoxMarkerSource";
            this.pictureBoxMarkerSource.TabStop = false;
            // 
            // labelEditPageWhenCreated
            // 
            resources.ApplyResources(this.labelEditPageWhenCreated, "labelEditPageWhenCreated");
            this.labelEditPageWhenCreated.Name = "labelEditPageWhenCreated";
            // 
            // labelEditPageOriginalLabel
            // 
            resources.ApplyResources(this.labelEditPageOriginalLabel, "labelEditPageOriginalLabel");
            this.labelEditPageOriginalLabel.Name = "labelEditPageOriginalLabel";
            // 
            // labelEditPageWhenCreatedText
            // 
            resources.ApplyResources(this.labelEditPageWhenCreatedText, "labelEditPageWhenCreatedText");
            this.labelEditPageWhenCreatedText.BackColor = System.Drawing.Color.LightGray;
            this.labelEditPageWhenCreatedText.Name = "labelEditPageWhenCreatedText";
            // 
            // labelEditPageOriginalLabelText
            // 
            resources.ApplyResources(this.labelEditPageOriginalLabelText, "labelEditPageOriginalLabelText");
            this.labelEditPageOriginalLabelText.BackColor = System.Drawing.Color.LightGray;
            this.labelEditPageOriginalLabelText.Name = "labelEditPageOriginalLabelText";
            // 
            // labelEditPagePositionText
            // 
            resources.ApplyResources(this.labelEditPagePositionText, "labelEditPagePositionText");
            this.labelEditPagePositionText.BackColor = System.Drawing.Color.LightGray;
            this.labelEditPagePositionText.Name = "labelEditPagePositionText";
            // 
            // labelEditPagePosition
            // 
            resources.ApplyResources(this.labelEditPagePosition, "labelEditPagePosition");
            this.labelEditPagePosition.Name = "labelEditPagePosition";
            // 
            // labelEditPageEvent
            // 
            resources.ApplyResources(this.labelEditPageEvent, "labelEditPageEvent");
            this.labelEditPageEvent.Name = "labelEditPageEvent";
            // 
            // labelEditDescription
            // 
            resources.ApplyResources(this.labelEditDescription, "labelEditDescription");
            this.labelEditDescription.Name = "labelEditDescription";
            // 
            // textBoxEditPageEvent
            // 
            this.textBoxEditPageEvent.AllowSpace = false;
            resources.ApplyResources(this.textBoxEditPageEvent, "textBoxEditPageEvent");
            this.textBoxEditPageEvent.BackColor = System.Drawing.Color.LightGray;
            this.textBoxEditPageEvent.Name = "textBoxEditPageEvent";
            this.textBoxEditPageEvent.WatermarkColor = System.Drawing.Color.DimGray;
            this.textBoxEditPageEvent.Click += new System.EventHandler(this.textBoxEditPage_Click);
            this.textBoxEditPageEvent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditPage_KeyPress);
            // 
            // textBoxEditPageDescription
            // 
            this.textBoxEditPageDescription.AllowSpace = false;
            resources.ApplyResources(this.textBoxEditPageDescription, "textBoxEditPageDescription");
            this.textBoxEditPageDescription.BackColor = System.Drawing.Color.LightGray;
            this.textBoxEditPageDescription.Name = "textBoxEditPageDescription";
            this.textBoxEditPageDescription.WatermarkColor = System.Drawing.Color.DimGray;
            this.textBoxEditPageDescription.Click += new System.EventHandler(this.textBoxEditPage_Click);
            this.textBoxEditPageDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditPage_KeyPress);
            // 
            // buttonEditPageAccept
            // 
            resources.ApplyResources(this.buttonEditPageAccept, "buttonEditPageAccept");
            this.buttonEditPageAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageAccept.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEditPageAccept.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEditPageAccept.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonEditPageAccept.FlatAppearance.BorderSize = 0;
            this.buttonEditPageAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageAccept.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEditPageAccept.Name = "buttonEditPageAccept";
            this.buttonEditPageAccept.TextMaximumFontSize = 70;
            this.buttonEditPageAccept.TextMinimumFontSize = 2;
            this.buttonEditPageAccept.UseVisualStyleBackColor = true;
            this.buttonEditPageAccept.Click += new System.EventHandler(this.buttonEditPageAccept_Click);
            // 
            // buttonEditPageCancel
            // 
            resources.ApplyResources(this.buttonEditPageCancel, "buttonEditPageCancel");
            this.buttonEditPageCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageCancel.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEditPageCancel.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEditPageCancel.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonEditPageCancel.FlatAppearance.BorderSize = 0;
            this.buttonEditPageCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageCancel.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEditPageCancel.Name = "buttonEditPageCancel";
            this.buttonEditPageCancel.TextMaximumFontSize = 70;
            this.buttonEditPageCancel.TextMinimumFontSize = 2;
            this.buttonEditPageCancel.UseVisualStyleBackColor = true;
            this.buttonEditPageCancel.Click += new System.EventHandler(this.buttonEditPageCancel_Click);
            // 
            // buttonEditPageNext
            // 
            this.buttonEditPageNext.BackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageNext.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEditPageNext.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEditPageNext.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonEditPageNext.FlatAppearance.BorderSize = 0;
            this.buttonEditPageNext.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPageNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonEditPageNext, "buttonEditPageNext");
            this.buttonEditPageNext.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEditPageNext.Name = "buttonEditPageNext";
            this.buttonEditPageNext.TextMaximumFontSize = 70;
            this.buttonEditPageNext.TextMinimumFontSize = 2;
            this.buttonEditPageNext.UseVisualStyleBackColor = true;
            this.buttonEditPageNext.Click += new System.EventHandler(this.buttonEditPagePrevNext_Click);
            // 
            // buttonEditPagePrevious
            // 
            this.buttonEditPagePrevious.BackColor = System.Drawing.Color.Transparent;
            this.buttonEditPagePrevious.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEditPagePrevious.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEditPagePrevious.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonEditPagePrevious.FlatAppearance.BorderSize = 0;
            this.buttonEditPagePrevious.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPagePrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEditPagePrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonEditPagePrevious, "buttonEditPagePrevious");
            this.buttonEditPagePrevious.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEditPagePrevious.Name = "buttonEditPagePrevious";
            this.buttonEditPagePrevious.TextMaximumFontSize = 70;
            this.buttonEditPagePrevious.TextMinimumFontSize = 2;
            this.buttonEditPagePrevious.UseVisualStyleBackColor = true;
            this.buttonEditPagePrevious.Click += new System.EventHandler(this.buttonEditPagePrevNext_Click);
            // 
            // tablelayoutStandardMarkers
            // 
            resources.ApplyResources(this.tablelayoutStandardMarkers, "tablelayoutStandardMarkers");
            this.tablelayoutStandardMarkers.BackColor = System.Drawing.Color.DarkGray;
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker12, 3, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker11, 2, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker10, 1, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker8, 3, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker7, 2, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker6, 1, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker5, 0, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker4, 3, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker3, 2, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker2, 1, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker1, 0, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.buttonCfmStandardMarker9, 0, 2);
            this.tablelayoutStandardMarkers.Name = "tablelayoutStandardMarkers";
            this.tablelayoutStandardMarkers.Click += new System.EventHandler(this.tablelayoutStandardMarkers_Click);
            // 
            // buttonCfmStandardMarker12
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker12, "buttonCfmStandardMarker12");
            this.buttonCfmStandardMarker12.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker12.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker12.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker12.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker12.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker12.Name = "buttonCfmStandardMarker12";
            this.buttonCfmStandardMarker12.Tag = "12";
            this.buttonCfmStandardMarker12.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker12.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker12.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker12.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker11
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker11, "buttonCfmStandardMarker11");
            this.buttonCfmStandardMarker11.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker11.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker11.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker11.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker11.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker11.Name = "buttonCfmStandardMarker11";
            this.buttonCfmStandardMarker11.Tag = "11";
            this.buttonCfmStandardMarker11.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker11.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker11.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker11.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker10
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker10, "buttonCfmStandardMarker10");
            this.buttonCfmStandardMarker10.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker10.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker10.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker10.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker10.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker10.Name = "buttonCfmStandardMarker10";
            this.buttonCfmStandardMarker10.Tag = "10";
            this.buttonCfmStandardMarker10.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker10.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker10.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker10.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker8
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker8, "buttonCfmStandardMarker8");
            this.buttonCfmStandardMarker8.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker8.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker8.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker8.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker8.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker8.Name = "buttonCfmStandardMarker8";
            this.buttonCfmStandardMarker8.Tag = "8";
            this.buttonCfmStandardMarker8.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker8.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker8.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker8.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker7
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker7, "buttonCfmStandardMarker7");
            this.buttonCfmStandardMarker7.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker7.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker7.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker7.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker7.Name = "buttonCfmStandardMarker7";
            this.buttonCfmStandardMarker7.Tag = "7";
            this.buttonCfmStandardMarker7.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker7.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker7.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker7.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker6
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker6, "buttonCfmStandardMarker6");
            this.buttonCfmStandardMarker6.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker6.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker6.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker6.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker6.Name = "buttonCfmStandardMarker6";
            this.buttonCfmStandardMarker6.Tag = "6";
            this.buttonCfmStandardMarker6.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker6.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker6.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker6.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker5
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker5, "buttonCfmStandardMarker5");
            this.buttonCfmStandardMarker5.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker5.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker5.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker5.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker5.Name = "buttonCfmStandardMarker5";
            this.buttonCfmStandardMarker5.Tag = "5";
            this.buttonCfmStandardMarker5.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker5.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker5.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker5.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker4
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker4, "buttonCfmStandardMarker4");
            this.buttonCfmStandardMarker4.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker4.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker4.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker4.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker4.Name = "buttonCfmStandardMarker4";
            this.buttonCfmStandardMarker4.Tag = "4";
            this.buttonCfmStandardMarker4.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker4.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker4.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker4.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker3
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker3, "buttonCfmStandardMarker3");
            this.buttonCfmStandardMarker3.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker3.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker3.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker3.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker3.Name = "buttonCfmStandardMarker3";
            this.buttonCfmStandardMarker3.Tag = "3";
            this.buttonCfmStandardMarker3.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker3.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker3.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker3.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker2
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker2, "buttonCfmStandardMarker2");
            this.buttonCfmStandardMarker2.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker2.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker2.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker2.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker2.Name = "buttonCfmStandardMarker2";
            this.buttonCfmStandardMarker2.Tag = "2";
            this.buttonCfmStandardMarker2.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker2.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker2.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker2.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker1
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker1, "buttonCfmStandardMarker1");
            this.buttonCfmStandardMarker1.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker1.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker1.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker1.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker1.Name = "buttonCfmStandardMarker1";
            this.buttonCfmStandardMarker1.Tag = "1";
            this.buttonCfmStandardMarker1.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker1.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker1.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker1.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // buttonCfmStandardMarker9
            // 
            resources.ApplyResources(this.buttonCfmStandardMarker9, "buttonCfmStandardMarker9");
            this.buttonCfmStandardMarker9.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCfmStandardMarker9.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.buttonCfmStandardMarker9.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonCfmStandardMarker9.FlatAppearance.BorderSize = 0;
            this.buttonCfmStandardMarker9.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmStandardMarker9.Name = "buttonCfmStandardMarker9";
            this.buttonCfmStandardMarker9.Tag = "9";
            this.buttonCfmStandardMarker9.TextMaximumFontSize = 70;
            this.buttonCfmStandardMarker9.TextMinimumFontSize = 2;
            this.buttonCfmStandardMarker9.UseVisualStyleBackColor = false;
            this.buttonCfmStandardMarker9.Click += new System.EventHandler(this.SetAMarkerClick);
            // 
            // labelAddPageEvent
            // 
            resources.ApplyResources(this.labelAddPageEvent, "labelAddPageEvent");
            this.labelAddPageEvent.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutCustomMarkers.SetColumnSpan(this.labelAddPageEvent, 2);
            this.labelAddPageEvent.Name = "labelAddPageEvent";
            // 
            // textBoxAddPageEventText
            // 
            this.textBoxAddPageEventText.AllowSpace = false;
            resources.ApplyResources(this.textBoxAddPageEventText, "textBoxAddPageEventText");
            this.textBoxAddPageEventText.BackColor = System.Drawing.Color.LightGray;
            this.tableLayoutCustomMarkers.SetColumnSpan(this.textBoxAddPageEventText, 3);
            this.textBoxAddPageEventText.Name = "textBoxAddPageEventText";
            this.textBoxAddPageEventText.WatermarkColor = System.Drawing.Color.DimGray;
            this.textBoxAddPageEventText.TextChanged += new System.EventHandler(this.textBoxAddPageEventText_TextChanged);
            this.textBoxAddPageEventText.Click += new System.EventHandler(this.textBoxAddPageEventText_Click);
            this.textBoxAddPageEventText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxAddPageEventText_KeyPress);
            // 
            // buttonAddPageAddCustom
            // 
            resources.ApplyResources(this.buttonAddPageAddCustom, "buttonAddPageAddCustom");
            this.buttonAddPageAddCustom.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddPageAddCustom.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAddPageAddCustom.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAddPageAddCustom.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonAddPageAddCustom.FlatAppearance.BorderSize = 0;
            this.buttonAddPageAddCustom.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAddPageAddCustom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddPageAddCustom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddPageAddCustom.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAddPageAddCustom.Name = "buttonAddPageAddCustom";
            this.tableLayoutCustomMarkers.SetRowSpan(this.buttonAddPageAddCustom, 2);
            this.buttonAddPageAddCustom.TextMaximumFontSize = 70;
            this.buttonAddPageAddCustom.TextMinimumFontSize = 2;
            this.buttonAddPageAddCustom.UseVisualStyleBackColor = true;
            this.buttonAddPageAddCustom.Click += new System.EventHandler(this.buttonAddPageAddCustom_Click);
            // 
            // cfmStandardMarkerButton1
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton1, "cfmStandardMarkerButton1");
            this.cfmStandardMarkerButton1.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton1.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton1.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton1.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton1.Name = "cfmStandardMarkerButton1";
            this.cfmStandardMarkerButton1.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton1.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton1.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton2
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton2, "cfmStandardMarkerButton2");
            this.cfmStandardMarkerButton2.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton2.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton2.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton2.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton2.Name = "cfmStandardMarkerButton2";
            this.cfmStandardMarkerButton2.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton2.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton2.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton3
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton3, "cfmStandardMarkerButton3");
            this.cfmStandardMarkerButton3.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton3.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton3.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton3.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton3.Name = "cfmStandardMarkerButton3";
            this.cfmStandardMarkerButton3.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton3.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton3.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton4
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton4, "cfmStandardMarkerButton4");
            this.cfmStandardMarkerButton4.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton4.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton4.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton4.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton4.Name = "cfmStandardMarkerButton4";
            this.cfmStandardMarkerButton4.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton4.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton4.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton5
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton5, "cfmStandardMarkerButton5");
            this.cfmStandardMarkerButton5.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton5.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton5.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton5.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton5.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton5.Name = "cfmStandardMarkerButton5";
            this.cfmStandardMarkerButton5.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton5.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton5.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton6
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton6, "cfmStandardMarkerButton6");
            this.cfmStandardMarkerButton6.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton6.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton6.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton6.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton6.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton6.Name = "cfmStandardMarkerButton6";
            this.cfmStandardMarkerButton6.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton6.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton6.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton7
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton7, "cfmStandardMarkerButton7");
            this.cfmStandardMarkerButton7.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton7.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton7.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton7.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton7.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton7.Name = "cfmStandardMarkerButton7";
            this.cfmStandardMarkerButton7.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton7.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton7.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton8
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton8, "cfmStandardMarkerButton8");
            this.cfmStandardMarkerButton8.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton8.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton8.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton8.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton8.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton8.Name = "cfmStandardMarkerButton8";
            this.cfmStandardMarkerButton8.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton8.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton8.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton9
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton9, "cfmStandardMarkerButton9");
            this.cfmStandardMarkerButton9.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton9.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton9.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton9.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton9.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton9.Name = "cfmStandardMarkerButton9";
            this.cfmStandardMarkerButton9.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton9.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton9.UseVisualStyleBackColor = true;
            // 
            // cfmStandardMarkerButton10
            // 
            resources.ApplyResources(this.cfmStandardMarkerButton10, "cfmStandardMarkerButton10");
            this.cfmStandardMarkerButton10.BackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton10.BackColorOverlay = System.Drawing.Color.FromArgb(172, 192, 240);
            this.cfmStandardMarkerButton10.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.cfmStandardMarkerButton10.FlatAppearance.BorderSize = 0;
            this.cfmStandardMarkerButton10.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cfmStandardMarkerButton10.Name = "cfmStandardMarkerButton10";
            this.cfmStandardMarkerButton10.TextMaximumFontSize = 70;
            this.cfmStandardMarkerButton10.TextMinimumFontSize = 2;
            this.cfmStandardMarkerButton10.UseVisualStyleBackColor = true;
            // 
            // tableLayoutCustomMarkers
            // 
            resources.ApplyResources(this.tableLayoutCustomMarkers, "tableLayoutCustomMarkers");
            this.tableLayoutCustomMarkers.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutCustomMarkers.Controls.Add(this.labelAddPageEvent, 0, 0);
            this.tableLayoutCustomMarkers.Controls.Add(this.buttonAddPageAddCustom, 3, 0);
            this.tableLayoutCustomMarkers.Controls.Add(this.textBoxAddPageEventText, 0, 1);
            this.tableLayoutCustomMarkers.Name = "tableLayoutCustomMarkers";
            // 
            // btnScoring1
            // 
            resources.ApplyResources(this.btnScoring1, "btnScoring1");
            this.btnScoring1.BackColor = System.Drawing.Color.Transparent;
            this.btnScoring1.BackColorBaseline = System.Drawing.Color.White;
            this.btnScoring1.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnScoring1.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnScoring1.FlatAppearance.BorderSize = 0;
            this.btnScoring1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnScoring1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScoring1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnScoring1.Name = "btnScoring1";
            this.btnScoring1.TabStop = true;
            this.btnScoring1.TextMaximumFontSize = 70;
            this.btnScoring1.TextMinimumFontSize = 2;
            this.btnScoring1.UseVisualStyleBackColor = true;
            this.btnScoring1.CheckedChanged += new System.EventHandler(this.btnScoring_CheckedChanged);
            // 
            // btnScoring2
            // 
            resources.ApplyResources(this.btnScoring2, "btnScoring2");
            this.btnScoring2.BackColor = System.Drawing.Color.Transparent;
            this.btnScoring2.BackColorBaseline = System.Drawing.Color.White;
            this.btnScoring2.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnScoring2.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnScoring2.FlatAppearance.BorderSize = 0;
            this.btnScoring2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnScoring2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScoring2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnScoring2.Name = "btnScoring2";
            this.btnScoring2.TabStop = true;
            this.btnScoring2.TextMaximumFontSize = 70;
            this.btnScoring2.TextMinimumFontSize = 2;
            this.btnScoring2.UseVisualStyleBackColor = true;
            this.btnScoring2.CheckedChanged += new System.EventHandler(this.btnScoring_CheckedChanged);
            // 
            // multiPaneControlScoring
            // 
            resources.ApplyResources(this.multiPaneControlScoring, "multiPaneControlScoring");
            this.multiPaneControlScoring.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControlScoring.Controls.Add(this.panelbtnScoring1);
            this.multiPaneControlScoring.Controls.Add(this.panelbtnScoring2);
            this.multiPaneControlScoring.Name = "multiPaneControlScoring";
            this.multiPaneControlScoring.SelectedIndex = 0;
            this.multiPaneControlScoring.SelectedPage = this.panelbtnScoring1;
            this.multiPaneControlScoring.SelectedTab = this.panelbtnScoring1;
            // 
            // panelbtnScoring1
            // 
            this.panelbtnScoring1.BackColor = System.Drawing.Color.Transparent;
            this.panelbtnScoring1.Border = true;
            this.panelbtnScoring1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnScoring1.BorderStyleEx = default(RENTAVIA.WinForms.PanelEx.BorderStyle);
            this.panelbtnScoring1.BorderWidth = 1;
            this.panelbtnScoring1.Caption = false;
            this.panelbtnScoring1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnScoring1.CaptionHeight = 24;
            this.panelbtnScoring1.CaptionText = "Panel Caption";
            this.panelbtnScoring1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnScoring1.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnScoring1.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnScoring1.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnScoring1.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnScoring1.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnScoring1.Controls.Add(this.cfmScoringEventTypePicker);
            this.panelbtnScoring1.Controls.Add(this.labelScoringPageSourceContent);
            this.panelbtnScoring1.Controls.Add(this.labelScoringPageScoreContent);
            this.panelbtnScoring1.Controls.Add(this.btnScoringPageApply);
            this.panelbtnScoring1.Controls.Add(this.btnScoringPageNext);
            this.panelbtnScoring1.Controls.Add(this.btnScoringPagePrev);
            this.panelbtnScoring1.Controls.Add(this.textBoxScoringPageComment);
            this.panelbtnScoring1.Controls.Add(labelScoringPageComment);
            this.panelbtnScoring1.Controls.Add(labelScoringPageSource);
            this.panelbtnScoring1.Controls.Add(labelScoringPageScore);
            this.panelbtnScoring1.Controls.Add(this.labelScoringPageStreamDescription);
            this.panelbtnScoring1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnScoring1.ImageInCaption = null;
            this.panelbtnScoring1.ImageShow = false;
            this.panelbtnScoring1.Name = "panelbtnScoring1";
            resources.ApplyResources(this.panelbtnScoring1, "panelbtnScoring1");
            this.panelbtnScoring1.TextAntialias = true;
            // 
            // cfmScoringEventTypePicker
            // 
            this.cfmScoringEventTypePicker.BackColor = System.Drawing.Color.Transparent;
            this.cfmScoringEventTypePicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.cfmScoringEventTypePicker, "cfmScoringEventTypePicker");
            this.cfmScoringEventTypePicker.Name = "cfmScoringEventTypePicker";
            this.cfmScoringEventTypePicker.SelectedScoringEventType = null;
            this.cfmScoringEventTypePicker.StreamId = "Manual_BPC";
            // 
            // labelScoringPageSourceContent
            // 
            resources.ApplyResources(this.labelScoringPageSourceContent, "labelScoringPageSourceContent");
            this.labelScoringPageSourceContent.BackColor = System.Drawing.Color.LightGray;
            this.labelScoringPageSourceContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelScoringPageSourceContent.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelScoringPageSourceContent.Name = "labelScoringPageSourceContent";
            // 
            // labelScoringPageScoreContent
            // 
            this.labelScoringPageScoreContent.AllowSpace = false;
            resources.ApplyResources(this.labelScoringPageScoreContent, "labelScoringPageScoreContent");
            this.labelScoringPageScoreContent.BackColor = System.Drawing.Color.LightGray;
            this.labelScoringPageScoreContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelScoringPageScoreContent.Name = "labelScoringPageScoreContent";
            this.labelScoringPageScoreContent.ReadOnly = true;
            // 
            // btnScoringPageApply
            // 
            resources.ApplyResources(this.btnScoringPageApply, "btnScoringPageApply");
            this.btnScoringPageApply.BackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageApply.BackColorBaseline = System.Drawing.Color.Silver;
            this.btnScoringPageApply.BackColorOverlay = System.Drawing.Color.White;
            this.btnScoringPageApply.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.btnScoringPageApply.FlatAppearance.BorderSize = 0;
            this.btnScoringPageApply.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageApply.ForeColorPressed = System.Drawing.Color.Black;
            this.btnScoringPageApply.Name = "btnScoringPageApply";
            this.btnScoringPageApply.TextMaximumFontSize = 70;
            this.btnScoringPageApply.TextMinimumFontSize = 2;
            this.btnScoringPageApply.UseVisualStyleBackColor = true;
            this.btnScoringPageApply.Click += new System.EventHandler(this.btnScoringPageApply_Click);
            // 
            // btnScoringPageNext
            // 
            this.btnScoringPageNext.BackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageNext.BackColorBaseline = System.Drawing.Color.Silver;
            this.btnScoringPageNext.BackColorOverlay = System.Drawing.Color.White;
            this.btnScoringPageNext.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.btnScoringPageNext.FlatAppearance.BorderSize = 0;
            this.btnScoringPageNext.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPageNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnScoringPageNext, "btnScoringPageNext");
            this.btnScoringPageNext.ForeColorPressed = System.Drawing.Color.Black;
            this.btnScoringPageNext.Name = "btnScoringPageNext";
            this.btnScoringPageNext.TextMaximumFontSize = 70;
            this.btnScoringPageNext.TextMinimumFontSize = 2;
            this.btnScoringPageNext.UseVisualStyleBackColor = true;
            this.btnScoringPageNext.Click += new System.EventHandler(this.btnScoringPageNext_Click);
            // 
            // btnScoringPagePrev
            // 
            this.btnScoringPagePrev.BackColor = System.Drawing.Color.Transparent;
            this.btnScoringPagePrev.BackColorBaseline = System.Drawing.Color.Silver;
            this.btnScoringPagePrev.BackColorOverlay = System.Drawing.Color.White;
            this.btnScoringPagePrev.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.btnScoringPagePrev.FlatAppearance.BorderSize = 0;
            this.btnScoringPagePrev.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPagePrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnScoringPagePrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnScoringPagePrev, "btnScoringPagePrev");
            this.btnScoringPagePrev.ForeColorPressed = System.Drawing.Color.Black;
            this.btnScoringPagePrev.Name = "btnScoringPagePrev";
            this.btnScoringPagePrev.TextMaximumFontSize = 70;
            this.btnScoringPagePrev.TextMinimumFontSize = 2;
            this.btnScoringPagePrev.UseVisualStyleBackColor = true;
            this.btnScoringPagePrev.Click += new System.EventHandler(this.btnScoringPagePrev_Click);
            // 
            // textBoxScoringPageComment
            // 
            this.textBoxScoringPageComment.AcceptsReturn = true;
            this.textBoxScoringPageComment.AllowSpace = false;
            resources.ApplyResources(this.textBoxScoringPageComment, "textBoxScoringPageComment");
            this.textBoxScoringPageComment.BackColor = System.Drawing.Color.LightGray;
            this.textBoxScoringPageComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxScoringPageComment.Name = "textBoxScoringPageComment";
            this.textBoxScoringPageComment.WatermarkText = null;
            this.textBoxScoringPageComment.TextChanged += new System.EventHandler(this.textBoxScoringPageComment_TextChanged);
            this.textBoxScoringPageComment.Click += new System.EventHandler(this.textBoxScoringPageComment_Click);
            // 
            // labelScoringPageStreamDescription
            // 
            this.labelScoringPageStreamDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelScoringPageStreamDescription, "labelScoringPageStreamDescription");
            this.labelScoringPageStreamDescription.Name = "labelScoringPageStreamDescription";
            // 
            // panelbtnScoring2
            // 
            this.panelbtnScoring2.Border = true;
            this.panelbtnScoring2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnScoring2.BorderStyleEx = default(RENTAVIA.WinForms.PanelEx.BorderStyle);
            this.panelbtnScoring2.BorderWidth = 1;
            this.panelbtnScoring2.Caption = false;
            this.panelbtnScoring2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnScoring2.CaptionHeight = 24;
            this.panelbtnScoring2.CaptionText = "Panel Caption";
            this.panelbtnScoring2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnScoring2.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnScoring2.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnScoring2.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnScoring2.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnScoring2.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnScoring2.Controls.Add(this.buttonScoringTrackPage3);
            this.panelbtnScoring2.Controls.Add(this.buttonScoringTrackPage2);
            this.panelbtnScoring2.Controls.Add(this.buttonScoringTrackPage1);
            this.panelbtnScoring2.Controls.Add(labelScoringTrackPageTrack4);
            this.panelbtnScoring2.Controls.Add(labelScoringTrackPageTrack3);
            this.panelbtnScoring2.Controls.Add(labelScoringTrackPageTrack2);
            this.panelbtnScoring2.Controls.Add(labelScoringTrackPageTrack1);
            this.panelbtnScoring2.Controls.Add(this.comboBoxScoringTrackPageTrack4);
            this.panelbtnScoring2.Controls.Add(this.comboBoxScoringTrackPageTrack3);
            this.panelbtnScoring2.Controls.Add(this.comboBoxScoringTrackPageTrack2);
            this.panelbtnScoring2.Controls.Add(this.comboBoxScoringTrackPageTrack1);
            this.panelbtnScoring2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnScoring2.ImageInCaption = null;
            this.panelbtnScoring2.ImageShow = false;
            this.panelbtnScoring2.Name = "panelbtnScoring2";
            resources.ApplyResources(this.panelbtnScoring2, "panelbtnScoring2");
            this.panelbtnScoring2.TextAntialias = true;
            // 
            // buttonScoringTrackPage3
            // 
            this.buttonScoringTrackPage3.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.buttonScoringTrackPage3, "buttonScoringTrackPage3");
            this.buttonScoringTrackPage3.BackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage3.BtnShape = RENTAVIA.WinForms.XPButton.emunType.BtnShape.Ellipse;
            this.buttonScoringTrackPage3.BtnStyle = RENTAVIA.WinForms.XPButton.emunType.XPStyle.Blue;
            this.buttonScoringTrackPage3.FlatAppearance.BorderSize = 0;
            this.buttonScoringTrackPage3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage3.Name = "buttonScoringTrackPage3";
            this.buttonScoringTrackPage3.Tag = 2;
            this.buttonScoringTrackPage3.UseVisualStyleBackColor = true;
            this.buttonScoringTrackPage3.CheckedChanged += new System.EventHandler(this.buttonScoringTrackPage_CheckedChanged);
            // 
            // buttonScoringTrackPage2
            // 
            this.buttonScoringTrackPage2.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.buttonScoringTrackPage2, "buttonScoringTrackPage2");
            this.buttonScoringTrackPage2.BackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage2.BtnShape = RENTAVIA.WinForms.XPButton.emunType.BtnShape.Ellipse;
            this.buttonScoringTrackPage2.BtnStyle = RENTAVIA.WinForms.XPButton.emunType.XPStyle.Blue;
            this.buttonScoringTrackPage2.FlatAppearance.BorderSize = 0;
            this.buttonScoringTrackPage2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage2.Name = "buttonScoringTrackPage2";
            this.buttonScoringTrackPage2.Tag = 1;
            this.buttonScoringTrackPage2.UseVisualStyleBackColor = true;
            this.buttonScoringTrackPage2.CheckedChanged += new System.EventHandler(this.buttonScoringTrackPage_CheckedChanged);
            // 
            // buttonScoringTrackPage1
            // 
            this.buttonScoringTrackPage1.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.buttonScoringTrackPage1, "buttonScoringTrackPage1");
            this.buttonScoringTrackPage1.BackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage1.BtnShape = RENTAVIA.WinForms.XPButton.emunType.BtnShape.Ellipse;
            this.buttonScoringTrackPage1.BtnStyle = RENTAVIA.WinForms.XPButton.emunType.XPStyle.OliveGreen;
            this.buttonScoringTrackPage1.Checked = true;
            this.buttonScoringTrackPage1.FlatAppearance.BorderSize = 0;
            this.buttonScoringTrackPage1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringTrackPage1.Name = "buttonScoringTrackPage1";
            this.buttonScoringTrackPage1.TabStop = true;
            this.buttonScoringTrackPage1.Tag = 0;
            this.buttonScoringTrackPage1.UseVisualStyleBackColor = true;
            this.buttonScoringTrackPage1.CheckedChanged += new System.EventHandler(this.buttonScoringTrackPage_CheckedChanged);
            // 
            // comboBoxScoringTrackPageTrack4
            // 
            resources.ApplyResources(this.comboBoxScoringTrackPageTrack4, "comboBoxScoringTrackPageTrack4");
            this.comboBoxScoringTrackPageTrack4.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxScoringTrackPageTrack4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScoringTrackPageTrack4.FormattingEnabled = true;
            this.comboBoxScoringTrackPageTrack4.Name = "comboBoxScoringTrackPageTrack4";
            this.comboBoxScoringTrackPageTrack4.Tag = 3;
            this.comboBoxScoringTrackPageTrack4.SelectedIndexChanged += new System.EventHandler(this.comboBoxScoringTrackPageTrack_SelectedIndexChanged);
            // 
            // comboBoxScoringTrackPageTrack3
            // 
            resources.ApplyResources(this.comboBoxScoringTrackPageTrack3, "comboBoxScoringTrackPageTrack3");
            this.comboBoxScoringTrackPageTrack3.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxScoringTrackPageTrack3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScoringTrackPageTrack3.FormattingEnabled = true;
            this.comboBoxScoringTrackPageTrack3.Name = "comboBoxScoringTrackPageTrack3";
            this.comboBoxScoringTrackPageTrack3.Tag = 2;
            this.comboBoxScoringTrackPageTrack3.SelectedIndexChanged += new System.EventHandler(this.comboBoxScoringTrackPageTrack_SelectedIndexChanged);
            // 
            // comboBoxScoringTrackPageTrack2
            // 
            resources.ApplyResources(this.comboBoxScoringTrackPageTrack2, "comboBoxScoringTrackPageTrack2");
            this.comboBoxScoringTrackPageTrack2.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxScoringTrackPageTrack2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScoringTrackPageTrack2.FormattingEnabled = true;
            this.comboBoxScoringTrackPageTrack2.Name = "comboBoxScoringTrackPageTrack2";
            this.comboBoxScoringTrackPageTrack2.Tag = 1;
            this.comboBoxScoringTrackPageTrack2.SelectedIndexChanged += new System.EventHandler(this.comboBoxScoringTrackPageTrack_SelectedIndexChanged);
            // 
            // comboBoxScoringTrackPageTrack1
            // 
            resources.ApplyResources(this.comboBoxScoringTrackPageTrack1, "comboBoxScoringTrackPageTrack1");
            this.comboBoxScoringTrackPageTrack1.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxScoringTrackPageTrack1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScoringTrackPageTrack1.FormattingEnabled = true;
            this.comboBoxScoringTrackPageTrack1.Name = "comboBoxScoringTrackPageTrack1";
            this.comboBoxScoringTrackPageTrack1.Tag = 0;
            this.comboBoxScoringTrackPageTrack1.SelectedIndexChanged += new System.EventHandler(this.comboBoxScoringTrackPageTrack_SelectedIndexChanged);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.BackColor = System.Drawing.Color.Transparent;
            this.buttonExport.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonExport.BackColorOverlay = System.Drawing.Color.White;
            this.buttonExport.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonExport.FlatAppearance.BorderSize = 0;
            this.buttonExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExport.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonExport.Image = CfmUI.Properties.Resources.file_export;
            this.buttonExport.ImagePressed = CfmUI.Properties.Resources.file_export;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.TextMaximumFontSize = 70;
            this.buttonExport.TextMinimumFontSize = 2;
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // CfmDetailsFormMarkers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources(this, "$this");
            this.DoubleBuffered = true;
            this.Name = "CfmDetailsFormMarkers";
            this.Load += new System.EventHandler(this.CfmDetailsFormMarkers_Load);
            this.panelbtnMenu1.ResumeLayout(false);
            this.panelbtnMenu2.ResumeLayout(false);
            this.panelbtnMenu3.ResumeLayout(false);
            this.panelbtnMenu4.ResumeLayout(false);
            this.multiPaneControlMenu.ResumeLayout(false);
            this.groupBoxEditMarker.ResumeLayout(false);
            this.groupBoxEditMarker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMarkerSource)).EndInit();
            this.tablelayoutStandardMarkers.ResumeLayout(false);
            this.tableLayoutCustomMarkers.ResumeLayout(false);
            this.tableLayoutCustomMarkers.PerformLayout();
            this.multiPaneControlScoring.ResumeLayout(false);
            this.panelbtnScoring1.ResumeLayout(false);
            this.panelbtnScoring1.PerformLayout();
            this.panelbtnScoring2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The designer's component container. InitializeComponent never assigns it, so Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid of the twelve standard marker buttons. LoadConfiguration walks its children and
        /// matches each one by Tag.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tablelayoutStandardMarkers;
        /// <summary>
        /// Standard marker buttons. Each one's Tag is its slot, and a click adds a marker named
        /// after its caption.
        /// </summary>
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker12;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker11;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker10;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker9;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker8;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker7;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker6;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker5;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker4;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker3;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker2;
        private CfmUI.CustomControls.CfmStandardMarkerButton buttonCfmStandardMarker1;
        /// <summary>
        /// The List page's marker list, bound by the designer to the StudyMarkers stream.
        /// </summary>
        private CfmUI.CfmDiscreteElementsList customCfmDiscreteElementsList;
        private System.Windows.Forms.Label labelEditDescription;
        private System.Windows.Forms.Label labelEditPageEvent;
        /// <summary>
        /// The Edit page text boxes. Their text is compared with the stored marker to detect
        /// unsaved edits.
        /// </summary>
        private CfmUI.CustomControls.CfmTextBox textBoxEditPageDescription;
        private CfmUI.CustomControls.CfmTextBox textBoxEditPageEvent;
        /// <summary>
        /// Accept and Cancel are enabled by UpdateButtons only while the Edit text is dirty.
        /// </summary>
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonEditPageAccept;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonEditPageCancel;
        private System.Windows.Forms.Panel groupBoxEditMarker;
        /// <summary>
        /// Previous and Next share buttonEditPagePrevNext_Click and are themselves the targets
        /// passed to MoveFromCurrentMarker.
        /// </summary>
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonEditPagePrevious;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonEditPageNext;
        private System.Windows.Forms.Label labelEditPagePosition;
        private System.Windows.Forms.Label labelEditPageWhenCreated;
        private System.Windows.Forms.Label labelEditPageOriginalLabel;
        private System.Windows.Forms.Label labelEditPageWhenCreatedText;
        private System.Windows.Forms.Label labelEditPageOriginalLabelText;
        private System.Windows.Forms.Label labelEditPagePositionText;
        private System.Windows.Forms.Label labelAddPageEvent;
        /// <summary>
        /// The custom marker name box on the Add page. Typed input is limited by the marker name
        /// length setting.
        /// </summary>
        private CfmUI.CustomControls.CfmTextBox textBoxAddPageEventText;
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonAddPageAddCustom;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton1;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton2;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton3;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton4;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton5;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton6;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton7;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton8;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton9;
        private CfmUI.CustomControls.CfmStandardMarkerButton cfmStandardMarkerButton10;
        /// <summary>
        /// Holds the custom marker label, the text box and the add button.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutCustomMarkers;
        /// <summary>
        /// Radio-style tabs on the Scoring page. Their names lead to panelbtnScoring1 and
        /// panelbtnScoring2 through the naming rule in btnScoring_CheckedChanged.
        /// </summary>
        private CfmUI.CustomControls.CfmDetailsMainTabButton btnScoring1;
        private CfmUI.CustomControls.CfmDetailsMainTabButton btnScoring2;
        /// <summary>
        /// The Scoring sub-page pane: page 1 shows the current event and page 2 the track mapping.
        /// </summary>
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlScoring;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnScoring1;
        private System.Windows.Forms.Label labelScoringPageStreamDescription;
        /// <summary>
        /// The comment box. Its text is stored on save and compared when checking for unsaved
        /// edits.
        /// </summary>
        private CfmUI.CustomControls.CfmTextBox textBoxScoringPageComment;
        private CfmUI.CustomControls.CfmDetailsFormActionButton btnScoringPageApply;
        private CfmUI.CustomControls.CfmDetailsFormActionButton btnScoringPageNext;
        private CfmUI.CustomControls.CfmDetailsFormActionButton btnScoringPagePrev;
        /// <summary>
        /// A read-only text box used as the score label, showing the local start and the duration.
        /// </summary>
        private CfmUI.CustomControls.CfmTextBox labelScoringPageScoreContent;
        private System.Windows.Forms.Label labelScoringPageSourceContent;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbtnScoring2;
        /// <summary>
        /// The event type picker. Its nullable selection is the type that gets saved or marked, and
        /// None deletes or clears.
        /// </summary>
        private CfmUI.Containers.CfmScoringEventTypePicker cfmScoringEventTypePicker;
        /// <summary>
        /// Track combos, each with its track index from 0 to 3 in Tag.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxScoringTrackPageTrack1;
        private System.Windows.Forms.ComboBox comboBoxScoringTrackPageTrack4;
        private System.Windows.Forms.ComboBox comboBoxScoringTrackPageTrack3;
        private System.Windows.Forms.ComboBox comboBoxScoringTrackPageTrack2;
        /// <summary>
        /// Group buttons, each with its group index from 0 to 2 in Tag. The first one starts
        /// checked.
        /// </summary>
        private CfmUI.CustomControls.CfmScoringTrackPageButton buttonScoringTrackPage3;
        private CfmUI.CustomControls.CfmScoringTrackPageButton buttonScoringTrackPage2;
        private CfmUI.CustomControls.CfmScoringTrackPageButton buttonScoringTrackPage1;
        /// <summary>
        /// Shows the local or the remote marker icon, depending on the marker's source.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxMarkerSource;
        /// <summary>
        /// The export button on the Scoring page, visible only for the ExportRegion stream on the
        /// current-event sub-page.
        /// </summary>
        private CfmUI.CustomControls.CfmDetailsFormActionButton buttonExport;
    } // END public class CfmDetailsFormMarkers
}
