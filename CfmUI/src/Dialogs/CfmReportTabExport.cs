/*
 * Exports the chosen data streams of the selected study to a storage location, as CSV text files
 * or as EDF+ files, from a report tab that shows a stream list, a location picker and progress
 * bars. Selecting streams runs a planning pass, which caches on each stream object its byte size,
 * its item or record count and a per-file sample plan. The tab adds up those sizes and checks the
 * total against the free space of the picked location to enable Export. Export runs on the UI
 * thread: it writes the study summary, then each selected stream in batches through
 * SaveDataToLocation, and it pumps UI events so the Cancel button can stop it. Export reads the
 * cached plans, so planning must run first.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using NLog;

using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmClient;
using CfmUI.Properties;
using CfmUI.DataModel;
using CfmUI.CustomControls;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    public class CfmReportTabExport : CfmReportTab
    {
        #region Data Members
        /// <summary>
        /// Hides any logger declared by the base tab with one created for this class, so entries
        /// from the export and planning code are logged under this class.
        /// </summary>
        private static readonly new NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Encoding used for CSV files and for sizing CSV rows in the planning pass, so estimated
        /// and written byte counts come from the same encoding.
        /// </summary>
        private static readonly Encoding fileEncoding = Encoding.UTF8;
        /// <summary>
        /// EDF header text and the onset and duration numbers inside TALs are encoded as ASCII.
        /// This gives one byte per character, so the 256-byte header blocks keep the size the
        /// header declares.
        /// </summary>
        private static readonly Encoding edfFileEncoding = Encoding.ASCII;
        /// <summary>
        /// Annotation texts inside EDF TALs are UTF-8, so a non-ASCII character can take several
        /// bytes. TAL lengths are therefore computed from the encoded bytes, not from string
        /// lengths.
        /// </summary>
        private static readonly Encoding edfAnnotationEncoding = Encoding.UTF8;

        /// <summary>
        /// Replaces spaces inside EDF header subfields, because the patient and recording fields
        /// separate their subfields with single spaces.
        /// </summary>
        private static readonly char EDF_SPACE_REPLACEMENT_CHAR = '-';
        /// <summary>
        /// Joins the first and last name in the EDF patient name subfield when both are present.
        /// </summary>
        private static readonly char EDF_SEPARATOR_CHAR = '_';
        /// <summary>
        /// Last subfield of the EDF recording identification field.
        /// </summary>
        private static readonly string EDF_DEVICE_NAME = "OBM";
        /// <summary>
        /// Length of one continuous EDF data record in seconds, tied to the timeline slice length.
        /// The record count, the padding to whole records and the per-record start times all use
        /// it, and the header declares it for continuous streams.
        /// </summary>
        private static readonly int EDF_DATARECORD_DURATION = CfmWellKnownData.CFM_SLICE_LENGTH_SEC;
        /// <summary>
        /// Each continuous EDF record carries this many 2-byte annotation samples, which gives 40
        /// bytes for its time-keeping TAL. The header, the size estimate and
        /// ContinuousStreamOneDataRecordDone all use this value, so it must change in all three at
        /// once.
        /// </summary>
        private static readonly int EDF_TIMEKEEPING_ANNOTATION_SAMPLE_NUMBER = 20;

        /// <summary>
        /// Element names for the XML study summary and labels for the CSV summary; both writers
        /// share them, so the two files name fields alike.
        /// </summary>
        private const string studyInfoLabel = "StudyInfo";
        private const string patientNameLabel = "PatientName";
        private const string firstNameLabel = "FirstName";
        private const string lastNameLabel = "LastName";
        private const string recordIdLabel = "RecordId";
        private const string dateOfBirthLabel = "DateOfBirth";
        private const string currentWeightLabel = "CurrentWeight";
        private const string genderLabel = "Gender";
        /// <summary>
        /// maleString is also the value the study gender is matched against, ignoring case; any
        /// other non-empty gender is written as femaleString.
        /// </summary>
        private const string maleString = "Male";
        private const string femaleString = "Female";
        private const string gestationalAgeLabel = "GestationalAge";
        private const string studyIdLabel = "StudyId";
        private const string sessionDateLabel = "SessionDate";
        private const string clinicianInitialsLabel = "ClinicianInitials";
        private const string commentLabel = "Comment";
        private const string timeZoneLabel = "TimeZone";

        /// <summary>
        /// Source of study content, stored data files, study info and timeline. Every planning and
        /// export method returns false, null or an empty string when it is null.
        /// </summary>
        private CfmUIStateController stateController = null;
        /// <summary>
        /// All streams offered for export; each one becomes a list row whose Tag refers back to it,
        /// and the planning pass caches its results on these objects.
        /// </summary>
        private CfmReportDataStream[] dataStreams = null;
        /// <summary>
        /// Time ranges to export, read in array order. The continuous planning and export loops
        /// stop at the first region that begins after a file, so the order of this array decides
        /// which regions a file is checked against.
        /// </summary>
        private CfmReportExportRegion[] exportRegions = null;
        /// <summary>
        /// Chosen output format. It is set only in the constructor, which keeps the sizes cached on
        /// stream objects valid for this tab.
        /// </summary>
        private ECfmReportFileType reportFileType = ECfmReportFileType.CSV;
        /// <summary>
        /// When true, the CSV summary, the XML summary and the EDF header read from the copy
        /// returned by Copy instead of the selected study info itself.
        /// </summary>
        private bool deidentifyPatient = false;
        /// <summary>
        /// Compact mode: continuous CSV rows hold a 16-bit hex value and leave date and time blank
        /// after the first two rows. It also changes the CSV header and the CSV size estimate.
        /// </summary>
        private bool compactContinuousStreams = false;

        // -- stuff that maintains a reference on the current location for UI sake ...
        private long? spaceAvailable = null;
        /// <summary>
        /// Last planned byte total for the selected streams. Zero or null keeps Export disabled.
        /// </summary>
        private long? spaceRequired = null;
        /// <summary>
        /// The connector whose ConnectorStateChanged event this tab is subscribed to. It is moved
        /// on every selection change and released in Dispose.
        /// </summary>
        private ICfmLocationConnector oldSelection;

        /// <summary>
        /// Non-null only while an export runs. The OK/Cancel button reads it to choose between
        /// closing and cancelling, and every file write passes its value to the location as the
        /// export time.
        /// </summary>
        private DateTime? exportStartTime = null;
        /// <summary>
        /// Set by the Cancel click while UI events are pumped during export. Each export loop
        /// checks it and stops, and a stream stopped this way counts as not successful.
        /// </summary>
        private bool exportCancelled = false;

        /// <summary>
        /// Delimiter taken from the shared language settings. It is read once per tab instance and
        /// placed between every CSV column.
        /// </summary>
        private string CSV_DELIMITER = SharedSettings.CfmLanguageElements.GetCSVDelimiter();

        private System.ComponentModel.IContainer components = null;
        private CfmUI.CustomControls.CfmLocationPicker locationSelector;
        private CfmUI.CustomControls.CfmRecordingWizardButton buttonExport;
        private System.Windows.Forms.ProgressBar progressBarStream;
        /// <summary>
        /// Rows are the streams. Column 0 shows the description, SubItems[1] the written file path,
        /// and the state image shows success (index 0), failure (index 1) or nothing (-1).
        /// </summary>
        private CfmUI.CustomControls.CfmListView listView;
        private CfmUI.CustomControls.CfmLocationSpaceLabel labelSpaceAvailable;
        private CfmUI.CustomControls.CfmLocationSpaceLabel labelSpaceRequired;
        private System.Windows.Forms.ColumnHeader columnHeaderStreamName;
        private System.Windows.Forms.ColumnHeader columnHeaderFilePath;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Steps once per selected stream, while progressBarStream counts rows, events or records
        /// of the current stream.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarAll;
        private System.Windows.Forms.Label labelProgressBarStream;
        private System.Windows.Forms.Label labelLocationWarningText;
        #endregion

        #region Enums
        /// <summary>
        /// None is 0, Date 1, Time 2 and All 3, so All includes both Date and Time bits.
        /// </summary>
        [Flags]
        private enum ECfmDateTimePart
        {
            None,
            Date,
            Time,
            All
        };
        #endregion

        #region Constructors
        /// <summary>
        /// Builds only the controls. Without the data passed to the other constructor the list
        /// stays empty and nothing can be exported.
        /// </summary>
        public CfmReportTabExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the export inputs and fills the location picker. currentLocationAddressAndPort is
        /// filtered out of the picker, so that address is not offered as a target.
        /// </summary>
        public CfmReportTabExport(CfmUIStateController stateController, CfmReportDataStream[] streams, CfmReportExportRegion[] regions, ECfmReportFileType fileType, bool deidentify, bool useCompactFormat, string currentLocationAddressAndPort)
            : this()
        {
            this.stateController = stateController;
            this.dataStreams = streams;
            this.exportRegions = regions;
            this.reportFileType = fileType;
            this.deidentifyPatient = deidentify;
            this.compactContinuousStreams = useCompactFormat;

            // Subscribed before the locations are assigned, so any selection change the picker
            // raises while it is being filled is handled as well.
            this.locationSelector.SelectedLocationChanged += new EventHandler(locationSelector_SelectedLocationChanged);

            var locations = CfmUIConfigurationShortcut.GetLocations();
            this.locationSelector.ConfiguredLocations = locations;
            this.locationSelector.FilterOutAddress = currentLocationAddressAndPort;
        }
        #endregion

        #region UI Events
        /// <summary>
        /// Runs once when the tab loads. It sets up the list, fills it with every stream selected,
        /// shows available space as unknown and computes the required space for that first
        /// selection.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            listView.View = View.Details;
            listView.HideSelection = false;
            // The stream name column takes one third of the list width and the file path column
            // two thirds.
            columnHeaderStreamName.Width = listView.Width / 3;
            columnHeaderFilePath.Width = 2 * listView.Width / 3;
            listView.FullRowSelect = true;
            // The order of adding matters: index 0 must be the success icon and index 1 the error
            // icon, because the export loops assign these indexes.
            imageList.Images.Add(Resources.success_16x16);
            imageList.Images.Add(Resources.error_16x16);
            listView.StateImageList = imageList;

            PopulateListView();

            // No location is picked yet, so available space starts unknown, which also keeps
            // Export disabled until a connected location reports free space.
            SetSpaceAvailable(null);
            UpdateSpaceRequired();
        }

        private void locationSelector_SelectedLocationChanged(object sender, EventArgs e)
        {
            var newSelection = locationSelector.SelectedLocation;

            // Moves the state-change subscription from the old selection to the new one so only
            // one connector is observed at a time.
            if (oldSelection != null || newSelection != null)
            {
                if (oldSelection == null && newSelection != null)
                {
                    newSelection.ConnectorStateChanged += Selection_ConnectorStateChanged;
                }
                else if (oldSelection != null && newSelection == null)
                {
                    oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                }
                else if (oldSelection != null && newSelection != null)
                {
                    oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                    newSelection.ConnectorStateChanged += Selection_ConnectorStateChanged;
                }
            }

            // Remembered so the next selection change, and Dispose, unsubscribe from exactly this
            // connector.
            oldSelection = newSelection;

            // Refreshes space and button for the new selection at once instead of waiting for the
            // next state change event.
            OnAfterSelectedLocationChanged();
        }

        /// <summary>
        /// Applies a state change of the watched connector. BeginInvoke queues the same handler on
        /// the UI thread and returns at once; the queued call then finds InvokeRequired false and
        /// applies the state.
        /// </summary>
        private void Selection_ConnectorStateChanged(object sender, CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag> e)
        {
            if (InvokeRequired)
            {
                // Connector events can arrive off the UI thread; they are marshalled back before
                // touching controls.
                this.BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<ECfmLocationConnectorStateTag>>(Selection_ConnectorStateChanged), this, e);
            }
            else
            {
                AdjustToSelectedLocationState(e.Parameter);
            }
        }

        /// <summary>
        /// With no location picked, available space is cleared, and SetSpaceAvailable then disables
        /// Export.
        /// </summary>
        private void OnAfterSelectedLocationChanged()
        {
            if (locationSelector.SelectedLocation == null)
            {
                // -- view the state to unknown ...
                SetSpaceAvailable(null);
            }
            else
            {
                AdjustToSelectedLocationState(locationSelector.SelectedLocation.StateTag);
            }
        }

        /// <summary>
        /// Maps the connector state to available space. Only ConnectedMediumPresent reads free
        /// space from the location; the other three listed states clear it; a state not listed
        /// leaves the shown space and the button as they were.
        /// </summary>
        private void AdjustToSelectedLocationState(ECfmLocationConnectorStateTag stateTag)
        {
            // Hidden first so the warning stays visible only while the current location fails the
            // EDF check below.
            labelLocationWarningText.Visible = false;

            switch (stateTag)
            {
                case ECfmLocationConnectorStateTag.Disconnected:
                    SetSpaceAvailable(null);
                    break;
                case ECfmLocationConnectorStateTag.Connecting:
                    SetSpaceAvailable(null);
                    break;
                case ECfmLocationConnectorStateTag.ConnectedMediumAbsent:
                    SetSpaceAvailable(null);
                    break;
                case ECfmLocationConnectorStateTag.ConnectedMediumPresent:
                    // -- Make sure location contract is capable of EDF reporting.
                    if (this.reportFileType == ECfmReportFileType.European_Data_Format)
                    {
                        CfmLocationInfo locInfo = ((ICfmLocationFunctionality)locationSelector.SelectedLocation).GetLocationInfo();

                        // EDF export needs contract version 1 or higher; older locations show the
                        // warning and keep the export button disabled.
                        if (locInfo.ContractVersion < 1) // version 1 is contract with same capabilities as legacy service
                        {
                            labelLocationWarningText.Text = Resources.ReportFile_Location_EdfNotSupported;
                            labelLocationWarningText.Visible = true;
                            SetSpaceAvailable(null);
                            return;
                        }
                    }

                    // Free space as reported by the location; SetSpaceAvailable then re-evaluates
                    // the Export button against the planned size.
                    SetSpaceAvailable(((ICfmLocationFunctionality)locationSelector.SelectedLocation).GetFreeSpaceBytes());
                    break;
            }
        }

        /// <summary>
        /// Sums the planning-pass sizes of the selected rows for the current format. Rows whose Tag
        /// is not a stream are ignored. It returns 0 when nothing usable is selected or when
        /// planning throws, and a total of 0 keeps Export disabled.
        /// </summary>
        private long CalculateSpaceRequired()
        {
            List<CfmReportDataStream> dataStreamList = null;

            try
            {
                ListView.SelectedListViewItemCollection selectedItems = listView.SelectedItems;

                if (selectedItems == null || selectedItems.Count == 0)
                    return 0;

                dataStreamList = new List<CfmReportDataStream>();

                foreach (ListViewItem item in selectedItems)
                {
                    CfmReportDataStream dataStream = item.Tag as CfmReportDataStream;

                    if (dataStream != null)
                        dataStreamList.Add(dataStream);
                }

                if (dataStreamList.Count == 0)
                    return 0;

                switch (this.reportFileType)
                {
                    case ECfmReportFileType.European_Data_Format:
                        return CalculateSpaceRequiredEdf(dataStreamList);
                    case ECfmReportFileType.CSV:
                        return CalculateSpaceRequiredCsv(dataStreamList);
                    default:
                        // Only CSV and EDF are handled; any other format asserts and reports that
                        // no space is needed.
                        Trace.Assert(false);
                        return 0;
                }
            }
            catch (Exception e)
            {
                log.ErrorException("CalculateSpaceRequired for report export, exception thrown while exporting continous stream.", e);
            }

            return 0;
        }

        /// <summary>
        /// Runs the whole export synchronously on the UI thread. The location picker and Export
        /// button are disabled while it runs, because progress updates pump UI events that could
        /// otherwise start a second export or switch the target location midway.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (!CanExport())
                return;

            // Also serves as the shared file timestamp for all files of this export;
            // SaveDataToLocation writes nothing when it is null.
            exportStartTime = DateTime.Now;
            // Cleared here so a cancel from an earlier export does not stop this one.
            exportCancelled = false;
            locationSelector.Enabled = false;
            buttonExport.Enabled = false;
            // The OK button is labelled Cancel during the export and restored afterwards;
            // OkOrCancelButton_Click decides its meaning from exportStartTime.
            string okButtonOriginalText = okOrCancelButton.Text;
            okOrCancelButton.Text = Resources.ReportFile_ButtonTextCancel;

            // Clears icons and paths left by an earlier export, so only the results of this run
            // show.
            CleanUpListViewItems();

            switch (this.reportFileType)
            {
                case ECfmReportFileType.European_Data_Format:
                    ExportToFilesEdf();
                    break;
                case ECfmReportFileType.CSV:
                    ExportToFilesCsv();
                    break;
                default:
                    Trace.Assert(false);
                    break;
            }

            // Clearing exportStartTime ends the export state: later writes are refused, and the
            // button closes the tab again.
            exportStartTime = null;
            locationSelector.Enabled = true;
            buttonExport.Enabled = true;
            okOrCancelButton.Text = okButtonOriginalText;
        }

        /// <summary>
        /// Any selection change plans and totals again. Plans are cached on the stream objects, so
        /// only streams not yet planned cost work.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSpaceRequired();
        }

        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            // During an export the button acts as cancel: it sets a flag that the export loops
            // check between samples.
            if (exportStartTime == null)
                base.OkOrCancelButton_Click(sender, e);
            else
                exportCancelled = true;
        }

        /// <summary>
        /// Adds one row per stream, all selected at first, with an empty path cell at SubItems[1]
        /// and no state icon.
        /// </summary>
        private void PopulateListView()
        {
            listView.Items.Clear();

            if (this.dataStreams == null)
                return;

            foreach (CfmReportDataStream dataStream in dataStreams)
            {
                ListViewItem item = new ListViewItem();
                item.Text = dataStream.Description;
                item.SubItems.Add(string.Empty);
                // -1 shows no state image until an export sets 0 or 1.
                item.StateImageIndex = -1;
                item.Tag = dataStream;
                item.Selected = true;

                listView.Items.Add(item);
            }
        }

        /// <summary>
        /// Resets every row, selected or not, to no icon and an empty path.
        /// </summary>
        private void CleanUpListViewItems()
        {
            foreach (ListViewItem item in listView.Items)
            {
                item.StateImageIndex = -1;
                item.SubItems[1].Text = string.Empty;
            }
        }

        /// <summary>
        /// Every change of the available space updates its label and re-evaluates the Export
        /// button.
        /// </summary>
        private void SetSpaceAvailable(long? value)
        {
            this.spaceAvailable = value;
            this.labelSpaceAvailable.Text = CfmSpaceConverter.SpaceToString(this.spaceAvailable, false);

            UpdateExportButton();
        }

        /// <summary>
        /// Plans the current selection again, shows its byte total and re-evaluates Export.
        /// </summary>
        private void UpdateSpaceRequired()
        {
            spaceRequired = CalculateSpaceRequired();
            this.labelSpaceRequired.Text = CfmSpaceConverter.SpaceToString(this.spaceRequired, false);

            UpdateExportButton();
        }

        private void UpdateExportButton()
        {
            buttonExport.Enabled = CanExport();
        }

        /// <summary>
        /// Example: 10 000 000 bytes required need more than 11 048 576 bytes free; with exactly
        /// that much free, Export stays disabled.
        /// </summary>
        private bool CanExport()
        {
            // If GetLocationInfo throws, the location counts as read-only and Export stays
            // disabled.
            bool isNotReadOnly = false;
            if (locationSelector.SelectedLocation != null && locationSelector.SelectedLocation.StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent)
            {
                try
                {
                    CfmLocationInfo locInfo = ((ICfmLocationFunctionality)locationSelector.SelectedLocation).GetLocationInfo();
                    isNotReadOnly = !locInfo.IsMediumReadonly;
                }
                catch { }
            }

            // Requires a connected, writable location, a non-zero requirement and free space
            // exceeding it by more than 1 MB.
            return (locationSelector.SelectedLocation != null &&
                    locationSelector.SelectedLocation.StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent &&
                    spaceRequired.HasValue &&
                    spaceAvailable.HasValue &&
                    spaceRequired > 0 &&
                    spaceRequired + 1048576 < spaceAvailable &&    // require a preventative buffer of 1MB
                    isNotReadOnly);
        }

        /// <summary>
        /// Prepares the per-stream bar for maxPos steps, which are rows, events or records
        /// depending on the caller, and shows the stream description above it.
        /// </summary>
        private void SetupStreamProgressBar(int maxPos, string description)
        {
            progressBarStream.Minimum = 0;
            progressBarStream.Maximum = maxPos;
            progressBarStream.Step = 1;
            progressBarStream.Value = 0;
            progressBarStream.Visible = true;
            labelProgressBarStream.Text = description;
            labelProgressBarStream.Visible = true;
        }

        /// <summary>
        /// Values above Maximum are clamped because ProgressBar.Value throws when set beyond it;
        /// planned counts can be lower than the rows actually written. The DoEvents call then lets
        /// the UI repaint and process a Cancel click, which is the only way exportCancelled changes
        /// during the synchronous export.
        /// </summary>
        private void UpdateStreamProgressBar(int currentPos)
        {
            if (currentPos >= progressBarStream.Maximum)
                progressBarStream.Value = progressBarStream.Maximum;
            else
                progressBarStream.Value = currentPos;

            // -- deal with the other events
            Application.DoEvents();
        }

        /// <summary>
        /// Looks up the list of stored files for one stream in the selected study. It returns the
        /// first StreamsInfo entry whose StreamId matches, or null when the id, controller, regions
        /// or study content is missing or no entry matches.
        /// </summary>
        private CfmDataStreamContentItemInfo GetDataStreamContentItem(string streamId)
        {
            if (string.IsNullOrEmpty(streamId))
                return null;

            if (stateController == null || exportRegions == null || exportRegions.Length == 0)
                return null;

            // Content is requested at the start of the first export region.
            CfmStudyContent studyContent = stateController.GetSelectedStudyContent(new string[] { streamId }, exportRegions[0].StartTimelineSlice.Data.TimeFrame.Start);
            if (studyContent == null)
                return null;

            CfmDataStreamContentItemInfo streamContentItemInfo = null;

            foreach (CfmDataStreamContentItemInfo contentItemInfo in studyContent.StreamsInfo)
            {
                if (contentItemInfo.StreamId == streamId)
                {
                    streamContentItemInfo = contentItemInfo;
                    break;
                }
            }

            return streamContentItemInfo;
        }

        /// <summary>
        /// Loads one stored file of a stream and returns its samples as T[]. It returns null,
        /// logging why, when the file cannot be read, the stream is not a
        /// CfmStreamTemplate&lt;T&gt; for that T, or it holds no data; callers treat null as a
        /// failed stream.
        /// </summary>
        private T[] GetInternalDataOfFile<T>(string streamId, CfmDataStreamFileInfo fileInfo)
        {
            if (string.IsNullOrEmpty(streamId) || fileInfo == null)
                return null;

            if (stateController == null)
                return null;

            CfmDataFrame dataFrame = stateController.GetSelectedStudyDataForFile(streamId, fileInfo);
            if (dataFrame == null)
            {
                log.Error("GetInternalDataOfFile, failed to get data stream for stream ({0}) and file ({1})", streamId, fileInfo.FullFilePath);
                return null;
            }

            // The as-cast yields null when the stored element type differs from T, which is logged
            // below as an unexpected type.
            CfmStreamTemplate<T> dataStream = dataFrame[streamId] as CfmStreamTemplate<T>;
            if (dataStream == null)
            {
                log.Error("GetInternalDataOfFile, data stream from file ({0}) isn't the type we expected.", fileInfo.FullFilePath);
                return null;
            }

            T[] internalData = dataStream.GetInternalData<T>();
            if (internalData == null)
            {
                log.Error("GetInternalDataOfFile, internal data of data stream from file ({0}) is null.", fileInfo.FullFilePath);
                return null;
            }

            return internalData;
        }

        /// <summary>
        /// Sends count bytes of data from startIndex to the picked location. It writes nothing and
        /// returns an empty string unless the location is connected with its medium present and an
        /// export is running; the export start time and the description travel with every chunk.
        /// </summary>
        private string SaveDataToLocation(byte[] data, string description, int startIndex, int count, bool newFile, ECfmReportFileType fileType)
        {
            ICfmLocationConnector currentLocation = locationSelector.SelectedLocation;
            if (currentLocation == null || currentLocation.StateTag != ECfmLocationConnectorStateTag.ConnectedMediumPresent)
                return string.Empty;

            if (exportStartTime == null)
                return string.Empty;

            return ((ICfmLocationFunctionality)currentLocation).SaveReportData(
                exportStartTime.Value,
                data,
                description,
                startIndex,
                count,
                newFile,
                fileType);
        }
        #endregion

        #region Csv
        /// <summary>
        /// Sums the cached CSV sizes, planning any stream whose SpaceRequired is still null. A
        /// stream whose planning fails keeps a null size, adds nothing and is planned again on the
        /// next call. Example: streams of 1 000 and 2 500 bytes give 3 500.
        /// </summary>
        private long CalculateSpaceRequiredCsv(List<CfmReportDataStream> dataStreamList)
        {
            if (dataStreamList == null)
                return 0;

            long totalSpaceRequired = 0;

            foreach (CfmReportDataStream dataStream in dataStreamList)
            {
                // Space figures and file plans are computed once per stream and cached on the
                // stream object.
                if (dataStream.SpaceRequired == null)
                {
                    // Continuous streams are sized from their stored files and sample rate,
                    // discrete streams from their timeline events.
                    if (dataStream is CfmReportContinuousDataStream)
                        CalculateSpaceRequiredContinuousStreamCsv(dataStream as CfmReportContinuousDataStream);
                    else
                        CalculateSpaceRequiredDiscreteStreamCsv(dataStream);
                }

                if (dataStream.SpaceRequired != null)
                    totalSpaceRequired += dataStream.SpaceRequired.Value;
            }

            return totalSpaceRequired;
        }

        #region Export
        /// <summary>
        /// CSV export: the study summary goes first, then each selected stream in list order, each
        /// result shown on its row. The outer bar counts selected streams.
        /// </summary>
        private void ExportToFilesCsv()
        {
            progressBarAll.Minimum = 0;
            progressBarAll.Maximum = listView.SelectedItems.Count;
            progressBarAll.Value = 0;
            progressBarAll.Step = 1;
            progressBarAll.Visible = true;

            try
            {
                // Only an exception here stops the export. A false return from either summary
                // writer, for missing study data, lets the streams export anyway.
                ExportStudyInfoToCsv();

                CfmLocationInfo locInfo = ((ICfmLocationFunctionality)locationSelector.SelectedLocation).GetLocationInfo();
                // Contract version 0 services get only the CSV study summary; newer ones also get
                // the XML version.
                if (locInfo.ContractVersion > 0) // all services have at least version 0
                    ExportStudyInfoToXml(); // do the current (supported) version
            }
            catch (Exception e)
            {
                log.ErrorException("ExportToFilesCsv, Exception thrown trying to export study information", e);
                // Every row, selected or not, is marked failed, and no stream is exported.
                foreach (ListViewItem item in listView.Items)
                    item.StateImageIndex = 1; // failure indicator

                return;
            }

            ListView.SelectedListViewItemCollection selectedItems = listView.SelectedItems;
            // A cancel ends the loop before the next stream; streams not reached keep no icon.
            for (int i = 0; i < selectedItems.Count && !exportCancelled; ++i)
            {
                // Rows were filled from dataStreams in PopulateListView, so each Tag is a stream;
                // a null Tag is skipped.
                CfmReportDataStream dataStream = (CfmReportDataStream)selectedItems[i].Tag;
                if (dataStream == null)
                    continue;

                bool success = false;
                if (dataStream is CfmReportContinuousDataStream)
                {
                    try
                    {
                        // Continuous streams are read as double samples, which must match the
                        // element type of the stored stream.
                        success = ExportContinuousDataStreamCsv<double>(dataStream as CfmReportContinuousDataStream);
                    }
                    catch (Exception e)
                    {
                        log.ErrorException("ExportToFilesCsv, exception thrown while exporting continous stream.", e);
                        success = false;
                    }
                }
                else
                {
                    try
                    {
                        success = ExportDiscreteDataStreamCsv(dataStream);
                    }
                    catch (Exception e)
                    {
                        log.ErrorException("ExportToFilesCsv, exception thrown while exporting discrete stream.", e);
                        success = false;
                    }
                }

                // A stream shows success only if its writer returned true. The path cell then
                // shows FilePath, which holds whatever the first write for that stream returned.
                selectedItems[i].StateImageIndex = success ? 0 : 1; // success : failure indicator
                selectedItems[i].SubItems[1].Text = success ? dataStream.FilePath : string.Empty;

                // The outer bar advances one step per stream, whether it succeeded or not.
                progressBarAll.PerformStep();

                // -- deal with the other events
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Out: spacRequired, numItems
        /// </summary>
        private bool CalculateSpaceRequiredContinuousStreamCsv(CfmReportContinuousDataStream dataStream)
        {
            // Returns false and leaves the stream's cached fields untouched when the stream has no
            // id or no stored files, so the stream stays unplanned.
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId))
                return false;

            string streamId = dataStream.StreamId;
            CfmDataStreamContentItemInfo streamContentItemInfo = GetDataStreamContentItem(streamId);
            if (streamContentItemInfo == null || streamContentItemInfo.StreamFiles == null || streamContentItemInfo.StreamFiles.Length == 0)
                return false;

            // Collects, in file order, each file that overlaps at least one region; the export
            // walks only this list.
            List<CfmReportFileExportInfo> fileExportInfoList = new List<CfmReportFileExportInfo>();
            TimeSpan totalTimeSpan = new TimeSpan(0);
            foreach (CfmDataStreamFileInfo fileInfo in streamContentItemInfo.StreamFiles)
            {
                DateTime fileStart = fileInfo.FileTimeInterval.Start;
                DateTime fileEnd = fileInfo.FileTimeInterval.End;
                bool fileBetweenExportRegion = false;
                // Regions are assumed to be in time order: a file ending before a region cannot
                // overlap any later one.
                for (int i = 0; i < exportRegions.Length; i++)
                {
                    DateTime exportRegionStart = exportRegions[i].StartTimelineSlice.Data.TimeFrame.Start;
                    DateTime exportRegionEnd = exportRegions[i].EndTimelineSlice.Data.TimeFrame.End;
                    // The test uses <=, so a file ending exactly at a region start does not
                    // overlap it.
                    if (fileEnd <= exportRegionStart)
                        break;
                    else if (fileStart >= exportRegionEnd)
                        continue;

                    // Example: a file from 0 to 60 s and a region from 10 to 40 s count 60 − 10 −
                    // 20 = 30 s.
                    TimeSpan timeSpan = fileInfo.FileTimeInterval.Period;
                    // Only the part of the file inside the region counts; time before the region
                    // start and after its end is subtracted.
                    if (fileStart < exportRegionStart)
                    {
                        TimeSpan n = exportRegionStart - fileStart;
                        timeSpan -= n;
                    }
                    if (fileEnd > exportRegionEnd)
                    {
                        TimeSpan n = fileEnd - exportRegionEnd;
                        timeSpan -= n;
                    }
                    totalTimeSpan += timeSpan;
                    fileBetweenExportRegion = true;
                }

                // A file overlapping several regions is still listed once; the export checks it
                // against each region again.
                if (fileBetweenExportRegion)
                    fileExportInfoList.Add(new CfmReportFileExportInfo(fileInfo));
            }

            double frequency = dataStream.Frequency;
            // Rows are estimated from the total overlapping time times the sample rate. Example:
            // 30 s at 256 Hz is 7680 rows.
            int numItems = (int)Math.Ceiling(totalTimeSpan.TotalSeconds * frequency);
            ECfmUnitsOfMeasure units = dataStream.UnitsOfMeasure;
            // The estimate uses the row form most rows take: without date and time in compact
            // mode, with them otherwise.
            bool excludeDateTime = compactContinuousStreams;
            // The byte size of one sample row is measured from a typical formatted row; actual
            // rows can differ slightly in length.
            string continuousStreamDataText = GetContinuousStreamDataText<float>(units, DateTime.Now, -123.45F, excludeDateTime);
            // Example: a compact row of about 10 bytes at 7680 rows plans about 76 800 bytes.
            int continuousStreamDataByteCount = fileEncoding.GetByteCount(continuousStreamDataText);
            // The product is taken as long, so large streams do not overflow int.
            long spaceRequired = (long)numItems * continuousStreamDataByteCount;

            // These three values are what ExportContinuousDataStreamCsv reads: NumberOfItems sizes
            // its progress bar, and FileExportInfoList lists the files to load.
            dataStream.NumberOfItems = numItems;
            dataStream.SpaceRequired = spaceRequired;
            dataStream.FileExportInfoList = fileExportInfoList;

            return true;
        }

        /// <summary>
        /// Counts the discrete events of the stream in every region and sums the bytes of their
        /// formatted CSV rows. It returns false without caching when the controller, data, timeline
        /// or stream container is missing.
        /// </summary>
        private bool CalculateSpaceRequiredDiscreteStreamCsv(CfmReportDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId))
                return false;

            if (stateController == null ||
                stateController.Data == null ||
                stateController.Data.Timeline == null)
                return false;

            string streamId = dataStream.StreamId;
            // The container is found by stream id among the timeline's discrete streams.
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[streamId];
            if (container == null)
                return false;

            long spaceRequired = 0;
            int numItems = 0;
            foreach (CfmReportExportRegion exportRegion in exportRegions)
            {
                // The same region query and filter that ExportDiscreteDataStreamCsv uses, so
                // planned and written events come from the same lists.
                List<CfmDiscreteStreamElementEnvelope> envelopeList =
                    container.FindEventsBetweenTimelineSlices(
                        exportRegion.StartTimelineSlice,
                        exportRegion.EndTimelineSlice,
                        eventEnvelope => (eventEnvelope != null));

                if (envelopeList == null || envelopeList.Count == 0)
                    continue;

                foreach (CfmDiscreteStreamElementEnvelope eventEnvelope in envelopeList)
                {
                    // Each event is sized by the UTF-8 byte count of the row text the export
                    // writes. Example: a 40-character ASCII row counts 40 bytes.
                    string text = GetDiscreteStreamElementText(eventEnvelope);
                    ++numItems;
                    spaceRequired += fileEncoding.GetByteCount(text);
                }
            }
            // NumberOfItems becomes the maximum of the export progress bar. A stream with no
            // events is cached with zero size and is not planned again.
            dataStream.NumberOfItems = numItems;
            dataStream.SpaceRequired = spaceRequired;
            return true;
        }

        /// <summary>
        /// Writes one "Label: value" line per study field into memory and saves it with the
        /// description studyinfo as a new CSV file. It returns false without writing when there is
        /// no controller, data or selected study.
        /// </summary>
        private bool ExportStudyInfoToCsv()
        {
            if (stateController == null || stateController.Data == null)
                return false;

            CfmStudyInfo studyInfo = stateController.Data.SelectedStudyInfo;
            if (studyInfo == null)
                return false;

            // When de-identifying, the copy returned by Copy is written instead of the selected
            // study info; a null copy writes nothing.
            CfmStudyInfo studyInfoToUse = deidentifyPatient ?
                studyInfo.Copy(true, studyInfo.StudyOrigin, true) : studyInfo;

            if (studyInfoToUse == null)
                return false;

            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(ms, fileEncoding))
                {
                    // First and last name share one line, separated by a space; a missing part
                    // leaves an empty slot.
                    string s = string.Format(CultureInfo.InvariantCulture, "{0}: {1} {2}", patientNameLabel, studyInfoToUse.FirstName, studyInfoToUse.LastName);
                    writer.WriteLine(s);

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", recordIdLabel, studyInfoToUse.RecordId);
                    writer.WriteLine(s);

                    DateTime? dobUtc = studyInfoToUse.DateOfBirthUtc;
                    DateTime? tobUtc = studyInfoToUse.TimeOfBirthUtc;
                    string dobAndTobOutput = string.Empty;
                    // Date and time of birth are handled separately. Both present give date and
                    // local time; a date alone is printed as stored, with no time-zone conversion;
                    // a time alone is printed as local time; neither leaves the value empty.
                    if (dobUtc != null && tobUtc != null)
                    {
                        // Combines the date of birth with the time of birth before converting to
                        // local time, so the time part drives the conversion.
                        DateTime dateAndTimeLocal = new DateTime(dobUtc.Value.Year, dobUtc.Value.Month, dobUtc.Value.Day, tobUtc.Value.Hour, tobUtc.Value.Minute, tobUtc.Value.Second, tobUtc.Value.Millisecond);
                        // The combined value has an unspecified kind, which ToLocalTime treats as
                        // UTC.
                        dateAndTimeLocal = dateAndTimeLocal.ToLocalTime();
                        // The yyy pattern prints at least three year digits, so four-digit years
                        // print in full; the month is the invariant three-letter abbreviation.
                        dobAndTobOutput = string.Format(CultureInfo.InvariantCulture, "{0:dd-MMM-yyy HH:mm:ss}", dateAndTimeLocal);
                    }
                    else if (dobUtc != null)
                        dobAndTobOutput = string.Format(CultureInfo.InvariantCulture, "{0:dd-MMM-yyy}", dobUtc.Value);
                    else if (tobUtc != null)
                    {
                        DateTime dateAndTimeLocal = tobUtc.Value.ToLocalTime();
                        dobAndTobOutput = string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss}", dateAndTimeLocal);
                    }

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", dateOfBirthLabel, dobAndTobOutput);
                    writer.WriteLine(s);

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", currentWeightLabel, studyInfoToUse.WeightCurrent);
                    writer.WriteLine(s);

                    // Gender is matched against Male ignoring case; any other non-empty value
                    // prints Female, and an empty or null gender prints nothing.
                    string gender = String.IsNullOrEmpty(studyInfoToUse.Gender) ? string.Empty :
                        String.Compare(studyInfoToUse.Gender, maleString, true) == 0 ? maleString : femaleString;
                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", genderLabel, gender);
                    writer.WriteLine(s);

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", gestationalAgeLabel, studyInfoToUse.GestationalAge);
                    writer.WriteLine(s);

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", studyIdLabel, studyInfoToUse.StudyId);
                    writer.WriteLine(s);

                    // The session date is the study creation time in local time, printed with
                    // milliseconds.
                    DateTime creationDateLocal = studyInfoToUse.CreationDateTimeUtc.ToLocalTime();
                    s = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0}: {1} {2}",
                        sessionDateLabel,
                        creationDateLocal.ToString("dd-MMM-yyy", CultureInfo.InvariantCulture),
                        creationDateLocal.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
                    writer.WriteLine(s);

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", clinicianInitialsLabel, studyInfoToUse.ClinicianInitials);
                    writer.WriteLine(s);

                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", commentLabel, studyInfoToUse.Comment);
                    writer.WriteLine(s);

                    // The zone's standard name is printed with its base offset. Example: a base
                    // offset of +5:30 gives GMT+05:30.
                    TimeZoneInfo localZone = TimeZoneInfo.Local;
                    TimeSpan baseOffset = localZone.BaseUtcOffset;
                    // The sign is '-' for a zero offset as well, so UTC prints as GMT-00:00; only
                    // the standard offset is shown, not daylight saving.
                    string formattedOffset = string.Format(
                        CultureInfo.InvariantCulture,
                        "GMT{0}{1:00}:{2:00}",
                        (baseOffset > TimeSpan.Zero) ? '+' : '-', Math.Abs(baseOffset.Hours), Math.Abs(baseOffset.Minutes));
                    s = string.Format(CultureInfo.InvariantCulture, "{0}: {1} ({2})", timeZoneLabel, localZone.StandardName, formattedOffset);
                    writer.WriteLine(s);

                    // Flush pushes buffered characters into the MemoryStream, so ms.Position
                    // counts all of them before the save.
                    writer.Flush();

                    // Sends only the written bytes; GetBuffer can be larger than the content.
                    SaveDataToLocation(ms.GetBuffer(), "studyinfo", 0, (int)ms.Position, true, ECfmReportFileType.CSV);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes one CSV file for a continuous stream: the header line, then one row per sample of
        /// each planned file inside each region, appending to the location every 2000 rows. It
        /// returns true only when every needed file loaded and nothing was cancelled.
        /// </summary>
        private bool ExportContinuousDataStreamCsv<T>(CfmReportContinuousDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId) || dataStream.FileExportInfoList == null)
                return false;

            // The bar runs over the planned row count.
            SetupStreamProgressBar(dataStream.NumberOfItems, dataStream.Description);

            int samplesExported = 0;
            string streamId = dataStream.StreamId;

            bool exportFailure = false;

            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(ms, fileEncoding))
                {
                    // AutoFlush makes every write reach the MemoryStream at once, so ms.Position
                    // and the buffer are current whenever a chunk is saved.
                    writer.AutoFlush = true;
                    // -- write header
                    string continuousStreamHeader = GetContinuousStreamFileHeader(dataStream);
                    // The UTF-8 encoding writes its byte-order mark before the header, because the
                    // stream is at position 0, so the file starts with it; no further mark is
                    // written after rewinding.
                    writer.WriteLine(continuousStreamHeader);

                    // Writing with newFile true creates the file and returns its path; later
                    // writes append.
                    dataStream.FilePath = SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, true, ECfmReportFileType.CSV);
                    // Rewinding lets the next rows overwrite the sent header. Only the bytes up to
                    // ms.Position are ever sent, so old bytes beyond it are never written again.
                    ms.Seek(0, SeekOrigin.Begin);

                    double frequency = dataStream.Frequency;
                    // Spacing of samples in milliseconds. Example: 256 Hz gives 3.90625 ms.
                    double bufferDurationMilliseconds = 1000.0 / frequency;
                    ECfmUnitsOfMeasure units = dataStream.UnitsOfMeasure;
                    foreach (CfmReportFileExportInfo fileExportInfo in dataStream.FileExportInfoList)
                    {
                        CfmDataStreamFileInfo fileInfo = fileExportInfo.FileInfo;

                        DateTime fileStart = fileInfo.FileTimeInterval.Start;
                        DateTime fileEnd = fileInfo.FileTimeInterval.End;
                        // Loaded only when a region overlaps the file, and only once per file even
                        // if several regions use it.
                        T[] internalData = null;

                        for (int i = 0; i < exportRegions.Length && !exportCancelled; ++i)
                        {
                            DateTime exportRegionStart = exportRegions[i].StartTimelineSlice.Data.TimeFrame.Start;
                            DateTime exportRegionEnd = exportRegions[i].EndTimelineSlice.Data.TimeFrame.End;
                            // These comparisons use < and >, unlike the <= and >= of the planning
                            // pass, so a file touching a region boundary is still visited; its
                            // rows are then limited by startIndex and the region end.
                            if (fileEnd < exportRegionStart)
                                break;
                            else if (fileStart > exportRegionEnd)
                                continue;

                            if (internalData == null)
                            {
                                internalData = GetInternalDataOfFile<T>(streamId, fileInfo);
                                if (internalData == null)
                                {
                                    log.Error("ExportContinuousDataStreamCsv, internal data of data stream from file ({0}) is null.", fileInfo.FullFilePath);
                                    exportFailure = true;
                                    // A load failure ends the region loop for this file. Later
                                    // files are still processed, the final partial batch is not
                                    // sent, and the stream is reported as failed.
                                    break;
                                }
                            }

                            // Files starting inside the region are written from their first
                            // sample.
                            int startIndex = 0;
                            if (fileStart < exportRegionStart)
                            {
                                TimeSpan x = exportRegionStart - fileStart;
                                // Index of the first sample at or after the region start. Example:
                                // 1.5 s into the file at 256 Hz is index 384.
                                startIndex = (int)Math.Round(frequency * x.TotalSeconds);
                            }

                            for (int j = startIndex; j < internalData.Length && !exportCancelled; ++j)
                            {
                                // Each sample time is the file start plus j sample periods.
                                // Example: j = 512 at 256 Hz is 2000 ms after the file start.
                                DateTime sampleTime = (fileStart + TimeSpan.FromMilliseconds(j * bufferDurationMilliseconds));
                                // Rows after the region end stop this region; the next region
                                // starts again from its own start index in the same data.
                                if (sampleTime > exportRegionEnd)
                                    break;
                                // In compact mode only the first two rows of each region carry
                                // date and time; later rows leave those columns blank.
                                bool excludeDateTime = compactContinuousStreams ? j - startIndex > 1 : false;
                                string data = GetContinuousStreamDataText(units, sampleTime, internalData[j], excludeDateTime);
                                writer.Write(data);
                                ++samplesExported;

                                // Every 2000 rows the buffer is appended to the file and rewound,
                                // keeping memory bounded and letting the UI update.
                                if (samplesExported % 2000 == 0)
                                {
                                    SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, false, ECfmReportFileType.CSV);
                                    ms.Seek(0, SeekOrigin.Begin);
                                    UpdateStreamProgressBar(samplesExported);
                                }
                            }
                        }

                        if (exportCancelled)
                            break;
                    }

                    // The last partial batch is written only when the export finished without
                    // cancel or load failure.
                    if (!exportCancelled && !exportFailure && ms.Position > 0)
                    {
                        SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, false, ECfmReportFileType.CSV);
                        // Sets the bar to the planned count, so it shows completion even when the
                        // written row count differs from the estimate.
                        UpdateStreamProgressBar(dataStream.NumberOfItems);
                    }
                }
            }

            return (!exportFailure && !exportCancelled);
        }

        /// <summary>
        /// Writes one CSV file for a discrete stream: the header, then every event of each region
        /// as one row, appending to the location every 100 rows. It returns false when the stream,
        /// controller, timeline or container is missing, and when cancelled.
        /// </summary>
        private bool ExportDiscreteDataStreamCsv(CfmReportDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId))
                return false;

            if (stateController == null ||
                stateController.Data == null ||
                stateController.Data.Timeline == null)
                return false;

            string streamId = dataStream.StreamId;
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[streamId];
            if (container == null)
                return false;

            // The bar maximum is the event count from CalculateSpaceRequiredDiscreteStreamCsv.
            SetupStreamProgressBar(dataStream.NumberOfItems, dataStream.Description);

            int numItems = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(ms, fileEncoding))
                {
                    writer.AutoFlush = true; // do this in case we stream to an export location

                    // -- write header
                    string discreteStreamHeader = GetDiscreteStreamFileHeader(dataStream.StreamId);
                    writer.WriteLine(discreteStreamHeader);

                    // FilePath keeps what the creating write returned, which is an empty string if
                    // the location was not ready.
                    dataStream.FilePath = SaveDataToLocation(ms.GetBuffer(), dataStream.StreamId, 0, (int)ms.Position, true, ECfmReportFileType.CSV);
                    ms.Seek(0, SeekOrigin.Begin);

                    foreach (CfmReportExportRegion exportRegion in exportRegions)
                    {
                        List<CfmDiscreteStreamElementEnvelope> envelopeList =
                            container.FindEventsBetweenTimelineSlices(
                                exportRegion.StartTimelineSlice,
                                exportRegion.EndTimelineSlice,
                                eventEnvelope => (eventEnvelope != null));

                        if (envelopeList == null || envelopeList.Count == 0)
                            continue;

                        // Events are written from the end of each list back to its start, the same
                        // direction the EDF export uses.
                        for (int i = envelopeList.Count - 1; i >= 0 && !exportCancelled; --i)
                        {
                            CfmDiscreteStreamElementEnvelope eventEnvelope = envelopeList[i];
                            if (eventEnvelope == null)
                                continue;

                            string text = GetDiscreteStreamElementText(eventEnvelope);
                            // Rows with empty text, from envelopes that are neither marker nor
                            // scoring event, are skipped and not counted.
                            if (string.IsNullOrEmpty(text))
                                continue;

                            writer.Write(text);
                            ++numItems;

                            // Flushes every 100 events; the stream rewinds after each save so the
                            // next batch overwrites the buffer.
                            if (numItems % 100 == 0)
                            {
                                SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, false, ECfmReportFileType.CSV);
                                UpdateStreamProgressBar(numItems);
                                ms.Seek(0, SeekOrigin.Begin);
                            }
                        }

                        if (exportCancelled)
                            break;
                    }

                    if (!exportCancelled && ms.Position > 0)
                    {
                        SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, false, ECfmReportFileType.CSV);
                        UpdateStreamProgressBar(numItems);
                    }

                    // The written count must match the planning pass unless cancelled; both skip
                    // the same empty texts.
                    Trace.Assert((numItems == dataStream.NumberOfItems) || exportCancelled);
                }
            }

            return !exportCancelled;
        }

        /// <summary>
        /// Builds the first CSV line: Date and Time column titles and one label column with type,
        /// units, scale, format and stream id. Example: a compact EEG stream gives
        /// Type:EEG|Units:Volt|Scale:1E-07|Format:x|StreamId:&lt;id&gt;, so a hex value times 1e-7
        /// gives volts, and compact impedance values times 100 give ohms. Stream types other than
        /// EEG and IMPEDANCE throw, and the caller marks that stream failed.
        /// </summary>
        private string GetContinuousStreamFileHeader(CfmReportDataStream dataStream)
        {
            double scaleFactor = 1.0;
            // These defaults are always replaced: each case below sets all three values or throws.
            ECfmUnitsOfMeasure units = ECfmUnitsOfMeasure.Microvolt;
            string format = "e4";
            if (compactContinuousStreams)
            {
                switch (dataStream.StreamType)
                {
                    case ECfmReportDataType.EEG:
                        scaleFactor = 1.0e-7;
                        units = ECfmUnitsOfMeasure.Volt;
                        format = "x";
                        break;
                    case ECfmReportDataType.IMPEDANCE:
                        scaleFactor = 100;
                        units = ECfmUnitsOfMeasure.Ohms;
                        format = "x";
                        break;
                    default: throw new Exception("Received an unknown data type for continuous stream header!");
                }

                string headerLabels = string.Format(
                    CultureInfo.InvariantCulture,
                    "Type:{0}|Units:{1}|Scale:{2}|Format:{3}|StreamId:{4}",
                    dataStream.StreamType, units, scaleFactor, format, dataStream.StreamId);
                return string.Format(CultureInfo.InvariantCulture,
                    "{1}{0}{2}{0}{3}",
                    CSV_DELIMITER, Resources.ReportFileHeader_Date, Resources.ReportFileHeader_Time, headerLabels);
            }
            else
            {
                switch (dataStream.StreamType)
                {
                    case ECfmReportDataType.EEG:
                        scaleFactor = 1.0;
                        units = ECfmUnitsOfMeasure.Volt;
                        format = "e4";
                        break;
                    case ECfmReportDataType.IMPEDANCE:
                        scaleFactor = 1.0;
                        units = ECfmUnitsOfMeasure.Ohms;
                        format = "e4";
                        break;
                    default:
                        throw new Exception("Received an unknown data type for continuous stream header!");
                }

                string headerLabels = string.Format(
                    CultureInfo.InvariantCulture,
                    "Type:{0}|Units:{1}|Scale:{2}|Format:{3}|StreamId:{4}",
                    dataStream.StreamType, units, scaleFactor, format, dataStream.StreamId);
                return string.Format(CultureInfo.InvariantCulture,
                    "{1}{0}{2}{0}{3}",
                    CSV_DELIMITER, Resources.ReportFileHeader_Date, Resources.ReportFileHeader_Time, headerLabels);
            }
        }

        /// <summary>
        /// Marker streams get date, time, name and details columns; other discrete streams get
        /// date, time, duration, event type and comment. These match the two row layouts of
        /// GetDiscreteStreamElementText. The id match is exact and case-sensitive.
        /// </summary>
        private string GetDiscreteStreamFileHeader(string streamId)
        {
            if (streamId == "StudyMarkers")
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "{1}{0}{2}{0}{3}{0}{4}",
                    CSV_DELIMITER,
                    Resources.ReportFileHeader_Date,
                    Resources.ReportFileHeader_Time,
                    Resources.ReportFileHeader_MarkerName,
                    Resources.ReportFileHeader_MarkerDetails);
            else
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "{1}{0}{2}{0}{3}{0}{4}{0}{5}",
                    CSV_DELIMITER,
                    Resources.ReportFileHeader_Date,
                    Resources.ReportFileHeader_Time,
                    Resources.ReportfileHeader_Duration,
                    Resources.ReportFileHeader_EventType,
                    Resources.ReportFileHeader_EventComment);
        }

        /// <summary>
        /// Formats one CSV row ending in CRLF: local date, local time with milliseconds, then the
        /// value. With excludeDateTime the first two columns stay empty but their delimiters
        /// remain, so every row has the same column count.
        /// </summary>
        private string GetContinuousStreamDataText<T>(ECfmUnitsOfMeasure units, DateTime sampleTime, T data, bool excludeDateTime)
        {
            string result = string.Empty;

            if (compactContinuousStreams)
            {
                // Compact form stores a 16-bit hex value: volts are clamped to ±3 mV and scaled by
                // 1e7, so 0.001 V becomes 10000 (hex 2710); ohms are clamped to 0..1 MΩ and
                // divided by 100.
                double convertedValue = Convert.ToDouble(data);
                short dataAsShort = 0;
                // The sample is converted to double, then clamped to the range its unit allows
                // before it is cast to a 16-bit value.
                switch (units)
                {
                    case ECfmUnitsOfMeasure.Volt:
                        if (convertedValue > 0.003)
                            dataAsShort = 32767;
                        else if (convertedValue < -0.003)
                            dataAsShort = -32768;
                        else
                            dataAsShort = (short)(1.0e7 * convertedValue);
                        break;

                    // Example: 5000 Ω becomes 50, printed as 32 in hex; anything above 1 MΩ prints
                    // as 7fff.
                    case ECfmUnitsOfMeasure.Ohms:
                        if (convertedValue > 1.0e6)
                            dataAsShort = 32767;
                        else if (convertedValue < 0)
                            dataAsShort = 0;
                        else
                            dataAsShort = (short)(convertedValue / 100.0);
                        break;

                    default:
                        throw new Exception("Unknown units of measure for continuous stream data text!");
                }
                // Negative values print as four hex digits in two's complement. Example: -1 gives
                // ffff.
                string hexValue = string.Format("{0:x}", dataAsShort);

                if (excludeDateTime)
                    result = string.Format(
                        CultureInfo.InvariantCulture,
                        "{1}{0}{2}{0}{3}\r\n",
                        CSV_DELIMITER, "", "", hexValue);
                else
                {
                    // Sample times are converted to local time before formatting, as the discrete
                    // rows are.
                    DateTime sampleTimeLocal = sampleTime.ToLocalTime();
                    result = string.Format(
                        CultureInfo.InvariantCulture,
                        "{1}{0}{2}{0}{3}\r\n",
                        CSV_DELIMITER, sampleTimeLocal.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        sampleTimeLocal.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), hexValue);
                }
            }
            else
            {
                // e4 gives four decimals and a three-digit exponent. Example: -123.45 gives
                // -1.2345e+002 where the current culture uses a dot as separator.
                string exponentialDataStr = string.Format("{0:e4}", data);
                if (excludeDateTime)
                    result = string.Format(
                        CultureInfo.InvariantCulture,
                        "{1}{0}{2}{0}{3}\r\n",
                        CSV_DELIMITER, "", "", exponentialDataStr);
                else
                {
                    DateTime sampleTimeLocal = sampleTime.ToLocalTime();
                    result = string.Format(
                        CultureInfo.InvariantCulture,
                        "{1}{0}{2}{0}{3}\r\n",
                        CSV_DELIMITER, sampleTimeLocal.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        sampleTimeLocal.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), exponentialDataStr);
                }
            }
            return result;
        }

        /// <summary>
        /// Formats one discrete element as a CSV row in local time. Markers give name and details;
        /// scoring events give duration, event text with channels and comment; any other envelope
        /// gives an empty string, which callers skip.
        /// </summary>
        private string GetDiscreteStreamElementText(CfmDiscreteStreamElementEnvelope envelope)
        {
            string result = string.Empty;

            DateTime startTime = envelope.DataRoot.StartTime;
            DateTime startTimeLocal = startTime.ToLocalTime();
            string dateLocal = startTimeLocal.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string timeLocal = startTimeLocal.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);

            CfmDiscreteStreamElementEnvelopeMarker markerEnvelope = envelope as CfmDiscreteStreamElementEnvelopeMarker;
            CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope = envelope as CfmDiscreteStreamElementEnvelopeScoringEvent;
            if (markerEnvelope != null)
            {
                result = string.Format(
                    CultureInfo.InvariantCulture,
                    "{1}{0}{2}{0}{3}{0}{4}\r\n",
                    CSV_DELIMITER, dateLocal, timeLocal, markerEnvelope.Data.MarkerData.Name, markerEnvelope.Data.MarkerData.Details);
            }
            else if (eventEnvelope != null)
            {
                TimeSpan eventDuration = envelope.DataRoot.BufferInterval;
                // The duration prints as days.hh:mm:ss with milliseconds rounded into the seconds.
                // Example: 1 minute 30.6 seconds gives 0.00:01:31.
                string eventDurationString = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}.{1:d2}:{2:d2}:{3:d2}",
                    eventDuration.Days, eventDuration.Hours, eventDuration.Minutes, eventDuration.Seconds + (int)Math.Round(eventDuration.Milliseconds / 1000.0));
                string text = CfmScoringEventSettings.Default.GetEventTextWithChannels(eventEnvelope.Data.EventData);

                result = string.Format(CultureInfo.InvariantCulture, "{1}{0}{2}{0}{3}{0}{4}{0}{5}\r\n", CSV_DELIMITER, dateLocal, timeLocal, eventDurationString, text, eventEnvelope.Data.EventData.Comment);
            }

            return result;
        }
        #endregion
        #endregion

        #region Edf
        #region Calculate Space Required
        /// <summary>
        /// Sums the cached EDF sizes in the same way as the CSV variant, planning streams not yet
        /// planned. A failed plan adds nothing and is tried again on the next call.
        /// </summary>
        private long CalculateSpaceRequiredEdf(List<CfmReportDataStream> dataStreamList)
        {
            if (dataStreamList == null)
                return 0;

            long totalSpaceRequired = 0;
            foreach (CfmReportDataStream dataStream in dataStreamList)
            {
                if (dataStream.SpaceRequired == null)
                {
                    if (dataStream is CfmReportContinuousDataStream)
                        CalculateSpaceRequiredContinuousStreamEdf(dataStream as CfmReportContinuousDataStream);
                    else
                        CalculateSpaceRequiredDiscreteStreamEdf(dataStream);
                }

                if (dataStream.SpaceRequired != null)
                    totalSpaceRequired += dataStream.SpaceRequired.Value;
            }

            return totalSpaceRequired;
        }
        #endregion

        #region Export
        /// <summary>
        /// EDF export: the XML study summary, then one EDF+ file per selected, planned stream. No
        /// CSV summary is written in this mode. The outer bar counts selected streams.
        /// </summary>
        private void ExportToFilesEdf()
        {
            progressBarAll.Minimum = 0;
            progressBarAll.Maximum = listView.SelectedItems.Count;
            progressBarAll.Value = 0;
            progressBarAll.Step = 1;
            progressBarAll.Visible = true;

            try
            {
                ExportStudyInfoToXml(); // do the current (supported) version
            }
            catch (Exception e)
            {
                // Despite the message, the export stops here and every item is marked failed.
                log.ErrorException("ExportToFilesEdf, Exception thrown trying to export study information, export will continue.", e);
                foreach (ListViewItem item in listView.Items)
                    item.StateImageIndex = 1; // failure indicator

                return;
            }

            ListView.SelectedListViewItemCollection selectedItems = listView.SelectedItems;
            for (int i = 0; i < selectedItems.Count && !exportCancelled; ++i)
            {
                CfmReportDataStream dataStream = (CfmReportDataStream)selectedItems[i].Tag;
                // A stream whose planning failed has no SpaceRequired and is skipped, so it gets
                // no success or failure icon.
                if (dataStream == null || !dataStream.SpaceRequired.HasValue)
                    continue;

                bool success = false;
                if (dataStream is CfmReportContinuousDataStream)
                {
                    try
                    {
                        // Any exception leaves success false, so the row shows the failure icon.
                        success = ExportContinuousDataStreamEdf(dataStream as CfmReportContinuousDataStream);
                    }
                    catch (Exception e)
                    {
                        log.ErrorException("ExportToFilesEdf, exception thrown while exporting continous stream.", e);
                    }
                }
                else
                {
                    try
                    {
                        success = ExportDiscreteDataStreamEdf(dataStream);
                    }
                    catch (Exception e)
                    {
                        log.ErrorException("ExportToFilesEdf, exception thrown while exporting discrete stream.", e);
                    }
                }

                // Row result is shown as in the CSV export: icon 0 and the file path on success,
                // icon 1 and an empty cell otherwise.
                selectedItems[i].StateImageIndex = success ? 0 : 1; // success : failure indicator
                selectedItems[i].SubItems[1].Text = success ? dataStream.FilePath : string.Empty;

                progressBarAll.PerformStep();

                // -- deal with the other events
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Plans the EDF file of a continuous stream. For each region it decides which samples of
        /// each stored file are written, how many zero samples follow them, and where each
        /// contiguous section starts, so that every section fills whole data records. It caches
        /// FileStartTime, NumberOfSamplePerDataRecord, NumberOfItems as the record count,
        /// SpaceRequired and FileExportInfoList.
        /// </summary>
        private bool CalculateSpaceRequiredContinuousStreamEdf(CfmReportContinuousDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId))
                return false;

            string streamId = dataStream.StreamId;
            CfmDataStreamContentItemInfo streamContentItemInfo = GetDataStreamContentItem(streamId);
            if (streamContentItemInfo == null || streamContentItemInfo.StreamFiles == null || streamContentItemInfo.StreamFiles.Length == 0)
                return false;

            // A zero or negative configured frequency falls back to the stream's output frequency.
            double frequency = dataStream.Frequency > 0.0 ? dataStream.Frequency : (double)streamContentItemInfo.OutputFrequency;
            // Samples per data record. Example: 256 Hz with a record duration of 1 second gives
            // 256; a fractional product is rounded up.
            int numSamplePerDataRecord = (int)Math.Ceiling(frequency * EDF_DATARECORD_DURATION);

            List<CfmReportFileExportInfo> fileExportInfoList = new List<CfmReportFileExportInfo>();
            // Start of the first section in the whole file. It becomes FileStartTime, the
            // reference for every time-keeping onset.
            DateTime? fileStartTime = null;
            int numDataRecord = 0;
            // Plans, per export region, which slice of each file goes into the EDF file and how
            // many zero samples follow it, so that every contiguous section ends on a whole data
            // record.
            foreach (CfmReportExportRegion exportRegion in exportRegions)
            {
                DateTime exportRegionStart = exportRegion.StartTimelineSlice.Data.TimeFrame.Start;
                DateTime exportRegionEnd = exportRegion.EndTimelineSlice.Data.TimeFrame.End;
                // timeOfLastExportedSample is the end time of the last planned file part.
                // timeOfLastFileEnd is set at each section start to that section's start time, and
                // the record-boundary arithmetic below measures from it.
                DateTime timeOfLastExportedSample = DateTime.MinValue;
                DateTime timeOfLastFileEnd = DateTime.MinValue;
                // Samples planned for the open section, zero fill included; zero means the next
                // file starts a new section.
                int totalSampleExported = 0;
                CfmReportFileExportInfo lastFileExportInfo = null;
                foreach (CfmDataStreamFileInfo fileInfo in streamContentItemInfo.StreamFiles)
                {
                    DateTime fileStart = fileInfo.FileTimeInterval.Start;
                    DateTime fileEnd = fileInfo.FileTimeInterval.End;
                    // Files are assumed to be in time order: files ending before the region are
                    // skipped, and the first file starting after it ends the scan.
                    if (fileEnd <= exportRegionStart)
                        continue;
                    else if (fileStart >= exportRegionEnd)
                        break;

                    // A previous file already contributed samples to the current section; decide
                    // whether this file continues it (small gap filled with zeros) or starts a new
                    // section.
                    if (totalSampleExported > 0)
                    {
                        // Also stays false when the file starts at or before the last exported
                        // sample, so that file continues the section with no fill.
                        bool moveToNextDataRecord = false;

                        if (fileStart > timeOfLastExportedSample)
                        {
                            // Rounds the section's elapsed time up to whole record durations to
                            // find where its last record ends. Example: a section that began at
                            // 10.0 s with the last sample at 12.4 s and 1 s records ends at 13.0
                            // s.
                            double totalSecondsRequired = Math.Ceiling((timeOfLastExportedSample - timeOfLastFileEnd).TotalSeconds / EDF_DATARECORD_DURATION) * EDF_DATARECORD_DURATION;
                            DateTime lastSampleTimeOfLastDataRecord = timeOfLastFileEnd + TimeSpan.FromSeconds(totalSecondsRequired);

                            // -- beyond last record, put the next one off
                            if (fileStart >= lastSampleTimeOfLastDataRecord)
                                moveToNextDataRecord = true;
                            else
                            {
                                // -- fill the gap with zeros for the last dataRecord
                                double numSecond = (fileStart - timeOfLastExportedSample).TotalSeconds;
                                // Gap shorter than the current record: zeros bridge it so the
                                // samples stay time-aligned within the record. Example: a 0.25 s
                                // gap at 256 Hz adds 64 samples.
                                lastFileExportInfo.NumberOfSamplesToFill = (int)Math.Round(numSecond * frequency);
                                totalSampleExported += lastFileExportInfo.NumberOfSamplesToFill;
                            }
                        }

                        // -- fill the last dataRecord if touches the boundary
                        if (moveToNextDataRecord)
                        {
                            // Pads the closed section up to a whole number of records. Example:
                            // 600 samples with 256 per record adds 168 to reach 768, that is 3
                            // records.
                            if ((totalSampleExported % numSamplePerDataRecord) != 0)
                            {
                                lastFileExportInfo.NumberOfSamplesToFill = numSamplePerDataRecord - (totalSampleExported % numSamplePerDataRecord);
                                totalSampleExported += lastFileExportInfo.NumberOfSamplesToFill;
                            }

                            // Whole records of the closed section are added and the counter reset,
                            // so the current file below starts a new section.
                            numDataRecord += totalSampleExported / numSamplePerDataRecord;
                            totalSampleExported = 0;
                        }

                    }

                    // Every overlapping file gets its own entry, even when an earlier region
                    // already listed the same file.
                    lastFileExportInfo = new CfmReportFileExportInfo(fileInfo);
                    fileExportInfoList.Add(lastFileExportInfo);

                    int startIndex = 0;

                    // Only the first file of a section gets a StartIndexTime; export uses its
                    // presence to restart the record clock.
                    if (totalSampleExported == 0) // start of the dataRecord
                    {
                        if (fileStart < exportRegionStart)
                        {
                            double x = (exportRegionStart - fileStart).TotalSeconds;
                            // Skips the samples before the region start. Example: 2.5 s into the
                            // file at 256 Hz skips 640 samples.
                            startIndex = (int)Math.Round(x * frequency);

                            timeOfLastFileEnd = exportRegionStart;
                        }
                        else
                            timeOfLastFileEnd = fileStart;

                        // Only the first section of the first region with data sets the file start
                        // time.
                        if (fileStartTime == null)
                            fileStartTime = timeOfLastFileEnd;

                        lastFileExportInfo.StartIndexTime = timeOfLastFileEnd;
                    }
                    // The file part ends at whichever comes first, the file end or the region end.
                    if (fileEnd < exportRegionEnd)
                        timeOfLastExportedSample = fileEnd;
                    else
                        timeOfLastExportedSample = exportRegionEnd;

                    // Example: a file starting at 8 s, cut at the region start of 10 s and ending
                    // at 40 s at 256 Hz has startIndex 512 and round(32 × 256) − 512 = 7680
                    // samples.
                    TimeSpan timeSpan = timeOfLastExportedSample - fileStart;
                    // Counts samples from the file start to the last exported instant, minus the
                    // skipped leading samples, rounding to the nearest sample.
                    int numSample = (int)Math.Round(timeSpan.TotalSeconds * frequency) - startIndex;
                    lastFileExportInfo.StartIndex = startIndex;
                    lastFileExportInfo.NumberOfSamples = numSample;
                    totalSampleExported += lastFileExportInfo.NumberOfSamples;
                }

                // Closes the region's last section with the same whole-record padding.
                if (totalSampleExported > 0)
                {
                    if ((totalSampleExported % numSamplePerDataRecord) != 0)
                    {
                        lastFileExportInfo.NumberOfSamplesToFill = numSamplePerDataRecord - (totalSampleExported % numSamplePerDataRecord);
                        totalSampleExported += lastFileExportInfo.NumberOfSamplesToFill;
                    }

                    numDataRecord += totalSampleExported / numSamplePerDataRecord;
                }
            }

            // Two bytes per sample for the signal and for the 20-sample annotation channel in
            // every record. Example: 10 records of 256 samples need 2 * 10 * 276 = 5520 bytes plus
            // the header.
            long samplesSizeBytes = 2 * numDataRecord * (numSamplePerDataRecord + EDF_TIMEKEEPING_ANNOTATION_SAMPLE_NUMBER);
            // Header for two signals, the annotation signal and the data signal, which is 768
            // bytes.
            int headerRecordSize = CalculateEdfHeaderRecorderSize(2);            // signal label, signal type
            long spaceRequired = samplesSizeBytes + headerRecordSize;

            // With no overlapping file, FileStartTime falls back to the first region start and the
            // plan has zero records.
            dataStream.FileStartTime = fileStartTime != null ? fileStartTime.Value : exportRegions[0].StartTimelineSlice.Data.TimeFrame.Start;
            dataStream.NumberOfSamplePerDataRecord = numSamplePerDataRecord;
            dataStream.NumberOfItems = numDataRecord;
            dataStream.SpaceRequired = spaceRequired;
            dataStream.FileExportInfoList = fileExportInfoList;

            #region debug
            // Self-check of the plan: logs each section's time span and asserts that sections are
            // whole records and that start indices and fills agree with file times; it changes no
            // data.
            List<DateTime> dateTimeList = new List<DateTime>();
            DateTime lastTime = DateTime.MinValue;
            int numTotalSamples = 0;
            for (int i = 0; i < fileExportInfoList.Count; ++i)
            {
                CfmReportFileExportInfo fileExportInfo = fileExportInfoList[i];
                if (fileExportInfo.StartIndexTime != null)
                {
                    if (numTotalSamples > 0)
                    {
                        Trace.Assert((numTotalSamples % numSamplePerDataRecord) == 0);
                        DateTime endTime = lastTime + TimeSpan.FromSeconds((numTotalSamples / numSamplePerDataRecord) * EDF_DATARECORD_DURATION);
                        dateTimeList.Add(lastTime);
                        dateTimeList.Add(endTime);
                        log.Trace("data section from: {0} to {1}, numSamplesInSection{2}", lastTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), endTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), numTotalSamples);
                        numTotalSamples = 0;
                    }

                    lastTime = (DateTime)fileExportInfo.StartIndexTime;
                    if (fileExportInfo.StartIndex > 0)
                    {
                        // Verify early.
                        TimeSpan ts = lastTime - fileExportInfo.FileInfo.FileTimeInterval.Start;
                        Trace.Assert(fileExportInfo.StartIndex == Math.Round(ts.TotalSeconds * dataStream.Frequency));
                    }
                }
                else
                {
                    Trace.Assert(fileExportInfo.StartIndex == 0);
                }

                if (fileExportInfo.NumberOfSamplesToFill > 0 && i < fileExportInfoList.Count - 1)
                {
                    CfmReportFileExportInfo nextFileExportInfo = fileExportInfoList[i + 1];
                    if (nextFileExportInfo.StartIndexTime == null)
                    {
                        TimeSpan ts = nextFileExportInfo.FileInfo.FileTimeInterval.Start - fileExportInfo.FileInfo.FileTimeInterval.End;
                        Trace.Assert(fileExportInfo.NumberOfSamplesToFill == Math.Round(ts.TotalSeconds * dataStream.Frequency));
                    }
                }
                int numSamples = fileExportInfo.NumberOfSamples + fileExportInfo.NumberOfSamplesToFill;
                numTotalSamples += numSamples;
                if (i == fileExportInfoList.Count - 1)
                {
                    Trace.Assert((numTotalSamples % numSamplePerDataRecord) == 0);
                    DateTime endTime = lastTime + TimeSpan.FromSeconds((numTotalSamples / numSamplePerDataRecord) * EDF_DATARECORD_DURATION);
                    dateTimeList.Add(lastTime);
                    dateTimeList.Add(endTime);
                    log.Trace("streamId: {3}, data section from: {0} to {1}, numSamplesInSection = {2}",
                        lastTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture),
                        endTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture),
                        numTotalSamples,
                        streamId);
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Plans the single-record EDF file of a discrete stream: the bytes of one time-keeping TAL
        /// plus one TAL per event, rounded up to even. Example: the TAL "+0" is 5 bytes, a marker
        /// of 5 text bytes at 1.5 s is 12, and a scoring event of 5 text bytes at 1.5 s lasting
        /// 2.25 s is 17; 34 bytes make 17 samples and the file needs 34 + 512 = 546 bytes.
        /// </summary>
        private bool CalculateSpaceRequiredDiscreteStreamEdf(CfmReportDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId))
                return false;

            if (stateController == null ||
                stateController.Data == null ||
                stateController.Data.Timeline == null)
                return false;

            string streamId = dataStream.StreamId;
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[streamId];
            if (container == null)
                return false;

            int numSamples = 0;
            int numItems = 0;
            // Time of the first event of the first region that has events; every onset in the file
            // is measured from it.
            DateTime? fileStartTime = null;
            foreach (CfmReportExportRegion exportRegion in exportRegions)
            {
                List<CfmDiscreteStreamElementEnvelope> envelopeList =
                    container.FindEventsBetweenTimelineSlices(
                        exportRegion.StartTimelineSlice,
                        exportRegion.EndTimelineSlice,
                        eventEnvelope => (eventEnvelope != null));

                if (envelopeList == null || envelopeList.Count == 0)
                    continue;

                if (fileStartTime == null)
                {
                    // The envelope list is read from its last element as the earliest event,
                    // matching the reverse iteration used when exporting.
                    fileStartTime = envelopeList[envelopeList.Count - 1].DataRoot.StartTime;
                    // A length of -1 sizes the annotation to fit exactly, which is how the export
                    // writes it too, so sizes agree.
                    byte[] timeKeepingAnnotation = GetEdfTimeKeepingAnnotation(fileStartTime.Value, fileStartTime.Value, -1);

                    numSamples += timeKeepingAnnotation.Length;
                }

                foreach (CfmDiscreteStreamElementEnvelope eventEnvelope in envelopeList)
                {
                    // A null TAL, from an element with no text, is neither counted nor sized, as
                    // in the export.
                    byte[] data = GetDiscreteStreamElementTAL(fileStartTime.Value, eventEnvelope);
                    if (data != null)
                    {
                        numSamples += data.Length;
                        ++numItems;
                    }
                }
            }

            // EDF samples are 2 bytes, so the annotation byte count is rounded up to even; half of
            // it becomes the sample count of the single data record.
            numSamples = (numSamples % 2 == 0) ? numSamples : numSamples + 1;
            // Header for the annotation signal only, which is 512 bytes.
            int headerRecordSize = CalculateEdfHeaderRecorderSize(1);     // signalLabel, samples, data
            int spaceRequired = numSamples + headerRecordSize;

            // NumberOfItems counts only events that have a TAL; the export pads its last batch
            // when it reaches this count.
            dataStream.NumberOfItems = numItems;
            dataStream.FileStartTime = fileStartTime != null ? (DateTime)fileStartTime : exportRegions[0].StartTimelineSlice.Data.TimeFrame.Start;
            dataStream.NumberOfSamplePerDataRecord = numSamples / 2;
            dataStream.SpaceRequired = (long)spaceRequired;

            return true;
        }

        /// <summary>
        /// Writes the study summary as XML: a StudyInfo root with PatientName (FirstName,
        /// LastName), RecordId, DateOfBirth and SessionDate split into Year to Millisecond
        /// children, then weight, gender, gestational age, study id, clinician initials, comment
        /// and time zone. It is saved as a new XML file with the description studyinfo and returns
        /// false without writing when study data is missing.
        /// </summary>
        private bool ExportStudyInfoToXml()
        {
            if (stateController == null || stateController.Data == null)
                return false;

            CfmStudyInfo studyInfo = stateController.Data.SelectedStudyInfo;
            if (studyInfo == null)
                return false;

            CfmStudyInfo studyInfoToUse = deidentifyPatient ? studyInfo.Copy(true, studyInfo.StudyOrigin, true) : studyInfo;
            if (studyInfoToUse == null)
                return false;

            using (MemoryStream ms = new MemoryStream())
            {
                // A null encoding makes XmlTextWriter write UTF-8.
                using (XmlTextWriter writer = new XmlTextWriter(ms, null))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement(studyInfoLabel);

                    writer.WriteStartElement(patientNameLabel);
                    writer.WriteElementString(firstNameLabel, studyInfoToUse.FirstName);
                    writer.WriteElementString(lastNameLabel, studyInfoToUse.LastName);
                    writer.WriteEndElement();

                    writer.WriteElementString(recordIdLabel, studyInfoToUse.RecordId);

                    DateTime? dobUtc = studyInfoToUse.DateOfBirthUtc;
                    DateTime? tobUtc = studyInfoToUse.TimeOfBirthUtc;
                    DateTime? dateOfBirth = null;
                    // dobPart records which parts of dateOfBirth are meaningful, and
                    // WriteDateTimeXmlNode leaves the others empty. A date alone keeps the stored
                    // date with no local conversion; a time alone, or a combined date and time, is
                    // converted to local time.
                    ECfmDateTimePart dobPart = ECfmDateTimePart.None;
                    if (dobUtc != null && tobUtc != null)
                    {
                        DateTime tobTemp = new DateTime(dobUtc.Value.Year, dobUtc.Value.Month, dobUtc.Value.Day, tobUtc.Value.Hour, tobUtc.Value.Minute, tobUtc.Value.Second, tobUtc.Value.Millisecond);
                        // The combined value has an unspecified kind, which ToLocalTime treats as
                        // UTC.
                        dateOfBirth = tobTemp.ToLocalTime();
                        dobPart = ECfmDateTimePart.All;
                    }
                    else if (dobUtc != null)
                    {
                        dateOfBirth = dobUtc.Value;
                        dobPart = ECfmDateTimePart.Date;
                    }
                    else if (tobUtc != null)
                    {
                        dateOfBirth = tobUtc.Value.ToLocalTime();
                        dobPart = ECfmDateTimePart.Time;
                    }
                    // With no date or time of birth, dateOfBirth is null and DateOfBirth is
                    // written as an empty element.
                    WriteDateTimeXmlNode(writer, dateOfBirthLabel, dateOfBirth, dobPart);

                    writer.WriteElementString(currentWeightLabel, studyInfoToUse.WeightCurrent);

                    // Same gender rule as the CSV summary: Male ignoring case, Female for any
                    // other non-empty value, empty otherwise.
                    string gender = String.IsNullOrEmpty(studyInfoToUse.Gender) ? string.Empty :
                        String.Compare(studyInfoToUse.Gender, maleString, true) == 0 ? maleString : femaleString;
                    writer.WriteElementString(genderLabel, gender);
                    writer.WriteElementString(gestationalAgeLabel, studyInfoToUse.GestationalAge);
                    writer.WriteElementString(studyIdLabel, studyInfoToUse.StudyId);

                    DateTime creationDateLocal = studyInfoToUse.CreationDateTimeUtc.ToLocalTime();
                    // The session date always has every part filled.
                    WriteDateTimeXmlNode(writer, sessionDateLabel, creationDateLocal, ECfmDateTimePart.All);

                    writer.WriteElementString(clinicianInitialsLabel, studyInfoToUse.ClinicianInitials);
                    writer.WriteElementString(commentLabel, studyInfoToUse.Comment);

                    TimeZoneInfo localZone = TimeZoneInfo.Local;
                    TimeSpan baseOffset = localZone.BaseUtcOffset;
                    // Same GMT offset text as the CSV summary, built from the base offset only.
                    string formattedOffset = string.Format(
                        CultureInfo.InvariantCulture,
                        "GMT{0}{1:00}:{2:00}",
                        (baseOffset > TimeSpan.Zero) ? '+' : '-', Math.Abs(baseOffset.Hours), Math.Abs(baseOffset.Minutes));
                    string tzInfo = string.Format(CultureInfo.InvariantCulture, "{0} ({1})", localZone.StandardName, formattedOffset);
                    writer.WriteElementString(timeZoneLabel, tzInfo);

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    // Flush pushes the XML into the MemoryStream, so ms.Position covers all of it
                    // before the save.
                    writer.Flush();

                    SaveDataToLocation(ms.GetBuffer(), "studyinfo", 0, (int)ms.Position, true, ECfmReportFileType.XML);
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the EDF+ file of a continuous stream from its plan: the header, then for each
        /// planned file its selected samples plus zero fill as 16-bit values, sending every full
        /// data record together with its time-keeping annotation. It returns true only if every
        /// file loaded and nothing was cancelled.
        /// </summary>
        private bool ExportContinuousDataStreamEdf(CfmReportContinuousDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId) || dataStream.FileExportInfoList == null)
                return false;

            // The bar runs over the planned record count and advances once per record.
            SetupStreamProgressBar(dataStream.NumberOfItems, dataStream.Description);

            // Maps the source range onto the full 16-bit digital range: SourceMin lands on -32768
            // and SourceMax on 32767 (65535 steps). Example: SourceMin -0.001, SourceMax 0.001
            // gives a coefficient of 32767500 per unit and an offset of about -0.5, so 0.0 maps to
            // about 0. If SourceMax equals SourceMin the division yields infinity and every sample
            // becomes meaningless.
            double toShortCoefficient = 65535 / (dataStream.SourceMax - dataStream.SourceMin);
            // Offset chosen so that SourceMin * coefficient + offset equals short.MinValue;
            // samples outside the source range wrap around when cast to short instead of
            // saturating.
            double overflowOffset = short.MinValue - toShortCoefficient * dataStream.SourceMin;
            // Samples per record from the plan; the running count is compared with it after every
            // sample.
            double samplePerDataRecord = dataStream.NumberOfSamplePerDataRecord;
            string streamId = dataStream.StreamId;

            bool exportFailure = false;
            int numDataRecords = 0;

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    string header = GetEdfHeaderRecord(dataStream);
                    byte[] headerByte = edfFileEncoding.GetBytes(header);
                    // The ASCII header has one byte per character, so it takes exactly the header
                    // size it declares.
                    writer.Write(headerByte);

                    // The header alone creates the file; every record after it is appended by
                    // ContinuousStreamOneDataRecordDone.
                    dataStream.FilePath = SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, true, ECfmReportFileType.European_Data_Format);
                    ms.Seek(0, SeekOrigin.Begin);

                    // Start time of the record being filled. It is set from StartIndexTime at each
                    // section start and moved on by one record duration after each record.
                    DateTime dataRecordStartTime = DateTime.MinValue;
                    int dataInDataRecord = 0;

                    foreach (CfmReportFileExportInfo fileExportInfo in dataStream.FileExportInfoList)
                    {
                        CfmDataStreamFileInfo fileInfo = fileExportInfo.FileInfo;

                        // Each planned entry loads its file again, so a file listed for two
                        // regions is read twice.
                        double[] internalData = GetInternalDataOfFile<double>(streamId, fileInfo);
                        if (internalData == null)
                        {
                            log.Error("ExportContinuousDataStreamEdf, internal data of data stream from file ({0}) is null.", fileInfo.FullFilePath);
                            exportFailure = true;
                            break;
                        }

                        if (fileExportInfo.StartIndexTime != null)
                        {
                            // A file that starts a new section must begin on a record boundary,
                            // which the planning pass guarantees by padding the previous section.
                            Trace.Assert(dataInDataRecord == 0);

                            dataRecordStartTime = (DateTime)fileExportInfo.StartIndexTime;
                            log.Trace("streamId: {0}, dataRecordStartTime = {1}", streamId, dataRecordStartTime.ToString("HH:mm:ss.fff"));
                        }

                        int startIndex = fileExportInfo.StartIndex;
                        // Only the real samples must lie inside the file's data; the fill part may
                        // run past its end.
                        Trace.Assert((startIndex + fileExportInfo.NumberOfSamples <= internalData.Length));

                        // End of the entry's samples plus its zero fill, which completes a record
                        // or bridges a short gap.
                        int lastIndex = startIndex + fileExportInfo.NumberOfSamples + fileExportInfo.NumberOfSamplesToFill;
                        for (int i = startIndex; i < lastIndex && !exportCancelled; ++i)
                        {
                            short dataValue = 0;
                            // Indices past the end of the file's data are the zero fill from
                            // NumberOfSamplesToFill; they are written as digital 0, not as the
                            // physical minimum.
                            if (i < internalData.Length)
                                dataValue = (short)(internalData[i] * toShortCoefficient + overflowOffset);

                            // BinaryWriter writes each short as two little-endian bytes in two's
                            // complement, the sample layout EDF uses.
                            writer.Write(dataValue);
                            ++dataInDataRecord;

                            // A data record is complete only when exactly
                            // NumberOfSamplePerDataRecord samples have been written; the planning
                            // pass pads every contiguous section to a multiple of this, so the
                            // assert after the loop expects no leftover.
                            if (dataInDataRecord == samplePerDataRecord)
                            {
                                // The buffer holds only this record's samples; the time-keeping
                                // annotation is written ahead of it so each record on disk is
                                // annotation then samples.
                                ContinuousStreamOneDataRecordDone(dataStream, dataRecordStartTime, ms.GetBuffer(), ms.Position);
                                ms.Seek(0, SeekOrigin.Begin);
                                ++numDataRecords;
                                UpdateStreamProgressBar(numDataRecords);

                                // Consecutive records within one contiguous section are exactly
                                // one record duration apart; a new StartIndexTime restarts the
                                // clock after a gap.
                                dataRecordStartTime += TimeSpan.FromSeconds((double)EDF_DATARECORD_DURATION);
                                dataInDataRecord = 0;
                            }
                        }

                        if (exportCancelled)
                            break;
                    }

                    Trace.Assert(dataInDataRecord == 0 || exportFailure || exportCancelled);
                }
            }

            return (!exportFailure && !exportCancelled);
        }

        /// <summary>
        /// Writes the EDF+ file of a discrete stream as one data record of duration zero: the
        /// header, the time-keeping TAL, then one TAL per event, sent every 100 events and padded
        /// with zeros at the end to the planned record size. It returns false when stream data is
        /// missing or the export was cancelled.
        /// </summary>
        private bool ExportDiscreteDataStreamEdf(CfmReportDataStream dataStream)
        {
            if (dataStream == null || string.IsNullOrEmpty(dataStream.StreamId))
                return false;

            if (stateController == null ||
                stateController.Data == null ||
                stateController.Data.Timeline == null)
                return false;

            string streamId = dataStream.StreamId;
            CfmDiscreteStreamElementsTimelineContainer container = stateController.Data.Timeline.DiscreteStreams[streamId];
            if (container == null)
                return false;

            SetupStreamProgressBar(dataStream.NumberOfItems, dataStream.Description);

            int numItemsExported = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                // The writer only writes byte arrays and single bytes, which BinaryWriter copies
                // unchanged, so the encoding passed here does not affect the output.
                using (BinaryWriter writer = new BinaryWriter(ms, fileEncoding))
                {
                    string header = GetEdfHeaderRecord(dataStream);
                    byte[] headerByte = edfFileEncoding.GetBytes(header);
                    writer.Write(headerByte);
                    dataStream.FilePath = SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, true, ECfmReportFileType.European_Data_Format);
                    ms.Seek(0, SeekOrigin.Begin);

                    long totalSamplesWritten = 0;
                    // -- write first element, it will be used as time keeping annotation (see EDF spec.)
                    byte[] timeKeepingAnnotation = GetEdfTimeKeepingAnnotation(dataStream.FileStartTime, dataStream.FileStartTime, -1);
                    writer.Write(timeKeepingAnnotation);
                    foreach (CfmReportExportRegion exportRegion in exportRegions)
                    {
                        List<CfmDiscreteStreamElementEnvelope> envelopeList =
                            container.FindEventsBetweenTimelineSlices(
                                exportRegion.StartTimelineSlice,
                                exportRegion.EndTimelineSlice,
                                eventEnvelope => (eventEnvelope != null));

                        if (envelopeList == null || envelopeList.Count == 0)
                            continue;

                        // -- export item by item from the envelopeList
                        for (int i = envelopeList.Count - 1; i >= 0 && !exportCancelled; --i)
                        {
                            CfmDiscreteStreamElementEnvelope eventEnvelope = envelopeList[i];
                            if (eventEnvelope == null)
                                continue;

                            // Onsets are relative to FileStartTime, the earliest event found by
                            // the planning pass. Example: an event 1.5 s after it gives +1.5.
                            byte[] data = GetDiscreteStreamElementTAL(dataStream.FileStartTime, eventEnvelope);
                            if (data == null)
                                continue;

                            writer.Write(data);
                            ++numItemsExported;

                            // The final batch is padded with zero bytes so the single record is
                            // exactly NumberOfSamplePerDataRecord * 2 bytes, as declared in the
                            // header.
                            if (numItemsExported % 100 == 0 || numItemsExported == dataStream.NumberOfItems)
                            {
                                if (numItemsExported == dataStream.NumberOfItems)
                                {
                                    // Example: 17 planned samples mean 34 bytes, so if 33 bytes
                                    // have been produced in total, one zero byte is added.
                                    while (totalSamplesWritten + ms.Position < dataStream.NumberOfSamplePerDataRecord * 2)
                                        writer.Write((byte)0);
                                }

                                SaveDataToLocation(ms.GetBuffer(), streamId, 0, (int)ms.Position, false, ECfmReportFileType.European_Data_Format);
                                UpdateStreamProgressBar(numItemsExported);
                                // Counts bytes already sent so the padding target covers all
                                // batches, not only the current buffer.
                                totalSamplesWritten += ms.Position;
                                ms.Seek(0, SeekOrigin.Begin);
                            }
                        }

                        if (exportCancelled)
                            break;
                    }

                    Trace.Assert(exportCancelled || (numItemsExported == dataStream.NumberOfItems));
                }
            }

            return !exportCancelled;
        }

        /// <summary>
        /// Builds the EDF+ header text: a 256-character general part, then each per-signal field
        /// once for the annotation signal and, for continuous streams, once more for the data
        /// signal, since EDF groups fields by kind across signals. It returns an empty string when
        /// stream or study data is missing.
        /// </summary>
        private string GetEdfHeaderRecord(CfmReportDataStream dataStream)
        {
            if (dataStream == null)
                return string.Empty;

            if (stateController == null || stateController.Data == null)
                return string.Empty;

            CfmStudyInfo studyInfo = stateController.Data.SelectedStudyInfo;
            if (studyInfo == null)
                return string.Empty;

            CfmStudyInfo studyInfoToUse = deidentifyPatient ? studyInfo.Copy(true, studyInfo.StudyOrigin, true) : studyInfo;
            if (studyInfoToUse == null)
                return string.Empty;

            // The stream kind decides the signal count, the record count and duration, and every
            // per-signal field below.
            bool isContinuous = dataStream is CfmReportContinuousDataStream;
            // Discrete streams have only the annotation signal; continuous streams add the data
            // signal after it.
            int numSignals = isContinuous ? 2 : 1;  // signal Label, signalType
            int size = CalculateEdfHeaderRecorderSize(numSignals);

            // Builds the fixed 256-byte general header followed by 256 bytes per signal; every
            // field is padded or truncated to its exact width.
            StringBuilder hBuf = new StringBuilder(size);
            CultureInfo enUS = CultureInfo.InvariantCulture;

            // -- versioning
            string format = "{0, -8}";
            // Version field: "0" left-aligned in 8 characters.
            string version = string.Format(enUS, format, 0);
            hBuf.Append(version);

            // -- Record identification code and dates
            string recordId = string.IsNullOrEmpty(studyInfoToUse.RecordId) ? "X" : studyInfoToUse.RecordId.Replace(' ', EDF_SPACE_REPLACEMENT_CHAR);
            // Sex is M when the gender matches Male ignoring case, F for any other non-empty
            // value, and X when there is none.
            string gender = string.IsNullOrEmpty(studyInfoToUse.Gender) ? "X" :
                String.Compare(studyInfoToUse.Gender, maleString, true, CultureInfo.InvariantCulture) == 0 ? "M" : "F";
            string dob = studyInfoToUse.DateOfBirthUtc == null ? "X" : studyInfoToUse.DateOfBirthUtc.Value.ToString("dd-MMM-yyyy", enUS);
            // The month abbreviation is upper-cased, so the birth date reads as dd-MMM-yyyy in
            // capitals.
            dob = dob.ToUpper();
            // FirstName and LastName must not be null here; Replace is called on them directly.
            string firstName = studyInfoToUse.FirstName.Replace(' ', EDF_SPACE_REPLACEMENT_CHAR);
            string lastName = studyInfoToUse.LastName.Replace(' ', EDF_SPACE_REPLACEMENT_CHAR);
            string name = "X";
            // With both name parts present they are joined by '_'; with one empty, the other is
            // used alone; with both empty the name stays X.
            if (!String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName))
                name = string.Format(enUS, "{0}{1}{2}", firstName, EDF_SEPARATOR_CHAR, lastName);
            else if (!String.IsNullOrEmpty(firstName) || !String.IsNullOrEmpty(lastName))
                name = firstName + lastName;
            // Patient field: record id, sex, birth date and name, separated by single spaces, with
            // X for missing subfields and '-' for inner spaces. Example: record id "AB 12", male,
            // no birth date, names A and B give "AB-12 M X A_B".
            string recordCode = string.Format(enUS, "{0} {1} {2} {3}", recordId, gender, dob, name);
            // Cut or padded to exactly 80 characters.
            recordCode = PadOrTruncateStringToSpecifiedLength(recordCode, 80);
            hBuf.Append(recordCode);

            // Start date and time in the header are FileStartTime converted to local time.
            DateTime fileStartTimeLocal = dataStream.FileStartTime.ToLocalTime();
            string startDate = fileStartTimeLocal.ToString("dd-MMM-yyyy", enUS);
            startDate = startDate.ToUpper();
            string studyId = string.IsNullOrEmpty(studyInfoToUse.StudyId) ? "X" : studyInfoToUse.StudyId.Replace(' ', EDF_SPACE_REPLACEMENT_CHAR);
            string clinicianInitial = string.IsNullOrEmpty(studyInfoToUse.ClinicianInitials) ? "X" : studyInfoToUse.ClinicianInitials.Replace(' ', EDF_SPACE_REPLACEMENT_CHAR);
            // Recording field: Startdate, the upper-cased start date, study id, clinician initials
            // and device name, with X for missing ones and '-' for inner spaces.
            string recordingCode = string.Format(enUS, "Startdate {0} {1} {2} {3}", startDate, studyId, clinicianInitial, EDF_DEVICE_NAME);
            recordingCode = PadOrTruncateStringToSpecifiedLength(recordingCode, 80);
            hBuf.Append(recordingCode);

            // -- <dd.mm.yy> <hh:mm:ss>
            string startDateShort = fileStartTimeLocal.ToString("dd.MM.yy", enUS);
            // dd.MM.yy and HH.mm.ss are 8 characters each, so padding only guards the width.
            startDateShort = PadOrTruncateStringToSpecifiedLength(startDateShort, 8);
            hBuf.Append(startDateShort);
            string startTimeShort = fileStartTimeLocal.ToString("HH.mm.ss", enUS);
            startTimeShort = PadOrTruncateStringToSpecifiedLength(startTimeShort, 8);
            hBuf.Append(startTimeShort);

            // -- size of header record
            string edfHeaderSize = string.Format(enUS, "{0, -8}", size);
            // Header size in bytes: 512 for discrete streams, 768 for continuous ones.
            hBuf.Append(edfHeaderSize);

            // -- new EDF+ data format
            string edfPlus = PadOrTruncateStringToSpecifiedLength("EDF+D", 44);
            // The 44-character reserved field starts with EDF+D, which marks a discontinuous EDF+
            // file whose records carry their own start times; this lets sections after gaps
            // restart the record clock.
            hBuf.Append(edfPlus);

            // Discrete streams fit in one record with duration 0; continuous streams use the
            // planned record count.
            int numDataRecords = isContinuous ? dataStream.NumberOfItems : 1;  // dataStream.NumberOfItems is num of data records
            string s_numDataRecords = string.Format(enUS, "{0, -8}", numDataRecords);
            hBuf.Append(s_numDataRecords);

            // -- Data record duration
            int dataRecordDuration = isContinuous ? EDF_DATARECORD_DURATION : 0;
            string eegCDuration = string.Format(enUS, "{0, -8}", dataRecordDuration);
            hBuf.Append(eegCDuration);

            // Signal count in 4 characters, which closes the 256-character general part.
            string numSignalsStr = string.Format(enUS, "{0, -4}", numSignals);
            hBuf.Append(numSignalsStr);

            // -- tal format
            string labelTAL = string.Format(enUS, "{0, -16}", "EDF Annotations");
            // "EDF Annotations" is the label EDF+ reserves for the annotation signal; it comes
            // first and the data signal second.
            hBuf.Append(labelTAL);

            if (isContinuous)
            {
                string label = GetContinuousStreamEdfSignalLabel(dataStream);
                labelTAL = string.Format(enUS, "{0, -16}", label);
                hBuf.Append(labelTAL);
            }

            // -- transducer type field. EEG, TAL
            string transducerType = new string(' ', 80);
            hBuf.Append(transducerType);
            if (isContinuous)
                hBuf.Append(transducerType);

            // -- physical dimension, Filter name
            string filterName = new string(' ', 8);
            // First 8-character field after the transducers: blanks for the annotation signal,
            // then the unit of the continuous data signal.
            hBuf.Append(filterName);

            // -- physical minimum
            double physicalMin = -1.0;
            double physicalMax = 1.0;
            if (isContinuous)
            {
                CfmReportContinuousDataStream continuousDataStream = dataStream as CfmReportContinuousDataStream;
                switch (continuousDataStream.UnitsOfMeasure)
                {
                    case ECfmUnitsOfMeasure.Volt:
                        // Source values in volts are shown in microvolts and ohms in kilo-ohms, so
                        // the physical range matches the header unit.
                        filterName = "uV";
                        physicalMin = continuousDataStream.SourceMin * 1.0e6;
                        physicalMax = continuousDataStream.SourceMax * 1.0e6;
                        break;
                    case ECfmUnitsOfMeasure.Ohms:
                        filterName = "KOhms";
                        physicalMin = continuousDataStream.SourceMin / 1.0e3;
                        physicalMax = continuousDataStream.SourceMax / 1.0e3;
                        break;
                    case ECfmUnitsOfMeasure.Celsius:
                        filterName = "degC";
                        physicalMin = continuousDataStream.SourceMin;
                        physicalMax = continuousDataStream.SourceMax;
                        break;
                    default:
                        Trace.Assert(false);
                        filterName = ((ECfmUnitsOfMeasure)continuousDataStream.UnitsOfMeasure).ToString();
                        physicalMin = continuousDataStream.SourceMin;
                        physicalMax = continuousDataStream.SourceMax;
                        break;
                }

                // The unit is cut or padded to 8 characters.
                filterName = PadOrTruncateStringToSpecifiedLength(filterName, 8);
                hBuf.Append(filterName);
            }

            // The annotation channel uses physical -1..1 as fixed values; only the data signal
            // uses the source range converted to the header units.
            string physicalDimension = string.Format(enUS, "{0, -8}", -1);
            hBuf.Append(physicalDimension);
            if (isContinuous)
            {
                // Source range in header units. Example: SourceMin -0.001 V gives -1000 µV.
                physicalDimension = string.Format(enUS, "{0, -8}", physicalMin);
                hBuf.Append(physicalDimension);
            }

            // Physical Maximum:             +1
            string physicalMaximum = string.Format(enUS, "{0, -8}", 1);
            hBuf.Append(physicalMaximum);
            if (isContinuous)
            {
                physicalMaximum = string.Format(enUS, "{0, -8}", physicalMax);
                hBuf.Append(physicalMaximum);
            }

            // Digital Minimum:               -32768
            string digitalMinimum = string.Format(enUS, "{0, -8}", short.MinValue);
            // Both signals use the full short range as digital minimum and maximum, which matches
            // the scaling in ExportContinuousDataStreamEdf.
            hBuf.Append(digitalMinimum);
            if (isContinuous)
                hBuf.Append(digitalMinimum);

            // Digital Maximum:               +32767
            string digitalMaximum = string.Format(enUS, "{0, -8}", short.MaxValue);
            hBuf.Append(digitalMaximum);
            if (isContinuous)
                hBuf.Append(digitalMaximum);

            // -- prefilter, TAL
            string prefilter = new string(' ', 80);
            // Prefilter field: 80 blanks per signal.
            hBuf.Append(prefilter);
            if (isContinuous)
                hBuf.Append(prefilter);

            // -- number of samples
            int numSamples = isContinuous ? EDF_TIMEKEEPING_ANNOTATION_SAMPLE_NUMBER : dataStream.NumberOfSamplePerDataRecord;
            // Annotation samples per record are 20 for continuous streams, and the planned TAL
            // size in samples for discrete ones; the data signal then uses the planned samples per
            // record.
            string numberOfSamples = string.Format(enUS, "{0, -8}", numSamples);
            hBuf.Append(numberOfSamples);
            if (isContinuous)
            {
                numberOfSamples = string.Format(enUS, "{0, -8}", dataStream.NumberOfSamplePerDataRecord);
                hBuf.Append(numberOfSamples);
            }

            // -- reserved
            string reservedEegTal = new string(' ', 32);
            // Reserved field: 32 blanks per signal, which completes 256 characters per signal.
            hBuf.Append(reservedEegTal);
            if (isContinuous)
                hBuf.Append(reservedEegTal);

            return hBuf.ToString();
        }

        /// <summary>
        /// Sends one finished continuous record: first its 40-byte time-keeping TAL with the onset
        /// relative to FileStartTime, then dataBufferLength sample bytes from the buffer, both
        /// appended to the stream's file in that order.
        /// </summary>
        private void ContinuousStreamOneDataRecordDone(CfmReportDataStream dataStream, DateTime dataRecordStartTime, byte[] dataBuffer, long dataBufferLength)
        {
            if (dataStream == null || dataBuffer == null)
                return;

            // -- write time keeping TAL
            byte[] timeKeepingAnnotation = GetEdfTimeKeepingAnnotation(
                dataRecordStartTime,
                dataStream.FileStartTime,
                EDF_TIMEKEEPING_ANNOTATION_SAMPLE_NUMBER * 2);

            SaveDataToLocation(
                timeKeepingAnnotation,
                dataStream.StreamId,
                0,
                timeKeepingAnnotation.Length,
                false,
                ECfmReportFileType.European_Data_Format);

            // -- write data buffer
            SaveDataToLocation(
                dataBuffer,
                dataStream.StreamId,
                0,
                (int)dataBufferLength,
                false,
                ECfmReportFileType.European_Data_Format);
        }

        /// <summary>
        /// Builds a time-keeping TAL: the signed onset in seconds, two DC4 bytes and a NUL;
        /// byteCount fixes the total size. Example: onset 0 with byteCount -1 gives the 5 bytes
        /// "+0", 20, 20, 0; with 40 the same 5 bytes are followed by 35 zero bytes.
        /// </summary>
        private byte[] GetEdfTimeKeepingAnnotation(DateTime dataRecordStartTime, DateTime fileStartTime, int byteCount)
        {
            TimeSpan x = dataRecordStartTime - fileStartTime;
            // Onset relative to the file start with an explicit sign and at most three decimals.
            // Example: 12.5 s gives "+12.5".
            string strOnset = string.Format(CultureInfo.InvariantCulture, "{0}{1:0.###}", ((x.TotalSeconds >= 0) ? '+' : '-'), x.TotalSeconds);
            byte[] onsetByte = edfFileEncoding.GetBytes(strOnset);
            // Byte count -1 means size to fit: onset text plus two DC4 separators and a NUL. A
            // positive count fixes the size; the remaining bytes stay 0, padding the annotation
            // channel of a record.
            int sampleCount = (byteCount > 0) ? byteCount : (onsetByte.Length + 3); // onsetByte + 0x14 + 0x14 + 0x00
            // A fixed size must still hold the onset text and its three terminators.
            Trace.Assert((sampleCount >= onsetByte.Length + 3));
            byte[] data = new byte[sampleCount];
            int n = 0;
            onsetByte.CopyTo(data, n);
            n += onsetByte.Length;
            data[n] = 20; // DC4
            ++n;
            data[n] = 20; // DC4
            ++n;
            data[n] = 0; // NUL
            return data;
        }

        /// <summary>
        /// Builds one TAL for a discrete element: the onset relative to fileStartTime, a duration
        /// for scoring events, then the text. Markers contribute only their name, not their
        /// details. It returns null for envelopes of neither kind and for empty text.
        /// </summary>
        private byte[] GetDiscreteStreamElementTAL(DateTime fileStartTime, CfmDiscreteStreamElementEnvelope envelope)
        {
            if (envelope == null)
                return null;

            CfmDiscreteStreamElementEnvelopeMarker markerEnvelope = envelope as CfmDiscreteStreamElementEnvelopeMarker;
            CfmDiscreteStreamElementEnvelopeScoringEvent eventEnvelope = envelope as CfmDiscreteStreamElementEnvelopeScoringEvent;
            string annotationStr = string.Empty;
            TimeSpan? durationTs = null;

            if (markerEnvelope != null)
            {
                annotationStr = markerEnvelope.Data.MarkerData.Name;
            }
            else if (eventEnvelope != null)
            {
                durationTs = envelope.DataRoot.BufferInterval;
                annotationStr = CfmScoringEventSettings.Default.GetEventTextWithChannels(eventEnvelope.Data.EventData);
            }

            // Elements without a name or text are omitted; callers skip a null result in both
            // counting and export.
            if (string.IsNullOrEmpty(annotationStr))
                return null;

            // Byte counts come from the encoded text, so multi-byte characters are sized
            // correctly.
            byte[] annotationByte = edfAnnotationEncoding.GetBytes(annotationStr);
            // Two bytes for the DC4 after the onset/duration and the DC4 after the text; the NUL
            // is counted with the onset below.
            int totalLength = annotationByte.Length + 2;

            // -- Compute start time
            DateTime eventTime = envelope.DataRoot.StartTime;
            TimeSpan ts = eventTime - fileStartTime;
            // Example: 0.25 s gives "+0.25".
            string strOnset = string.Format(CultureInfo.InvariantCulture, "{0}{1:0.###}", ((ts.TotalSeconds >= 0) ? '+' : '-'), ts.TotalSeconds);
            byte[] onsetByte = edfFileEncoding.GetBytes(strOnset);
            // Onset bytes plus one for the terminating NUL.
            totalLength += onsetByte.Length + 1;

            // -- Compute duration of event
            byte[] durationByte = null;
            if (durationTs != null)
            {
                // The duration has no sign and at most three decimals. Example: 2.25 s gives
                // "2.25".
                string strDuration = string.Format(CultureInfo.InvariantCulture, "{0:0.###}", ((TimeSpan)durationTs).TotalSeconds);
                durationByte = edfFileEncoding.GetBytes(strDuration);
                // Duration bytes plus the NAK that precedes them; only scoring events have a
                // duration.
                totalLength += (durationByte.Length + 1);
            }

            // Sized exactly, so the writes below fill every byte and end on the NUL.
            byte[] data = new byte[totalLength];
            int n = 0;
            onsetByte.CopyTo(data, n);
            n += onsetByte.Length;
            if (durationByte != null)
            {
                // TAL layout: onset, NAK and duration if present, DC4, text, DC4, NUL.
                data[n] = 21; // NAK
                ++n;
                durationByte.CopyTo(data, n);
                n += durationByte.Length;
            }
            data[n] = 20; // DC4
            ++n;
            annotationByte.CopyTo(data, n);
            n += annotationByte.Length;
            data[n] = 20; // DC4
            ++n;
            data[n] = 0; // NUL

            return data;
        }

        /// <summary>
        /// Returns s cut to length or padded on the right with spaces. Example: "EDF+D" at length
        /// 44 becomes EDF+D followed by 39 spaces.
        /// </summary>
        private string PadOrTruncateStringToSpecifiedLength(string s, int length)
        {
            if (s.Length > length)
                return s.Substring(0, length);
            else
                return s.PadRight(length);
        }

        private int CalculateEdfHeaderRecorderSize(int numSignals)
        {
            // EDF header size: 256 bytes plus 256 per signal. Example: two signals give 768.
            return 256 + 256 * numSignals;
        }

        /// <summary>
        /// Maps known stream ids to readable EDF signal labels. Any other id, or any other stream
        /// type, asserts and falls back to the first 16 characters of the id, the width of the
        /// label field.
        /// </summary>
        private string GetContinuousStreamEdfSignalLabel(CfmReportDataStream dataStream)
        {
            switch (dataStream.StreamType)
            {
                case ECfmReportDataType.EEG:
                    if (dataStream.StreamId == "CrossEeg")
                        return "EEG Cross";
                    else if (dataStream.StreamId == "LeftEeg")
                        return "EEG Left";
                    else if (dataStream.StreamId == "RightEeg")
                        return "EEG Right";
                    else
                        Trace.Assert(false);
                    return dataStream.StreamId.Substring(0, Math.Min(16, dataStream.StreamId.Length));
                case ECfmReportDataType.IMPEDANCE:
                    if (dataStream.StreamId == "LogicalImpedanceC4")
                        return "Impedance C4";
                    else if (dataStream.StreamId == "LogicalImpedanceP4")
                        return "Impedance P4";
                    else if (dataStream.StreamId == "LogicalImpedanceP3")
                        return "Impedance P3";
                    else if (dataStream.StreamId == "LogicalImpedanceC3")
                        return "Impedance C3";
                    else
                        Trace.Assert(false);
                    return dataStream.StreamId.Substring(0, Math.Min(16, dataStream.StreamId.Length));
                default:
                    Trace.Assert(false);
                    return dataStream.StreamId.Substring(0, Math.Min(16, dataStream.StreamId.Length));
            }
        }

        /// <summary>
        /// Writes nodeName with Year, Month, Day, Hour, Minute, Second and Millisecond children,
        /// leaving empty those not selected by dateTimePart; a null value gives an empty element.
        /// Example: Date fills only Year, Month and Day.
        /// </summary>
        private static void WriteDateTimeXmlNode(XmlWriter writer, string nodeName, DateTime? value, ECfmDateTimePart dateTimePart)
        {
            writer.WriteStartElement(nodeName);

            if (value != null)
            {
                // Parts not flagged are written as empty elements so the XML always has the same
                // structure.
                writer.WriteElementString("Year", ((dateTimePart & ECfmDateTimePart.Date) != ECfmDateTimePart.None) ? value.Value.Year.ToString() : string.Empty);
                writer.WriteElementString("Month", ((dateTimePart & ECfmDateTimePart.Date) != ECfmDateTimePart.None) ? value.Value.Month.ToString() : string.Empty);
                writer.WriteElementString("Day", ((dateTimePart & ECfmDateTimePart.Date) != ECfmDateTimePart.None) ? value.Value.Day.ToString() : string.Empty);
                writer.WriteElementString("Hour", ((dateTimePart & ECfmDateTimePart.Time) != ECfmDateTimePart.None) ? value.Value.Hour.ToString() : string.Empty);
                writer.WriteElementString("Minute", ((dateTimePart & ECfmDateTimePart.Time) != ECfmDateTimePart.None) ? value.Value.Minute.ToString() : string.Empty);
                writer.WriteElementString("Second", ((dateTimePart & ECfmDateTimePart.Time) != ECfmDateTimePart.None) ? value.Value.Second.ToString() : string.Empty);
                writer.WriteElementString("Millisecond", ((dateTimePart & ECfmDateTimePart.Time) != ECfmDateTimePart.None) ? value.Value.Millisecond.ToString() : string.Empty);
            }

            writer.WriteEndElement();
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removes the handler from the watched connector; otherwise that connector's event
            // keeps a reference to this control after it is disposed.
            if (disposing && oldSelection != null)
            {
                oldSelection.ConnectorStateChanged -= Selection_ConnectorStateChanged;
                oldSelection = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmReportTabExport));
            this.locationSelector = new CfmUI.CustomControls.CfmLocationPicker();
            this.buttonExport = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.progressBarStream = new System.Windows.Forms.ProgressBar();
            this.listView = new CfmUI.CustomControls.CfmListView();
            this.columnHeaderStreamName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFilePath = new System.Windows.Forms.ColumnHeader();
            this.labelSpaceAvailable = new CfmUI.CustomControls.CfmLocationSpaceLabel();
            this.labelSpaceRequired = new CfmUI.CustomControls.CfmLocationSpaceLabel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.labelProgressBarStream = new System.Windows.Forms.Label();
            this.labelLocationWarningText = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelSpaceAvailableText = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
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
            this.buttonsPanel.Controls.Add(this.buttonExport);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonExport, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.labelLocationWarningText);
            this.contentPanel.Controls.Add(label1);
            this.contentPanel.Controls.Add(this.labelSpaceAvailable);
            this.contentPanel.Controls.Add(this.labelProgressBarStream);
            this.contentPanel.Controls.Add(labelSpaceAvailableText);
            this.contentPanel.Controls.Add(this.labelSpaceRequired);
            this.contentPanel.Controls.Add(this.listView);
            this.contentPanel.Controls.Add(this.progressBarAll);
            this.contentPanel.Controls.Add(this.progressBarStream);
            this.contentPanel.Controls.Add(this.locationSelector);
            // 
            // labelSpaceAvailableText
            // 
            resources.ApplyResources(labelSpaceAvailableText, "labelSpaceAvailableText");
            labelSpaceAvailableText.Name = "labelSpaceAvailableText";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // locationSelector
            // 
            this.locationSelector.BackColor = System.Drawing.Color.WhiteSmoke;
            this.locationSelector.ColumnViewMode = CfmUI.CustomControls.CfmLocationPicker.EColumnViewMode.AddressAndServerDescription;
            this.locationSelector.FilterOutAddress = null;
            this.locationSelector.FullRowSelect = true;
            this.locationSelector.HideSelection = false;
            resources.ApplyResources(this.locationSelector, "locationSelector");
            this.locationSelector.Name = "locationSelector";
            this.locationSelector.SelectedAddress = null;
            this.locationSelector.UseCompatibleStateImageBehavior = false;
            this.locationSelector.View = System.Windows.Forms.View.Details;
            // 
            // buttonExport
            // 
            this.buttonExport.BackColor = System.Drawing.Color.Transparent;
            this.buttonExport.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonExport.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonExport.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonExport.FlatAppearance.BorderSize = 0;
            this.buttonExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.TextMaximumFontSize = ((byte)(70));
            this.buttonExport.TextMinimumFontSize = ((byte)(2));
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // progressBarStream
            // 
            resources.ApplyResources(this.progressBarStream, "progressBarStream");
            this.progressBarStream.Name = "progressBarStream";
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStreamName,
            this.columnHeaderFilePath});
            resources.ApplyResources(this.listView, "listView");
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeaderStreamName
            // 
            resources.ApplyResources(this.columnHeaderStreamName, "columnHeaderStreamName");
            // 
            // columnHeaderFilePath
            // 
            resources.ApplyResources(this.columnHeaderFilePath, "columnHeaderFilePath");
            // 
            // labelSpaceAvailable
            // 
            this.labelSpaceAvailable.BackColor = System.Drawing.Color.LightGray;
            this.labelSpaceAvailable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelSpaceAvailable, "labelSpaceAvailable");
            this.labelSpaceAvailable.Name = "labelSpaceAvailable";
            // 
            // labelSpaceRequired
            // 
            this.labelSpaceRequired.BackColor = System.Drawing.Color.LightGray;
            this.labelSpaceRequired.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelSpaceRequired, "labelSpaceRequired");
            this.labelSpaceRequired.Name = "labelSpaceRequired";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // progressBarAll
            // 
            resources.ApplyResources(this.progressBarAll, "progressBarAll");
            this.progressBarAll.Name = "progressBarAll";
            // 
            // labelProgressBarStream
            // 
            resources.ApplyResources(this.labelProgressBarStream, "labelProgressBarStream");
            this.labelProgressBarStream.Name = "labelProgressBarStream";
            // 
            // labelLocationWarningText
            // 
            this.labelLocationWarningText.BackColor = System.Drawing.Color.Black;
            this.labelLocationWarningText.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.labelLocationWarningText, "labelLocationWarningText");
            this.labelLocationWarningText.Name = "labelLocationWarningText";
            // 
            // CfmReportTabExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CfmReportTabExport";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
