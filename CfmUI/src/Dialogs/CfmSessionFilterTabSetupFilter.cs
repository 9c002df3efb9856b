/*
 * Lets the user edit the filter for a session list on one wizard tab. The filter covers patient,
 * session and archiving criteria, entered through text boxes, date and time pickers, two gender
 * buttons and four archiving check boxes. ExchangeData copies values between the form and a
 * CfmSessionFilter in either direction. OnLoad and OnWizardTabSelected fill the form from a
 * filter, and buttonOK_Click writes the form back to CfmSessionFilterSettings.Default under the
 * list's filter name and saves it. A shared template name drives UpdateHeaderText, which compares
 * the form with that stored template and marks the header. The suspendUpdateHeaderText flag stops
 * this comparison while many controls are being loaded or cleared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NLog;
using CfmUI.CustomControls;
using CfmUI.Properties;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// This tab allows the user to set up the filter for the list of sessions.
    /// </summary>
    public class CfmSessionFilterTabSetupFilter : CfmSessionFilterTab
    {
        #region Fields

        /// <summary>
        /// Key under which this list's applied filter is read in OnLoad and written in
        /// buttonOK_Click. It is set once from the constructor argument.
        /// </summary>
        private string studiesListFilterName = string.Empty;
        /// <summary>
        /// Name of the template the form is compared against. When empty, UpdateHeaderText shows
        /// only the base header text, with no name or marker.
        /// </summary>
        private string filterTemplateName = string.Empty;
        /// <summary>
        /// True only while ExchangeData or ClearAllControls assign many controls in a row.
        /// textBox_TextChanged checks it before refreshing the header.
        /// </summary>
        private bool suspendUpdateHeaderText = false;
        /// <summary>
        /// Base header text. UpdateHeaderText rebuilds the label from it on every call, so the
        /// template name and marker never pile up.
        /// </summary>
        private string headerLabelText = string.Empty;
        /// <summary>
        /// Holds the last result of the template comparison. buttonOK_Click reads it without
        /// recomputing it.
        /// </summary>
        private bool isDirty = false;
        private bool touchScreenKeyboard = true;
        
        #endregion

        #region Constructors

        /// <summary>
        /// filterName must be the same key that OnLoad reads and buttonOK_Click stores under.
        /// Otherwise the page never shows the filter it saved.
        /// </summary>
        public CfmSessionFilterTabSetupFilter(string filterName)
            : base()
        {
            // Required windows forms editor call
            InitializeComponent();
            studiesListFilterName = filterName;

            // Must follow InitializeComponent, because ApplyResources sets the label text there.
            // Until this field is non-empty, UpdateHeaderText returns early.
            headerLabelText = headerLabel.Text;

            // update textboxes once the user selects a date or time
            this.datePicker.SelectedDateChanged +=new EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(datePicker_SelectedDateChanged);
            // A click on a day goes to the same handler as a selection change. The focused box
            // gets the date whether or not the selection changed.
            this.datePicker.DateClick += new EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(datePicker_SelectedDateChanged);
            this.timePicker.SelectedTimeChanged +=new EventHandler<ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs>(timePicker_SelectedTimeChanged);

            // Read once per page; a change to the setting only takes effect when the page is
            // created again.
            touchScreenKeyboard = CfmShared.SharedSettings.CommonGlobalSettings.TouchScreenKeyboard;
            
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs once, before the user works with the tab. It fills the form from the stored applied
        /// filter, or clears the form when none is stored.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The filter currently applied is stored under the list's filter name; on first use
            // nothing is stored and the controls start empty, placing no restriction.
            DataModel.CfmSessionFilter filterView = DataModel.CfmSessionFilterSettings.Default[studiesListFilterName];
            if (filterView != null)
            {
                // Remembers which template the stored filter came from, so the header can show it
                // and mark changes from it.
                this.filterTemplateName = filterView.TemplateName;
                // Loading ends with UpdateHeaderText. At this point filterTemplateName is already
                // set, so the header shows the template name and its marker straight away.
                ExchangeData(filterView, false);
            }
            else
                ClearAllControls();

            // show the patient info page first
            this.buttonPatientInfo.Checked = true;

        }

        /// <summary>
        /// Runs when the wizard switches back to this tab. A null parameter, or one of another
        /// type, leaves the form exactly as the user left it.
        /// </summary>
        public override void OnWizardTabSelected(object parameters)
        {
            base.OnWizardTabSelected(parameters);
            if (parameters != null && parameters is DataModel.CfmSessionFilter)
            {
                DataModel.CfmSessionFilter filterView  = (DataModel.CfmSessionFilter)parameters;
                // A filter handed back by another tab is a template, so its own Name becomes the
                // template the header compares against.
                this.filterTemplateName = filterView.Name;
                ExchangeData(filterView, false);
            }

            // Hides any keyboard or picker left open from earlier use of this tab.
            multiPaneControl.SelectedPage = multiPanePageEmpty;
        }

        private void datePicker_SelectedDateChanged(object sender, ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            // The pickers have no link to a particular field; the result goes to whichever
            // date/time text box has focus. If focus is elsewhere, the picked value is dropped.
            CfmTextBoxDateTime textB = this.ActiveControl as CfmTextBoxDateTime;
            if (textB == null)
                return;

            // Writing Text raises TextChanged, so the header is compared against the template
            // again after each pick.
            textB.Text = DateToString(e.Date);
        }

        private void timePicker_SelectedTimeChanged(object sender, ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs e)
        {
            // Same focus rule as the date picker: only the focused date/time box receives the
            // picked time.
            CfmTextBoxDateTime textB = this.ActiveControl as CfmTextBoxDateTime;
            if (textB == null)
                return;

            textB.Text = TimeToString(e.Time);
        }

        private void textBox_Click(object sender, EventArgs e)
        {
            if (touchScreenKeyboard)
            {
                // With the on-screen keyboard turned off, the lower area is emptied so no picker
                // stays visible over normal text entry.
                this.multiPaneControl.SelectedPage = this.multiPanePageKeyboard;

            }
            else
            {
                this.multiPaneControl.SelectedPage = this.multiPanePageEmpty;
            }
        }

        /// <summary>
        /// Seeds the picker from the box's current text before showing it, so the picker opens on
        /// the date already entered.
        /// </summary>
        private void textBoxDate_Click(object sender, EventArgs e)
        {
            CfmTextBoxDateTime textB = sender as CfmTextBoxDateTime;
            if (textB == null)
                return;

            // Empty or unparsable text gives null, so the picker opens with no selection.
            datePicker.SelectedDate = StringToDateTime(textB.Text);

            this.multiPaneControl.SelectedPage = this.multiPanePageDatePicker;
        }

        private void textBoxTime_Click(object sender, EventArgs e)
        {
            CfmTextBoxDateTime textB = sender as CfmTextBoxDateTime;
            if (textB == null)
                return;

            // A time-only text such as 14:30:00 parses to today's date at that time. Only the time
            // part matters for this field.
            timePicker.SelectedTime = StringToDateTime(textB.Text);

            this.multiPaneControl.SelectedPage = this.multiPanePageTimePicker;
        }

        /// <summary>
        /// The button built into a date or time box hides whichever picker or keyboard is showing.
        /// </summary>
        private void dateTime_ButtonClick(object sender, EventArgs e)
        {
            this.multiPaneControl.SelectedPage = this.multiPanePageEmpty;
        }

        private void groupBoxSessionFilter_Click(object sender, EventArgs e)
        {
            this.multiPaneControl.SelectedPage = this.multiPanePageEmpty;
        }

        /// <summary>
        /// Order matters. The template name and dirty flag are set first, ExchangeData then copies
        /// the form fields, Add and Save persist the result, and only then is the owner told
        /// through FireOkClick.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Reuses the stored filter for this list when one exists, so fields that this page
            // does not edit keep their values.
            DataModel.CfmSessionFilter newFilter = DataModel.CfmSessionFilterSettings.Default[this.studiesListFilterName];

            if (newFilter == null)
            {
                newFilter = new DataModel.CfmSessionFilter();
                newFilter.Name = this.studiesListFilterName;
            }

            newFilter.TemplateName = this.filterTemplateName;
            // Records whether the applied filter differs from its template, as last computed by
            // UpdateHeaderText.
            newFilter.IsDirty = isDirty;
            // Saving does not refresh the header. The dirty value copied above is the one from the
            // last UpdateHeaderText call.
            ExchangeData(newFilter, true);

            DataModel.CfmSessionFilterSettings.Default.Add(newFilter);
            DataModel.CfmSessionFilterSettings.Default.Save();
            FireOkClick(this);

        }

        private void buttonSaveTemplate_Click(object sender, EventArgs e)
        {
            // A fresh filter is built, so the stored applied filter stays as it is until OK is
            // pressed.
            DataModel.CfmSessionFilter newFilter = new DataModel.CfmSessionFilter();
            // The new template takes the current form values and is offered under the current
            // template name, which the save tab receives as its parameter.
            ExchangeData(newFilter, true);
            // Name is set after ExchangeData, and it is empty when no template is selected.
            newFilter.Name = this.filterTemplateName;

            FireNextTabSelected(typeof(CfmSessionFilterTabSaveFilter).Name, this, newFilter);

        }

        private void buttonManageTemplates_Click(object sender, EventArgs e)
        {
            // The manage tab gets no parameter. When it sends a filter back, OnWizardTabSelected
            // treats that filter as the chosen template.
            FireNextTabSelected(typeof(CfmSessionFilterTabManageFilters).Name, this, null);

        }

        private void buttonClearFilter_Click(object sender, EventArgs e)
        {
            ClearAllControls();
            // Clearing also detaches the template, so the header drops the name instead of showing
            // it as changed.
            filterTemplateName = string.Empty;
            UpdateHeaderText();
        }

        /// <summary>
        /// Shared by every text box on the tab. Each keystroke reruns the template comparison
        /// unless a bulk load or clear is in progress.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if(!this.suspendUpdateHeaderText)
            {
                UpdateHeaderText();
            }
        }

        private void tabButton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                // Relies on a naming rule: each tab button's page is named "panel" plus the
                // button's name, e.g. buttonPatientInfo maps to panelbuttonPatientInfo. Renaming
                // either side silently breaks the switch.
                string panelName = "panel" + ((Control)sender).Name;
                // Looks for the page whose name matches. If none matches, the visible page stays
                // the same.
                for (int i = 0; i < this.multiPaneControlTop.Count; i++)
                {
                    if (this.multiPaneControlTop.Controls[i].Name == panelName)
                    {
                        // The cast holds for the three pages that InitializeComponent adds to this
                        // control.
                        multiPaneControlTop.SelectedPage = (RENTAVIA.WinForms.MultiPanel.MultiPanePage)this.multiPaneControlTop.Controls[i];
                        return;
                    }
                }
            }
        }

        private void buttonGender_CheckedChanged(object sender, EventArgs e)
        {
            // Only the two gender buttons are wired to this handler. Any other sender is ignored.
            CfmDetailsFormCheckButton checkButton = sender as CfmDetailsFormCheckButton;
            if (checkButton == null)
                return;

            // At least one gender button must stay checked. Unchecking the last one checks the
            // other button instead, so Male alone, unchecked, becomes Female alone. Setting
            // Checked here re-enters this handler, but by then one button is checked, so it stops.
            if (!checkButton.Checked && !this.buttonGenderFemale.Checked && !this.buttonGenderMale.Checked)
            {
                if (checkButton == this.buttonGenderMale)
                {
                    buttonGenderFemale.Checked = true;
                }
                else
                {
                    buttonGenderMale.Checked = true;
                }
            }
        
        }

        /// <summary>
        /// Wired to the Click of the patient-info and session-info pages, so a tap on empty space
        /// closes the lower area.
        /// </summary>
        private void multiPanePageTop_Click(object sender, EventArgs e)
        {
            // Moving focus to the panel takes it off the text box, so a later picker event cannot
            // write into the field that was last edited.
            this.panelbuttonPatientInfo.Select();
            this.multiPaneControl.SelectedPage = this.multiPanePageEmpty;
        }

        /// <summary>
        /// Each assignment raises CheckedChanged, and that handler already refreshes the header.
        /// The final call covers the case where all four boxes were already checked and no event
        /// fired.
        /// </summary>
        private void CheckButtonArchivingAll_Click(object sender, EventArgs e)
        {
            this.checkBoxArchivingArchived.Checked = true;
            this.checkBoxArchivingDirty.Checked = true;
            this.checkBoxArchivingQueue.Checked = true;
            this.checkBoxArchivingNeverArchived.Checked = true;
            UpdateHeaderText();
        }

        private void checkBoxArchiving_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all four archiving boxes.
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            // At least one archiving box must stay checked. Unchecking the last one re-checks all
            // four through the All flags. Those assignments re-enter this handler, which then
            // finds boxes checked and only refreshes the header.
            if (!checkBox.Checked && !this.checkBoxArchivingArchived.Checked &&
                !this.checkBoxArchivingDirty.Checked &&
                !this.checkBoxArchivingQueue.Checked &&
                !this.checkBoxArchivingNeverArchived.Checked)
            {
                // A nested call to ArchivingFlagsToControlState re-enters this handler up to four
                // times, but each time at least one box is already checked.
                ArchivingFlagsToControlState(DataModel.CfmSessionFilter.ArchivingFlag.All);
            }

            UpdateHeaderText();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Unlike Clear Filter, Reset keeps the template name, so the header then shows the
            // template marked as changed if it had values.
            ClearAllControls();
        }
        #endregion


        #region Private Methods

        /// <summary>
        /// With save true, form values go into filter: strings are trimmed, and dates, times and
        /// ages are parsed, with unreadable text becoming null. With save false, the filter's
        /// values go into the form, and a null filter clears the form.
        /// </summary>
        private void ExchangeData(DataModel.CfmSessionFilter filter, bool save)
        {
            if (save)
            {
                //
                // Update the filter with the UI state
                // 
                if (filter == null)
                    return;

                // Trim means leading and trailing spaces are never stored. CompareFilterAndUIText,
                // however, compares the untrimmed box text.
                filter.PatientID = this.textBoxPatientID.Text.Trim();
                filter.FirstName = this.textBoxFirstName.Text.Trim();
                filter.LastName = this.textBoxLastName.Text.Trim();
                filter.DateOfBirthFrom = StringToDateTime(this.textBoxDateOfBirthFrom.Text);
                filter.DateOfBirthTo = StringToDateTime(this.textBoxDateOfBirthTo.Text);
                filter.TimeOfBirthFrom = StringToDateTime(this.textBoxTimeOfBirthFrom.Text);
                filter.TimeOfBirthTo = StringToDateTime(this.textBoxTimeOfBirthTo.Text);
                // Both buttons checked gives Male and Female combined, not the All value that
                // ClearAllControls passes in.
                filter.PatientGender = ControlStateToGender();
                filter.PatientAgeFrom = StringToInt(this.textBoxAgeFrom.Text);
                filter.PatientAgeTo = StringToInt(this.textBoxAgeTo.Text);
                filter.SessionDateFrom = StringToDateTime(this.textBoxSessionDateFrom.Text);
                filter.SessionDateTo = StringToDateTime(this.textBoxSessionDateTo.Text);
                filter.StudyId = this.textBoxRecordId.Text.Trim();
                filter.ClinicianInitials = this.textboxClinicianInitials.Text.Trim();
                filter.ArchivingFlags = ControlStateToArchivingFlags();

            }
            else
            {
                //
                // Update the UI with the filter state
                //
                if (filter == null)
                {
                    // A missing filter resets the form to the "no restriction" state.
                    ClearAllControls();
                    return;
                }

                // Each Text assignment below raises TextChanged. Suspending the header update
                // stops the template comparison from running once per field against a half-filled
                // form; a single UpdateHeaderText runs at the end instead.
                suspendUpdateHeaderText = true;
                // TrimString turns a null value into an empty box instead of passing null to Text.
                this.textBoxPatientID.Text = TrimString(filter.PatientID);
                this.textBoxFirstName.Text = TrimString(filter.FirstName);
                this.textBoxLastName.Text = TrimString(filter.LastName);
                this.textBoxDateOfBirthFrom.Text = DateToString(filter.DateOfBirthFrom);
                this.textBoxDateOfBirthTo.Text = DateToString(filter.DateOfBirthTo);
                this.textBoxTimeOfBirthFrom.Text = TimeToString(filter.TimeOfBirthFrom);
                this.textBoxTimeOfBirthTo.Text = TimeToString(filter.TimeOfBirthTo);
                // The gender and archiving handlers still run during this load. Only the header
                // refresh is suspended.
                GenderToControlState(filter.PatientGender);
                this.textBoxAgeFrom.Text = IntToString(filter.PatientAgeFrom);
                this.textBoxAgeTo.Text = IntToString(filter.PatientAgeTo);
                this.textBoxSessionDateFrom.Text = DateToString(filter.SessionDateFrom);
                this.textBoxSessionDateTo.Text = DateToString(filter.SessionDateTo);
                this.textBoxRecordId.Text = TrimString(filter.StudyId);
                this.textboxClinicianInitials.Text = TrimString(filter.ClinicianInitials);
                ArchivingFlagsToControlState(filter.ArchivingFlags);
                // The flag must be reset before the single refresh below, or UpdateHeaderText
                // calls from typing would stay blocked.
                this.suspendUpdateHeaderText = false;

                UpdateHeaderText();

            }
        }

        /// <summary>
        /// Called from OnLoad when nothing is stored, from ExchangeData for a null filter, and from
        /// the Clear and Reset buttons. It never changes filterTemplateName.
        /// </summary>
        private void ClearAllControls()
        {
            // Suspended for the same reason as in ExchangeData: every Clear raises TextChanged.
            suspendUpdateHeaderText = true;

            this.textBoxPatientID.Clear();
            this.textBoxFirstName.Clear();
            this.textBoxLastName.Clear();
            this.textBoxDateOfBirthFrom.Clear();
            this.textBoxDateOfBirthTo.Clear();
            this.textBoxTimeOfBirthFrom.Clear();
            this.textBoxTimeOfBirthTo.Clear();
            this.textBoxAgeFrom.Clear();
            this.textBoxAgeTo.Clear();
            // Both gender buttons and all archiving boxes are checked, so the empty state places
            // no restriction and the at-least-one rules hold.
            GenderToControlState(DataModel.CfmSessionFilter.Gender.All);
            this.textBoxSessionDateFrom.Clear();
            this.textBoxSessionDateTo.Clear();
            this.textBoxRecordId.Clear();
            this.textboxClinicianInitials.Clear();
            ArchivingFlagsToControlState(DataModel.CfmSessionFilter.ArchivingFlag.All);
            
            suspendUpdateHeaderText = false;
            // Runs after the flag is reset, so the header reflects the empty form against the
            // current template.
            UpdateHeaderText();


        }

        /// <summary>
        /// Compares the UI state with the given filter.
        /// </summary>
        /// <returns>false if the filter is null or differs from the UI</returns>
        private bool CompareFilterAndUIText(DataModel.CfmSessionFilter filter)
        {
            // UpdateHeaderText only calls this with a filter it has found. The null case still
            // counts as different.
            if (filter == null)
                return false;
            // String fields use case-sensitive, culture-aware string.Compare on the raw box text.
            // A trailing space therefore differs from the trimmed stored value, and a stored null
            // differs from an empty box, because null ranks below the empty string. Dates are
            // compared by day and times by time of day.
            if (string.Compare(this.textBoxPatientID.Text, filter.PatientID) != 0 ||
                string.Compare(this.textBoxFirstName.Text, filter.FirstName) != 0 ||
                string.Compare(this.textBoxLastName.Text, filter.LastName) != 0 ||
                !CompareStringAndDateTime(this.textBoxDateOfBirthFrom.Text, filter.DateOfBirthFrom, true) ||
                !CompareStringAndDateTime(this.textBoxDateOfBirthTo.Text, filter.DateOfBirthTo, true) ||
                !CompareStringAndDateTime(this.textBoxTimeOfBirthFrom.Text, filter.TimeOfBirthFrom, false) ||
                !CompareStringAndDateTime(this.textBoxTimeOfBirthTo.Text, filter.TimeOfBirthTo, false) ||
                !CompareStringAndDateTime(this.textBoxSessionDateFrom.Text, filter.SessionDateFrom,true) ||
                !CompareStringAndDateTime(this.textBoxSessionDateTo.Text, filter.SessionDateTo,true) ||
                !CompareStringAndInt(this.textBoxAgeFrom.Text, filter.PatientAgeFrom) ||
                !CompareStringAndInt(this.textBoxAgeTo.Text, filter.PatientAgeTo) ||
                ControlStateToGender() != filter.PatientGender ||
                string.Compare(this.textBoxRecordId.Text, filter.StudyId) != 0 ||
                string.Compare(this.textboxClinicianInitials.Text, filter.ClinicianInitials) != 0 ||
                ControlStateToArchivingFlags() != filter.ArchivingFlags)
                return false;

            // Every field matched, so the form is identical to the template.
            return true;
        }

        /// <summary>
        /// Called after each text change, archiving change, load and clear. Its result sets both
        /// the header suffix and isDirty.
        /// </summary>
        private void UpdateHeaderText()
        {
            // headerLabelText is captured in the constructor only after InitializeComponent has
            // run, and InitializeComponent can already raise TextChanged. This guard keeps those
            // early calls from reading or overwriting the header before the base text is known.
            if (string.IsNullOrEmpty(headerLabelText)) // must first initilize
                return;

            // Restores the base text first, so with no template the header carries no name or
            // marker.
            headerLabel.Text = headerLabelText;

            string star = string.Empty;
            this.isDirty = false;

            if (!string.IsNullOrEmpty(this.filterTemplateName))
            {
                // The template is looked up in the same settings collection that holds the applied
                // filter, so the two kinds of names share one key space.
                DataModel.CfmSessionFilter filter = DataModel.CfmSessionFilterSettings.Default[this.filterTemplateName];
                if (filter == null)
                {
                    // "??" marks a template name that no longer resolves in the settings. "**"
                    // marks a template whose values differ from the form, e.g. "Filter (Night**)";
                    // no suffix means the form matches the template.
                    star = "??";
                }
                else
                {
                   
                    // isDirty is kept as a field because buttonOK_Click copies it into the stored
                    // filter. It is reset to false on every call, so it is only true while a named
                    // template exists and differs from the UI.
                    this.isDirty = !CompareFilterAndUIText(filter);
                    star = this.isDirty ? "**" : string.Empty;
                }

                // If the template named Night cannot be found and the base text is Filter, this
                // gives "Filter (Night??)".
                headerLabel.Text = string.Format("{0} ({1}{2})", headerLabelText, filterTemplateName, star);
            }

        }

        #endregion

        #region Helper methods

        private DateTime? StringToDateTime(string s)
        {
            // Returns null for empty text and for text that does not parse in the current culture,
            // so an unreadable entry acts as if the field were left blank.
            if (string.IsNullOrEmpty(s))
                return null;

            DateTime date;
            // TryParse uses the current culture, so text typed in another culture's format may
            // fail and become null.
            if (DateTime.TryParse(s, out date))
                return date;

            return null;
        }

        /// <summary>
        /// Null becomes empty text, the same state that StringToDateTime maps back to null.
        /// </summary>
        private string DateToString(DateTime? date)
        {
            if (date == null)
                return string.Empty;

            // The short date form of the current culture is written so that DateTime.TryParse in
            // StringToDateTime reads it back to the same day.
            return (date.Value.ToShortDateString());
        }

        /// <summary>
        /// Null becomes empty text, which reads back as no time bound.
        /// </summary>
        private string TimeToString(DateTime? time)
        {
            if (time == null)
                return string.Empty;

            // The long time form keeps seconds, so a time round-trips through the text box without
            // losing precision below minutes.
            return (time.Value.ToLongTimeString());
        }

        /// <summary>
        /// Both values null counts as equal, and only one null counts as different. For example,
        /// text 14:30:00 parses to today's date, but with dateOnly false it still matches a stored
        /// value of 1 January 2000 at 14:30:00, because only TimeOfDay is compared.
        /// </summary>
        private bool CompareStringAndDateTime(string dateString, DateTime? dateTime, bool dateOnly)
        {
            DateTime? date = StringToDateTime(dateString);
            if (date == null && dateTime == null)
                return true;
            else if (date != null && dateTime != null)
            {
                if (dateOnly)
                    return date.Value.Date == dateTime.Value.Date;
                else
                    return date.Value.TimeOfDay == dateTime.Value.TimeOfDay;

            }
            else
                return false;                

        }

        private int? StringToInt(string s)
        {
            // Empty or non-numeric age text becomes null, which means no age bound; "abc" and ""
            // both give null.
            if (string.IsNullOrEmpty(s))
                return null;

            int age;
            // The default int.TryParse rules accept a sign and surrounding white space, so " 42 "
            // gives 42 and "-5" gives -5.
            if (int.TryParse(s, out age))
                return age;

            return null;


        }

        /// <summary>
        /// Null becomes empty text, and a non-null number is written in the current culture's form.
        /// </summary>
        private string IntToString(int? number)
        {
            if (number == null)
                return string.Empty;

            return number.Value.ToString();
        }

        /// <summary>
        /// Both sides go through StringToInt, so "042" and a stored 42 count as equal.
        /// </summary>
        private bool CompareStringAndInt(string s, int? number)
        {
            int? i = StringToInt(s);
            // Two empty values count as equal; a value on only one side counts as different.
            if (i == null && number == null)
                return true;
            else if (i != null && number != null)
                return i == number;
            else
                return false;
        }


        private DataModel.CfmSessionFilter.ArchivingFlag ControlStateToArchivingFlags()
        {
            // Each checked box adds its flag; all four checked gives the same combination that
            // ArchivingFlagsToControlState receives for All.
            DataModel.CfmSessionFilter.ArchivingFlag flags = DataModel.CfmSessionFilter.ArchivingFlag.None;
            // Each box maps to exactly one flag. The Never Archived box maps to the New flag.
            if (this.checkBoxArchivingArchived.Checked)
                flags |= DataModel.CfmSessionFilter.ArchivingFlag.Archived;
            if (this.checkBoxArchivingDirty.Checked)
                flags |= DataModel.CfmSessionFilter.ArchivingFlag.Dirty;
            if (this.checkBoxArchivingQueue.Checked)
                flags |= DataModel.CfmSessionFilter.ArchivingFlag.Queued;
            if (this.checkBoxArchivingNeverArchived.Checked)
                flags |= DataModel.CfmSessionFilter.ArchivingFlag.New;

            return flags;
        }

        private void ArchivingFlagsToControlState(DataModel.CfmSessionFilter.ArchivingFlag flags)
        {
            // Boxes for set flags are checked first, so clearing the others never passes through
            // a state with all four unchecked.
            this.checkBoxArchivingArchived.Checked |= (flags & DataModel.CfmSessionFilter.ArchivingFlag.Archived) != 0;
            this.checkBoxArchivingDirty.Checked |= (flags & DataModel.CfmSessionFilter.ArchivingFlag.Dirty) != 0;
            this.checkBoxArchivingQueue.Checked |= (flags & DataModel.CfmSessionFilter.ArchivingFlag.Queued) != 0;
            this.checkBoxArchivingNeverArchived.Checked |= (flags & DataModel.CfmSessionFilter.ArchivingFlag.New) != 0;
            // This second pass clears the boxes whose flag is absent. For example, with Archived
            // given and only Dirty checked, the first pass checks Archived and this pass then
            // unchecks Dirty. Given None, all four are unchecked in turn, and the archiving
            // handler turns the last uncheck back into All.
            this.checkBoxArchivingArchived.Checked = (flags & DataModel.CfmSessionFilter.ArchivingFlag.Archived) != 0;
            this.checkBoxArchivingDirty.Checked = (flags & DataModel.CfmSessionFilter.ArchivingFlag.Dirty) != 0;
            this.checkBoxArchivingQueue.Checked = (flags & DataModel.CfmSessionFilter.ArchivingFlag.Queued) != 0;
            this.checkBoxArchivingNeverArchived.Checked = (flags & DataModel.CfmSessionFilter.ArchivingFlag.New) != 0;

        }

        private DataModel.CfmSessionFilter.Gender ControlStateToGender()
        {
            // Both buttons checked gives Male | Female. No button checked gives None, which the
            // CheckedChanged handler keeps from staying that way.
            DataModel.CfmSessionFilter.Gender gender = DataModel.CfmSessionFilter.Gender.None;
            if (this.buttonGenderMale.Checked)
                gender |= DataModel.CfmSessionFilter.Gender.Male;
            if (this.buttonGenderFemale.Checked)
                gender |= DataModel.CfmSessionFilter.Gender.Female;

            return gender;
        }

        /// <summary>
        /// Male is assigned before Female. Given None while both are checked, Male goes false
        /// first; Female going false then leaves none checked, so the gender handler checks Male,
        /// and the form shows Male only.
        /// </summary>
        private void GenderToControlState(DataModel.CfmSessionFilter.Gender gender)
        {
            this.buttonGenderMale.Checked = (gender & DataModel.CfmSessionFilter.Gender.Male) != 0;
            this.buttonGenderFemale.Checked = (gender & DataModel.CfmSessionFilter.Gender.Female) != 0;
        }

        /// <summary>
        /// Null and empty strings both give an empty string, so text boxes never receive null.
        /// </summary>
        private string TrimString(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;

            return s.Trim();
        }
        #endregion

        /// <summary>
        /// The designer container. InitializeComponent never assigns it, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The lower area switches between keyboard, date picker, empty and time picker pages. It
        /// starts on the empty page.
        /// </summary>
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControl;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageKeyboard;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageDatePicker;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageTimePicker;
        private CfmUI.CustomControls.CfmTextBox textBoxFirstName;
        private CfmUI.CustomControls.CfmTextBoxDateTime textBoxDateOfBirthTo;
        private CfmUI.CustomControls.CfmTextBoxDateTime textBoxDateOfBirthFrom;
        private CfmUI.CustomControls.CfmTextBoxDateTime textBoxTimeOfBirthTo;
        private CfmUI.CustomControls.CfmTextBoxDateTime textBoxTimeOfBirthFrom;
        private CfmUI.CustomControls.CfmTextBox textBoxLastName;
        private CfmUI.CustomControls.CfmRecordingWizardButton buttonManageFilter;
        private CfmUI.CustomControls.CfmKeyboard cfmKeyboard;
        private CfmUI.CustomControls.CfmRecordingWizardButton buttonOK;
        private ZalrorioUIControls.DateTimePicker.DatePicker datePicker;
        private ZalrorioUIControls.DateTimePicker.TimePicker timePicker;
        private CfmUI.CustomControls.CfmRecordingWizardButton buttonSaveTemplate;
        private CfmUI.CustomControls.CfmTextBox textBoxPatientID;
        /// <summary>
        /// The top area holds the patient-info, session-status and session-info pages. Each is
        /// named panel plus its tab button's name, which tabButton_CheckedChanged relies on.
        /// </summary>
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlTop;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbuttonPatientInfo;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbuttonSessionStatus;
        /// <summary>
        /// The three tab buttons select the matching top page through tabButton_CheckedChanged.
        /// OnLoad checks the patient-info button.
        /// </summary>
        public CfmDetailsMainTabButton buttonSessionStatus;
        public CfmDetailsMainTabButton buttonPatientInfo;
        public CfmDetailsMainTabButton buttonSessionInfo;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage panelbuttonSessionInfo;
        private CfmUI.CustomControls.CfmTextBoxDateTime textBoxSessionDateFrom;
        private CfmUI.CustomControls.CfmTextBoxDateTime textBoxSessionDateTo;
        private System.Windows.Forms.CheckBox checkBoxArchivingArchived;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage multiPanePageEmpty;
        private RENTAVIA.WinForms.PanelEx.PanelEx panelCaption;
        private System.Windows.Forms.CheckBox checkBoxArchivingQueue;
        private System.Windows.Forms.CheckBox checkBoxArchivingDirty;
        private System.Windows.Forms.GroupBox groupBoxArchivingStatus;
        private CfmDetailsFormActionButton CheckButtonArchivingSelectAll;
        private System.Windows.Forms.CheckBox checkBoxArchivingNeverArchived;
        private CfmUI.CustomControls.CfmTextBox textBoxAgeFrom;
        private CfmUI.CustomControls.CfmTextBox textboxClinicianInitials;
        private CfmUI.CustomControls.CfmDetailsFormCheckButton buttonGenderFemale;
        private CfmUI.CustomControls.CfmDetailsFormCheckButton buttonGenderMale;
        private CfmUI.CustomControls.CfmTextBox textBoxRecordId;
        private CfmUI.CustomControls.CfmTextBox textBoxAgeTo;
        private CfmDetailsFormActionButton buttonReset;

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources, and wires the event handlers. Labels
        /// stay local because nothing else in the class uses them. Header takes the label's
        /// resource text, the same text the constructor then stores in headerLabelText.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmSessionFilterTabSetupFilter));
            System.Windows.Forms.Label labelFirstName;
            System.Windows.Forms.Label labelLastName;
            System.Windows.Forms.Label labelDateOfBirth;
            System.Windows.Forms.Label labelTimeOfBirth;
            System.Windows.Forms.Label labelTimeOfBirthTo;
            System.Windows.Forms.Label labelDateOfBirthTo;
            System.Windows.Forms.Label labelPatientId;
            System.Windows.Forms.Label labelSessionDateTo;
            System.Windows.Forms.Label labelSessionDate;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label labelGender;
            System.Windows.Forms.Label labelRecordId;
            this.multiPaneControl = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.multiPanePageEmpty = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.multiPanePageKeyboard = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmKeyboard = new CfmUI.CustomControls.CfmKeyboard();
            this.multiPanePageDatePicker = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.datePicker = new ZalrorioUIControls.DateTimePicker.DatePicker();
            this.multiPanePageTimePicker = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.timePicker = new ZalrorioUIControls.DateTimePicker.TimePicker();
            this.textBoxFirstName = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxLastName = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxTimeOfBirthFrom = new CfmUI.CustomControls.CfmTextBoxDateTime();
            this.textBoxDateOfBirthFrom = new CfmUI.CustomControls.CfmTextBoxDateTime();
            this.textBoxTimeOfBirthTo = new CfmUI.CustomControls.CfmTextBoxDateTime();
            this.textBoxDateOfBirthTo = new CfmUI.CustomControls.CfmTextBoxDateTime();
            this.buttonManageFilter = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.buttonOK = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.textBoxPatientID = new CfmUI.CustomControls.CfmTextBox();
            this.buttonSaveTemplate = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.multiPaneControlTop = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbuttonPatientInfo = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonGenderFemale = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonGenderMale = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.textBoxAgeTo = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxAgeFrom = new CfmUI.CustomControls.CfmTextBox();
            this.panelbuttonSessionStatus = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.groupBoxArchivingStatus = new System.Windows.Forms.GroupBox();
            this.CheckButtonArchivingSelectAll = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.checkBoxArchivingNeverArchived = new System.Windows.Forms.CheckBox();
            this.checkBoxArchivingQueue = new System.Windows.Forms.CheckBox();
            this.checkBoxArchivingDirty = new System.Windows.Forms.CheckBox();
            this.checkBoxArchivingArchived = new System.Windows.Forms.CheckBox();
            this.panelbuttonSessionInfo = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.textBoxRecordId = new CfmUI.CustomControls.CfmTextBox();
            this.textboxClinicianInitials = new CfmUI.CustomControls.CfmTextBox();
            this.textBoxSessionDateFrom = new CfmUI.CustomControls.CfmTextBoxDateTime();
            this.textBoxSessionDateTo = new CfmUI.CustomControls.CfmTextBoxDateTime();
            this.buttonPatientInfo = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.buttonSessionStatus = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.buttonSessionInfo = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.panelCaption = new RENTAVIA.WinForms.PanelEx.PanelEx();
            this.buttonReset = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            labelFirstName = new System.Windows.Forms.Label();
            labelLastName = new System.Windows.Forms.Label();
            labelDateOfBirth = new System.Windows.Forms.Label();
            labelTimeOfBirth = new System.Windows.Forms.Label();
            labelTimeOfBirthTo = new System.Windows.Forms.Label();
            labelDateOfBirthTo = new System.Windows.Forms.Label();
            labelPatientId = new System.Windows.Forms.Label();
            labelSessionDateTo = new System.Windows.Forms.Label();
            labelSessionDate = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            labelGender = new System.Windows.Forms.Label();
            labelRecordId = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.multiPaneControl.SuspendLayout();
            this.multiPanePageKeyboard.SuspendLayout();
            this.multiPanePageDatePicker.SuspendLayout();
            this.multiPanePageTimePicker.SuspendLayout();
            this.multiPaneControlTop.SuspendLayout();
            this.panelbuttonPatientInfo.SuspendLayout();
            this.panelbuttonSessionStatus.SuspendLayout();
            this.groupBoxArchivingStatus.SuspendLayout();
            this.panelbuttonSessionInfo.SuspendLayout();
            this.panelCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.buttonOK);
            this.buttonsPanel.Controls.Add(this.buttonSaveTemplate);
            this.buttonsPanel.Controls.Add(this.buttonManageFilter);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.buttonManageFilter, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonSaveTemplate, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonOK, 0);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.panelCaption);
            this.contentPanel.Controls.Add(this.multiPaneControlTop);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            // 
            // labelFirstName
            // 
            labelFirstName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelFirstName, "labelFirstName");
            labelFirstName.Name = "labelFirstName";
            // 
            // labelLastName
            // 
            labelLastName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelLastName, "labelLastName");
            labelLastName.Name = "labelLastName";
            // 
            // labelDateOfBirth
            // 
            labelDateOfBirth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelDateOfBirth, "labelDateOfBirth");
            labelDateOfBirth.Name = "labelDateOfBirth";
            // 
            // labelTimeOfBirth
            // 
            labelTimeOfBirth.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelTimeOfBirth, "labelTimeOfBirth");
            labelTimeOfBirth.Name = "labelTimeOfBirth";
            // 
            // labelTimeOfBirthTo
            // 
            labelTimeOfBirthTo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelTimeOfBirthTo, "labelTimeOfBirthTo");
            labelTimeOfBirthTo.Name = "labelTimeOfBirthTo";
            // 
            // labelDateOfBirthTo
            // 
            labelDateOfBirthTo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelDateOfBirthTo, "labelDateOfBirthTo");
            labelDateOfBirthTo.Name = "labelDateOfBirthTo";
            // 
            // labelPatientId
            // 
            labelPatientId.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelPatientId, "labelPatientId");
            labelPatientId.Name = "labelPatientId";
            // 
            // labelSessionDateTo
            // 
            labelSessionDateTo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelSessionDateTo, "labelSessionDateTo");
            labelSessionDateTo.Name = "labelSessionDateTo";
            // 
            // labelSessionDate
            // 
            labelSessionDate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelSessionDate, "labelSessionDate");
            labelSessionDate.Name = "labelSessionDate";
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label3, "labelAge");
            label3.Name = "labelAge";
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label4, "labelClinicianInitials");
            label4.Name = "labelClinicianInitials";
            // 
            // labelGender
            // 
            labelGender.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelGender, "labelGender");
            labelGender.Name = "labelGender";
            // 
            // labelRecordId
            // 
            labelRecordId.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelRecordId, "labelRecordId");
            labelRecordId.Name = "labelRecordId";
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // multiPaneControl
            // 
            resources.ApplyResources(this.multiPaneControl, "multiPaneControl");
            this.multiPaneControl.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControl.Controls.Add(this.multiPanePageKeyboard);
            this.multiPaneControl.Controls.Add(this.multiPanePageDatePicker);
            this.multiPaneControl.Controls.Add(this.multiPanePageEmpty);
            this.multiPaneControl.Controls.Add(this.multiPanePageTimePicker);
            this.multiPaneControl.Name = "multiPaneControl";
            this.multiPaneControl.SelectedIndex = 2;
            this.multiPaneControl.SelectedPage = this.multiPanePageEmpty;
            this.multiPaneControl.SelectedTab = this.multiPanePageEmpty;
            // 
            // multiPanePageEmpty
            // 
            this.multiPanePageEmpty.Border = true;
            this.multiPanePageEmpty.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageEmpty.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.multiPanePageEmpty.BorderWidth = 1;
            this.multiPanePageEmpty.Caption = false;
            this.multiPanePageEmpty.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageEmpty.CaptionHeight = 24;
            this.multiPanePageEmpty.CaptionText = "Panel Caption";
            this.multiPanePageEmpty.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageEmpty.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageEmpty.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageEmpty.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageEmpty.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageEmpty.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageEmpty.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageEmpty.ImageInCaption = null;
            this.multiPanePageEmpty.ImageShow = false;
            this.multiPanePageEmpty.Name = "multiPanePageEmpty";
            resources.ApplyResources(this.multiPanePageEmpty, "multiPanePageEmpty");
            this.multiPanePageEmpty.TextAntialias = true;
            // 
            // multiPanePageKeyboard
            // 
            this.multiPanePageKeyboard.Border = true;
            this.multiPanePageKeyboard.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageKeyboard.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.multiPanePageKeyboard.BorderWidth = 1;
            this.multiPanePageKeyboard.Caption = false;
            this.multiPanePageKeyboard.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageKeyboard.CaptionHeight = 24;
            this.multiPanePageKeyboard.CaptionText = "Panel Caption";
            this.multiPanePageKeyboard.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageKeyboard.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageKeyboard.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageKeyboard.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageKeyboard.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageKeyboard.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageKeyboard.Controls.Add(this.cfmKeyboard);
            this.multiPanePageKeyboard.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageKeyboard.ImageInCaption = null;
            this.multiPanePageKeyboard.ImageShow = false;
            this.multiPanePageKeyboard.Name = "multiPanePageKeyboard";
            resources.ApplyResources(this.multiPanePageKeyboard, "multiPanePageKeyboard");
            this.multiPanePageKeyboard.TextAntialias = true;
            // 
            // cfmKeyboard
            // 
            resources.ApplyResources(this.cfmKeyboard, "cfmKeyboard");
            this.cfmKeyboard.BackColor = System.Drawing.Color.DarkGray;
            this.cfmKeyboard.KeyBackColor = System.Drawing.Color.LightSlateGray;
            this.cfmKeyboard.KeyForeColor = System.Drawing.Color.White;
            this.cfmKeyboard.Name = "cfmKeyboard";
            // 
            // multiPanePageDatePicker
            // 
            this.multiPanePageDatePicker.Border = true;
            this.multiPanePageDatePicker.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageDatePicker.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.multiPanePageDatePicker.BorderWidth = 1;
            this.multiPanePageDatePicker.Caption = false;
            this.multiPanePageDatePicker.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageDatePicker.CaptionHeight = 24;
            this.multiPanePageDatePicker.CaptionText = "Panel Caption";
            this.multiPanePageDatePicker.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageDatePicker.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageDatePicker.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageDatePicker.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageDatePicker.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageDatePicker.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageDatePicker.Controls.Add(this.datePicker);
            this.multiPanePageDatePicker.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageDatePicker.ImageInCaption = null;
            this.multiPanePageDatePicker.ImageShow = false;
            this.multiPanePageDatePicker.Name = "multiPanePageDatePicker";
            resources.ApplyResources(this.multiPanePageDatePicker, "multiPanePageDatePicker");
            this.multiPanePageDatePicker.TextAntialias = true;
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            this.datePicker.BackColor = System.Drawing.Color.DarkGray;
            this.datePicker.BackgroundColor = System.Drawing.Color.Empty;
            this.datePicker.DayButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePicker.DayButtonForeColor = System.Drawing.Color.White;
            this.datePicker.Name = "datePicker";
            this.datePicker.SelectedDate = null;
            this.datePicker.WeekdayRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePicker.YearMonthButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePicker.SelectedDateChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(datePicker_SelectedDateChanged);
            // 
            // multiPanePageTimePicker
            // 
            this.multiPanePageTimePicker.Border = true;
            this.multiPanePageTimePicker.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePageTimePicker.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.multiPanePageTimePicker.BorderWidth = 1;
            this.multiPanePageTimePicker.Caption = false;
            this.multiPanePageTimePicker.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageTimePicker.CaptionHeight = 24;
            this.multiPanePageTimePicker.CaptionText = "Panel Caption";
            this.multiPanePageTimePicker.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePageTimePicker.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePageTimePicker.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePageTimePicker.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePageTimePicker.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.multiPanePageTimePicker.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.multiPanePageTimePicker.Controls.Add(this.timePicker);
            this.multiPanePageTimePicker.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePageTimePicker.ImageInCaption = null;
            this.multiPanePageTimePicker.ImageShow = false;
            this.multiPanePageTimePicker.Name = "multiPanePageTimePicker";
            resources.ApplyResources(this.multiPanePageTimePicker, "multiPanePageTimePicker");
            this.multiPanePageTimePicker.TextAntialias = true;
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            this.timePicker.BackColor = System.Drawing.Color.DarkGray;
            this.timePicker.Name = "timePicker";
            this.timePicker.SelectedTime = null;
            this.timePicker.SelectedTimeChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs>(timePicker_SelectedTimeChanged);
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.AllowSpace = false;
            this.textBoxFirstName.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.textBoxFirstName.Name = "textBoxFirstName";
#pragma warning disable 612,618
            this.textBoxFirstName.WatermarkText = null;
#pragma warning restore 612,618
            this.textBoxFirstName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxFirstName.Click += new System.EventHandler(this.textBox_Click);
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.AcceptsReturn = true;
            this.textBoxLastName.AllowSpace = false;
            this.textBoxLastName.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxLastName, "textBoxLastName");
            this.textBoxLastName.Name = "textBoxLastName";
#pragma warning disable 612,618
            this.textBoxLastName.WatermarkText = null;
#pragma warning restore 612,618
            this.textBoxLastName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxLastName.Click += new System.EventHandler(this.textBox_Click);
            // 
            // textBoxTimeOfBirthFrom
            // 
            this.textBoxTimeOfBirthFrom.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxTimeOfBirthFrom, "textBoxTimeOfBirthFrom");
            this.textBoxTimeOfBirthFrom.Name = "textBoxTimeOfBirthFrom";
            this.textBoxTimeOfBirthFrom.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxTimeOfBirthFrom.Click += new System.EventHandler(this.textBoxTime_Click);
            this.textBoxTimeOfBirthFrom.ButtonClick += new System.EventHandler(this.dateTime_ButtonClick);
            // 
            // textBoxDateOfBirthFrom
            // 
            this.textBoxDateOfBirthFrom.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxDateOfBirthFrom, "textBoxDateOfBirthFrom");
            this.textBoxDateOfBirthFrom.Name = "textBoxDateOfBirthFrom";
            this.textBoxDateOfBirthFrom.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxDateOfBirthFrom.Click += new System.EventHandler(this.textBoxDate_Click);
            this.textBoxDateOfBirthFrom.ButtonClick += new System.EventHandler(this.dateTime_ButtonClick);
            // 
            // textBoxTimeOfBirthTo
            // 
            this.textBoxTimeOfBirthTo.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxTimeOfBirthTo, "textBoxTimeOfBirthTo");
            this.textBoxTimeOfBirthTo.Name = "textBoxTimeOfBirthTo";
            this.textBoxTimeOfBirthTo.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxTimeOfBirthTo.Click += new System.EventHandler(this.textBoxTime_Click);
            this.textBoxTimeOfBirthTo.ButtonClick += new System.EventHandler(this.dateTime_ButtonClick);
            // 
            // textBoxDateOfBirthTo
            // 
            this.textBoxDateOfBirthTo.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxDateOfBirthTo, "textBoxDateOfBirthTo");
            this.textBoxDateOfBirthTo.Name = "textBoxDateOfBirthTo";
            this.textBoxDateOfBirthTo.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxDateOfBirthTo.Click += new System.EventHandler(this.textBoxDate_Click);
            this.textBoxDateOfBirthTo.ButtonClick += new System.EventHandler(this.dateTime_ButtonClick);
            // 
            // buttonManageFilter
            // 
            resources.ApplyResources(this.buttonManageFilter, "buttonManageFilter");
            this.buttonManageFilter.BackColor = System.Drawing.Color.Transparent;
            this.buttonManageFilter.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonManageFilter.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonManageFilter.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonManageFilter.FlatAppearance.BorderSize = 0;
            this.buttonManageFilter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonManageFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonManageFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonManageFilter.Name = "buttonManageFilter";
            this.buttonManageFilter.TextMaximumFontSize = ((byte)(70));
            this.buttonManageFilter.TextMinimumFontSize = ((byte)(2));
            this.buttonManageFilter.UseVisualStyleBackColor = true;
            this.buttonManageFilter.Click += new System.EventHandler(this.buttonManageTemplates_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonOK.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonOK.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TextMaximumFontSize = ((byte)(70));
            this.buttonOK.TextMinimumFontSize = ((byte)(2));
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxPatientID
            // 
            this.textBoxPatientID.AcceptsReturn = true;
            this.textBoxPatientID.AllowSpace = false;
            this.textBoxPatientID.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxPatientID, "textBoxPatientID");
            this.textBoxPatientID.Name = "textBoxPatientID";
#pragma warning disable 612,618
            this.textBoxPatientID.WatermarkText = null;
#pragma warning restore 612,618
            this.textBoxPatientID.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPatientID.Click += new System.EventHandler(this.textBox_Click);
            // 
            // buttonSaveTemplate
            // 
            resources.ApplyResources(this.buttonSaveTemplate, "buttonSaveTemplate");
            this.buttonSaveTemplate.BackColor = System.Drawing.Color.Transparent;
            this.buttonSaveTemplate.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonSaveTemplate.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonSaveTemplate.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonSaveTemplate.FlatAppearance.BorderSize = 0;
            this.buttonSaveTemplate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSaveTemplate.Name = "buttonSaveTemplate";
            this.buttonSaveTemplate.TextMaximumFontSize = ((byte)(70));
            this.buttonSaveTemplate.TextMinimumFontSize = ((byte)(2));
            this.buttonSaveTemplate.UseVisualStyleBackColor = true;
            this.buttonSaveTemplate.Click += new System.EventHandler(this.buttonSaveTemplate_Click);
            // 
            // multiPaneControlTop
            // 
            resources.ApplyResources(this.multiPaneControlTop, "multiPaneControlTop");
            this.multiPaneControlTop.Controls.Add(this.panelbuttonPatientInfo);
            this.multiPaneControlTop.Controls.Add(this.panelbuttonSessionStatus);
            this.multiPaneControlTop.Controls.Add(this.panelbuttonSessionInfo);
            this.multiPaneControlTop.Name = "multiPaneControlTop";
            this.multiPaneControlTop.SelectedIndex = 1;
            this.multiPaneControlTop.SelectedPage = this.panelbuttonSessionStatus;
            this.multiPaneControlTop.SelectedTab = this.panelbuttonSessionStatus;
            // 
            // panelbuttonPatientInfo
            // 
            this.panelbuttonPatientInfo.Border = true;
            this.panelbuttonPatientInfo.BorderColor = System.Drawing.Color.Gray;
            this.panelbuttonPatientInfo.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.panelbuttonPatientInfo.BorderWidth = 1;
            this.panelbuttonPatientInfo.Caption = false;
            this.panelbuttonPatientInfo.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbuttonPatientInfo.CaptionHeight = 24;
            this.panelbuttonPatientInfo.CaptionText = "Panel Caption";
            this.panelbuttonPatientInfo.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbuttonPatientInfo.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbuttonPatientInfo.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbuttonPatientInfo.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbuttonPatientInfo.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbuttonPatientInfo.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbuttonPatientInfo.Controls.Add(this.buttonGenderFemale);
            this.panelbuttonPatientInfo.Controls.Add(this.buttonGenderMale);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxFirstName);
            this.panelbuttonPatientInfo.Controls.Add(label3);
            this.panelbuttonPatientInfo.Controls.Add(labelTimeOfBirth);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxAgeTo);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxAgeFrom);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxLastName);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxPatientID);
            this.panelbuttonPatientInfo.Controls.Add(labelDateOfBirthTo);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxTimeOfBirthFrom);
            this.panelbuttonPatientInfo.Controls.Add(label1);
            this.panelbuttonPatientInfo.Controls.Add(labelTimeOfBirthTo);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxTimeOfBirthTo);
            this.panelbuttonPatientInfo.Controls.Add(labelDateOfBirth);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxDateOfBirthFrom);
            this.panelbuttonPatientInfo.Controls.Add(labelPatientId);
            this.panelbuttonPatientInfo.Controls.Add(this.textBoxDateOfBirthTo);
            this.panelbuttonPatientInfo.Controls.Add(labelGender);
            this.panelbuttonPatientInfo.Controls.Add(labelLastName);
            this.panelbuttonPatientInfo.Controls.Add(labelFirstName);
            this.panelbuttonPatientInfo.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbuttonPatientInfo.ImageInCaption = null;
            this.panelbuttonPatientInfo.ImageShow = false;
            this.panelbuttonPatientInfo.Name = "panelbuttonPatientInfo";
            resources.ApplyResources(this.panelbuttonPatientInfo, "panelbuttonPatientInfo");
            this.panelbuttonPatientInfo.TextAntialias = true;
            this.panelbuttonPatientInfo.Click += new System.EventHandler(this.multiPanePageTop_Click);
            // 
            // buttonGenderFemale
            // 
            resources.ApplyResources(this.buttonGenderFemale, "buttonGenderFemale");
            this.buttonGenderFemale.BackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonGenderFemale.BackColorOverlay = System.Drawing.Color.White;
            this.buttonGenderFemale.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonGenderFemale.FlatAppearance.BorderSize = 0;
            this.buttonGenderFemale.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderFemale.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonGenderFemale.ImagePressed = CfmUI.Properties.Resources.checkmark_selected;
            this.buttonGenderFemale.Name = "buttonGenderFemale";
            this.buttonGenderFemale.TabStop = false;
            this.buttonGenderFemale.TextMaximumFontSize = ((byte)(70));
            this.buttonGenderFemale.TextMinimumFontSize = ((byte)(2));
            this.buttonGenderFemale.UseVisualStyleBackColor = true;
            this.buttonGenderFemale.CheckedChanged += new System.EventHandler(this.buttonGender_CheckedChanged);
            // 
            // buttonGenderMale
            // 
            resources.ApplyResources(this.buttonGenderMale, "buttonGenderMale");
            this.buttonGenderMale.BackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonGenderMale.BackColorOverlay = System.Drawing.Color.White;
            this.buttonGenderMale.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonGenderMale.FlatAppearance.BorderSize = 0;
            this.buttonGenderMale.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonGenderMale.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonGenderMale.ImagePressed = CfmUI.Properties.Resources.checkmark_selected;
            this.buttonGenderMale.Name = "buttonGenderMale";
            this.buttonGenderMale.TabStop = false;
            this.buttonGenderMale.TextMaximumFontSize = ((byte)(70));
            this.buttonGenderMale.TextMinimumFontSize = ((byte)(2));
            this.buttonGenderMale.UseVisualStyleBackColor = true;
            this.buttonGenderMale.CheckedChanged += new System.EventHandler(this.buttonGender_CheckedChanged);
            // 
            // textBoxAgeTo
            // 
            this.textBoxAgeTo.AcceptsReturn = true;
            this.textBoxAgeTo.AllowSpace = false;
            this.textBoxAgeTo.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxAgeTo, "textBoxAgeTo");
            this.textBoxAgeTo.Name = "textBoxAgeTo";
#pragma warning disable 612,618
            this.textBoxAgeTo.WatermarkText = null;
#pragma warning restore 612,618
            this.textBoxAgeTo.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxAgeTo.Click += new System.EventHandler(this.textBox_Click);
            // 
            // textBoxAgeFrom
            // 
            this.textBoxAgeFrom.AcceptsReturn = true;
            this.textBoxAgeFrom.AllowSpace = false;
            this.textBoxAgeFrom.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxAgeFrom, "textBoxAgeFrom");
            this.textBoxAgeFrom.Name = "textBoxAgeFrom";
#pragma warning disable 612,618
            this.textBoxAgeFrom.WatermarkText = null;
#pragma warning restore 612,618
            this.textBoxAgeFrom.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxAgeFrom.Click += new System.EventHandler(this.textBox_Click);
            // 
            // panelbuttonSessionStatus
            // 
            this.panelbuttonSessionStatus.Border = true;
            this.panelbuttonSessionStatus.BorderColor = System.Drawing.Color.Gray;
            this.panelbuttonSessionStatus.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.panelbuttonSessionStatus.BorderWidth = 1;
            this.panelbuttonSessionStatus.Caption = false;
            this.panelbuttonSessionStatus.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbuttonSessionStatus.CaptionHeight = 24;
            this.panelbuttonSessionStatus.CaptionText = "Panel Caption";
            this.panelbuttonSessionStatus.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbuttonSessionStatus.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbuttonSessionStatus.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbuttonSessionStatus.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbuttonSessionStatus.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbuttonSessionStatus.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbuttonSessionStatus.Controls.Add(this.groupBoxArchivingStatus);
            this.panelbuttonSessionStatus.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbuttonSessionStatus.ImageInCaption = null;
            this.panelbuttonSessionStatus.ImageShow = false;
            this.panelbuttonSessionStatus.Name = "panelbuttonSessionStatus";
            resources.ApplyResources(this.panelbuttonSessionStatus, "panelbuttonSessionStatus");
            this.panelbuttonSessionStatus.TextAntialias = true;
            // 
            // groupBoxArchivingStatus
            // 
            this.groupBoxArchivingStatus.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxArchivingStatus.Controls.Add(this.CheckButtonArchivingSelectAll);
            this.groupBoxArchivingStatus.Controls.Add(this.checkBoxArchivingNeverArchived);
            this.groupBoxArchivingStatus.Controls.Add(this.checkBoxArchivingQueue);
            this.groupBoxArchivingStatus.Controls.Add(this.checkBoxArchivingDirty);
            this.groupBoxArchivingStatus.Controls.Add(this.checkBoxArchivingArchived);
            resources.ApplyResources(this.groupBoxArchivingStatus, "groupBoxArchivingStatus");
            this.groupBoxArchivingStatus.Name = "groupBoxArchivingStatus";
            this.groupBoxArchivingStatus.TabStop = false;
            // 
            // CheckButtonArchivingSelectAll
            // 
            this.CheckButtonArchivingSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.CheckButtonArchivingSelectAll.BackColorBaseline = System.Drawing.Color.Silver;
            this.CheckButtonArchivingSelectAll.BackColorOverlay = System.Drawing.Color.White;
            this.CheckButtonArchivingSelectAll.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.CheckButtonArchivingSelectAll.FlatAppearance.BorderSize = 0;
            this.CheckButtonArchivingSelectAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.CheckButtonArchivingSelectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CheckButtonArchivingSelectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.CheckButtonArchivingSelectAll, "CheckButtonArchivingSelectAll");
            this.CheckButtonArchivingSelectAll.ForeColorPressed = System.Drawing.Color.Black;
            this.CheckButtonArchivingSelectAll.Name = "CheckButtonArchivingSelectAll";
            this.CheckButtonArchivingSelectAll.TabStop = false;
            this.CheckButtonArchivingSelectAll.TextMaximumFontSize = ((byte)(70));
            this.CheckButtonArchivingSelectAll.TextMinimumFontSize = ((byte)(2));
            this.CheckButtonArchivingSelectAll.UseVisualStyleBackColor = true;
            this.CheckButtonArchivingSelectAll.Click += new System.EventHandler(this.CheckButtonArchivingAll_Click);
            // 
            // checkBoxArchivingNeverArchived
            // 
            this.checkBoxArchivingNeverArchived.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxArchivingNeverArchived, "checkBoxArchivingNeverArchived");
            this.checkBoxArchivingNeverArchived.Name = "checkBoxArchivingNeverArchived";
            this.checkBoxArchivingNeverArchived.TabStop = false;
            this.checkBoxArchivingNeverArchived.UseVisualStyleBackColor = false;
            this.checkBoxArchivingNeverArchived.CheckedChanged += new System.EventHandler(this.checkBoxArchiving_CheckedChanged);
            // 
            // checkBoxArchivingQueue
            // 
            this.checkBoxArchivingQueue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxArchivingQueue, "checkBoxArchivingQueue");
            this.checkBoxArchivingQueue.Name = "checkBoxArchivingQueue";
            this.checkBoxArchivingQueue.TabStop = false;
            this.checkBoxArchivingQueue.UseVisualStyleBackColor = false;
            this.checkBoxArchivingQueue.CheckedChanged += new System.EventHandler(this.checkBoxArchiving_CheckedChanged);
            // 
            // checkBoxArchivingDirty
            // 
            this.checkBoxArchivingDirty.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxArchivingDirty, "checkBoxArchivingDirty");
            this.checkBoxArchivingDirty.Name = "checkBoxArchivingDirty";
            this.checkBoxArchivingDirty.TabStop = false;
            this.checkBoxArchivingDirty.UseVisualStyleBackColor = false;
            this.checkBoxArchivingDirty.CheckedChanged += new System.EventHandler(this.checkBoxArchiving_CheckedChanged);
            // 
            // checkBoxArchivingArchived
            // 
            this.checkBoxArchivingArchived.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxArchivingArchived, "checkBoxArchivingArchived");
            this.checkBoxArchivingArchived.Name = "checkBoxArchivingArchived";
            this.checkBoxArchivingArchived.TabStop = false;
            this.checkBoxArchivingArchived.UseVisualStyleBackColor = false;
            this.checkBoxArchivingArchived.CheckedChanged += new System.EventHandler(this.checkBoxArchiving_CheckedChanged);
            // 
            // panelbuttonSessionInfo
            // 
            this.panelbuttonSessionInfo.Border = true;
            this.panelbuttonSessionInfo.BorderColor = System.Drawing.Color.Gray;
            this.panelbuttonSessionInfo.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.panelbuttonSessionInfo.BorderWidth = 1;
            this.panelbuttonSessionInfo.Caption = false;
            this.panelbuttonSessionInfo.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbuttonSessionInfo.CaptionHeight = 24;
            this.panelbuttonSessionInfo.CaptionText = "Panel Caption";
            this.panelbuttonSessionInfo.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbuttonSessionInfo.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbuttonSessionInfo.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbuttonSessionInfo.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelbuttonSessionInfo.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbuttonSessionInfo.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbuttonSessionInfo.Controls.Add(this.textBoxRecordId);
            this.panelbuttonSessionInfo.Controls.Add(labelRecordId);
            this.panelbuttonSessionInfo.Controls.Add(this.textboxClinicianInitials);
            this.panelbuttonSessionInfo.Controls.Add(label4);
            this.panelbuttonSessionInfo.Controls.Add(labelSessionDate);
            this.panelbuttonSessionInfo.Controls.Add(labelSessionDateTo);
            this.panelbuttonSessionInfo.Controls.Add(this.textBoxSessionDateFrom);
            this.panelbuttonSessionInfo.Controls.Add(this.textBoxSessionDateTo);
            this.panelbuttonSessionInfo.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbuttonSessionInfo.ImageInCaption = null;
            this.panelbuttonSessionInfo.ImageShow = false;
            this.panelbuttonSessionInfo.Name = "panelbuttonSessionInfo";
            resources.ApplyResources(this.panelbuttonSessionInfo, "panelbuttonSessionInfo");
            this.panelbuttonSessionInfo.TextAntialias = true;
            this.panelbuttonSessionInfo.Click += new System.EventHandler(this.multiPanePageTop_Click);
            // 
            // textBoxRecordId
            // 
            this.textBoxRecordId.AcceptsReturn = true;
            this.textBoxRecordId.AllowSpace = false;
            this.textBoxRecordId.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxRecordId, "textBoxRecordId");
            this.textBoxRecordId.Name = "textBoxRecordId";
#pragma warning disable 612,618
            this.textBoxRecordId.WatermarkText = null;
#pragma warning restore 612,618
            this.textBoxRecordId.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxRecordId.Click += new System.EventHandler(this.textBox_Click);
            // 
            // textboxClinicianInitials
            // 
            this.textboxClinicianInitials.AcceptsReturn = true;
            this.textboxClinicianInitials.AllowSpace = false;
            this.textboxClinicianInitials.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textboxClinicianInitials, "textboxClinicianInitials");
            this.textboxClinicianInitials.Name = "textboxClinicianInitials";
#pragma warning disable 612,618
            this.textboxClinicianInitials.WatermarkText = null;
#pragma warning restore 612,618
            this.textboxClinicianInitials.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textboxClinicianInitials.Click += new System.EventHandler(this.textBox_Click);
            // 
            // textBoxSessionDateFrom
            // 
            this.textBoxSessionDateFrom.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxSessionDateFrom, "textBoxSessionDateFrom");
            this.textBoxSessionDateFrom.Name = "textBoxSessionDateFrom";
            this.textBoxSessionDateFrom.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxSessionDateFrom.Click += new System.EventHandler(this.textBoxDate_Click);
            this.textBoxSessionDateFrom.ButtonClick += new System.EventHandler(this.dateTime_ButtonClick);
            // 
            // textBoxSessionDateTo
            // 
            this.textBoxSessionDateTo.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.textBoxSessionDateTo, "textBoxSessionDateTo");
            this.textBoxSessionDateTo.Name = "textBoxSessionDateTo";
            this.textBoxSessionDateTo.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxSessionDateTo.Click += new System.EventHandler(this.textBoxDate_Click);
            this.textBoxSessionDateTo.ButtonClick += new System.EventHandler(this.dateTime_ButtonClick);
            // 
            // buttonPatientInfo
            // 
            resources.ApplyResources(this.buttonPatientInfo, "buttonPatientInfo");
            this.buttonPatientInfo.BackColor = System.Drawing.Color.Transparent;
            this.buttonPatientInfo.BackColorBaseline = System.Drawing.Color.White;
            this.buttonPatientInfo.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.buttonPatientInfo.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.buttonPatientInfo.DisabledColorDesaturateLevel = ((byte)(220));
            this.buttonPatientInfo.FlatAppearance.BorderSize = 0;
            this.buttonPatientInfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPatientInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPatientInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPatientInfo.Name = "buttonPatientInfo";
            this.buttonPatientInfo.TabStop = true;
            this.buttonPatientInfo.TextMaximumFontSize = ((byte)(70));
            this.buttonPatientInfo.TextMinimumFontSize = ((byte)(2));
            this.buttonPatientInfo.UseVisualStyleBackColor = true;
            this.buttonPatientInfo.CheckedChanged += new System.EventHandler(this.tabButton_CheckedChanged);
            // 
            // buttonSessionStatus
            // 
            resources.ApplyResources(this.buttonSessionStatus, "buttonSessionStatus");
            this.buttonSessionStatus.BackColor = System.Drawing.Color.Transparent;
            this.buttonSessionStatus.BackColorBaseline = System.Drawing.Color.White;
            this.buttonSessionStatus.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.buttonSessionStatus.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.buttonSessionStatus.DisabledColorDesaturateLevel = ((byte)(220));
            this.buttonSessionStatus.FlatAppearance.BorderSize = 0;
            this.buttonSessionStatus.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonSessionStatus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSessionStatus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSessionStatus.Name = "buttonSessionStatus";
            this.buttonSessionStatus.TabStop = true;
            this.buttonSessionStatus.TextMaximumFontSize = ((byte)(70));
            this.buttonSessionStatus.TextMinimumFontSize = ((byte)(2));
            this.buttonSessionStatus.UseVisualStyleBackColor = true;
            this.buttonSessionStatus.CheckedChanged += new System.EventHandler(this.tabButton_CheckedChanged);
            // 
            // buttonSessionInfo
            // 
            resources.ApplyResources(this.buttonSessionInfo, "buttonSessionInfo");
            this.buttonSessionInfo.BackColor = System.Drawing.Color.Transparent;
            this.buttonSessionInfo.BackColorBaseline = System.Drawing.Color.White;
            this.buttonSessionInfo.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.buttonSessionInfo.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.buttonSessionInfo.DisabledColorDesaturateLevel = ((byte)(220));
            this.buttonSessionInfo.FlatAppearance.BorderSize = 0;
            this.buttonSessionInfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonSessionInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSessionInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSessionInfo.Name = "buttonSessionInfo";
            this.buttonSessionInfo.TabStop = true;
            this.buttonSessionInfo.TextMaximumFontSize = ((byte)(70));
            this.buttonSessionInfo.TextMinimumFontSize = ((byte)(2));
            this.buttonSessionInfo.UseVisualStyleBackColor = true;
            this.buttonSessionInfo.CheckedChanged += new System.EventHandler(this.tabButton_CheckedChanged);
            // 
            // panelCaption
            // 
            resources.ApplyResources(this.panelCaption, "panelCaption");
            this.panelCaption.Border = true;
            this.panelCaption.BorderColor = System.Drawing.Color.Gray;
            this.panelCaption.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.RectangleBorderRounded;
            this.panelCaption.BorderWidth = 1;
            this.panelCaption.Caption = false;
            this.panelCaption.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelCaption.CaptionHeight = 24;
            this.panelCaption.CaptionText = "Panel Caption";
            this.panelCaption.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelCaption.CaptionTextColor = System.Drawing.Color.Black;
            this.panelCaption.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelCaption.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelCaption.ColorGradientBegin = System.Drawing.Color.White;
            this.panelCaption.ColorGradientEnd = System.Drawing.Color.Gray;
            this.panelCaption.Controls.Add(this.buttonReset);
            this.panelCaption.Controls.Add(this.buttonSessionInfo);
            this.panelCaption.Controls.Add(this.buttonSessionStatus);
            this.panelCaption.Controls.Add(this.buttonPatientInfo);
            this.panelCaption.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelCaption.ImageInCaption = null;
            this.panelCaption.ImageShow = false;
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.TextAntialias = true;
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.BackColor = System.Drawing.Color.Transparent;
            this.buttonReset.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonReset.BackColorOverlay = System.Drawing.Color.White;
            this.buttonReset.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonReset.FlatAppearance.BorderSize = 0;
            this.buttonReset.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonReset.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonReset.Image = CfmUI.Properties.Resources.session_filter_reset;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.TextMaximumFontSize = ((byte)(70));
            this.buttonReset.TextMinimumFontSize = ((byte)(2));
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // CfmSessionFilterTabSetupFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.multiPaneControl);
            this.Header = this.headerLabel.Text;
            this.Name = "CfmSessionFilterTabSetupFilter";
            this.Controls.SetChildIndex(this.multiPaneControl, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.headerLabel, 0);
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.multiPaneControl.ResumeLayout(false);
            this.multiPanePageKeyboard.ResumeLayout(false);
            this.multiPanePageDatePicker.ResumeLayout(false);
            this.multiPanePageTimePicker.ResumeLayout(false);
            this.multiPaneControlTop.ResumeLayout(false);
            this.panelbuttonPatientInfo.ResumeLayout(false);
            this.panelbuttonPatientInfo.PerformLayout();
            this.panelbuttonSessionStatus.ResumeLayout(false);
            this.groupBoxArchivingStatus.ResumeLayout(false);
            this.panelbuttonSessionInfo.ResumeLayout(false);
            this.panelbuttonSessionInfo.PerformLayout();
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
