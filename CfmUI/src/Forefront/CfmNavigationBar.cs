/*
 * Routes the navigation bar's button, play-toggle and scrollbar input to a CfmUIStateController,
 * and keeps the bar's enabled state, play toggles and scrollbar in step with the controller's
 * events. Assigning StateController subscribes the handlers. Until then, Load disables the bar and
 * every input handler except the live button does nothing. AdjustToState maps each UI state tag to
 * an enabled and checked state, detaching the toggle handlers while it does so. Derived footers
 * react through two empty virtual hooks.
 */
using System;
using System.Windows.Forms;
using CfmUI.StateMachine;
using CfmShared.Helpers;
using CfmUI.DataModel;
using CfmUI.CustomControls;
using NLog;

namespace CfmUI.Forefront
{
    /// <summary>
    /// User Control for the footer used in the Forefront, Measure and any derives off this footer
    /// </summary>
    public partial class CfmNavigationBar : UserControl, ICfmUIStateControllerHolder
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Backing field for StateController, read directly in DataModel_DataModelStateChanged and
        /// set only through the property setter.
        /// </summary>
        CfmUIStateController stateController;

        public CfmNavigationBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If no controller is assigned before the control loads, the bar starts disabled.
        /// Assigning one later does not re-enable it; only a later state or data-model event that
        /// reaches AdjustToState does.
        /// </summary>
        private void CfmNavigationBar_Load(object sender, EventArgs e)
        {
            if (StateController == null)
            {
                Enabled = false;
            }
        }

        #region CfmUIStateController

