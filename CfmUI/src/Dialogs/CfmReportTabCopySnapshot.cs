/*
 * Lists the snapshots handed to the tab, lets the user pick a target location, and copies the
 * selected snapshots there as image files. The constructor stores the snapshots and hooks the
 * location picker. OnLoad fills the list with every item selected and computes the required space.
 * Each selection change moves a ConnectorStateChanged subscription to the newly chosen connector,
 * whose state decides the available space. The spaceRequired and spaceAvailable fields are shared
 * state that UpdateCopyButton compares to enable copying. The copy click renders each selected
 * snapshot, saves it through the connector, and records the resulting path and a status icon per
 * row.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CfmClient;
using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmUI.CustomControls;
using CfmUI.DataModel;
using CfmUI.Properties;
using NLog;

#endregion

namespace CfmUI.Dialogs
{
    public partial class CfmReportTabCopySnapshot : CfmReportTab
    {
        #region Fields

        /// <summary>
        /// When null, PopulateListView leaves the list empty, so the required space is 0 and
        /// copying stays disabled.
        /// </summary>
        private List<CfmDiscreteStreamElementEnvelopeSnapshot> snapshotList;
        private Nullable<Int64> spaceAvailable = null;
        private Nullable<Int64> spaceRequired = null;
        /// <summary>
        /// The connector that currently has Selection_ConnectorStateChanged attached; it is kept so
        /// the handler can be removed when the selection changes and in Dispose.
        /// </summary>
        private ICfmLocationConnector oldSelection;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmReportTabCopySnapshot"/> class.
        /// </summary>
        public CfmReportTabCopySnapshot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmReportTabCopySnapshot"/> class.
        /// </summary>
		        internal CfmReportTabCopySnapshot(List<CfmDiscreteStreamElementEnvelopeSnapshot> snapshots, string currentLocationAddressAndPort)
            : this()
        {
            snapshotList = snapshots;

            locationSelector.SelectedLocationChanged += locationSelector_SelectedLocationChanged;
            locationSelector.ConfiguredLocations = CfmUIConfigurationShortcut.GetLocations();
            locationSelector.FilterOutAddress = currentLocationAddressAndPort;

            // Settings are written when the handle is destroyed, so the deidentify choice persists
            // however the tab closes.
            HandleDestroyed += Tab_HandleDestroyed;
        }

        /// <summary>
        /// Handles the SelectedLocationChanged event of the locationSelector control.
        /// </summary>
        private void locationSelector_SelectedLocationChanged(object sender, EventArgs e)
        {
            ICfmLocationConnector newse = locationSelector.SelectedLocation;
            // Keeps exactly one subscription, on the current selection only: attach on null to
            // item, detach on item to null, swap on item to item. Reselecting the same connector
            // detaches and reattaches it, which still leaves a single handler.
            if (oldSelection != null || newse != null)
            {
                if (oldSelection == null && newse != null)
                {
                    newse.ConnectorStateChanged += Selection_ConnectorStateChanged;
                }
                else if (oldSelection != null && newse == null)
                {
                    oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                }
                else if (oldSelection != null && newse != null)
                {
                    oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                    newse.ConnectorStateChanged += Selection_ConnectorStateChanged;
                }
            }

            oldSelection = newse;
            OnAfterSelectedLocationChanged();
        }

        private void Selection_ConnectorStateChanged(object sender, CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag> e)
        {
            // Connector state events can be raised off the UI thread; BeginInvoke re-enters this
            // handler on the UI thread before any control is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>>(Selection_ConnectorStateChanged), this, e);
                return;
            }

            AdjustToSelectedLocationState(e.Parameter);
        }

        private void OnAfterSelectedLocationChanged()
        {
            // With no location chosen, available space is cleared, which by itself keeps the copy
            // button disabled.
            if (locationSelector.SelectedLocation == null)
            {
                SpaceAvailable = null;
                UpdateCopyButton();
            }
            else
            {
                AdjustToSelectedLocationState(locationSelector.SelectedLocation.StateTag);
            }
        }

        private void AdjustToSelectedLocationState(ECfmLocationConnectorStateTag eCfmLocationConnectorStateTag)
        {
            // Only a connector with its medium present is asked for free space; the other listed
            // states clear it, and any unlisted state leaves the previous value.
            switch (eCfmLocationConnectorStateTag)
            {
                case ECfmLocationConnectorStateTag.Disconnected:
                    {
                        SpaceAvailable = null;
                    }
                    break;
                case ECfmLocationConnectorStateTag.ConnectedMediumAbsent:
                    {
                        SpaceAvailable = null;
                    }
                    break;
                case ECfmLocationConnectorStateTag.ConnectedMediumLoading:
                    {
                        SpaceAvailable = null;
                    }
                    break;
                case ECfmLocationConnectorStateTag.ConnectedMediumPresent:
                    {
                        SpaceAvailable = locationSelector.SelectedLocation.GetFreeSpaceBytes();
                    }
                    break;
            }

            UpdateCopyButton();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            listView.View = View.Details;
            // Each column gets a third of the width by integer division; for example, a 301-pixel
            // list gives three 100-pixel columns.
            columnHeaderDate.Width = listView.Width / 3;
            columnHeaderDescription.Width = listView.Width / 3;
            columnHeaderFilePath.Width = listView.Width / 3;

            listView.FullRowSelect = true;

            // The order sets the indexes buttonCopy_Click relies on: 0 is the in-progress icon, 1
            // is success and 2 is error.
            imageList.Images.Add(Resources.snapshot_copy);
            imageList.Images.Add(Resources.success_16x16);
            imageList.Images.Add(Resources.error_16x16);

            listView.StateImageList = imageList;

            PopulateListView();

            // PopulateListView selects every row, so the first figure covers all snapshots;
            // available space stays unknown until a location is chosen.
            SpaceRequired = CalculateSpaceRequired();
            SpaceAvailable = null;

            checkBoxDeidentify.Checked = Settings.Default.SnapshotCopy_Deidentify;
        }

        private void Tab_HandleDestroyed(object sender, EventArgs e)
        {
            SaveUserSettings();
        }

        private void SaveUserSettings()
        {
            Settings settings = Settings.Default;
            settings.SnapshotCopy_Deidentify = checkBoxDeidentify.Checked;
            settings.Save();
        }

        public Nullable<Int64> SpaceRequired
        {
            get { return spaceRequired; }
            set
            {
                spaceRequired = value;
                labelSpaceRequired.Text = CfmSpaceConverter.SpaceToString(spaceRequired, false);
            }
        }

        public Nullable<Int64> SpaceAvailable
        {
            get { return spaceAvailable; }
            set
            {
                spaceAvailable = value;
                labelSpaceAvailable.Text = CfmSpaceConverter.SpaceToString(spaceAvailable, false);
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            ICfmLocationConnector selectedLocation = locationSelector.SelectedLocation;
            // The state is checked again because the connector can change state after the button
            // was enabled.
            if (selectedLocation == null || selectedLocation.StateTag != ECfmLocationConnectorStateTag.ConnectedMediumPresent)
            {
                return;
            }

            // Input is locked while copying; afterwards only okOrCancelButton is re-enabled, so
            // the picker and copy button stay disabled on this tab.
            locationSelector.Enabled = false;
            buttonCopy.Enabled = false;
            okOrCancelButton.Enabled = false;

            progressBarCopy.Minimum = 0;
            progressBarCopy.Maximum = listView.SelectedItems.Count;
            progressBarCopy.Step = 1;
            progressBarCopy.Value = 1;
            progressBarCopy.Visible = true;

            CfmSnapshotHelper snapshotHelper = new CfmSnapshotHelper();
            ListView.SelectedListViewItemCollection items = listView.SelectedItems;
            for (int i = 0; i < items.Count; i++)
            {
                CfmDiscreteStreamElementEnvelopeSnapshot snap = items[i].Tag as CfmDiscreteStreamElementEnvelopeSnapshot;
                if (snap != null)
                {
                    items[i].StateImageIndex = 0;
                    // The loop runs on the UI thread, so DoEvents lets the in-progress icon and
                    // progress bar repaint between saves.
                    Application.DoEvents();

                    // Stays empty if SaveSnapshot throws; an empty path later selects the error
                    // icon.
                    String resultPath = String.Empty;
                    // The rendered image is disposed after each save, whether or not the save
                    // succeeded.
                    using (Image image = snapshotHelper.CreateSnapshotImage(snap.Data.SnapshotData, checkBoxDeidentify.Checked))
                    {
                        try
                        {
                            resultPath = selectedLocation.SaveSnapshot(image, snap.Data.Description);

                        }
                        catch (Exception ex)
                        {
                            LogManager.GetCurrentClassLogger().ErrorException("Exception thrown while attempting to copy snapshot.", ex);
                        }
                        // The path column shows the saved path, or is blanked when the save
                        // failed.
                        items[i].SubItems[columnHeaderFilePath.Index].Text = resultPath;
                    }

                    items[i].StateImageIndex = String.IsNullOrEmpty(resultPath) ? 2 : 1; // error icon index is 2
                }

                // Advances once per selected row, including rows whose Tag is not a snapshot.
                progressBarCopy.PerformStep();
            }

            // The helper is shared by every snapshot in the loop and disposed once all have been
            // processed.
            snapshotHelper.Dispose();

            okOrCancelButton.Enabled = true;
        }

        private void PopulateListView()
        {
            listView.Items.Clear();
            if (snapshotList == null)
            {
                return;
            }

            DateTime localTime;
            String dateTimeString;
            ListViewItem item;

            foreach (CfmDiscreteStreamElementEnvelopeSnapshot snap in snapshotList)
            {
                // The snapshot's start time is shown in local time, using the short date and short
                // time formats.
                localTime = snap.Data.TimeInterval.Start.ToLocalTime();
                dateTimeString = String.Format("{0} {1}", localTime.ToShortDateString(), localTime.ToShortTimeString());

                item = new ListViewItem();
                item.Text = dateTimeString;
                item.SubItems.Add(snap.Data.Description);
                item.SubItems.Add(String.Empty);
                // No state icon until the row is copied; Tag carries the snapshot for the space
                // sum and the copy loop.
                item.StateImageIndex = -1;
                item.Tag = snap;
                item.Selected = true;

                listView.Items.Add(item);
            }
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The required space follows the current selection, and the button and warning label
            // are refreshed to match.
            SpaceRequired = CalculateSpaceRequired();
            UpdateCopyButton();
            UpdateWarningLabel();
        }

        private Nullable<Int64> CalculateSpaceRequired()
        {
            // Starts at 0 rather than null, so an empty selection yields 0; for example, three
            // rows needing 2, 3 and 5 bytes sum to 10.
            Nullable<Int64> space = 0;
            ListView.SelectedListViewItemCollection items = listView.SelectedItems;
            for (int i = 0; i < items.Count; i++)
            {
                CfmDiscreteStreamElementEnvelopeSnapshot snap = items[i].Tag as CfmDiscreteStreamElementEnvelopeSnapshot;
                if (snap != null)
                {
                    space = space + snap.Data.SnapshotData.RequiredSpace;
                }
            }

            return space;
        }

        protected void UpdateCopyButton()
        {
            // Copying needs a present medium, both sizes known, and a required size greater than 0
            // and strictly less than the available size; for example, 10 required against 10
            // available keeps the button disabled.
            buttonCopy.Enabled =
                locationSelector.SelectedLocation != null &&
                locationSelector.SelectedLocation.StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent &&
                spaceRequired != null &&
                spaceAvailable != null &&
                spaceRequired < spaceAvailable &&
                spaceRequired > 0;
        }

        protected void UpdateWarningLabel()
        {
        }
        #endregion
    }
}
