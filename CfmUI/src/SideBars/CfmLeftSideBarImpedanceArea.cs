/*
 * Drives a sidebar with impedance, IBI and EEG pages: it keeps impedance state for four electrodes
 * and turns EEG display choices into saved user settings and request events. Once a state
 * controller is assigned, its UI-state, caret, live-impedance and scaling-mode events arrive here.
 * UI states pick the electrode view and enable the EEG controls, live readings are folded into a
 * quality per electrode plus one overall level, and UpdateElectrodeImage pushes that state to the
 * indicator. Opening an expanded EEG page from the collapsed one starts a 10-second timer, and
 * further choices there restart it; when it ticks, the bar returns to the collapsed page of the
 * last selection, and returning to the EEG page reapplies the saved amplitude, speed, smoothing
 * and notch-filter settings. Amplitude changes go straight to the controller's EEG scaler, while
 * speed, smoothing and notch-filter changes are saved and then announced through events.
 */
using System;
using System.Windows.Forms;
using CfmUI.CustomControls;
using System.Drawing;
using System.Drawing.Drawing2D;
using NLog;
using CfmShared.Helpers;
using CfmShared.Streams;
using CfmShared.Data;
using CfmUI.StateMachine;

namespace CfmUI.SideBars
{
    public partial class CfmLeftSideBarImpedanceArea : UserControl, ICfmUIStateControllerHolder
    {
        private static Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Number of electrodes tracked. The live handler maps four impedance streams onto
        /// electrode ids 1 to 4, which GetElectrodeIndex turns into indices 0 to 3 of the arrays
        /// below.
        /// </summary>
        private static int numChannels = 4;

