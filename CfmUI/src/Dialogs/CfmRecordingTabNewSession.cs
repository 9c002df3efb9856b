/*
 * Builds a recording-wizard tab where the user enters patient details and then moves on to
 * electrode configuration. The patient editor raises a field-entered event with an integer code,
 * and the tab answers by switching a bottom multi-pane area to a date picker, time picker,
 * on-screen keyboard or empty page. Each picker is loaded from the editor when shown and writes
 * back on every change, so the editor and picker stay in step. The constructor wires handlers only
 * after InitializeComponent has created the controls, then ends on the empty page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmUI.CustomControls;
using CfmUI.StateMachine;
using RENTAVIA.WinForms.MultiPanel;
using CfmClient;
using NLog;

namespace CfmUI.Dialogs
{
    public class CfmRecordingTabNewSession : CfmRecordingTab
    {
        private System.ComponentModel.IContainer components;
        private CfmRecordingWizardButton startRecordingButton;
        public CfmStudyInfoEditExtended customPatientInformationEdit;
        private global::ZalrorioUIControls.Keyboard.OnscreenKeyboard cfmKeyboard;
        private global::ZalrorioUIControls.DateTimePicker.TimePicker timePicker;
        private global::ZalrorioUIControls.DateTimePicker.DatePicker datePicker;
        private MultiPaneControl multiPaneControlBottom;
        private MultiPanePage multiPanePageKeyboard;
        private MultiPanePage multiPanePageDatePicker;
        private MultiPanePage multiPanePageTimePicker;
        private MultiPanePage multiPanePageEmpty;
        private global::RENTAVIA.WinForms.Grouper.Grouper grouper1;

        /// <summary>
        /// Read once from the common settings in the constructor, so a later settings change does
        /// not affect a tab that already exists; when false, text fields get the empty page instead
        /// of the keyboard.
        /// </summary>
        private bool touchScreenKeyboard = true;

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        public CfmRecordingTabNewSession(CfmUIStateController stateController)
            : base(stateController)
        {
            // Must run first: the handler wiring below dereferences controls that only exist after
            // this call.
            InitializeComponent();

            // needed for showing the patient info editor
            customPatientInformationEdit.cfmEnterFieldEvent += new EventHandler<CfmSingleParameterEventArgs<int>>(customPatientInformationEdit_cfmEnterFieldEvent);

            // date and time of birth changes
            datePicker.SelectedDateChanged += new EventHandler<global::ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(datePicker_SelectedDateChanged);
            timePicker.SelectedTimeChanged += new EventHandler<global::ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs>(timePicker_SelectedTimeChanged);

             // refresh from the common settings
            touchScreenKeyboard = CommonGlobalSettings.TouchScreenKeyboard;

            // Overrides the designer, which leaves the date picker page selected, so the tab opens
            // with an empty bottom area.
            HideAll();
        }

        /// <summary>
        /// Start a new recording for this patient
        /// </summary>
        private void startRecordingButton_Click(object sender, EventArgs e)
        {
             // The next tab is named by string; this tab passes itself as the source and no extra
             // data.
             FireNextTabSelected("CfmRecordingTabElectrodeConfiguration", this, null);
        }
        
        /// <summary>
        /// Field entered for the patient edit panel
        /// </summary>
        void customPatientInformationEdit_cfmEnterFieldEvent(object sender, CfmSingleParameterEventArgs<int> e)
        {
            //Set bottom panel GUI...
            switch (e.Parameter)
            {
                // Code 1 means date of birth and code 2 means time of birth; any other code, such
                // as 0 or 5, falls through to the keyboard.
                case 1:
                    ShowDatePicker();
                    break;
                case 2:
                    ShowTimePicker();
                    break;
                default:
                    ShowKeyboard();
                    break;
            }
        }

        /// <summary>
        /// Date of birth changed
        /// </summary>
        private void datePicker_SelectedDateChanged(object sender, global::ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            //Update the datetime in the nested edit panel
            customPatientInformationEdit.DateOfBirth = e.Date;
        }

        /// <summary>
        /// Time of birth changed
        /// </summary>
        private void timePicker_SelectedTimeChanged(object sender, global::ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs e)
        {
            //Update the datetime in the nested edit panel
            customPatientInformationEdit.TimeOfBirth = e.Time;
        }


        /// <summary>
        /// Clears the bottom area by selecting the blank page rather than hiding the pane control,
        /// which stays visible.
        /// </summary>
        private void HideAll()
        {
            //Hide the bottom tabs
            multiPaneControlBottom.SelectedPage = multiPanePageEmpty;
            //Make the bottom panel visible
            multiPaneControlBottom.Visible=true;
        }

        private void ShowKeyboard()
        {
            // With the touch-screen setting off, a text field shows the same blank page as
            // HideAll.
            if (touchScreenKeyboard)
            {
                //Show only the keyboard
                multiPaneControlBottom.SelectedPage = multiPanePageKeyboard;
            }
            else
            {
                //Hide the bottom tabs
                multiPaneControlBottom.SelectedPage = multiPanePageEmpty;
            }

           
            //Make the bottom panel visible
            multiPaneControlBottom.Visible = true;
        }

        /// <summary>
        /// Copies the editor's current value in before showing, so the picker opens on it; the
        /// value may be null, as the designer initialises both sides to null.
        /// </summary>
        private void ShowDatePicker()
        {
            //Update the datepicker date from the edit panel
            datePicker.SelectedDate = customPatientInformationEdit.DateOfBirth;

            //Show only the date picker
            multiPaneControlBottom.SelectedPage = multiPanePageDatePicker;

            //Make the bottom panel visible
            multiPaneControlBottom.Visible=true;
        }

        /// <summary>
        /// Mirrors ShowDatePicker for the time of birth, seeding the picker from the editor before
        /// its page is selected.
        /// </summary>
        private void ShowTimePicker()
        {
            //Upate the time from the edit panel            
            timePicker.SelectedTime = customPatientInformationEdit.TimeOfBirth;

            //Show only the time picker
            multiPaneControlBottom.SelectedPage = multiPanePageTimePicker;

            //Make the bottom panel visible
            multiPaneControlBottom.Visible=true;
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// Shared styling for the four bottom pages; it runs before ApplyResources, so resource
        /// values win where they overlap.
        /// </summary>
        private static void SetupBottomPage(MultiPanePage page)
        {
            page.Border = true;
            page.BorderColor = Color.Gray;
            page.BorderStyleEx = global::RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            page.BorderWidth = 1;
            page.Caption = false;
            page.CaptionGradientDirection = LinearGradientMode.Vertical;
            page.CaptionHeight = 24;
            page.CaptionText = "Panel";
            page.CaptionTextAlignment = StringAlignment.Near;
            page.CaptionTextColor = Color.Black;
            page.ColorCaptionGradientBegin = Color.White;
            page.ColorCaptionGradientEnd = Color.Gray;
            page.ColorGradientBegin = Color.DarkGray;
            page.ColorGradientEnd = Color.DarkGray;
        }

        /// <summary>
        /// Runs after ApplyResources, so the name and gradient set here override any resource
        /// values.
        /// </summary>
        private static void FinishBottomPage(MultiPanePage page, string name)
        {
            page.GradientDirection = LinearGradientMode.BackwardDiagonal;
            page.ImageInCaption = null;
            page.ImageShow = false;
            page.Name = name;
            page.TextAntialias = true;
        }

        /// <summary>
        /// Designer-style setup: layout is suspended on every container, controls are created and
        /// styled from localized resources, and layout resumes at the end. The pane control's
        /// designer selection of the date picker page is replaced by HideAll in the constructor.
        /// The SetChildIndex calls fix the stacking order of the bottom pane, header and top panel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CfmRecordingTabNewSession));
            this.customPatientInformationEdit = new CfmStudyInfoEditExtended();
            this.startRecordingButton = new CfmRecordingWizardButton();
            this.cfmKeyboard = new global::ZalrorioUIControls.Keyboard.OnscreenKeyboard();
            this.timePicker = new global::ZalrorioUIControls.DateTimePicker.TimePicker();
            this.datePicker = new global::ZalrorioUIControls.DateTimePicker.DatePicker();
            this.multiPaneControlBottom = new MultiPaneControl();
            this.multiPanePageKeyboard = new MultiPanePage();
            this.multiPanePageDatePicker = new MultiPanePage();
            this.multiPanePageTimePicker = new MultiPanePage();
            this.multiPanePageEmpty = new MultiPanePage();
            this.grouper1 = new global::RENTAVIA.WinForms.Grouper.Grouper();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.multiPaneControlBottom.SuspendLayout();
            this.multiPanePageKeyboard.SuspendLayout();
            this.multiPanePageDatePicker.SuspendLayout();
            this.multiPanePageTimePicker.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.startRecordingButton);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.startRecordingButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            // 
            // panelTop
            // 
            resources.ApplyResources(this.panelTop, "panelTop");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            // 
            // customPatientInformationEdit
            // 
            this.customPatientInformationEdit.BackColor = Color.DarkGray;
            this.customPatientInformationEdit.DateOfBirth = null;
            this.customPatientInformationEdit.FirstName = "";
            this.customPatientInformationEdit.LastName = "";
            resources.ApplyResources(this.customPatientInformationEdit, "customPatientInformationEdit");
            this.customPatientInformationEdit.Name = "customPatientInformationEdit";
            this.customPatientInformationEdit.RecordId = "";
            this.customPatientInformationEdit.TimeOfBirth = null;
            // 
            // startRecordingButton
            // 
            this.startRecordingButton.BackColor = Color.Transparent;
            this.startRecordingButton.BackColorBaseline = Color.SteelBlue;
            this.startRecordingButton.BackColorOverlay = Color.FromArgb(120, 153, 231);
            this.startRecordingButton.BackColorOverlayPressed = Color.FromArgb(24, 48, 126);
            this.startRecordingButton.FlatAppearance.BorderSize = 0;
            this.startRecordingButton.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.startRecordingButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.startRecordingButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.startRecordingButton, "startRecordingButton");
            this.startRecordingButton.Name = "startRecordingButton";
            this.startRecordingButton.TextMaximumFontSize = 70;
            this.startRecordingButton.TextMinimumFontSize = 2;
            this.startRecordingButton.UseVisualStyleBackColor = true;
            this.startRecordingButton.Click += new EventHandler(this.startRecordingButton_Click);
            // 
            // cfmKeyboard
            // 
            resources.ApplyResources(this.cfmKeyboard, "cfmKeyboard");
            this.cfmKeyboard.BackColor = Color.DarkGray;
            this.cfmKeyboard.ForeColor = Color.Black;
            this.cfmKeyboard.KeyBackColor = Color.LightSlateGray;
            this.cfmKeyboard.KeyForeColor = Color.White;
            this.cfmKeyboard.Name = "cfmKeyboard";
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            this.timePicker.BackColor = Color.DarkGray;
            this.timePicker.Name = "timePicker";
            this.timePicker.SelectedTime = null;
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            this.datePicker.BackColor = Color.DarkGray;
            this.datePicker.BackgroundColor = Color.Empty;
            this.datePicker.BorderColor = Color.DarkGray;
            this.datePicker.DayButtonBackColor = Color.LightSlateGray;
            this.datePicker.DayButtonForeColor = Color.White;
            this.datePicker.GridLineColor = Color.DarkGray;
            this.datePicker.MinimumSize = new Size(533, 287);
            this.datePicker.Name = "datePicker";
            this.datePicker.SelectedDate = null;
            this.datePicker.YearMonthButtonBackColor = Color.LightSlateGray;
            // 
            // multiPaneControlBottom
            // 
            resources.ApplyResources(this.multiPaneControlBottom, "multiPaneControlBottom");
            this.multiPaneControlBottom.Controls.Add(this.multiPanePageKeyboard);
            this.multiPaneControlBottom.Controls.Add(this.multiPanePageDatePicker);
            this.multiPaneControlBottom.Controls.Add(this.multiPanePageTimePicker);
            this.multiPaneControlBottom.Controls.Add(this.multiPanePageEmpty);
            this.multiPaneControlBottom.Name = "multiPaneControlBottom";
            this.multiPaneControlBottom.SelectedIndex = 1;
            this.multiPaneControlBottom.SelectedPage = this.multiPanePageDatePicker;
            this.multiPaneControlBottom.SelectedTab = this.multiPanePageDatePicker;
            // 
            // multiPanePageKeyboard
            // 
            SetupBottomPage(this.multiPanePageKeyboard);
            this.multiPanePageKeyboard.Controls.Add(this.cfmKeyboard);
            resources.ApplyResources(this.multiPanePageKeyboard, "multiPanePageKeyboard");
            FinishBottomPage(this.multiPanePageKeyboard, "multiPanePageKeyboard");
            // 
            // multiPanePageDatePicker
            // 
            SetupBottomPage(this.multiPanePageDatePicker);
            this.multiPanePageDatePicker.Controls.Add(this.datePicker);
            resources.ApplyResources(this.multiPanePageDatePicker, "multiPanePageDatePicker");
            FinishBottomPage(this.multiPanePageDatePicker, "multiPanePageDatePicker");
            // 
            // multiPanePageTimePicker
            // 
            SetupBottomPage(this.multiPanePageTimePicker);
            this.multiPanePageTimePicker.Controls.Add(this.timePicker);
            resources.ApplyResources(this.multiPanePageTimePicker, "multiPanePageTimePicker");
            FinishBottomPage(this.multiPanePageTimePicker, "multiPanePageTimePicker");
            // 
            // multiPanePageEmpty
            // 
            SetupBottomPage(this.multiPanePageEmpty);
            resources.ApplyResources(this.multiPanePageEmpty, "multiPanePageEmpty");
            FinishBottomPage(this.multiPanePageEmpty, "multiPanePageEmpty");
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = Color.DarkGray;
            this.grouper1.BackgroundGradientColor = Color.DarkGray;
            this.grouper1.BackgroundGradientMode = global::RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = Color.DarkGray;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.customPatientInformationEdit);
            this.grouper1.CustomGroupBoxColor = Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Name = "grouper1";
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 1;
            this.grouper1.ShadowColor = Color.DarkGray;
            this.grouper1.ShadowControl = true;
            this.grouper1.ShadowThickness = 3;
            // 
            // CfmRecordingTabNewSession
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.multiPaneControlBottom);
            this.Header = this.headerLabel.Text;
            this.Name = "CfmRecordingTabNewSession";
            this.Controls.SetChildIndex(this.multiPaneControlBottom, 0);
            this.Controls.SetChildIndex(this.headerLabel, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.multiPaneControlBottom.ResumeLayout(false);
            this.multiPanePageKeyboard.ResumeLayout(false);
            this.multiPanePageDatePicker.ResumeLayout(false);
            this.multiPanePageTimePicker.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
