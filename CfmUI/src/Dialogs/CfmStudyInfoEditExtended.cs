namespace CfmUI.Dialogs {
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using CfmShared.Data;
    using CfmShared.Helpers;
    using CfmShared.SharedSettings;
    using CfmUI.CustomControls;

    #endregion

    /// <summary>
    /// A user control for editing patient information.
    /// </summary>
    public partial class CfmStudyInfoEditExtended : UserControl {
        /// <summary>
        /// Gender state captured by the last Accept; Cancel restores it. Both start false, so a
        /// Cancel before any Accept clears both gender buttons.
        /// </summary>
        private bool maleCheck = false;
        private bool femlCheck = false;
        /// <summary>
        /// Birth date and time captured by the last Accept; Cancel restores them. Both start null.
        /// </summary>
        private DateTime? acceptedDateOfBirth = null;
        private DateTime? acceptedTimeOfBirth = null;
        /// <summary>
        /// Values passed as the int parameter of cfmEnterFieldEvent, so a listener can tell
        /// free-text fields from the birth date and birth time fields.
        /// </summary>
        public class FieldIDs {
            public const int UseKeyboard = 0;
            public const int DateOfBirth = 1;
            public const int TimeOfBirth = 2;
        }

        private ECfmLocationPolicy locationPolicy = ECfmLocationPolicy.ReadWrite;
        private DateTime? dateOfBirth = null;
        private DateTime? timeOfBirth = null;

        /// <summary>
        /// Constructs a new instance of the <see cref="CfmStudyInfoEditExtended"/> class.
        /// </summary>
        public CfmStudyInfoEditExtended() {
            // InitializeEvents walks the controls that InitializeComponent adds, so it must run
            // second or no handlers get attached.
            this.InitializeComponent();
            this.InitializeEvents();
        }

        /// <summary>
        /// Sets the policy for how the control can be used.
        /// </summary>
        /// <param name="locationPolicy">The location policy.</param>
        public void SetLocationPolicy(ECfmLocationPolicy locationPolicy) {
            this.locationPolicy = locationPolicy;
            // Reapplies the flags at once, so a policy change takes effect on fields already on
            // screen.
            UpdateFields();
        }

        /// <summary>
        /// Updates the fields within this control to their respectable read/write, read only, and privacy enforcement states.
        /// </summary>
        private void UpdateFields() {
            // ReadWrite is applied first so that ReadOnly or Private, when combined with it,
            // override it. With none of the three bits set, the fields keep whatever state they
            // already had.
            if ((this.locationPolicy & ECfmLocationPolicy.ReadWrite) != 0) {
                this.SetReadOnly(false);
                this.SetPrivate(false);
            }

            if ((this.locationPolicy & ECfmLocationPolicy.ReadOnly) != 0) {
                this.SetReadOnly(true);
            }

            if ((this.locationPolicy & ECfmLocationPolicy.Private) != 0) {
                this.SetPrivate(true);
            }
        }

        /// <summary>
        /// Toggles any read only fields within the control.
        /// </summary>
        /// <param name="enable">Whether or not the fields should be flagged as read only or not.</param>
        private void SetReadOnly(bool enable) {
            // birthDate and birthTime are left out because the designer makes them read-only
            // permanently. Their values come only through DateOfBirth and TimeOfBirth.
            this.lastName.ReadOnly = enable;
            this.firstName.ReadOnly = enable;
            this.recordId.ReadOnly = enable;
            this.weightBirth.ReadOnly = enable;
            this.studyId.ReadOnly = enable;
            this.weightCurrent.ReadOnly = enable;
            this.clinicianInitials.ReadOnly = enable;
            this.gestationalAge.ReadOnly = enable;
            this.comment.ReadOnly = enable;
        }

        /// <summary>
        /// Toggles any privatized fields within the control.
        /// </summary>
        /// <param name="enable">Whether or not the fields should be flagged as private or not.</param>
        private void SetPrivate(bool enable) {
            // Only names and record id are masked. The ids, weights, dates and comment stay
            // visible under Private.
            this.lastName.UseSystemPasswordChar = enable;
            this.firstName.UseSystemPasswordChar = enable;
            this.recordId.UseSystemPasswordChar = enable;
        }

        /// <summary>
        /// Gets or sets the record id for the current patient.
        /// </summary>
        public string RecordId {
            get { return recordId.Text; }
            set { recordId.Text = value; }
        }

        /// <summary>
        /// Gets or sets the study id for the current patient.
        /// </summary>
        public string StudyId {
            get { return studyId.Text; }
            set { studyId.Text = value; }
        }

        /// <summary>
        /// Gets or sets the last name for the current patient.
        /// </summary>
        public string LastName {
            get { return lastName.Text; }
            set { lastName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the first name for the current patient.
        /// </summary>
        public string FirstName {
            get { return firstName.Text; }
            set { firstName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the weight at birth for the current patient.
        /// </summary>
        public string WeightBirth {
            get { return weightBirth.Text; }
            set { weightBirth.Text = value; }
        }

        /// <summary>
        /// Gets or sets the current weight for the current patient.
        /// </summary>
        public string WeightCurrent {
            get { return weightCurrent.Text; }
            set { weightCurrent.Text = value; }
        }

        /// <summary>
        /// Gets or sets the gestational age for the current patient.
        /// </summary>
        public string GestationalAge {
            get { return gestationalAge.Text; }
            set { gestationalAge.Text = value; }
        }

        /// <summary>
        /// Gets or sets the clinician initials for the current patient.
        /// </summary>
        public string ClinicianInitials {
            get { return clinicianInitials.Text; }
            set { clinicianInitials.Text = value; }
        }

        /// <summary>
        /// Gets or sets the comment for the current patient.
        /// </summary>
        public string Comment {
            get { return comment.Text; }
            set { comment.Text = value; }
        }

        /// <summary>
        /// Gets or sets the gender for the current patient.
        /// </summary>
        public string Gender {
            get {
                if(buttonGenderMale.Checked == true)
                    return GENDER.MALE.ToString();
                else if(buttonGenderFemale.Checked == true)
                    return GENDER.FEMALE.ToString();
                else
                    return string.Empty;
            }
            set {
                // Without the ReadWrite bit the assignment is silently dropped. The same holds for
                // DateOfBirth and TimeOfBirth, so load values before switching to a read-only
                // policy.
                if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                    return;
                // Only MALE, FEMALE and string.Empty have an effect. Any other string, including
                // null, leaves both buttons as they were.
                if(value == GENDER.MALE.ToString()) {
                    buttonGenderMale.Checked = true;
                    buttonGenderFemale.Checked = false;
                }
                if(value == GENDER.FEMALE.ToString()) {
                    buttonGenderMale.Checked = false;
                    buttonGenderFemale.Checked = true;
                }
                if(value == string.Empty) {
                    buttonGenderMale.Checked = false;
                    buttonGenderFemale.Checked = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the birth date for the current patient.
        /// </summary>
        public DateTime? DateOfBirth {
            get { return dateOfBirth; }
            set {
                if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                    return;
                dateOfBirth = value;
                // DateTime.MinValue is treated as "no date", so it shows an empty box and reads
                // back as null.
                if(dateOfBirth == DateTime.MinValue)
                    dateOfBirth = null;
                if(dateOfBirth != null)
                    birthDate.Text = dateOfBirth.Value.ToLongDateString();
                else
                    birthDate.Text = "";
            }
        }

        /// <summary>
        /// Gets or sets the birth time for the current patient.
        /// </summary>
        public DateTime? TimeOfBirth {
            get { return timeOfBirth; }
            set {
                if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                    return;
                timeOfBirth = value;
                // Unlike DateOfBirth, MinValue is not mapped to null here and would be displayed
                // as a time.
                if(timeOfBirth != null)
                    birthTime.Text = timeOfBirth.Value.ToLongTimeString();
                else
                    birthTime.Text = "";
            }
        }

        /// <summary>
        /// Set the date of birth through a user event.
        /// </summary>
        public void SetDateOfBirthByUser(DateTime? date) {
            // Goes through the property so the policy check and the text update apply. The extra
            // call then enables Accept and Cancel, which a plain property set does not do.
            this.DateOfBirth = date;
            this.CfmTextBoxTextChangedEvent(this.dateOfBirth, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the time of birth through a user event.
        /// </summary>
        public void SetTimeOfBirthByUser(DateTime? time) {
            this.TimeOfBirth = time;
            this.CfmTextBoxTextChangedEvent(this.timeOfBirth, EventArgs.Empty);
        }

        public void Cancel() {
            buttonGenderMale.Checked = maleCheck;
            buttonGenderFemale.Checked = femlCheck;

            // Only CfmTextBox controls placed directly in tableLayoutPanelMain are reverted. A
            // text box nested deeper would be skipped.
            for(int i = 0; i < this.tableLayoutPanelMain.Controls.Count; i++) {
                if(this.tableLayoutPanelMain.Controls[i] is CfmTextBox) {
                    CfmTextBox text = (CfmTextBox)this.tableLayoutPanelMain.Controls[i];
                    text.Cancel();
                }
            }
            this.DateOfBirth = acceptedDateOfBirth;
            this.TimeOfBirth = acceptedTimeOfBirth;
        }

        public void Accept() {
            // Snapshots the gender so that a later Cancel returns to this state.
            maleCheck = buttonGenderMale.Checked;
            femlCheck = buttonGenderFemale.Checked;
            acceptedDateOfBirth = dateOfBirth;
            acceptedTimeOfBirth = timeOfBirth;
            for(int i = 0; i < this.tableLayoutPanelMain.Controls.Count; i++) {
                if(this.tableLayoutPanelMain.Controls[i] is CfmTextBox) {
                    CfmTextBox text = (CfmTextBox)this.tableLayoutPanelMain.Controls[i];
                    text.Accept();
                }
            }
        }

        /// <summary>
        /// Initializes all the events for the event list within this control.
        /// </summary>
        private void InitializeEvents() {
            for(int i = 0; i < this.tableLayoutPanelMain.Controls.Count; i++) {
                if(this.tableLayoutPanelMain.Controls[i] is CfmTextBox) {
                    CfmTextBox text = (CfmTextBox)this.tableLayoutPanelMain.Controls[i];
                    // The gender buttons' Click is wired to the same handler in the designer, so
                    // choosing a gender also counts as an edit.
                    text.OnTextChangedEvent += this.CfmTextBoxTextChangedEvent;
                }
            }
        }

        /// <summary>
        /// The sender is ignored. Any edit just enables Accept and Cancel, and neither is enabled
        /// unless ReadWrite is set.
        /// </summary>
        private void CfmTextBoxTextChangedEvent(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            this.buttonAccept.Enabled = true;
            this.buttonCancel.Enabled = true;
        }

        public event EventHandler OnAcceptEvent;
        private void OnButtonAccept_Click(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            // Commits before disabling the buttons and raising OnAcceptEvent, so subscribers read
            // the accepted values.
            Accept();
            this.buttonAccept.Enabled = false;
            this.buttonCancel.Enabled = false;
            if(OnAcceptEvent != null)
                OnAcceptEvent(this, e);
        }

        private void OnButtonCancel_Click(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            Cancel();
            this.buttonAccept.Enabled = false;
            this.buttonCancel.Enabled = false;
        }

        /// <summary>
        /// Each Enter handler reports which field took focus, unless the control is not ReadWrite.
        /// The birth date and time handlers send their own ids, because those boxes are read-only
        /// and need a different input than the keyboard.
        /// </summary>
        private void patientRecordId_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "recordId");
        }

        private void patientStudyInfo_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "studyId");
        }

        private void patientLastName_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "lastName");
        }

        private void patientFirstName_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "firstName");
        }

        private void patientBirthDate_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.DateOfBirth, "dateOfBirth");
        }

        private void patientBirthTime_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.TimeOfBirth, "timeOfBirth");
        }

        private void patientWeightBirth_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "weightBirth");
        }

        private void patientWeightCurrent_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "weightCurrent");
        }

        private void patientGestationalAge_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "gestationalAge");
        }

        private void patientClinicianInitials_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "clinicianInitials");
        }

        private void patientComment_Enter(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            CfmSingleParameterEventArgs<int>.Fire(this.cfmEnterFieldEvent, this, FieldIDs.UseKeyboard, "comment");
        }

        /// <summary>
        /// A public delegate field rather than an event, so outside code can also replace or invoke
        /// it.
        /// </summary>
        public EventHandler<CfmSingleParameterEventArgs<int>> cfmEnterFieldEvent;

        private void buttonCopyWeight_Click(object sender, EventArgs e) {
            if((locationPolicy & ECfmLocationPolicy.ReadWrite) == 0)
                return;
            weightCurrent.Text = weightBirth.Text;
            // Called explicitly so the copy always enables Accept and Cancel, whatever the text
            // box does when Text is assigned in code.
            this.CfmTextBoxTextChangedEvent(this, new EventArgs());
        }
    }
}