        /// <summary>
        /// Invoke re-enters this same handler on the UI thread and waits for it, because the data
        /// model may raise this event from another thread. An empty model disables the bar.
        /// Otherwise the controller's current state is reapplied and the scrollbar range is
        /// refreshed.
        /// </summary>
        private void DataModel_DataModelStateChanged(object sender, CfmUIDataModelStateChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<CfmUIDataModelStateChangedEventArgs>(DataModel_DataModelStateChanged), sender, e);
            }
            else
            {
                if (e.IsDataModelEmpty)
                {
                    Enabled = false;
                }
                else
                {
                    AdjustToState(stateController.CurrentState.StateTag);
                    StateController.Data.GetScrollRange(scrollBar);
                }
            }
        }

        /// <summary>
        /// The range is refreshed before Value is set, so the rightmost visible pixel is applied
        /// against the current Minimum and Maximum.
        /// </summary>
        private void DataModel_ViewportPositionChanged(object sender, CfmSingleParameterEventArgs<int> e)
        {
            StateController.Data.GetScrollRange(scrollBar);
            scrollBar.Value = StateController.Data.RightmostVisiblePixel;
        }

        private void scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (StateController != null)
            {
                // end of scroll gets successive message (seems to be by design) - therefore we can't rely on the scroll event type to detect the 
                // last scroll position exactly it seems - instead I check for the exact maximum - it depends on large change (set to 200) 
                // being greater than flicker free repaint update offset 
                StateController.MoveToPixel(true, e.NewValue, e.Type == ScrollEventType.Last || e.NewValue == scrollBar.Maximum);
            }
        }

        /// <summary>
        /// The setter subscribes to the controller's UI state change and to five data-model events.
        /// Assigning null only stores null and subscribes nothing.
        /// </summary>
        public CfmUIStateController StateController
        {
            get { return stateController; }
            set
            {
                stateController = value;
                if (stateController != null)
                {
                    stateController.UIStateChanged += StateController_UIStateChanged;
                    stateController.Data.DataModelStateChanged += DataModel_DataModelStateChanged;
                    stateController.Data.ViewportPositionChanged += DataModel_ViewportPositionChanged;
                    stateController.Data.ViewportScrollRequested += DataModel_ViewportScollRequested;
                    stateController.Data.EndOfPlayback += DataModel_EndOfPlayback;
                    stateController.Data.CfmStreamBufferCommited += DataModel_CfmStreamBufferCommited;
                }
            }
        }

        private void StateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            AdjustToState(e.Parameter);
        }

        /// <summary>
        /// Both CheckedChanged handlers are detached first, so forcing the toggles off here changes
        /// only their look. It does not call StartOrStopPlayback back into the controller.
        /// </summary>
        private void AdjustToState(ECfmUIStateTag eCfmUIStateTag)
        {
            playBack.CheckedChanged -= playForwardBack_CheckedChanged;
            playForward.CheckedChanged -= playForwardBack_CheckedChanged;

            switch (eCfmUIStateTag)
            {
                // Besides disabling the bar, these states stop any button that is still
                // auto-repeating (slice and move buttons repeat while held).
                case ECfmUIStateTag.NoStudy:
                case ECfmUIStateTag.ExitingApplication:
                    Enabled = false;
                    playBack.Checked = playForward.Checked = false;
                    killNavButtonTimers();
                    break;

                case ECfmUIStateTag.Loading:
                    Enabled = false;
                    playBack.Checked = playForward.Checked = false;
                    break;

                // Playback states leave the toggles as they are, so the button of the active
                // playback direction stays pressed.
                case ECfmUIStateTag.NotSamplingPlayback:
                    Enabled = true;
                    break;

                case ECfmUIStateTag.NotSamplingNavigation:
                    Enabled = true;
                    playBack.Checked = playForward.Checked = false;
                    break;

                case ECfmUIStateTag.SamplingWaitingForFirstSlice:
                    Enabled = false;
                    playBack.Checked = playForward.Checked = false;
                    break;

                // Live sampling enables the bar but stops auto-repeat, so a held slice or move
                // button stops firing.
                case ECfmUIStateTag.SamplingLive:
                    Enabled = true;
                    playBack.Checked = playForward.Checked = false;
                    killNavButtonTimers();
                    break;

                case ECfmUIStateTag.SamplingNavigation:
                    playBack.Checked = playForward.Checked = false;
                    Enabled = true;
                    break;

                case ECfmUIStateTag.SamplingPlayback:
                    Enabled = true;
                    break;

                // Any tag not listed disables the bar.
                default:
                    Enabled = false;
                    break;
            }
            // The handlers are reattached after every case, including default, so user clicks
            // drive playback again.
            playBack.CheckedChanged += playForwardBack_CheckedChanged;
            playForward.CheckedChanged += playForwardBack_CheckedChanged;
        }

        private void DataModel_ViewportScollRequested(object sender, CfmSingleParameterEventArgs<int> e)
        {
            StateController.Data.GetScrollRange(scrollBar);
            scrollBar.Value = StateController.Data.RightmostVisiblePixel;
        }

        /// <summary>
        /// Any sender other than moveForward is treated as backward. The same pattern holds for the
        /// marker and slice handlers.
        /// </summary>
        private void MoveForwardBackward_Click(object sender, EventArgs e)
        {
            if (StateController != null)
            {
                StateController.MoveOneCfmStep(sender == moveForward ? ECfmDirection.Forward : ECfmDirection.Backward);
            }
        }

        private void PreviousNextMarkerScreen_Click(object sender, EventArgs e)
        {
            if (StateController != null)
            {
                StateController.MoveToInvisibleMarker(sender == nextMarker ? ECfmDirection.Forward : ECfmDirection.Backward);
            }
        }

        /// <summary>
        /// Keeps the two play toggles mutually exclusive. Example: playBack is checked and the user
        /// checks playForward. Playback is stopped, and playBack is unchecked with its handler
        /// detached so no second call happens. Then forward playback starts. When the user unchecks
        /// the current toggle, the other is already off, so only the stop call is made.
        /// </summary>
        private void playForwardBack_CheckedChanged(object sender, EventArgs e)
        {
            if (StateController != null)
            {
                CheckBox thisIsCheckbox = (CheckBox)sender;
                CheckBox otherCheckBox = (sender == playForward) ? playBack : playForward;

                if (otherCheckBox.Checked)
                {
                    StateController.StartOrStopPlayback(false, ECfmDirection.Forward); // stop
                    otherCheckBox.CheckedChanged -= playForwardBack_CheckedChanged;
                    otherCheckBox.Checked = false;
                    otherCheckBox.CheckedChanged += playForwardBack_CheckedChanged;
                }

                StateController.StartOrStopPlayback(thisIsCheckbox.Checked, (thisIsCheckbox == playForward) ? ECfmDirection.Forward : ECfmDirection.Backward);
            }
        }

        /// <summary>
        /// Unchecking the active toggle raises CheckedChanged with Checked false. That handler then
        /// passes the stop request to StartOrStopPlayback.
        /// </summary>
        private void DataModel_EndOfPlayback(object sender, EventArgs e)
        {
            // we remove the straightforward double-binding to events - because the count becomes so complicated
            // here and the strategy for clicking on cw or ccw arrows then results in us needing to handle the event 
            // cumulative bubbling to the control into consideration anyway
            if (playForward.Checked)
            {
                playForward.Checked = false;
            }
            else if (playBack.Checked)
            {
                playBack.Checked = false;
            }
        }

        private void DataModel_CfmStreamBufferCommited(object sender, EventArgs e)
        {
            OnCfmStreamBufferCommited();
        }

        /// <summary>
        /// Empty by default; a derived bar overrides it to react when the data model raises
        /// CfmStreamBufferCommited.
        /// </summary>
        protected virtual void OnCfmStreamBufferCommited()
        {
        }

        private void sliceForwardBack_Click(object sender, EventArgs e)
        {
            if (StateController != null)
            {
                StateController.MoveOneSlice(sender == sliceForward ? ECfmDirection.Forward : ECfmDirection.Backward);
            }
        }

        private void switchToLive_Click(object sender, EventArgs e)
        {
            OnSwitchToLiveOrRefreshClick();
        }

        /// <summary>
        /// Empty by default; the live button has no behaviour unless a derived bar overrides this.
        /// It runs even when no controller is assigned.
        /// </summary>
        protected virtual void OnSwitchToLiveOrRefreshClick()
        {
        }

        /// <summary>
        /// Walks the children of sliceForward's parent, which is the table layout. It calls
        /// KillAutorepeat on each child that is a CfmNavigationButton.
        /// </summary>
        private void killNavButtonTimers()
        {
            for (int i = 0; i < sliceForward.Parent.Controls.Count; i++)
            {
                if (sliceForward.Parent.Controls[i] is CfmNavigationButton)
                {
                    CfmNavigationButton navButton = (CfmNavigationButton)sliceForward.Parent.Controls[i];
                    navButton.KillAutorepeat();
                }
            }
        }

        #endregion
    }
}