        private CfmUIStateController stateController;
        /// <summary>
        /// Assigning a non-null controller subscribes this control to its UI-state, data-model,
        /// caret, live-impedance and scaling-mode events. Assigning null only clears the field.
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
                if (null != stateController)
                {
                    stateController.UIStateChanged +=
                        new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(StateController_UIStateChanged);
                    stateController.Data.DataModelStateChanged +=
                        new EventHandler<DataModel.CfmUIDataModelStateChangedEventArgs>(
                        DataModel_EssentialDataChangeHappened);
                    stateController.Data.CaretPositionChangded += 
                        new EventHandler<CfmTwoParametersEventArgs<int, int>>(DataModel_CfmTCaretPositionChanged);
                    stateController.Data.LiveImpedanceChanged += 
                        new EventHandler<CfmSingleParameterEventArgs<CfmStreamLiveImpedance>>(
                        DataModel_LiveImpedanceChanged);
                    stateController.Data.EegScaler.ScalingModeChanged +=
                        new EventHandler<CfmSingleParameterEventArgs<ECfmEegScalingMode>>(
                            EegScaler_ScalingModeChanged);

                    // Runs after the subscriptions so the amplitude buttons show the scaler's
                    // current header, labels and selection without waiting for a
                    // ScalingModeChanged event.
                    RefreshEegScaleSelector();
                }
            }
        }

        /// <summary>
        /// Thresholds are in ohms and are compared against raw readings in
        /// DataModel_LiveImpedanceChanged. The constructor replaces the amber and red defaults with
        /// user settings, while the leads-off limit of 100000 ohms stays fixed.
        /// </summary>
        private double impedanceAmberAlert = 10000.0f;
        private double impedanceRedAlert = 20000.0f;
        private double impedanceLeadsoff = 100000.0f;
        /// <summary>
        /// Quality and last reading in kilohms for each electrode, indexed 0 to 3 in the order C3,
        /// P3, P4, C4 used by UpdateElectrodeImage. Each live update overwrites both arrays in
        /// place.
        /// </summary>
        private CfmImpedanceIndicator.ECfmImpedanceQuality[] electrode_ImpedanceQuality = 
            new CfmImpedanceIndicator.ECfmImpedanceQuality[numChannels];
        private double[] electrode_Impedance_Kohm = new double[numChannels];
        /// <summary>
        /// Worst level seen across the electrodes in the current live batch; it is reset to Unknown
        /// at the start of each batch.
        /// </summary>
        private CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel overall_ImpedanceIndicatorLevel =
                CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown;

        /// <summary>
        /// Each value maps to one collapsed page in SwitchToTarget; Eeg also triggers the restore
        /// of the saved EEG settings.
        /// </summary>
        public enum ECfmImpedanceAreaSelection
        {
            Impedance,
            Ibi,
            Eeg,
        }

        /// <summary>
        /// Page the bar falls back to when the timer ticks or CloseSidebar runs. Until SetSelection
        /// is called it holds the enum's first value, Impedance.
        /// </summary>
        private ECfmImpedanceAreaSelection lastSelection;

        public CfmLeftSideBarImpedanceArea()
        {
            // Must run first, because every statement below touches controls created there.
            InitializeComponent();

            // Starts every electrode as Unknown with a stored reading of 100000; the view set just
            // after is Hidden.
            for (int i=0; i < numChannels; i++)
            {
                electrode_ImpedanceQuality[i] = CfmImpedanceIndicator.ECfmImpedanceQuality.Unknown;
                electrode_Impedance_Kohm[i] = 100000.0f;
            }
            SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView.Hidden);

            // Replaces the field defaults with the configured caution and warning thresholds.
            // These are also the numbers shown, divided by 1000, in the threshold labels.
            impedanceAmberAlert = CfmShared.SharedSettings.CommonUserSettings.ImpedanceCautionTreshold;
            impedanceRedAlert = CfmShared.SharedSettings.CommonUserSettings.ImpedanceWarningThreshold;

            // EEG controls stay disabled until the first UI-state change.
            // StateController_UIStateChanged enables them in every state except no-study, loading,
            // waiting and exiting.
            eegCollapsedSelectorSpeed.Enabled = false;
            eegCollapsedSelectorAmplitude.Enabled = false;

            pictureBoxEegSmoothingMode.Enabled = false;
            pictureBoxApplyNotchFilter.Enabled = false;

            // Syncs both icons with the saved smoothing mode and notch-filter flag; the notch
            // picture is hidden here when user control of filtering is globally disabled.
            SetEegSmoothingModeImage();
            SetApplyNotchFilterImage();
        }

        /// <summary>
        /// Records the target for later timer ticks and stops any pending countdown, so an open
        /// expanded EEG page is replaced at once by the target's collapsed page.
        /// </summary>
        public void SetSelection(ECfmImpedanceAreaSelection target)
        {
            lastSelection = target;
            timer.Stop();
            SwitchToTarget(target);
        }

        /// <summary>
        /// Re-applies the last selection, which collapses any expanded EEG page and stops the
        /// timer.
        /// </summary>
        public void CloseSidebar()
        {
            SetSelection(lastSelection);
        }

        /// <summary>
        /// Changing the view also decides whether the threshold legend is shown;
        /// UpdateElectrodeImage handles that after redrawing.
        /// </summary>
        private void SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView bView)
        {
            impedanceIndicator.ElectrodeView = bView;
            UpdateElectrodeImage();
        }

        /// <summary>
        /// Maps a montage id to the indicator's lead layout: 0 gives Lead3 and 1 gives Lead5. Any
        /// other id leaves the layout and the drawing as they were.
        /// </summary>
        private void SetElectrodeConfiguration(int config)
        {
            switch (config)
            {
                case 0:
                    impedanceIndicator.ElectrodeConfiguration = CfmImpedanceIndicator.ECfmElectrodeConfiguration.Lead3;
                    UpdateElectrodeImage();
                    break;
                case 1:
                    impedanceIndicator.ElectrodeConfiguration = CfmImpedanceIndicator.ECfmElectrodeConfiguration.Lead5;
                    UpdateElectrodeImage();
                    break;
            }
        }

        /// <summary>
        /// Turns electrode ids 1 to 4 into array indices 0 to 3 and returns -1 for any other id,
        /// which callers use to ignore the reading.
        /// </summary>
        private int GetElectrodeIndex(int electrodeId)
        {
            int index = -1;
            switch (electrodeId)
            {
                case 1: index = 0; break;
                case 2: index = 1; break;
                case 3: index = 2; break;
                case 4: index = 3; break;
            }
            return index;
        }

        /// <summary>
        /// Ids that map outside the arrays are ignored without error.
        /// </summary>
        private void SetElectrodeImpedanceQuality(int electrodeId, CfmImpedanceIndicator.ECfmImpedanceQuality quality)
        {
            int electrodeIndex = GetElectrodeIndex(electrodeId);
            if (electrodeIndex != -1 && electrodeIndex < numChannels)
            {
                electrode_ImpedanceQuality[electrodeIndex] = quality;
            }
        }

        /// <summary>
        /// Stores the reading converted from ohms to kilohms and reports whether it moved by more
        /// than 0.1 kilohm. For example, a stored 5.0 and a new reading of 5050 ohms give 5.05, a
        /// change of 0.05, so the value is saved but false is returned. An unknown id stores
        /// nothing and returns false. Because each call overwrites the stored value, the comparison
        /// is with the previous reading, not with the last one drawn.
        /// </summary>
        private bool SetElectrodeImpedanceOhmsValue(int electrodeId, double impedance)
        {
            double new_impedance_kohms = (double)impedance/1000.0f;
            double old_impedance_kohms = 0.0f;

            int electrodeIndex = GetElectrodeIndex(electrodeId);

            bool bValueChanged = false;

            if (electrodeIndex != -1 && electrodeIndex < numChannels)
            {
                old_impedance_kohms = electrode_Impedance_Kohm[electrodeIndex];
                electrode_Impedance_Kohm[electrodeIndex] = new_impedance_kohms;
                if (Math.Abs(new_impedance_kohms - old_impedance_kohms) > 0.1)
                {
                    bValueChanged = true;
                }
            }

            return bValueChanged;
        }

        /// <summary>
        /// Set by SetOverallImpedanceIndicatorLevelIfWorse and copied to the indicator in
        /// UpdateElectrodeImage; setting it does not redraw anything by itself.
        /// </summary>
        public CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel OverallImpedanceIndicatorLevel
        {
            get { return this.overall_ImpedanceIndicatorLevel; }
            set { this.overall_ImpedanceIndicatorLevel = value; }
        }

        /// <summary>
        /// Pushes the four readings, the overall level and the four qualities to the indicator
        /// before asking it to redraw. The C3, P3, P4, C4 order must match the electrode id mapping
        /// in DataModel_LiveImpedanceChanged.
        /// </summary>
        private void UpdateElectrodeImage()
        {
            impedanceIndicator.SetElectrodeImpedanceInKOhms("C3", electrode_Impedance_Kohm[0]);
            impedanceIndicator.SetElectrodeImpedanceInKOhms("P3", electrode_Impedance_Kohm[1]);
            impedanceIndicator.SetElectrodeImpedanceInKOhms("P4", electrode_Impedance_Kohm[2]);
            impedanceIndicator.SetElectrodeImpedanceInKOhms("C4", electrode_Impedance_Kohm[3]);

            impedanceIndicator.ImpedanceIndicatorLevel = OverallImpedanceIndicatorLevel;

            impedanceIndicator.SetElectrodeQuality("C3", electrode_ImpedanceQuality[0]);
            impedanceIndicator.SetElectrodeQuality("P3", electrode_ImpedanceQuality[1]);
            impedanceIndicator.SetElectrodeQuality("P4", electrode_ImpedanceQuality[2]);
            impedanceIndicator.SetElectrodeQuality("C4", electrode_ImpedanceQuality[3]);
            impedanceIndicator.UpdateDisplay();
            // The colour legend is shown only in views other than Hidden and Montage, which in the
            // UI-state handler means live sampling. Thresholds are shown in kilohms with one
            // decimal, so an amber threshold of 10000 ohms reads as "> 10.0".
            if (impedanceIndicator.ElectrodeView == CfmImpedanceIndicator.ECfmElectrodeView.Hidden ||
                impedanceIndicator.ElectrodeView == CfmImpedanceIndicator.ECfmElectrodeView.Montage)
            {
                labelAmberThreshold.Visible = false;
                labelRedThreshold.Visible = false;
                buttonAmberThreshold.Visible = false;
                buttonRedThreshold.Visible = false;
            }
            else
            {
                labelAmberThreshold.Text = String.Format("> {0:F1}", (impedanceAmberAlert / 1000.0));
                labelRedThreshold.Text = String.Format("> {0:F1}", (impedanceRedAlert / 1000.0));
                labelAmberThreshold.Visible = true;
                labelRedThreshold.Visible = true;
                buttonAmberThreshold.Visible = true;
                buttonRedThreshold.Visible = true;
            }
        }

        //--------------------------------------------------------------
        // EEG Panel

        void EegScaler_ScalingModeChanged(object sender, CfmSingleParameterEventArgs<ECfmEegScalingMode> e)
        {
            // Rebuilds the amplitude buttons from the scaler whenever its scaling mode changes.
            RefreshEegScaleSelector();
        }

        /// <summary>
        /// Needs a non-null stateController. Each selector name from the scaler must be the name of
        /// a button in groupBoxAmplitude (Value0 to Value4), since the lookup is by control name.
        /// When checking the matching button changes its state, Amplitude_CheckedChanged fires; it
        /// writes the same selection back to the scaler, saves it as the last amplitude setting and
        /// restarts the collapse timer.
        /// </summary>
        private void RefreshEegScaleSelector()
        {

            groupBoxAmplitude.GroupTitle = stateController.Data.EegScaler.SelectorHeader;
            foreach (string name in stateController.Data.EegScaler.SelectorNames)
            {
                groupBoxAmplitude.Controls[name].Text = stateController.Data.EegScaler.SelectorItemText(name);
                groupBoxAmplitude.Controls[name].Refresh();
                ((RadioButton)groupBoxAmplitude.Controls[name]).Checked =
                    (stateController.Data.EegScaler.ScalingFactorSelection == name);
            }
        }

        /// <summary>
        /// Selectors on the collapsed page act as momentary buttons. A check is undone at once (the
        /// resulting unchecked event falls through the if), the page named by the button's Tag is
        /// shown, and the 10-second collapse timer starts.
        /// </summary>
        private void eegSelector_FromCollapsed(object sender, EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            if (control.Checked)
            {
                control.Checked = false;
                barContainer.SelectedPage = 
                        (RENTAVIA.WinForms.MultiPanel.MultiPanePage)barContainer.Controls[control.Tag.ToString()];
                timer.Start();
            }
        }

        /// <summary>
        /// Used by the selector for the other expanded page: on any change of state it shows the
        /// page named in its Tag and restarts the countdown.
        /// </summary>
        private void eegSelector_CheckedChangedSwitch(object sender, EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            barContainer.SelectedPage = (RENTAVIA.WinForms.MultiPanel.MultiPanePage)barContainer.Controls[control.Tag.ToString()];
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// Used by the selector for the page that is showing. When a sibling selector unchecks it,
        /// it is checked again, so the current page's selector stays the pressed one.
        /// </summary>
        private void eegSelector_CheckedChangedReset(object sender, EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            if (!control.Checked)
            {
                control.Checked = true;
            }
        }

        /// <summary>
        /// Reacts only to the newly checked button, since the group also raises this event for the
        /// button that loses its check.
        /// </summary>
        private void Amplitude_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            if (control.Checked)
            {
                timer.Stop();
                timer.Start();
                SetEEGAmplitudeSetting(((RadioButton)sender).Name);
            }
        }

        /// <summary>
        /// Checks the button whose name matches; a name that matches no button leaves the selection
        /// unchanged. A real change raises Amplitude_CheckedChanged, which writes the setting
        /// again.
        /// </summary>
        private void SetAmplitudeCheck(string amplitude)
        {
            if (Value0.Name == amplitude)
            {
                Value0.Checked = true;
                return;
            }
            if (Value1.Name == amplitude)
            {
                Value1.Checked = true;
                return;
            }
            if (Value2.Name == amplitude)
            {
                Value2.Checked = true;
                return;
            }
            if (Value3.Name == amplitude)
            {
                Value3.Checked = true;
                return;
            }
            if (Value4.Name == amplitude)
            {
                Value4.Checked = true;
                return;
            }
        }

        /// <summary>
        /// Returns the name of the first checked amplitude button, or an empty string when none is
        /// checked. RecoverPreviousEEGSettings therefore treats the no-check case as different from
        /// any non-empty saved name.
        /// </summary>
        private string GetAmplitudeCheck()
        {
            string result = string.Empty;
            if (Value0.Checked)
            {
                result = Value0.Name;
            }
            else if(Value1.Checked)
            {
                result = Value1.Name;
            }
            else if (Value2.Checked)
            {
                result = Value2.Name;
            }
            else if (Value3.Checked)
            {
                result = Value3.Name;
            }
            else if (Value4.Checked)
            {
                result = Value4.Name;
            }
            return result;
        }

        /// <summary>
        /// Accepts only the names of the five amplitude buttons, which keeps unknown or empty saved
        /// names out of the scaler and the user settings.
        /// </summary>
        private bool IsAmplitudeValueValid(string amplitude)
        {
            bool result = false;
            if (Value0.Name == amplitude)
            {
                result = true;
            }
            else if (Value1.Name == amplitude)
            {
                result = true;
            }
            else if (Value2.Name == amplitude)
            {
                result = true;
            }
            else if (Value3.Name == amplitude)
            {
                result = true;
            }
            else if (Value4.Name == amplitude)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Applies the selection to the shared EEG scaler first, then stores it so
        /// RecoverPreviousEEGSettings can restore it later.
        /// </summary>
        private void SetEEGAmplitudeSetting(string amplitude)
        {
            if (IsAmplitudeValueValid(amplitude))
            {
                stateController.Data.EegScaler.ScalingFactorSelection = amplitude;

                CfmShared.SharedSettings.CommonUserSettings.LastEEGAmplitudeSetting = amplitude;
            }
        }

        /// <summary>
        /// Only the newly checked speed button acts, and its name is the value passed on.
        /// </summary>
        private void Speed_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton control = (RadioButton)sender;
            if(control.Checked)
            {
                timer.Stop();
                timer.Start();
                SetEEGSpeedSetting(control.Name);
            }
        }

        /// <summary>
        /// Checks the matching speed button; any other name does nothing. A real change raises
        /// Speed_CheckedChanged, which sends the request again.
        /// </summary>
        private void SetSpeedCheck(string speed)
        {
            if (Speed15.Name == speed)
            {
                Speed15.Checked = true;
                return;
            }
            if (Speed30.Name == speed)
            {
                Speed30.Checked = true;
                return;
            }
            if (Speed60.Name == speed)
            {
                Speed60.Checked = true;
                return;
            }
        }

        /// <summary>
        /// Name of the first checked speed button, or an empty string if none is checked.
        /// </summary>
        private string GetSpeedCheck()
        {
            string result = string.Empty;
            if (Speed15.Checked)
            {
                result = Speed15.Name;
            }
            else if (Speed30.Checked)
            {
                result = Speed30.Name;
            }
            else if (Speed60.Checked)
            {
                result = Speed60.Name;
            }
            return result;
        }

        /// <summary>
        /// Only Speed15, Speed30 and Speed60 pass, which keeps other saved strings away from the
        /// Enum.Parse in SetEEGSpeedSetting.
        /// </summary>
        private bool IsSpeedValueValid(string speed)
        {
            bool result = false;
            if (Speed15.Name == speed)
            {
                result = true;
            }
            else if (Speed30.Name == speed)
            {
                result = true;
            }
            else if (Speed60.Name == speed)
            {
                result = true;
            }
            return result;
        }

        private void SetEEGSpeedSetting(string speed)
        {
            if (IsSpeedValueValid(speed))
            {
                // The button name is parsed as a member name of the allowed-speed enum, so each
                // speed button's name must match a member; Enum.Parse throws for a name the enum
                // does not contain.
                DataModel.ECfmAllowedEegSpeedMmSec newSpeed =
                    (DataModel.ECfmAllowedEegSpeedMmSec)Enum.Parse(typeof(DataModel.ECfmAllowedEegSpeedMmSec), speed);

                // The name is saved rather than the parsed value; it is what
                // RecoverPreviousEEGSettings later compares with the checked button.
                CfmShared.SharedSettings.CommonUserSettings.LastEEGSpeedSetting = speed;

                // This control does not apply the speed itself; it only raises
                // SpeedChangeRequested with the parsed value.
                CfmSingleParameterEventArgs<DataModel.ECfmAllowedEegSpeedMmSec>.Fire
                    (SpeedChangeRequested, this, newSpeed, "New speed");
            }
        }

        public event EventHandler<CfmSingleParameterEventArgs<DataModel.ECfmAllowedEegSpeedMmSec>> SpeedChangeRequested;

        /// <summary>
        /// Accepts only None, AntiAlias and HighQuality. Any other mode is dropped without saving
        /// or raising EegSmoothingModeChangeRequested.
        /// </summary>
        private void SetEegSmoothingModeSetting(SmoothingMode eegSmoothingMode)
        {
            bool result = false;

            switch (eegSmoothingMode)
            {
                case SmoothingMode.None:
                case SmoothingMode.AntiAlias:
                case SmoothingMode.HighQuality:
                    result = true;
                    break;
                case SmoothingMode.HighSpeed:
                case SmoothingMode.Default:
                case SmoothingMode.Invalid:
                default:
                    break;
            }
            if (result)
            {
                CfmShared.SharedSettings.CommonUserSettings.EEGGraphSmoothingModeUser = eegSmoothingMode;

                CfmSingleParameterEventArgs<SmoothingMode>.Fire
                    (EegSmoothingModeChangeRequested, this, eegSmoothingMode, "New smoothing mode");
            }
        }

        /// <summary>
        /// Toggles between off and an on mode based on the saved user mode, then refreshes the
        /// icon. For example, when the application default is HighSpeed, switching on gives
        /// HighQuality.
        /// </summary>
        private void pictureBoxEegSmoothingMode_Click(object sender, EventArgs e)
        {
            if (SmoothingMode.None == CfmShared.SharedSettings.CommonUserSettings.EEGGraphSmoothingModeUser)
            {
                // use a preferred "On" setting: return to AntiAlias if that is the configured mode,
                // otherwise use HighQuality.
                SmoothingMode onMode = SmoothingMode.HighQuality;
                switch (CfmUI.Properties.Settings.Default.EegGraphSmoothingMode)
                {
                    case SmoothingMode.AntiAlias:
                        onMode = SmoothingMode.AntiAlias; break;
                }

                SetEegSmoothingModeSetting(onMode);
            }
            else
            {
                SetEegSmoothingModeSetting(SmoothingMode.None);
            }
            SetEegSmoothingModeImage();
        }

        /// <summary>
        /// Any saved mode other than None shows the same icon, so AntiAlias and HighQuality look
        /// alike here.
        /// </summary>
        private void SetEegSmoothingModeImage()
        {
            if (SmoothingMode.None == CfmShared.SharedSettings.CommonUserSettings.EEGGraphSmoothingModeUser)
            {
                pictureBoxEegSmoothingMode.Image = CfmUI.Properties.Resources.eeg_smoothing_mode_none;
            }
            else
            {
                pictureBoxEegSmoothingMode.Image = CfmUI.Properties.Resources.eeg_smoothing_mode_hq;
            }
        }

        /// <summary>
        /// Gives pressed feedback only; MouseUp restores the transparent background.
        /// </summary>
        private void pictureBoxEegSmoothingMode_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxEegSmoothingMode.BackColor = Color.Thistle;
        }

        private void pictureBoxEegSmoothingMode_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxEegSmoothingMode.BackColor = Color.Transparent;
        }

        public event EventHandler<CfmSingleParameterEventArgs<SmoothingMode>> EegSmoothingModeChangeRequested;

        /// <summary>
        /// Saves the flag and announces it without any check of the value; callers update the
        /// image.
        /// </summary>
        private void SetApplyNotchFilterSetting(bool applyNotchFilter)
        {
            CfmShared.SharedSettings.CommonUserSettings.ApplyNotchFilter = applyNotchFilter;

            CfmSingleParameterEventArgs<bool>.Fire
                (ApplyNotchFilterChangeRequested, this, applyNotchFilter, "New apply notch filter");
        }

        /// <summary>
        /// Runs only while the collapsed EEG page is showing and the indicator is in Montage or
        /// Live view, so callers must select the page and set the view before calling. Amplitude
        /// and speed are reapplied only when the checked button differs from the saved name, while
        /// the smoothing mode and the notch flag are announced again every time.
        /// </summary>
        private void RecoverPreviousEEGSettings()
        {

            if (barContainer.SelectedPage == tabEegCollapsed)
            {
                if (impedanceIndicator.ElectrodeView == CfmImpedanceIndicator.ECfmElectrodeView.Montage ||
                  impedanceIndicator.ElectrodeView == CfmImpedanceIndicator.ECfmElectrodeView.Live)
                {
                    string lastEEGAmplitudeSetting = CfmShared.SharedSettings.CommonUserSettings.LastEEGAmplitudeSetting;
                    if (GetAmplitudeCheck() != lastEEGAmplitudeSetting)
                    {
                        // The setter goes first and the check follows; the check's change handler
                        // then repeats the setting and restarts the collapse timer. An invalid
                        // saved name makes both calls do nothing.
                        SetEEGAmplitudeSetting(lastEEGAmplitudeSetting);
                        SetAmplitudeCheck(lastEEGAmplitudeSetting);
                    }

                    string lastEEGSpeedSetting = CfmShared.SharedSettings.CommonUserSettings.LastEEGSpeedSetting;
                    if (GetSpeedCheck() != lastEEGSpeedSetting)
                    {
                        // Speed uses the same order. A valid saved name raises
                        // SpeedChangeRequested here and again from Speed_CheckedChanged when the
                        // check changes.
                        SetEEGSpeedSetting(lastEEGSpeedSetting);
                        SetSpeedCheck(lastEEGSpeedSetting);
                    }

                    // Announces the saved mode again so listeners get it even when nothing
                    // changed; the setter drops an unsupported saved mode.
                    SetEegSmoothingModeSetting(CfmShared.SharedSettings.CommonUserSettings.EEGGraphSmoothingModeUser);
                    SetEegSmoothingModeImage();

                    SetApplyNotchFilterSetting(CfmShared.SharedSettings.CommonUserSettings.ApplyNotchFilter);
                    SetApplyNotchFilterImage();
                }
            }
        }

        //--------------------------------------------------------------
        // Event Handling, Control

        private void timer_Tick(object sender, EventArgs e)
        {
            // Windows Forms timers tick on the UI thread; the check still marshals any call from
            // another thread before controls are touched.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(timer_Tick), new object[] {sender, e});
                return;
            }
            // Stops first, so the timer does not keep returning to the collapsed page every 10
            // seconds.
            timer.Stop();
            SwitchToTarget(lastSelection);
        }

        /// <summary>
        /// Selecting tabEegCollapsed must come before RecoverPreviousEEGSettings, which does
        /// nothing unless that page is showing.
        /// </summary>
        private void SwitchToTarget(ECfmImpedanceAreaSelection target)
        {
            switch (target)
            {
                case ECfmImpedanceAreaSelection.Impedance: 
                        barContainer.SelectedPage = tabImpedanceCollapsed; break;
                case ECfmImpedanceAreaSelection.Ibi: 
                        barContainer.SelectedPage = tabIbiCollapsed; break;
                case ECfmImpedanceAreaSelection.Eeg: 
                        barContainer.SelectedPage = tabEegCollapsed;
                        RecoverPreviousEEGSettings();
                        break;
            }
        }

        private void tabImpedanceCollapsed_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables the EEG controls for every state, then turns them off again for the no-study,
        /// loading, waiting-for-first-slice and exiting states. The other listed states set the
        /// electrode view before calling RecoverPreviousEEGSettings, whose check of the view
        /// depends on that order. States not listed keep the current view.
        /// </summary>
        private void StateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            eegCollapsedSelectorSpeed.Enabled = true;
            eegCollapsedSelectorAmplitude.Enabled = true;
            pictureBoxEegSmoothingMode.Enabled = true;
            pictureBoxApplyNotchFilter.Enabled = true;

            switch (e.Parameter)
            {
                default:
                    break;
                case ECfmUIStateTag.NoStudy:
                case ECfmUIStateTag.Loading:
                case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                case ECfmUIStateTag.ExitingApplication:
                    SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView.Hidden);

                    eegCollapsedSelectorSpeed.Enabled = false;
                    eegCollapsedSelectorAmplitude.Enabled = false;
                    pictureBoxEegSmoothingMode.Enabled = false;
                    pictureBoxApplyNotchFilter.Enabled = false;

                    break;
                case ECfmUIStateTag.NotSamplingNavigation:
                case ECfmUIStateTag.NotSamplingPlayback:
                    SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView.Montage);
                    RecoverPreviousEEGSettings();
                    break;
                case ECfmUIStateTag.SamplingLive:
                    SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView.Live);
                    RecoverPreviousEEGSettings();
                    break;
                case ECfmUIStateTag.SamplingNavigation:
                case ECfmUIStateTag.SamplingPlayback:
                    SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView.Montage);
                    RecoverPreviousEEGSettings();
                    break;
            }
        }

        private void DataModel_EssentialDataChangeHappened(object sender, 
                                                            DataModel.CfmUIDataModelStateChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<DataModel.CfmUIDataModelStateChangedEventArgs>
                                (DataModel_EssentialDataChangeHappened), new object[] { sender, e });
                return;
            }
        }

        /// <summary>
        /// Follows the caret: the montage id of the slice under the caret picks the lead layout,
        /// and with no slice the indicator is hidden. A slice does not change the view, which comes
        /// from the UI state.
        /// </summary>
        private void DataModel_CfmTCaretPositionChanged(object sender, CfmTwoParametersEventArgs<int, int> e)
        {
            if (null != StateController.Data.CaretSliceEnvelope)
            {
                byte montageId = StateController.Data.CaretSliceEnvelope.Data.MontageId;
                SetElectrodeConfiguration(montageId);
            }
            else
            {
                SetElectrodeConfigurationView(CfmImpedanceIndicator.ECfmElectrodeView.Hidden);
            }
        }

        /// <summary>
        /// Ranks levels so that a smaller number is worse: Leadoff 1, Poor 2, Warning 3, Good 4.
        /// Unknown ranks 10, above every real level, so the first reading of a batch always
        /// replaces it; levels not listed rank 0.
        /// </summary>
        private int GetIndicatorLevelValue(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel level)
         {
             int levelValue = 0;
             switch(level)
             {
                 case CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Leadoff: levelValue = 1; break;
                 case CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Poor: levelValue = 2; break;
                 case CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Warning: levelValue = 3; break;
                 case CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Good: levelValue = 4; break;
                 case CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown: levelValue = 10; break;
             }
             return levelValue;
         }

        /// <summary>
        /// Keeps the worst level of a batch. Unknown and Leadoff are taken unconditionally; Poor
        /// replaces anything ranked above Leadoff, Warning replaces anything above Poor, and Good
        /// replaces only Good or Unknown. For readings Good, Poor, Warning in that order, the level
        /// goes Unknown, Good, Poor and then stays Poor.
        /// </summary>
        private void SetOverallImpedanceIndicatorLevelIfWorse(
             CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel overallImpedanceLevel)
        {
            if (overallImpedanceLevel == CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown)
            {
                OverallImpedanceIndicatorLevel = CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown;
            }
            else
            if (overallImpedanceLevel == CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Leadoff)
            {
                OverallImpedanceIndicatorLevel = CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Leadoff;
            }
            else
            if (overallImpedanceLevel == CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Poor &&
                GetIndicatorLevelValue(OverallImpedanceIndicatorLevel) >
                GetIndicatorLevelValue(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Leadoff))
            {
                OverallImpedanceIndicatorLevel = CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Poor;
            }
            else
            if (overallImpedanceLevel == CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Warning &&
                GetIndicatorLevelValue(OverallImpedanceIndicatorLevel) >
                GetIndicatorLevelValue(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Poor))
            {
                OverallImpedanceIndicatorLevel = CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Warning;
            }
            else
            if (overallImpedanceLevel == CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Good &&
                GetIndicatorLevelValue(OverallImpedanceIndicatorLevel) >
                GetIndicatorLevelValue(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Warning))
            {
                OverallImpedanceIndicatorLevel = overallImpedanceLevel;
            }
        }

        /// <summary>
        /// Folds one batch of live readings into the value and quality of each electrode and one
        /// overall level, then redraws only if something visible changed.
        /// </summary>
        private void DataModel_LiveImpedanceChanged(object sender, CfmSingleParameterEventArgs<CfmStreamLiveImpedance> e)
        {
            // Snapshots are taken before any update; the quality array is cloned because it is
            // changed in place below.
            CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel previousLevel = OverallImpedanceIndicatorLevel;
            CfmImpedanceIndicator.ECfmImpedanceQuality[] previousQuality =
                (CfmImpedanceIndicator.ECfmImpedanceQuality[])electrode_ImpedanceQuality.Clone();
            // Starts the batch at Unknown so the overall level reflects only this batch's
            // readings.
            SetOverallImpedanceIndicatorLevelIfWorse(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown);
            bool bRequestedRefresh = false;
            foreach (CfmLiveImpedanceData liveDatum in e.Parameter)
            {
                int electrodeId = 0;
                double impedance = 100000.0;
                // Only the C3, P3, P4 and C4 streams are used; any other stream id leaves
                // electrodeId at 0 and is skipped.
                if (liveDatum.StreamId == "LogicalImpedanceC3") { electrodeId = 1; impedance = liveDatum.Value; }
                else if (liveDatum.StreamId == "LogicalImpedanceP3") { electrodeId = 2; impedance = liveDatum.Value; }
                else if (liveDatum.StreamId == "LogicalImpedanceP4") { electrodeId = 3; impedance = liveDatum.Value; }
                else if (liveDatum.StreamId == "LogicalImpedanceC4") { electrodeId = 4; impedance = liveDatum.Value; }
                if (electrodeId != 0)
                {
                    if (SetElectrodeImpedanceOhmsValue(electrodeId, impedance))
                    {
                        bRequestedRefresh = true;
                    }

                    // Readings are compared in ohms. With thresholds of 10000 and 20000, a reading
                    // of 15000 sets the overall level to Warning while the electrode stays Good;
                    // 25000 marks it Poor; anything above 100000 makes it Leadoff. Each band can
                    // only lower the overall level, through the IfWorse method.
                    if (impedance > impedanceAmberAlert)
                    {
                        SetOverallImpedanceIndicatorLevelIfWorse(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Warning);
                        SetElectrodeImpedanceQuality(electrodeId, CfmImpedanceIndicator.ECfmImpedanceQuality.Good);
                        if (liveDatum.Value > impedanceRedAlert)
                        {
                            SetElectrodeImpedanceQuality(electrodeId, CfmImpedanceIndicator.ECfmImpedanceQuality.Poor);
                            SetOverallImpedanceIndicatorLevelIfWorse(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Poor);

                            if (liveDatum.Value > impedanceLeadsoff)
                            {
                                SetElectrodeImpedanceQuality
                                                (electrodeId, CfmImpedanceIndicator.ECfmImpedanceQuality.Leadoff);
                                SetOverallImpedanceIndicatorLevelIfWorse(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Leadoff);
                            }
                        }
                    }
                    else
                    {
                        SetOverallImpedanceIndicatorLevelIfWorse(CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Good);
                        SetElectrodeImpedanceQuality(electrodeId, CfmImpedanceIndicator.ECfmImpedanceQuality.Good);
                    }
                }
            }

            // Redraws when some reading moved by more than 0.1 kOhm, or when an electrode quality
            // or the overall level changed.
            if (OverallImpedanceIndicatorLevel != CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown &&
                OverallImpedanceIndicatorLevel != previousLevel)
            {
                // A batch that ends at Unknown, such as one with no recognised streams, does not
                // count as a level change.
                bRequestedRefresh = true;
            }
            for (int i = 0; i < numChannels; i++)
            {
                if (electrode_ImpedanceQuality[i] != previousQuality[i])
                {
                    bRequestedRefresh = true;
                }
            }
            if (bRequestedRefresh)
            {
                UpdateElectrodeImage();
            }
            
        }

        /// <summary>
        /// Y position of the last mouse press on the amplitude group; MouseDown sets it so the
        /// following Click can tell where the press happened.
        /// </summary>
        int groupBoxAmplitude_ClickY;

        private void groupBoxAmplitude_Click(object sender, EventArgs e)
        {
            // Only clicks whose press was less than 25 pixels from the top of the group act. They
            // restart the collapse timer and ask the controller to change the EEG scaling mode.
            if (groupBoxAmplitude_ClickY < 25)
            {
                timer.Stop();
                timer.Start();
                if (null != stateController)
                {
                    stateController.ChangeEegScalingMode();
                }
            }
        }

        private void groupBoxAmplitude_MouseDown(object sender, MouseEventArgs e)
        {
            groupBoxAmplitude_ClickY = e.Y;
        }

        /// <summary>
        /// Toggles the saved notch flag, announces it and refreshes the icon.
        /// </summary>
        private void pictureBoxApplyNotchFilter_Click(object sender, EventArgs e)
        {
            SetApplyNotchFilterSetting(!CfmShared.SharedSettings.CommonUserSettings.ApplyNotchFilter);

            SetApplyNotchFilterImage();
        }

        /// <summary>
        /// When user control of filtering is globally off, the picture box is hidden and its image
        /// is left alone. Otherwise the enabled icon depends on the line frequency: 60 picks one
        /// image and every other value picks the 50 image.
        /// </summary>
        private void SetApplyNotchFilterImage()
        {
            if (!CfmShared.SharedSettings.CommonGlobalSettings.EnableUserControlOfFiltering)
            {
                pictureBoxApplyNotchFilter.Visible = false;
            }
            else
            {
                if (CfmShared.SharedSettings.CommonUserSettings.ApplyNotchFilter)
                {
                    if (60 == CfmShared.SharedSettings.CommonUserSettings.LineFrequency)
                    {
                        pictureBoxApplyNotchFilter.Image = CfmUI.Properties.Resources.apply_notch_filter_enabled;
                    }
                    else
                    {
                        pictureBoxApplyNotchFilter.Image = CfmUI.Properties.Resources.apply_notch_filter_enabled50;
                    }
                }
                else
                {
                    pictureBoxApplyNotchFilter.Image = CfmUI.Properties.Resources.apply_notch_filter_disabled;
                }
            }
        }

        public event EventHandler<CfmSingleParameterEventArgs<bool>> ApplyNotchFilterChangeRequested;

        /// <summary>
        /// Gives pressed feedback only, cleared on MouseUp.
        /// </summary>
        private void pictureBoxApplyNotchFilter_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxApplyNotchFilter.BackColor = Color.Thistle;
        }

        private void pictureBoxApplyNotchFilter_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxApplyNotchFilter.BackColor = Color.Transparent;
        }

    }
}
