/*
 * Lists configured locations in a details ListView. Each row owns a location connector in its Tag
 * and shows that connector's state as a state image, plus either a description or the free space,
 * depending on ColumnViewMode. Fill rebuilds the columns and rows, releasing old connectors
 * through ClearItems, whenever the locations, selected address, filtered-out address or view mode
 * change, and when the handle is created. A timer then starts connecting disconnected connectors
 * and steps the connecting animation. ConnectorStateChanged, moved onto the UI thread, updates the
 * row of whichever connector changed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using CfmClient;
using CfmShared.Data;
using CfmShared.Helpers;
using NLog;

namespace CfmUI.CustomControls
{
    public class CfmLocationPicker : ListView
    {
        #region Types
        /// <summary>
        /// Chooses which columns Fill builds: location, address and description, or location and
        /// free space.
        /// </summary>
        public enum EColumnViewMode
        {
            AddressAndServerDescription,
            SpaceAvailable
        }
        #endregion

        #region Declarations
        /// <summary>
        /// False until the first timer tick after each Fill. That tick switches the timer to its 80
        /// ms period.
        /// </summary>
        private bool startedConnecting;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList stateImagesList;
        private System.Windows.Forms.Timer timer;
        #endregion

        #region Events
        public event EventHandler SelectedLocationChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Write-only. If the thread pool's maximum worker thread count is below twice the location
        /// count, it is raised to that value; for example, 10 locations with a limit of 8 set it to
        /// 20. The I/O thread limit is kept as it is. Fill then rebuilds every row with new
        /// connectors.
        /// </summary>
        public CfmConfigurationElementLocation[] ConfiguredLocations
        {
            set
            {
                int threads, ioThreads;
                System.Threading.ThreadPool.GetMaxThreads(out threads, out ioThreads);
                if (value != null && threads < value.Length * 2)
                {
                    System.Threading.ThreadPool.SetMaxThreads(value.Length * 2, ioThreads);
                }
	
                configuredLocations = value;
                Fill();
            }
        }
        private CfmConfigurationElementLocation[] configuredLocations;

        /// <summary>
        /// Address and port of the selected location. Setting it rebuilds the list, which selects
        /// the row whose UriString matches, and then raises SelectedLocationChanged.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String SelectedAddress
        {
            get
            {
                return selectedAddress;
            }
            set
            {
                selectedAddress = value;
                Fill();
                if (SelectedLocationChanged != null)
                {
                    SelectedLocationChanged(this, EventArgs.Empty);
                }
            }
        }
        private String selectedAddress;


        /// <summary>
        /// Returns the connector of the first selected row, or null when nothing is selected.
        /// </summary>
        public ICfmLocationConnector SelectedLocation
        {
            get
            {
                ICfmLocationConnector location = null;

                if (SelectedItems.Count > 0)
                {
                    location = ((ICfmLocationConnector)SelectedItems[0].Tag);
                }

                return location;
            }
        }

        /// <summary>
        /// Keeps selectedAddress in step with the user's selection. It writes the field, not the
        /// property, because the property setter would call Fill and rebuild the list in the middle
        /// of a selection change.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItems.Count == 0)
            {
                selectedAddress = null;
            }
            else
            {
                this.selectedAddress = ((ICfmLocationConnector)SelectedItems[0].Tag).LocationAddressAndPort;
            }
            if (SelectedLocationChanged != null)
            {
                SelectedLocationChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Constructors
        public CfmLocationPicker()
        {
            InitializeComponent();

            // Double buffering paints off-screen first, which matters because ConnectDisconnected
            // calls Refresh for every row on each timer tick.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Builds the rows once the window handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            Fill();
        }

        /// <summary>
        /// Releases every connector and empties the list before the handle goes away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            ClearItems();

            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Private
        /// <summary>
        /// Does nothing in the designer, so no connectors are created there. Stopping and starting
        /// the timer around the rebuild restarts its countdown, and resetting startedConnecting
        /// makes the next tick take the first-tick branch of timer_Tick.
        /// </summary>
        private void Fill()
        {
            if (!this.DesignMode)
            {
                this.timer.Stop();
                startedConnecting = false;

                switch (ColumnViewMode)
                {
                    case EColumnViewMode.AddressAndServerDescription:
                        FillForAddressAndServerDescription();
                        break;

                    case EColumnViewMode.SpaceAvailable:
                        FillForSpaceAvailable();
                        break;
                }

                timer.Start();
            }
        }

        /// <summary>
        /// Builds three columns. Each row gets the address in sub-item 1 and an empty description
        /// in sub-item 2, which ConnectorStateChanged fills in once the location connects. A
        /// location whose UriString equals FilterOutAddress gets neither a row nor a connector.
        /// </summary>
        private void FillForAddressAndServerDescription()
        {
            Columns.Clear();
            Columns.Add(Properties.Resources.LocationPickerColumnLocation, 200);
            Columns.Add(Properties.Resources.LocationPickerColumnAddress, 180);
            Columns.Add(Properties.Resources.LocationPickerColumnDescription, 180);

            ClearItems();

            if (configuredLocations != null)
            {

                foreach (CfmConfigurationElementLocation location in configuredLocations)
                {
                    if (location.UriString != FilterOutAddress)
                    {
                        // Each row gets its own new connector, subscribed to state changes.
                        // ClearItems later releases it and unsubscribes.
                        ICfmLocationConnector connector = CfmClientClassFactory.CreateLocationConnector(CfmShared.SharedSettings.CommonGlobalSettings.LocationOpenTimeoutSec, CfmShared.SharedSettings.CommonGlobalSettings.LocationSendReceiveTimeoutSec);
                        connector.LocationAddressAndPort = location.UriString;
                        connector.ConnectorStateChanged += new EventHandler<CfmSingleParameterEventArgs<CfmClient.ECfmLocationConnectorStateTag>>(ConnectorStateChanged);

                        ListViewItem item = new ListViewItem(location.DisplayName);
                        item.SubItems.Add(location.UriString);
                        item.SubItems.Add(String.Empty);

                        // Until a state change or a timer tick replaces it, the row shows the
                        // image whose index equals the state tag's numeric value.
                        item.StateImageIndex = (Int32)connector.StateTag;
                        item.Tag = connector;

                        this.Items.Add(item);

                        // Reselects the row that matches the remembered address, so a rebuild
                        // keeps the selection.
                        if (SelectedAddress == location.UriString)
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FillForAddressAndServerDescription, but with two columns. Sub-item 1
        /// starts empty and later receives the free-space text.
        /// </summary>
        private void FillForSpaceAvailable()
        {
            Columns.Clear();
            Columns.Add(Properties.Resources.LocationPickerColumnLocation, 280);
            Columns.Add(Properties.Resources.LocationPickerColumnSpaceAvailable, 220);

            ClearItems();

            if (configuredLocations != null)
            {

                foreach (CfmConfigurationElementLocation location in configuredLocations)
                {
                    if (location.UriString != FilterOutAddress)
                    {
                        ICfmLocationConnector connector = CfmClientClassFactory.CreateLocationConnector(CfmShared.SharedSettings.CommonGlobalSettings.LocationOpenTimeoutSec, CfmShared.SharedSettings.CommonGlobalSettings.LocationSendReceiveTimeoutSec);
                        connector.LocationAddressAndPort = location.UriString;
                        connector.ConnectorStateChanged += new EventHandler<CfmSingleParameterEventArgs<CfmClient.ECfmLocationConnectorStateTag>>(ConnectorStateChanged);

                        ListViewItem item = new ListViewItem(location.DisplayName);
                        item.SubItems.Add(String.Empty);

                        item.StateImageIndex = (Int32)connector.StateTag;
                        item.Tag = connector;

                        this.Items.Add(item);

                        if (SelectedAddress == location.UriString)
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connectors may raise this event off the UI thread. BeginInvoke reposts the call to the
        /// UI thread without blocking the caller, and the reposted call then passes the check. The
        /// row is found by reference equality between the sender and each row's Tag.
        /// </summary>
        private void ConnectorStateChanged(Object sender, CfmSingleParameterEventArgs<CfmClient.ECfmLocationConnectorStateTag> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<CfmClient.ECfmLocationConnectorStateTag>>(ConnectorStateChanged), sender, e);
                return;
            }

            switch (ColumnViewMode)
            {
                case EColumnViewMode.AddressAndServerDescription:
                    for (Int32 i = 0; i < Items.Count; i++)
                    {
                        if (sender == Items[i].Tag)
                        {
                            // Update state based on connector's state
                            Items[i].StateImageIndex = GetCorrespondingImageIndex(e.Parameter, Items[i].StateImageIndex, null);
                            // The image is first set from the state alone, then refined with the
                            // read-only flags once location info is available. Any state other
                            // than connected clears the description.
                            if (e.Parameter == ECfmLocationConnectorStateTag.ConnectedMediumPresent || e.Parameter == ECfmLocationConnectorStateTag.ConnectedMediumAbsent)
                            {
                                CfmLocationInfo info = ((ICfmLocationConnector)sender).GetLocationInfo();
                                if (info != null)
                                {
                                    Items[i].SubItems[2].Text = info.Description;
                                    Items[i].StateImageIndex = GetCorrespondingImageIndex(e.Parameter, Items[i].StateImageIndex, info);
                                }
                            }
                            else
                            {
                                Items[i].SubItems[2].Text = String.Empty;
                            }
                            break;
                        }
                    }
                    break;

                case EColumnViewMode.SpaceAvailable:
                    foreach (ListViewItem item in Items)
                    {
                        if (sender == item.Tag)
                        {
                            // Update state based on connector's state
                            item.StateImageIndex = GetCorrespondingImageIndex(e.Parameter, item.StateImageIndex, null);
                            if (e.Parameter == ECfmLocationConnectorStateTag.ConnectedMediumPresent || e.Parameter == ECfmLocationConnectorStateTag.ConnectedMediumAbsent)
                            {
                                CfmLocationInfo locationInfo = ((ICfmLocationConnector)sender).GetLocationInfo();
                                if (locationInfo != null)
                                {
                                    item.StateImageIndex = GetCorrespondingImageIndex(e.Parameter, item.StateImageIndex, locationInfo);
                                }
                            }
                            
                            // Free space is requested only when a medium is present. A result of
                            // -1 leaves the previous text unchanged, and an exception is logged
                            // and otherwise ignored, so one failing location does not stop the
                            // update.
                            if (e.Parameter == ECfmLocationConnectorStateTag.ConnectedMediumPresent)
                            {
                                try
                                {
                                    Int64 freeSpaceBytes = ((ICfmLocationConnector)sender).GetFreeSpaceBytes();
                                    if (freeSpaceBytes != -1)
                                    {
                                        item.SubItems[1].Text = CfmSpaceConverter.SpaceToString(freeSpaceBytes, true);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogManager.GetCurrentClassLogger().ErrorException("Exception thrown accessing free space bytes of the location. Ignoring.", ex);
                                }
                            }
                            else
                            {
                                item.SubItems[1].Text = String.Empty;
                            }
                            break;
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Maps a connector state to an index in stateImagesList. Connecting and loading advance
        /// one frame of the 1 to 8 animation: old index 0 gives 1, 3 gives 4, and 8 or above wraps
        /// to 1. A connected location with a medium adds medium read-only (worth 2) and location
        /// read-only (worth 1), so medium read-only alone gives 2 and image 12; with no info it
        /// shows 10.
        /// </summary>
        private Int32 GetCorrespondingImageIndex(ECfmLocationConnectorStateTag eCfmLocationConnectorStateTag, Int32 oldImageIndex, CfmLocationInfo locationInfo)
        {
            Int32 imageIndex = 0;

            switch (eCfmLocationConnectorStateTag)
            {
                case ECfmLocationConnectorStateTag.Disconnected:
                default:
                    imageIndex = 0;
                    break;

                case ECfmLocationConnectorStateTag.Connecting:
                    imageIndex = (oldImageIndex >= 8 ? 1 : oldImageIndex + 1);
                    break;

                case ECfmLocationConnectorStateTag.ConnectedMediumAbsent:
                    imageIndex = 9;
                    break;

                case ECfmLocationConnectorStateTag.ConnectedMediumPresent:
                    if (locationInfo == null)
                    {
                        imageIndex = 10;
                    }
                    else
                    {
                        Int32 all = (locationInfo.IsMediumReadonly ? 1 : 0) * 2 + (locationInfo.IsReadonly ? 1 : 0) * 1;
                        switch (all)
                        {
                            case 0:
                                imageIndex = 10;
                                break;
                            case 1:
                                imageIndex = 11;
                                break;
                            case 2:
                                imageIndex = 12;
                                break;
                            case 3:
                                imageIndex = 13;
                                break;
                        }
                    }
                    break;

                case ECfmLocationConnectorStateTag.ConnectedMediumLoading:
                    // A loading medium shows the same animation as connecting.
                    imageIndex = (oldImageIndex >= 8 ? 1 : oldImageIndex + 1);
                    break;
            }

            return imageIndex;
        }

        /// <summary>
        /// Public, and assumes every row's Tag is a connector. Each connector is released and
        /// unsubscribed before Items.Clear, so none keeps reporting state changes into this
        /// control.
        /// </summary>
        public void ClearItems()
        {
            foreach (ListViewItem item in Items)
            {
                ((ICfmLocationConnector)item.Tag).Release();
                ((ICfmLocationConnector)item.Tag).ConnectorStateChanged -= new EventHandler<CfmSingleParameterEventArgs<CfmClient.ECfmLocationConnectorStateTag>>(ConnectorStateChanged);
            }

            Items.Clear();
        }
        #endregion
        
        /// <summary>
        /// A location whose UriString equals this value is left out of the list. Setting it
        /// rebuilds the list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public String FilterOutAddress
        {
            get
            {
                return filterOutAddress;
            }
            set
            {
                filterOutAddress = value;
                Fill();
            }
        }
        private String filterOutAddress;

        /// <summary>
        /// Shown in the designer. Setting it rebuilds the columns and rows for the new layout.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public EColumnViewMode ColumnViewMode
        {
            get
            {
                return columnViewMode;
            }
            set
            {
                columnViewMode = value;
                Fill();
            }
        }
        private EColumnViewMode columnViewMode = EColumnViewMode.AddressAndServerDescription;

        /// <summary>
        /// The first tick after each Fill sets the interval to 80 ms (it starts at 1 ms from
        /// InitializeComponent), restarting the timer so the new interval takes effect, and begins
        /// connecting. Later ticks repeat ConnectDisconnected, which also moves the connecting
        /// animation on one frame per tick.
        /// </summary>
        private void timer_Tick(Object sender, EventArgs e)
        {
            if (!startedConnecting)
            {
                timer.Stop();
                timer.Interval = 80;
                startedConnecting = true;
                ConnectDisconnected();
                timer.Start();
            }
            else
            {
                ConnectDisconnected();
            }
        }

        /// <summary>
        /// Starts connecting any disconnected connector. For a connector with a medium present, it
        /// reads the location info and swallows any exception, so one location cannot stop the
        /// loop. StateTag is read again after any StartConnecting call to choose the image, and the
        /// control is repainted after each row.
        /// </summary>
        private void ConnectDisconnected()
        {
            foreach (ListViewItem item in Items)
            {
                ICfmLocationConnector connector = (ICfmLocationConnector)item.Tag;
                CfmLocationInfo info = null;
                if (connector.StateTag == ECfmLocationConnectorStateTag.Disconnected)
                {
                    connector.StartConnecting();
                }
                else if (connector.StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent)
                {
                    try
                    {
                        info = connector.GetLocationInfo();
                    }
                    catch { }
                }
                item.StateImageIndex = GetCorrespondingImageIndex(connector.StateTag, item.StateImageIndex, info);
                Refresh();
            }
        }

        /// <summary>
        /// The components container owns the image list and the timer, so disposing it also
        /// disposes the timer and stops its ticks.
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
        /// Image indices 0 to 13 must match GetCorrespondingImageIndex: 0 is disconnected, 1 to 8
        /// are the connecting animation frames, 9 is no medium, and 10 to 13 are the connected
        /// variants. The timer starts at 1 ms so the first tick comes almost at once. HideSelection
        /// false keeps the selected row highlighted when the list loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLocationPicker));
            this.stateImagesList = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // stateImagesList
            // 
            this.stateImagesList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stateImagesList.ImageStream")));
            this.stateImagesList.TransparentColor = System.Drawing.Color.Transparent;
            this.stateImagesList.Images.SetKeyName(0, "connectionstatedisconnected.png");
            this.stateImagesList.Images.SetKeyName(1, "connectingprogress1.png");
            this.stateImagesList.Images.SetKeyName(2, "connectingprogress2.png");
            this.stateImagesList.Images.SetKeyName(3, "connectingprogress3.png");
            this.stateImagesList.Images.SetKeyName(4, "connectingprogress4.png");
            this.stateImagesList.Images.SetKeyName(5, "connectingprogress5.png");
            this.stateImagesList.Images.SetKeyName(6, "connectingprogress6.png");
            this.stateImagesList.Images.SetKeyName(7, "connectingprogress7.png");
            this.stateImagesList.Images.SetKeyName(8, "connectingprogress8.png");
            this.stateImagesList.Images.SetKeyName(9, "connectionstatenometium.png");
            this.stateImagesList.Images.SetKeyName(10, "check_16x16.png");
            this.stateImagesList.Images.SetKeyName(11, "Check_16x16_grey.png");
            this.stateImagesList.Images.SetKeyName(12, "cd16x16GreenCheck.png");
            this.stateImagesList.Images.SetKeyName(13, "cd16x16GreyCheck.png");
            // 
            // timer
            // 
            this.timer.Interval = 1;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CfmLocationPicker
            // 
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.StateImageList = this.stateImagesList;
            this.View = System.Windows.Forms.View.Details;
            this.ResumeLayout(false);
        }
    }
}
