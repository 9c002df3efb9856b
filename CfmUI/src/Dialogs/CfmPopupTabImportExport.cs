/*
 * Base popup tab for moving studies between a fixed default location and a location chosen in the
 * picker, with two labels that show required and available space. It wires the default location's
 * events and the picker's selection change, marshals each connector callback onto the UI thread,
 * and forwards it to an empty protected virtual hook that a derived tab overrides. Subscriptions
 * are made in OnLoad and removed when the control is disposed. The connector-state subscription
 * follows the picker, so only the currently selected connector is hooked. UpdateTaskStudies lets a
 * derived tab copy size and period figures into the studies already listed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CfmClient;
using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmUI.CustomControls;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabImportExport : CfmPopupTab
    {
        #region Private Data

        /// <summary> For client application it should be an incoming location </summary>
        protected List<CfmStudyInfo> studiesToExport;

        /// <summary> For client application it should be an archive manager </summary>
        protected ICfmLocationConnector defaultLocation;

        /// <summary> For client application it should be a selected scrubber </summary>
        private ICfmLocationConnector oldSelection;

        /// <summary> Not-null value indicates that the required space is known </summary>
        private long? required = null;

        /// <summary> Not-null value indicates that the available space is known </summary>
        private long? available = null;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Leaves defaultLocation null; OnLoad dereferences it outside design mode, so run-time use
        /// needs the other constructor.
        /// </summary>
        public CfmPopupTabImportExport()
        {
            InitializeComponent();
        }

        /// <param name="defaultLocation">
        /// A source location in case of export and a destination location in case of
        /// import. A function requires such parameter to know the content of this
        /// location.
        /// </param>
        public CfmPopupTabImportExport(ICfmLocationConnector defaultLocation)
            : this()
        {
            // defaultLocation must not be null, because its address is read two lines below.
            this.defaultLocation = defaultLocation;

            // The picker gets every configured location, plus the default location's address as
            // its FilterOutAddress.
            locationSelector.ConfiguredLocations = CfmUIConfigurationShortcut.GetLocations();
            locationSelector.FilterOutAddress = defaultLocation.LocationAddressAndPort;
        }

        #endregion

        #region Public Properties

        /// <summary> Sets to Null to disable showing the space</summary>
        public long? SpaceRequired
        {
            get { return required; }
            set
            {
                required = value;
                // The field is stored before formatting, so the getter returns the value the label
                // was built from; formatting goes through CfmSpaceConverter with false as the
                // second argument.
                spaceRequired.Text = CfmSpaceConverter.SpaceToString(required, false);
            }
        }
        
        /// <summary> Sets to Null to disable showing the space</summary>
        public long? SpaceAvailable
        {
            get { return available; }
            set
            {
                available = value;
                spaceAvailable.Text = CfmSpaceConverter.SpaceToString(available, false);
            }
        }

        #endregion

        #region WinForms Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Both spaces are cleared through the setters on each load, so the label texts are
            // refreshed along with the fields.
            this.SpaceAvailable = null;
            this.SpaceRequired = null;

            // Overrides the designer's single-selection setting for the study list.
            listOfStudies.MultiSelect = true;

            // Handlers are attached only outside design mode; the three default-location handlers
            // are removed again in CfmPopupTabImportExport_Disposed.
            if (!this.DesignMode)
            {
                defaultLocation.MediumStateChanged += defaultLocation_MediumStateChanged;
                defaultLocation.LocationInfoChanged += defaultLocation_LocationInfoChanged;
                defaultLocation.StudiesListChanged += defaultLocation_StudiesListChanged;
                locationSelector.SelectedLocationChanged += locationSelector_SelectedLocationChanged;
                this.Disposed += CfmPopupTabImportExport_Disposed;
            }
        }

        private void CfmPopupTabImportExport_Disposed(object sender, EventArgs e)
        {
            defaultLocation.MediumStateChanged -= defaultLocation_MediumStateChanged;
            defaultLocation.LocationInfoChanged -= defaultLocation_LocationInfoChanged;
            defaultLocation.StudiesListChanged -= defaultLocation_StudiesListChanged;
            // oldSelection is the only connector this tab is subscribed to, so unhooking it
            // releases the last selection subscription.
            if (null != oldSelection)
            {
                oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
            }
        }

        private void locationSelector_SelectedLocationChanged(object sender, EventArgs e)
        {
            var selected = locationSelector.SelectedLocation;

            // Case table: none to one subscribes the new connector, one to none unsubscribes the
            // old one, and one to another moves the subscription; none to none does nothing.
            // Reselecting the same connector unsubscribes and then resubscribes it, leaving
            // exactly one subscription.
            if (null != oldSelection || null != selected)
            {
                if (null == oldSelection && null != selected)
                {
                    // the first place was selected
                    selected.ConnectorStateChanged += Selection_ConnectorStateChanged;
                }
                else if (null != oldSelection && null == selected)
                {
                    oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                }
                else if (null != oldSelection && null != selected)
                {
                    oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                    selected.ConnectorStateChanged += Selection_ConnectorStateChanged;
                }
            }

            // Stored even when null, so the next change and the Disposed handler see the current
            // state.
            oldSelection = selected;

            // The hook runs only after the subscription has been moved to the new selection.
            OnAfterSelectedLocationChanged();
        }

        private void Selection_ConnectorStateChanged(object sender, CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag> e)
        {
            if (this.InvokeRequired)
            {
                // Passes this as the sender. The handler ignores the sender and reads the picker's
                // current selection, so a late callback from a previous connector still adjusts
                // the tab to the new one.
                this.BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>>(Selection_ConnectorStateChanged), this, e);
                return;
            }

            AdjustToSelectedLocationState(locationSelector.SelectedLocation);
        }

        private void defaultLocation_MediumStateChanged(object sender, CfmEventArgsLocationMediumState e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the hook runs later on the
                // UI thread; the same pattern is used in the two handlers below.
                this.BeginInvoke(new EventHandler<CfmEventArgsLocationMediumState>(defaultLocation_MediumStateChanged), sender, e);
                return;
            }

            OnDefaultLocationMediumStateChanged(sender, e);
        }

        private void defaultLocation_LocationInfoChanged(object sender, CfmEventArgsLocationInfo e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsLocationInfo>(defaultLocation_LocationInfoChanged), sender, e);
                return;
            }

            OnDefaultLocationLocationInfoChanged(sender, e);
        }

        private void defaultLocation_StudiesListChanged(object sender, CfmEventArgsStudiesList e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<CfmEventArgsStudiesList>(defaultLocation_StudiesListChanged), sender, e);
                return;
            }

            OnDefaultLocationStudiesListChanged(sender, e);
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            OnContinueButtonClick(sender, e);
        }

        private void listOfStudies_Click(object sender, EventArgs e)
        {
            OnStudiesListClick(sender, e);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For each listed item, scans the given studies for one with the same Guid and copies its
        /// size, total period and recording period into the item's Tag object in place. The break
        /// stops the scan at the first match, and items with no match keep their values. Each
        /// item's Tag must be a CfmStudyInfo or the cast throws; with 3 items and 2 studies, at
        /// most 6 Guid comparisons run.
        /// </summary>
        protected void UpdateTaskStudies(CfmStudyInfo[] cfmStudyInfo)
        {
            foreach (System.Windows.Forms.ListViewItem studyItem in listOfStudies.Items)
            {
                foreach(CfmStudyInfo taskStudy in cfmStudyInfo)
                {
                    // if the guids are the same then update the values
                    if (((CfmStudyInfo)studyItem.Tag).Guid == taskStudy.Guid)
                    {
                        ((CfmStudyInfo)studyItem.Tag).ApproximateStudySizeBytes = taskStudy.ApproximateStudySizeBytes;
                        ((CfmStudyInfo)studyItem.Tag).ApproximateTotalStudyPeriod = taskStudy.ApproximateTotalStudyPeriod;
                        ((CfmStudyInfo)studyItem.Tag).ApproximateStudyRecordingPeriod = taskStudy.ApproximateStudyRecordingPeriod;
                        break;
                    }            
                }
            }
        }

        #endregion

        #region Hooks of the import and export tasks

        /// <summary>
        /// Every hook is empty here, so this class reacts to nothing by itself; derived tabs
        /// override the ones they need. AdjustContinueState is not called anywhere in this class.
        /// </summary>
        protected virtual void OnAfterSelectedLocationChanged() { }

        protected virtual void AdjustToSelectedLocationState(ICfmLocationConnector selectedLocation) { }

        protected virtual void OnDefaultLocationMediumStateChanged(object sender, CfmEventArgsLocationMediumState e) { }

        protected virtual void OnDefaultLocationLocationInfoChanged(object sender, CfmEventArgsLocationInfo e) { }

        protected virtual void OnDefaultLocationStudiesListChanged(object sender, CfmEventArgsStudiesList e) { }

        protected virtual void OnContinueButtonClick(object sender, EventArgs e) { }

        protected virtual void OnStudiesListClick(object sender, EventArgs e) { }

        protected virtual void AdjustContinueState() { }

        #endregion
    }
}
