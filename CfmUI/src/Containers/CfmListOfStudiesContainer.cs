/*
 * Wraps a CfmListOfStudies list in a control with a session-filter bar on top and a collapsible
 * info panel below a splitter. Most public members pass straight through to the inner list.
 * Studies come in through SetStudies, which fills the list and then refreshes, in order, the
 * summary text, the filter drop list, the filter controls, the splitter and the info panel. Every
 * filter change, whether from the drop list, the enable button or the config button, ends in
 * FilterStudies, which raises SessionFilterUpdated. A change of selection in the list is re-raised
 * as this control's SelectedIndexChanged, and then the summary and the info panel are rebuilt.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.CustomControls;
using CfmUI.DataModel;

namespace CfmUI.Containers
{
    public partial class CfmListOfStudiesContainer : UserControl
    {
        #region Constructors

        public CfmListOfStudiesContainer()
        {
            InitializeComponent();

            // These repeat the list settings that InitializeComponent already assigns, and set
            // them again after the designer code has run.
            listOfStudies.FullRowSelect = true;
            listOfStudies.HideSelection = false;
            listOfStudies.OwnerDraw = true;
            listOfStudies.UseCompatibleStateImageBehavior = false;
            listOfStudies.View = View.Details;

            // The handlers re-raise the list's events with this control as the sender, so
            // subscribers never see the inner list.
            listOfStudies.SelectedIndexChanged += listOfStudies_SelectedIndexChanged;
            listOfStudies.Click += listOfStudies_Click;

            //--------------
            //additional
            splitContainer1.Panel2Collapsed = true;
            // The info panel starts collapsed. While the list is still empty, this hides both
            // filter buttons and the drop list, because each needs ItemCount > 0.
            UpdateSessionFilterButtonState();
        }

        #endregion

        #region Methods

        public void SortColumn()
        {
            listOfStudies.SortColumn();
        }

        public SortOrder Sorting
        {
            get { return listOfStudies.Sorting; }
            set { listOfStudies.Sorting = value; }
        }

        public int SortedColumn
        {
            get { return listOfStudies.SortedColumn; }
            set { listOfStudies.SortedColumn = value; }
        }

        #endregion

        #region Events

        #region Events (Instance)

        /// <summary>
        /// Copying the event to a local first means a subscriber who removes itself between the
        /// null check and the call can't cause a null call.
        /// </summary>
        private void listOfStudies_Click(object sender, System.EventArgs e)
        {
            System.EventHandler handler = ListClicked;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Subscribers are told before the summary and info panel are refreshed, so if they read
        /// those labels they still see the old selection.
        /// </summary>
        private void listOfStudies_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.EventHandler handler = SelectedIndexChanged;
            if (handler != null)
                handler(this, e);

            UpdateStatistics();
            UpdateInfoPanel();
        }

        #endregion

        #region Event Defintions

        public event System.EventHandler SelectedIndexChanged;
        public event System.EventHandler ListClicked;

        #endregion

        #endregion

        #region Properties

        //-----------------------------
        //setting to CfmList
        public string SessionFilterName
        {
            get { return listOfStudies.SessionFilterName; }
            set { listOfStudies.SessionFilterName = value; }
        }

        public bool SessionFilterEnabled
        {
            get { return listOfStudies.SessionFilterEnabled; }
            set { listOfStudies.SessionFilterEnabled = value; }
        }

        //--------------------------
        //setting to this
        private int minHeightForActiveInfoPanel = 450;
        /// <summary>
        /// Height in pixels that the control must exceed before the info panel is shown and the
        /// splitter is repositioned. At or below it, the panel stays collapsed.
        /// </summary>
        public int MinHeightForActiveInfoPanel
        {
            get { return minHeightForActiveInfoPanel; }
            set { minHeightForActiveInfoPanel = value; }
        }

        /// <summary>
        /// Height reserved below the splitter for the info panel. updateSplitterDistance reads it,
        /// and it is rewritten whenever the splitter is dragged.
        /// </summary>
        private int infoPanelHeight = 34;
        public int InfoPanelHeight
        {
            get { return infoPanelHeight; }
            set { infoPanelHeight = value; }
        }

        [Browsable(false)]
        public int ItemCount
        {
            get { return listOfStudies.ItemCount; }
        }

        [Browsable(true)]
        public bool ShowArchivingState
        {
            get { return listOfStudies.ShowArchivingState; }
            set { listOfStudies.ShowArchivingState = value; }
        }

        [Browsable(true)]
        public ECfmListOfStudiesItemImageMode ItemImageMode
        {
            get { return listOfStudies.ItemImageMode; }
            set { listOfStudies.ItemImageMode = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The order matters here. The list is filled first so that ItemCount, which the button
        /// visibility depends on, reflects the new studies. The drop list is rebuilt before the
        /// button state is set, so that SetActiveTemplateInFilterDropList can find the template
        /// name among the combo items.
        /// </summary>
        public void SetStudies(CfmStudyInfo[] locationStudies, StudyFilterDelegate acceptOnly)
        {
            listOfStudies.SetStudies(locationStudies, acceptOnly);
            UpdateStatistics();

            PopulateSessionFilterDroplist();
            UpdateSessionFilterButtonState();

            updateSplitterDistance();
            UpdateInfoPanel();
        }

        /// <summary>
        /// Rebuilds the drop list from settings loaded fresh, then re-selects the active template,
        /// for use after the saved templates have changed.
        /// </summary>
        public void TemplateListModified()
        {
            PopulateSessionFilterDroplist();
            UpdateSessionFilterButtonState();
        }

        private void UpdateStatistics()
        {
            // For example, with 1 of 25 listed items selected and the filter on, this gives
            // label1's text, "    1/25    ", and then the filtered marker. Items.Count counts only
            // the studies that passed the filter.
            selectedOfTotal.Text = string.Format("{0}    {1}/{2}    {3}",
                label1.Text,
                listOfStudies.SelectedItems.Count,
                listOfStudies.Items.Count,
                SessionFilterEnabled ? Properties.Resources.StudiesList_Filtered : string.Empty);
        }

        /// <summary>
        /// CfmListOfStudies have sessions filter included.
        /// This method to filter the shown studies based on filter
        /// </summary>
        /// <param name="previouslySelected"></param>
        public void FilterStudies(List<CfmStudyInfo> previouslySelected)
        {
            // The previous selection is passed on so the list can work with it after filtering.
            // The event argument's Result is never read afterwards.
            listOfStudies.FilterStudies(previouslySelected);
            UpdateStatistics();
            UpdateInfoPanel();
            if ( SessionFilterUpdated != null)
            {
                ConfigSessionFilterEventArg e = new ConfigSessionFilterEventArg();
                SessionFilterUpdated(this, e);
            }

        }

        public List<CfmStudyInfo> GetSelectedStudies()
        {
            return listOfStudies.GetSelectedStudies();
        }

        public bool MultiSelect
        {
            get { return listOfStudies.MultiSelect; }
            set { listOfStudies.MultiSelect = value; }
        }

        internal void SetSelectedFlag(bool flagValue)
        {
            // Each change to Selected can raise the list's SelectedIndexChanged, so the summary
            // and info panel may be rebuilt once per item.
            foreach (ListViewItem item in listOfStudies.Items)
            {
                item.Selected = flagValue;
            }
        }

        internal void ClearItems()
        {
            // Passing null for both studies and filter empties the list. The drop list is not
            // rebuilt, but with no items left the filter controls become hidden.
            listOfStudies.SetStudies(null, null);
            UpdateStatistics();
            UpdateSessionFilterButtonState();
            UpdateInfoPanel();
        }

        /// <summary>
        /// Returns the study info for the study at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        internal CfmStudyInfo GetStudyInfo(int index)
        {
            // An index outside the list throws from the ListView collection. A Tag that is not a
            // CfmStudyInfo gives null.
            return listOfStudies.Items[index].Tag as CfmStudyInfo;
        }

        internal ListView.ListViewItemCollection Items
        {
            get { return listOfStudies.Items; }
        }

        internal ListView.SelectedListViewItemCollection SelectedItems
        {
            get { return listOfStudies.SelectedItems; }
        }

        /// <summary>
        /// Sums the approximate sizes of the selected studies, and returns null if any one of them
        /// is unknown. For example, sizes 100 and 200 give 300. With 100, null and 200, the result
        /// becomes null at the second item and the loop stops. With nothing selected, the result is
        /// 0.
        /// </summary>
        internal long? CalculateSpaceOfSelectedStudies()
        {
            long? result = 0;
            foreach (ListViewItem item in listOfStudies.SelectedItems)
            {
                if (((CfmStudyInfo)item.Tag).ApproximateStudySizeBytes != null)
                    result = result + ((CfmStudyInfo)item.Tag).ApproximateStudySizeBytes;
                else
                {
                    result = null;
                    break;
                }
            }
            return result;
        }

        #region Session Filter

        #region Event Handlers and Definitions
        public event System.EventHandler<ConfigSessionFilterEventArg> ButtonConfigSessionFilterClick;
        /// <summary>
        /// Subscribers of ButtonConfigSessionFilterClick set Result to true to report a successful
        /// configuration. The other events create this argument but ignore Result.
        /// </summary>
        public class ConfigSessionFilterEventArg : System.EventArgs
        {
            public bool Result { get; set; }
        }
        /// <summary>
        /// When true, the config button may be shown and the template drop list is hidden; the two
        /// never appear together.
        /// </summary>
        public bool ShowButtonConfigSessionFilter
        {
            get { return showButtonConfigSessionFilter; }
            set
            {
                showButtonConfigSessionFilter = value;
                UpdateSessionFilterButtonState();
            }
        }
        private bool showButtonConfigSessionFilter;
        public event System.EventHandler<ConfigSessionFilterEventArg> SessionFilterUpdated;
        public event System.EventHandler<ConfigSessionFilterEventArg> ButtonEnableSessionFilterClick;
        public bool ShowButtonEnableSessionFilter
        {
            get { return showButtonEnableSessionFilter; }
            set
            {
                showButtonEnableSessionFilter = value;
                UpdateSessionFilterButtonState();
            }
        }
        private bool showButtonEnableSessionFilter;



        #endregion

        #region Control Event handlers
        /// <summary>
        /// Does nothing unless someone handles the event. On success, an unchecked enable button is
        /// checked, and its CheckedChanged handler runs the filter. If the button is already
        /// checked, the filter runs directly. Either way the studies are filtered exactly once.
        /// </summary>
        private void buttonConfigSessionFilter_Click(object sender, System.EventArgs e)
        {
            if (ButtonConfigSessionFilterClick != null)
            {
                ConfigSessionFilterEventArg newEventArg = new ConfigSessionFilterEventArg();
                ButtonConfigSessionFilterClick(this, newEventArg);

                if (newEventArg.Result == true) //successful configure
                {
                    if (this.buttonEnableSessionFilter.Checked == false)
                    {
                        this.buttonEnableSessionFilter.Checked = true;
                        //caution: button change triggers filter studies
                    }
                    else
                    {
                        FilterStudies(listOfStudies.GetSelectedStudies());
                    }
                }
            }
        }

        /// <summary>
        /// All three filter controls need at least one listed item. Setting Checked from the list's
        /// state can raise CheckedChanged when the value differs, which re-filters the list.
        /// ButtonEnableSessionFilterClick is raised on every call, even when no button was clicked.
        /// </summary>
        private void UpdateSessionFilterButtonState()
        {
            this.buttonConfigSessionFilter.Visible =
                ShowButtonConfigSessionFilter && (listOfStudies.ItemCount > 0);

            this.buttonEnableSessionFilter.Visible =
                ShowButtonEnableSessionFilter && (listOfStudies.ItemCount > 0);

            this.buttonEnableSessionFilter.Checked = listOfStudies.SessionFilterEnabled;

            this.comboBoxSelectSessionFilter.Visible =
                !ShowButtonConfigSessionFilter && (listOfStudies.ItemCount > 0);

            SetActiveTemplateInFilterDropList();
            if (ButtonEnableSessionFilterClick != null)
            {
                ConfigSessionFilterEventArg e = new ConfigSessionFilterEventArg();
                ButtonEnableSessionFilterClick(this, e);
            }
        }

        /// <summary>
        /// Looks up the active filter under SessionFilterName in the default settings and selects
        /// its template in the combo only if it differs. A filter with unsaved changes (IsDirty)
        /// keeps the combo as it is. Setting SelectedItem raises the combo's SelectedIndexChanged,
        /// which returns early because the names now match.
        /// </summary>
        private void SetActiveTemplateInFilterDropList()
        {
            if (this.SessionFilterName != null)
            {
                CfmSessionFilter currentFilter = CfmSessionFilterSettings.Default[this.SessionFilterName];
                if (currentFilter != null && currentFilter.TemplateName != null)
                {
                    if (this.comboBoxSelectSessionFilter.SelectedItem == null ||
                        currentFilter.TemplateName != this.comboBoxSelectSessionFilter.SelectedItem.ToString())
                    {
                        if (currentFilter.IsDirty == false)
                        {// don't overwrite template unless saved
                            this.comboBoxSelectSessionFilter.SelectedItem = currentFilter.TemplateName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Templates with a null name are skipped. Clearing the items also clears the current
        /// selection, which SetActiveTemplateInFilterDropList restores afterwards.
        /// </summary>
        private void PopulateSessionFilterDroplist()
        {
            comboBoxSelectSessionFilter.Items.Clear();
            CfmSessionFilterSettings settings = CfmSessionFilterSettings.Load();
            CfmSessionFilter[] filterTemplates = settings.GetFilterTemplateList();
            if (filterTemplates != null)
            {
                foreach (CfmSessionFilter template in filterTemplates)
                {
                    if (template.Name != null)
                        comboBoxSelectSessionFilter.Items.Add(template.Name);
                }
            }
        }

        private void comboBoxSelectSessionFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changes that come from something other than a ComboBox are ignored.
            if (!(sender is ComboBox))
                return;

            CfmSessionFilter currentSetting = CfmSessionFilterSettings.Default[this.SessionFilterName];
            // If the active filter already uses the chosen template, nothing is reloaded, saved or
            // filtered.
            if (currentSetting != null && (string.CompareOrdinal(currentSetting.TemplateName, comboBoxSelectSessionFilter.SelectedItem.ToString()) == 0))
                return;  //attempts to reselect the template

            //load new template and update current one
            CfmSessionFilterSettings settings = CfmSessionFilterSettings.Load(); //need fresh copy for currecntFilterlist
            // The matching template is copied into the active filter. It takes this control's
            // SessionFilterName, records its source name as TemplateName, is marked as no longer a
            // template, and is then added to the default settings and saved. Only the first match
            // is used.
            CfmSessionFilter[] filterTemplates = settings.GetFilterTemplateList();
            if (filterTemplates != null)
            {
                foreach (CfmSessionFilter template in filterTemplates)
                {
                    string templateName = template.Name == null ? "" : template.Name;
                    if (templateName == comboBoxSelectSessionFilter.SelectedItem.ToString())
                    {
                        template.TemplateName = templateName;
                        template.Name = this.SessionFilterName;
                        template.IsTemplate = false;

                        CfmSessionFilterSettings.Default.Add(template);
                        CfmSessionFilterSettings.Default.Save();
                        break;
                    }
                }
            }

            // Choosing a template always turns the filter on and re-filters, keeping the current
            // selection.
            SessionFilterEnabled = true;
            FilterStudies(listOfStudies.GetSelectedStudies());

            UpdateSessionFilterButtonState();
        }

        private void buttonEnableSessionFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!(sender is CheckBox))
                return;

            // Copies the button's checked state to the list and then re-filters. Subscribers are
            // told after the filtering has finished.
            listOfStudies.SessionFilterEnabled = ((CheckBox)sender).Checked;
            FilterStudies(listOfStudies.GetSelectedStudies());

            if (ButtonEnableSessionFilterClick != null)
            {
                ConfigSessionFilterEventArg e2 = new ConfigSessionFilterEventArg();
                ButtonEnableSessionFilterClick(this, e2);
            }
        }

        #endregion

        #endregion
        #region Summary Panel
        /// <summary>
        /// A hidden info panel is the split container's collapsed second panel.
        /// </summary>
        private bool HideInfoPanel
        {
            get { return splitContainer1.Panel2Collapsed; }
            set { splitContainer1.Panel2Collapsed = value; }
        }

        private void UpdateInfoPanel()
        {
            // In multi-select mode the panel is always hidden and its fields are left as they are.
            if (MultiSelect)
            {
                HideInfoPanel = true;
                return;
            }
            if (this.Height > MinHeightForActiveInfoPanel)
            {
                HideInfoPanel = false;
            }
            else
            {
                HideInfoPanel = true;
            }
            // The labels are filled only when exactly one study is selected, and otherwise
            // cleared. They are updated even while the panel is collapsed.
            int count = listOfStudies.SelectedItems.Count;
            if (count == 1)
            {
                foreach (ListViewItem item in listOfStudies.SelectedItems)
                {
                    CfmStudyInfo info = (CfmStudyInfo)item.Tag;
                    if (info.RecordId.Length > 0) { patientID.Text = info.RecordId; } else { patientID.Text = ""; }
                    if (info.StudyId.Length > 0) { studyID.Text = info.StudyId; } else { studyID.Text = ""; }
                    if (info.DateOfBirthUtc != null) { birthDate.Text = info.DateOfBirthUtc.Value.ToShortDateString(); } else { birthDate.Text = ""; }
                    if (info.GestationalAge.Length > 0) { gestationalAge.Text = info.GestationalAge; } else { gestationalAge.Text = ""; }
                    if (info.WeightCurrent.Length > 0) { currentWeight.Text = info.WeightCurrent; } else { currentWeight.Text = ""; }
                    if (info.Gender.Length > 0)
                    {
                        // The match ignores case, so "female" and "FEMALE" both show the localized
                        // female text. Any other non-empty value shows "???".
                        if (info.Gender.Equals("MALE", System.StringComparison.OrdinalIgnoreCase))
                            gender.Text = Properties.Resources.PatientInfo_GenderMale;
                        else if (info.Gender.Equals("FEMALE", System.StringComparison.OrdinalIgnoreCase))
                            gender.Text = Properties.Resources.PatientInfo_GenderFemale;
                        else
                            gender.Text = "???";
                    }
                    else
                    {
                        gender.Text = "";
                    }
                    if (info.ClinicianInitials.Length > 0) { clinicianInitials.Text = info.ClinicianInitials; } else { clinicianInitials.Text = ""; }
                    if (info.Comment.Length > 0) { patientComment.Text = info.Comment; } else { patientComment.Text = ""; }
                    if (info.Guid.ToString().Length > 0) { studyGUID.Text = info.Guid.ToString(); } else { studyGUID.Text = ""; }
                }

            }
            else
            {
                patientID.Text = "";
                studyID.Text = "";
                birthDate.Text = "";
                gestationalAge.Text = "";
                currentWeight.Text = "";
                gender.Text = "";
                clinicianInitials.Text = "";
                patientComment.Text = "";
                studyGUID.Text = "";
            }
        }
        private void updateSplitterDistance()
        {
            if (this.Height > MinHeightForActiveInfoPanel)
            {
                // For example, with Height 600, a splitter width of 10 and InfoPanelHeight 34, the
                // distance is 556. If InfoPanelHeight exceeds Height - 10, the distance would be
                // negative, so Height - 120 is used instead. That fallback is always positive,
                // because this branch needs Height > MinHeightForActiveInfoPanel (450 by default).
                int distanceBottom = this.Height - splitContainer1.SplitterWidth - InfoPanelHeight;
                if (distanceBottom < 0)
                {
                    distanceBottom = this.Height - 120;
                }
                splitContainer1.SplitterDistance = distanceBottom;
            }
        }

        private void splitContainer1_SizeChanged(object sender, System.EventArgs e)
        {
            // The splitter is placed first, and then the panel is shown or hidden for the new
            // height.
            updateSplitterDistance();
            UpdateInfoPanel();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Remembers how tall the user made the panel. For example, Height 600, width 10 and
            // distance 500 give 90, which the next resize then keeps. Drags while the control is
            // at or below the threshold are not recorded.
            if (this.Height > MinHeightForActiveInfoPanel)
            {
                InfoPanelHeight = this.Height - splitContainer1.SplitterWidth - splitContainer1.SplitterDistance;
            }
        }
        #endregion
        #endregion
    }
}
