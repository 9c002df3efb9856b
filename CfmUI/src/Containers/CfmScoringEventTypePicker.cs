/*
 * Shows a three-by-three grid of buttons that lets the user pick a scoring event type for one
 * stream. Setting StreamId loads that stream's event definitions from
 * CfmScoringEventSettings.Default and fills the buttons in column-major order, hiding any left
 * over; the same fill also runs when the control is first created. Each visible button keeps its
 * event type in Tag, and UpdateButtons compares that Tag with SelectedScoringEventType to give the
 * matching button a wide white border. A click sets the selection first and then raises
 * ScoringEventTypeSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.CustomControls;
using CfmUI.DataModel;
using ZalrorioUIControls.CommonControls;
using NLog;

namespace CfmUI.Containers
{
    public partial class CfmScoringEventTypePicker : UserControl
    {
        #region Members and Properties

        /// <summary>
        /// An empty id means no stream, and SetupButtons then hides every button.
        /// </summary>
        private string streamId = string.Empty;

        [DefaultValue("")]
        [Browsable(true)]
        public string StreamId
        {
            get { return streamId; }
            set
            {
                // Only a changed id reloads definitions, so assigning the same value again does
                // nothing.
                if (streamId != value)
                {
                    streamId = value;
                    SetupButtons();
                }
            }
        }

        /// <summary>
        /// Null means nothing is selected, and no button gets the wide border.
        /// </summary>
        private ECfmScoringEventType? selectedScoringEventType;

        public ECfmScoringEventType? SelectedScoringEventType
        {
            get { return selectedScoringEventType; }
            set
            {
                // Setting this from code only redraws borders; ScoringEventTypeSelected is raised
                // from button_Click alone.
                if (selectedScoringEventType != value)
                {
                    selectedScoringEventType = value;
                    UpdateButtons();
                }
            }
        }


        #endregion

        #region Constructors

        public CfmScoringEventTypePicker()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs the fill even if StreamId was never set, so the designer's placeholder buttons
            // are hidden at startup.
            SetupButtons();
        }

        /// <summary>
        /// This method is for Propogating the Enabled state of the User Control to it's child control.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Every occupied cell is cast to the picker button type; empty cells return null and
            // are skipped, while hidden buttons still receive the new Enabled value.
            for (int columnIndex = 0; columnIndex < tableLayoutPanel.ColumnCount; columnIndex++)
            {
                for (int rowIndex = 0; rowIndex < tableLayoutPanel.RowCount; rowIndex++)
                {
                    var control = (CfmScoringEventTypePickerButton)tableLayoutPanel.GetControlFromPosition(columnIndex, rowIndex);
                    if (control != null)
                    {
                        control.Enabled = Enabled;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        private void SetupButtons()
        {
            // A null array makes the loop below hide every button.
            ScoringEventDefinition[] scoringEvents = string.IsNullOrEmpty(StreamId)
                                                         ? null
                                                         : CfmScoringEventSettings.Default.GetScoringEventStreamEventDefinitions(StreamId);

            var index = 0;
            // Columns are walked before rows: with four definitions, button11, button21, button31
            // and button12 get definitions 0 to 3, and the other five are hidden.
            for (int columnIndex = 0; columnIndex < tableLayoutPanel.ColumnCount; columnIndex++)
            {
                for (int rowIndex = 0; rowIndex < tableLayoutPanel.RowCount; rowIndex++)
                {
                    var control = (CfmScoringEventTypePickerButton)tableLayoutPanel.GetControlFromPosition(columnIndex, rowIndex);
                    if (control != null)
                    {
                        if (scoringEvents == null || index >= scoringEvents.Length)
                        {
                            // A null Tag marks the slot as empty, so UpdateButtons and
                            // button_Click ignore it.
                            control.Tag = null;
                            control.Visible = false;
                        }
                        else
                        {
                            var def = scoringEvents[index];
                            control.Text = def.ButtonText;
                            control.BackColor = def.BackColor;
                            control.ForeColor = def.ForeColor;
                            control.Visible = true;
                            control.Tag = def.EventType;
                        }
                        // Counts only occupied cells, so an empty cell does not consume a
                        // definition.
                        index++;
                    }
                }
            }

            // Borders are refreshed after the Tags change, since the current selection may now sit
            // in another cell or in none.
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            var selectedType = SelectedScoringEventType;
            for (int columnIndex = 0; columnIndex < tableLayoutPanel.ColumnCount; columnIndex++)
            {
                for (int rowIndex = 0; rowIndex < tableLayoutPanel.RowCount; rowIndex++)
                {
                    var control = (CfmScoringEventTypePickerButton)tableLayoutPanel.GetControlFromPosition(columnIndex, rowIndex);
                    // Buttons with a null Tag are hidden and keep whatever border they last had.
                    if (control != null && control.Tag != null)
                    {
                        if (selectedType != null && (ECfmScoringEventType)control.Tag == selectedType)
                        {
                            control.BorderColor = Color.White;
                            control.BorderWidth = 4;
                        }
                        else
                        {
                            control.BorderColor = Color.DimGray;
                            control.BorderWidth = 1;
                        }
                    }
                }
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            var button = sender as CfmScoringEventTypePickerButton;
            if (button == null)
            {
                return;
            }

            if (button.Tag == null || !(button.Tag is ECfmScoringEventType))
            {
                // no tag equates to an empty slot which should not have been visible, but lets just not act
                return;
            }

            // Assigned before the event fires, so handlers read the new value; clicking the
            // already selected button still raises the event.
            SelectedScoringEventType = (ECfmScoringEventType)button.Tag;

            if (ScoringEventTypeSelected != null)
            {
                ScoringEventTypeSelected(this, new CfmScoringEventTypePickerEventArgs((ECfmScoringEventType)button.Tag));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Carries the event type from the clicked button's Tag.
        /// </summary>
        public class CfmScoringEventTypePickerEventArgs : EventArgs
        {
            public ECfmScoringEventType ScoringEventType { get; private set; }
            public CfmScoringEventTypePickerEventArgs(ECfmScoringEventType scoringEventType)
            {
                ScoringEventType = scoringEventType;
            }
        }
        public event EventHandler<CfmScoringEventTypePickerEventArgs> ScoringEventTypeSelected;


        #endregion
    }
}
