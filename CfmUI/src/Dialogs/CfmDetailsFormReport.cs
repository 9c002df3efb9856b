/*
 * Builds report output from the main window's graphs in two ways. The constructor looks up the
 * graph controls by name under the main frame control and applies the stored toggle and checkbox
 * choices. From then on, the snapshot page captures each chosen graph through CfmSnapshot, records
 * text sections in the shared snapshotData, and has snapshotHelper stitch them into the preview
 * bitmap. That bitmap, snapshotData and the slice reference taken at capture time are the state
 * that the save, copy and print handlers pass on, so what they store or send is the last capture.
 * The file page keeps a tree of stream checkboxes in step through paired parent and child updates,
 * and its export handler turns the checked boxes and the chosen region into lists for an export
 * wizard. Both pages write their selections back to the application settings when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CfmUI.Containers;
using CfmUI.DataModel;
using CfmUI.StateMachine;
using CfmUI.Forefront;
using CfmUI.CustomControls;
using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmShared.Streams;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Report panel with two pages: a snapshot page that stitches the chosen graphs and text into
    /// one image for saving, copying or printing, and a file page that picks streams and a time
    /// span for CSV or EDF export.
    /// </summary>
    public class CfmDetailsFormReport : CfmDetailsFormConnected
    {
        /// <summary>
        /// One logger shared by all instances; failed control lookups, the missing-control warning,
        /// unnamed markers and export regions are written to it.
        /// </summary>
        private static NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Names searched for with a recursive Controls.Find under the main frame control; if a
        /// control there is renamed, the matching field below stays null and its graph cannot be
        /// captured.
        /// </summary>
        private class UIControlNames
        {
            public const string markersBarTop = "containersMarkersBarTop";
            public const string timeBarTop = "containersTimeBarTop";
            public const string cfmArea = "containersCfmArea";
            public const string impedanceArea = "containersImpedanceArea";
        }

        /// <summary>
        /// Stream names used twice: StreamExists decides whether each EEG checkbox is enabled, and
        /// buttonExport_Click passes the same name as the stream key of the export entry.
        /// </summary>
        public const string CrossEeg = "CrossEeg";
        public const string LeftEeg = "LeftEeg";
        public const string RightEeg = "RightEeg";

        /// <summary>
        /// Stream names for the four impedance checkboxes, paired by number with checkBoxImpedance1
        /// to checkBoxImpedance4 and their ReportSelect_Impedance settings.
        /// </summary>
        public const string Impedance1 = "LogicalImpedanceC4";
        public const string Impedance2 = "LogicalImpedanceP4";
        public const string Impedance3 = "LogicalImpedanceP3";
        public const string Impedance4 = "LogicalImpedanceC3";

        /// <summary>
        /// Set once by FindControls and not looked up again; any of them can be null if its name
        /// was not found, and the capture methods test for null before using them.
        /// </summary>
        private Control mainControl;
        private Control markersBarTop;
        private Control timeBarTop;
        private Control cfmCfmArea;
        private Control cfmImpedanceArea;

        /// <summary>
        /// Reused for every capture: CreateSnapshot clears and refills it, and the save, copy and
        /// print handlers hand this same instance to the CfmStreamSnapshots they build, so they
        /// carry the sections of the last capture.
        /// </summary>
        private CfmSnapshotData snapshotData = new CfmSnapshotData();
        /// <summary>
        /// Stitches the sections held in snapshotData into one image; OnFormClosed disposes it.
        /// </summary>
        private CfmSnapshotHelper snapshotHelper = new CfmSnapshotHelper();

        private CfmTimeInterval snapshotSliceTimeFrame; // The time frame of the slice which this snapshot is taken from
        private int snapshotSliceId;   // The id of the streem Timelines, not the one in display!
        /// <summary>
        /// Also serves as a flag: checkButton_CheckedChanged regenerates only once this is
        /// non-null, that is, after the first capture.
        /// </summary>
        private Image snapshotBitmap = null;    // meant to be disposed manually

        // The main constructor
        public CfmDetailsFormReport()
        {
            // Designer constructor: it builds the controls but finds no graph controls and loads
            // no settings, unlike the constructor below.
            InitializeComponent();
        }

        // The main constructor
        public CfmDetailsFormReport(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
            // The designer controls must exist before FindControls and the two loaders run,
            // because the loaders set Enabled and Checked on them. Both loaders finish before the
            // first menu button is checked, so any page handling that this triggers sees the
            // stored selections.
            InitializeComponent();
            MainPanelExtendedSize = 156;
            FindControls();
            LoadSnapshotPageSettings();
            LoadFilePageSettings();

            // Set the default selection to the first button
            btnMenu1.Checked = true;
        }


        #region Event
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Both settings groups are saved before base handling. snapshotHelper is disposed here, so
        /// no stitching can be done after the form has closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SaveSnapshotPageSettings();
            snapshotHelper.Dispose();

            SaveFilePageSettings();

            base.OnFormClosed(e);
        }

        /// <summary>
        /// When the selection moves between menu radio buttons, the one losing its check also
        /// raises this event. The snapshot page therefore learns when it is left as well as when it
        /// is entered; the file page reacts only to being selected.
        /// </summary>
        protected override void MainMenuCheckedChanged(object sender, EventArgs e)
        {
            base.MainMenuCheckedChanged(sender, e);

            // Senders that are not radio buttons get the base handling and nothing more.
            RadioButton btn = sender as RadioButton;
            if (btn == null)
                return;

            if (btn == btnMenu1)
            {
                if (btn.Checked)
                    SnapshotPageSelected();
                else
                    SnapshotPageDeselected();
            }
            else if (btn == btnMenu2)
            {
                if (btn.Checked)
                    FilePageSelected();
            }
        }

        /// <summary>
        /// Expanding the panel brings back the preview keyboard page only while the snapshot page
        /// is the selected page.
        /// </summary>
        protected override void OnExpanded()
        {
            base.OnExpanded();

            if (MultiPaneControlMenu.SelectedPage == panelbtnMenu1)
                ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_PREVIEW);
        }
        #endregion


        #region Snapshot
        /// <summary>
        /// Opening the page retakes the snapshot every time, so the preview matches the graphs as
        /// they are at that moment.
        /// </summary>
        private void SnapshotPageSelected()
        {
            ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_PREVIEW);
            RegenerateSnapshot();
        }

        private void SnapshotPageDeselected()
        {
        }

        /// <summary>
        /// Rebuilds the preview from the current toggle states. It does nothing while there is no
        /// data, so the previous bitmap and slice reference stay in place.
        /// </summary>
        private void RegenerateSnapshot()
        {
            // Returning here also skips the slice lookup below. In the capture call, the four
            // graph toggles count only when they are both checked and enabled, so a stored check
            // on an unavailable graph triggers no capture; the information and marker toggles need
            // only be checked.
            if (stateController.Data == null)
                return;

            // Dispose the previously taken bitmap
            Image oldSnapshot = snapshotBitmap;

            // The name of what content to take snapshot
            snapshotBitmap = CreateSnapshot(
                buttonSnapshotPagePrintInformation.Checked,
                buttonSnapshotPageCfmGraph.Checked && buttonSnapshotPageCfmGraph.Enabled,
                buttonSnapshotPageEegGraph.Checked && buttonSnapshotPageEegGraph.Enabled,
                buttonSnapshotPageImpedanceGraph.Checked && buttonSnapshotPageImpedanceGraph.Enabled,
                buttonSnapshotPageIBIGraph.Checked && buttonSnapshotPageIBIGraph.Enabled,
                buttonSnapshotPageMarkerText.Checked
                );

            // The slice reference is taken from the rightmost visible slice at capture time. Save,
            // copy and print all use it, and a value of -1 makes each of them return without
            // acting.
            CfmTimelineSliceEnvelope rightmostSlice = stateController.Data.RightmostVisibleSliceEnvelope;
            snapshotSliceTimeFrame = rightmostSlice != null ? rightmostSlice.Data.TimeFrame : null;
            // The slice's index in the study is stored, not a position on screen.
            snapshotSliceId = rightmostSlice != null ? rightmostSlice.IndexInStudy : -1;

            // The old bitmap is disposed only after the preview holds the new one, so the preview
            // never points at a disposed image.
            SetPreviewImage(snapshotBitmap);
            if (oldSnapshot != null)
                oldSnapshot.Dispose();
        }

        /// <summary>
        /// Returns null without capturing anything when there is no data or the graph area was not
        /// found. The snapshot data is cleared first, so sections left over from an earlier capture
        /// never carry over.
        /// </summary>
        private Image CreateSnapshot(
            bool printInformation, 
            bool captureCfm, 
            bool captureEeg, 
            bool captureImpedance, 
            bool captureIbi, 
            bool printMarkerText)
        {
            snapshotData.Clear();

            // A null return leaves snapshotData empty after the Clear above, and
            // RegenerateSnapshot then passes null to SetPreviewImage.
            if (stateController.Data == null || cfmCfmArea == null)
                return null;

            // The caret position and graph width are stored with the snapshot, so the stitched
            // image can place the caret relative to the graph it was taken from.
            snapshotData.CaretPixelPosition = stateController.Data.CaretPixelPosition;
            snapshotData.CfmGraphWidth = cfmCfmArea.Width;

            // Information (including date, comput name, version and patient information.)
            if (printInformation)
            {
                // The date uses the current culture's short date pattern. The version is read from
                // the entry assembly, the executable that started the process, rather than from
                // the assembly holding this form.
                snapshotData.PrintDate = DateTime.Now.ToShortDateString();
                snapshotData.UnitName = SystemInformation.ComputerName;
                snapshotData.SoftwareVersion = Assembly.GetEntryAssembly().GetName().Version.ToString();

                // Patient information
                CfmStudyInfo studyInfo = stateController.Data.SelectedStudyInfo;
                // Without a selected study neither patient record is filled, but the information
                // section is still registered below.
                if (studyInfo != null)
                {
                    FillPatientInfo(snapshotData.PatientInfo, studyInfo);
                    // A second, de-identified copy of the patient details is stored alongside the
                    // full one, so later output can choose either without going back to the study.
                    FillPatientInfo(snapshotData.PatientInfoDeidentified, studyInfo.Copy(true, studyInfo.StudyOrigin, true));
                }

                // The information and marker sections are registered with no bitmap. Their content
                // is the text stored in the snapshot data, not a captured picture.
                snapshotData.SetImage(ECfmSnapshotImageName.Information, null);
            }

            // Option 1: Add the Cfm Graph and Markers
            if (captureCfm)
            {
                // Each section is keyed by its ECfmSnapshotImageName value, so a capture holds
                // entries only for the toggles that were on. A null bitmap from a missing control
                // is stored through the same SetImage call that the text sections use.
                Bitmap cfm = GetCfmSnapshot();
                snapshotData.SetImage(ECfmSnapshotImageName.CfmGraph, cfm);
            }

            // Option 2: Add the Impedance Graph
            if (captureImpedance)
            {
                Bitmap impedence = GetImpedanceSnapshot();
                snapshotData.SetImage(ECfmSnapshotImageName.ImpedanceGraph, impedence);
            }

            // Option 3: Add the Eeg Graph
            if (captureEeg)
            {
                // The EEG and impedance captures both come from the impedance area control; the
                // target value passed to CfmSnapshot picks which graph is drawn.
                Bitmap eeg = GetEegSnapshot();
                snapshotData.SetImage(ECfmSnapshotImageName.EegGraph, eeg);
            }

            if (captureIbi)
            {
                // The IBI target does not depend on the selected tab, unlike the EEG and impedance
                // targets.
                Bitmap ibiSnapshot = GetIbiSnapshot();
                snapshotData.SetImage(ECfmSnapshotImageName.IbiGraph, ibiSnapshot);
            }

            // Option 3: Add the Marker information
            if (printMarkerText)
            {
                // GetMarkerList can return null when the data is empty; the marker section is
                // registered either way.
                snapshotData.MarkerInfoList = GetMarkerList();
                snapshotData.SetImage(ECfmSnapshotImageName.Markers, null);
            }

            // Create stitch image
            Bitmap stitch = snapshotHelper.CreateSnapshotImage(snapshotData, false);
            // The size estimate comes from the final stitched image, not from its parts.
            snapshotData.RequiredSpace = CfmImageHelper.GetImageApproximateRequiredSpace(stitch);

            // The returned bitmap becomes snapshotBitmap, which RegenerateSnapshot disposes when a
            // later capture replaces it.
            return stitch;
        }

        /// <summary>
        /// Turns study fields into display strings for one patient record. CreateSnapshot calls it
        /// twice, once with the study and once with its de-identified copy, so both records are
        /// formatted by the same rules.
        /// </summary>
        private void FillPatientInfo(CfmSnapshotData.PatientInformation patientInfo, CfmStudyInfo studyInfo)
        {
            // A null record or study makes the call do nothing, leaving that record as it was.
            if (patientInfo == null || studyInfo == null)
                return;

            // When both names are empty this yields a single space rather than an empty string.
            patientInfo.PatientName = string.Format("{0} {1}", studyInfo.FirstName, studyInfo.LastName);

            DateTime? dateOfBirth, timeOfBirth;
            // Birth date and time come back already converted to local time, and either part may
            // be absent.
            studyInfo.GetDateTimeOfBirthInLocalTime(out dateOfBirth, out timeOfBirth);
            // A missing date or time becomes an empty part, so the result can begin or end with a
            // space.
            patientInfo.DateTimeOfBirth = string.Format("{0} {1}",
                dateOfBirth.HasValue ? dateOfBirth.Value.ToShortDateString() : string.Empty,
                timeOfBirth.HasValue ? timeOfBirth.Value.ToLongTimeString() : string.Empty);

            patientInfo.PatientId = studyInfo.RecordId;
            patientInfo.CurrentWeight = studyInfo.WeightCurrent;
            // The comparison ignores case. Any non-empty value other than "Male" is shown with the
            // female label.
            patientInfo.Gender = string.IsNullOrEmpty(studyInfo.Gender)
                ? string.Empty
                : string.Compare(studyInfo.Gender, "Male", true) == 0
                  ? Properties.Resources.PatientInfo_GenderMale
                  : Properties.Resources.PatientInfo_GenderFemale;
            patientInfo.GestationalAge = studyInfo.GestationalAge;
            patientInfo.StudyId = studyInfo.StudyId;

            // The session date uses the current culture's short date and long time patterns joined
            // by a space, the same patterns used for the birth date and time above.
            DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
            patientInfo.SessionDate = studyInfo.FormatSessionDate(format.ShortDatePattern, format.LongTimePattern, " ");
            patientInfo.ClinicianInitials = studyInfo.ClinicianInitials;
            patientInfo.Comment = studyInfo.Comment;
        }

        /// <summary>
        /// Returns null if any of the three controls is missing. Otherwise the marker bar, time bar
        /// and graph are stacked top to bottom. The width is taken from the graph alone; for bars
        /// 20 and 15 high over a 300-high graph, the result is 335 high.
        /// </summary>
        private Bitmap GetCfmSnapshot()
        {
            if (markersBarTop == null || timeBarTop == null || cfmCfmArea == null)
                return null;

            // Each part is measured and drawn at its own content size. The stitched width comes
            // from the graph alone, so a wider bar is cut off at the right edge and a narrower one
            // leaves its right side as the new bitmap's initial pixels.
            Bitmap marker = GetSnapshotOfControl(markersBarTop, null);
            Bitmap time = GetSnapshotOfControl(timeBarTop, null);
            Bitmap cfm = GetSnapshotOfControl(cfmCfmArea, null);
            
            // Stitch them together (top to bottom)
            int height = marker.Height + time.Height + cfm.Height;
            int width = cfm.Width;
            // Uses the same pixel format as the bitmaps made in GetSnapshotOfControl, so every
            // section reaching the stitcher shares one format.
            Bitmap cfmArea = new Bitmap(width, height, CfmSnapshotHelper.pixelFormat);
            using (Graphics g = Graphics.FromImage(cfmArea))
            {
                Point location = new Point(0, 0);
                g.DrawImage(marker, location);

                // location.Y accumulates the heights drawn so far, so each part starts right below
                // the previous one; with bars 20 and 15 high, the time bar is drawn at Y=20 and
                // the graph at Y=35.
                location.Y += marker.Height;
                g.DrawImage(time, location);

                location.Y += time.Height;
                g.DrawImage(cfm, location);
            }
            // The three part bitmaps are disposed here; only the stitched bitmap goes back to the
            // caller.
            marker.Dispose();
            time.Dispose();
            cfm.Dispose();

            return cfmArea;
        }

        private Bitmap GetImpedanceSnapshot()
        {
            // The graph area is needed too, because its selected tab chooses between the single
            // and bilateral targets.
            if (cfmCfmArea == null || cfmImpedanceArea == null)
                return null;

            // The standard tab selects the standard impedance target; any other tab selects the
            // logical one. The EEG snapshot below follows the same rule.
            CfmCfmArea cfmArea = cfmCfmArea as CfmCfmArea;
            bool isStandard = cfmArea.tabControl.SelectedTab == cfmArea.standard;
            return GetSnapshotOfControl(cfmImpedanceArea, isStandard ? CfmImpedanceArea.SnapshotTarget.ImpedanceSingle : CfmImpedanceArea.SnapshotTarget.ImpedanceBilateral);
        }

        private Bitmap GetEegSnapshot()
        {
            // Same check as GetImpedanceSnapshot, for the same tab-dependent choice of target.
            if (cfmCfmArea == null || cfmImpedanceArea == null)
                return null;

            CfmCfmArea cfmArea = cfmCfmArea as CfmCfmArea;
            bool isStandard = cfmArea.tabControl.SelectedTab == cfmArea.standard;
            return GetSnapshotOfControl(cfmImpedanceArea, isStandard ? CfmImpedanceArea.SnapshotTarget.EegSingle : CfmImpedanceArea.SnapshotTarget.EegBilateral);
        }

        private Bitmap GetIbiSnapshot()
        {
            // Only the impedance area is required here, since the IBI target is fixed.
            if (cfmImpedanceArea == null)
                return null;

            return GetSnapshotOfControl(cfmImpedanceArea, CfmImpedanceArea.SnapshotTarget.Ibi);
        }

        // param: the currently defined types, CfmImpedanceArea.SnapshotTarget
        private Bitmap GetSnapshotOfControl(Control control, object param)
        {
            // A null control gives a null bitmap, which the capture methods return unchanged.
            if (control == null)
                return null;

            // The bitmap is sized from the measured content rather than from the control's bounds,
            // so the content is drawn at its full size.
            Size contentSize = CfmSnapshot.MeasureSnapshot(control, param);
            // If the measured width or height is zero, the Bitmap constructor throws
            // ArgumentException.
            Bitmap bmp = new Bitmap(contentSize.Width, contentSize.Height, CfmSnapshotHelper.pixelFormat);

            // The same param value must be used to measure and to draw, or the content and the
            // bitmap would disagree in size. The caller owns the returned bitmap and disposes it.
            CfmSnapshot.SnapshotOfControl(control, bmp, new Rectangle(new Point(0, 0), contentSize), param);
            return bmp;
        }

        /// <summary>
        /// Lists the study markers across the visible pixel span in left-to-right order. It returns
        /// null when there is no data, and an empty list when the span holds no markers.
        /// </summary>
        private List<CfmSnapshotData.MarkerInformation> GetMarkerList()
        {
            // An empty data set also returns null, not an empty list.
            if (stateController.Data == null || stateController.Data.IsEmpty)
                return null;

            // 'StudyMarkers'
            List<CfmSnapshotData.MarkerInformation> markerList = new List<CfmSnapshotData.MarkerInformation>();

            // The span is half-open: RightmostVisiblePixel itself is not visited. With pixels 0 to
            // 300 and slices 100 wide starting at 0, the slices at 0, 100 and 200 are read, and
            // the loop ends when pixel reaches 300.
            int LeftmostVisiblePixel = stateController.Data.LeftmostVisiblePixel;
            int RightmostVisiblePixel = stateController.Data.RightmostVisiblePixel;
            for (int pixel = LeftmostVisiblePixel; pixel < RightmostVisiblePixel;)
            {
                // The loop visits one slice per step, not one pixel. The marker stream exists only
                // in some slices, so each slice has to be checked on its own.
                CfmTimelineSliceEnvelope sliceEnvelop = stateController.Data.Timeline.ByPixel[pixel];
                if (!sliceEnvelop.DiscreteStream.IsEmpty("StudyMarkers"))
                {
                    List<CfmDiscreteStreamElementEnvelope> markerEnvelopList = sliceEnvelop.DiscreteStream["StudyMarkers"];
                    foreach (var envelope in markerEnvelopList)
                    {
                        // Every element of the "StudyMarkers" stream is expected to be a marker
                        // envelope; any other type would fail this cast.
                        CfmStreamMarkers markers = ((CfmDiscreteStreamElementEnvelopeMarker)envelope).Data;

                        // Name and time
                        string markerName = markers.MarkerData.Name;
                        // Marker times are stored in UTC and shown in local time.
                        DateTime currentTimeUtc = markers.TimeInterval.Start;
                        DateTime currentTime = currentTimeUtc.ToLocalTime();

                        // Markers with no name are left out of the list but are logged, so the gap
                        // can be traced.
                        if (string.IsNullOrEmpty(markerName))
                        {
                            log.Warn("GetMarkerList: empty markerName at local time: {0} {1}", currentTime.ToShortDateString(), currentTime.ToShortTimeString());
                            continue;
                        }

                        CfmSnapshotData.MarkerInformation markerInfo = new CfmSnapshotData.MarkerInformation();
                        // Line1 joins the local short date, short time and name with single
                        // spaces, following the current culture; Line2 holds the marker details
                        // unchanged.
                        markerInfo.Line1 = string.Format("{0} {1} {2}", currentTime.ToShortDateString(), currentTime.ToShortTimeString(), markerName);
                        markerInfo.Line2 = markers.MarkerData.Details;
                        markerList.Add(markerInfo);
                    }
                }

 				// How to find next slice, unlike in other cases such as where time series data exists in every slice, we can't easily do iterator over envelopes.
 				// Since the "StudyMarkers" discrete stream only exists in certain slices, we have to manually move to the next slice in the Timeline and check for 
 				// existence of this stream again.
                pixel += sliceEnvelop.Width;
            }

            // Markers come out in slice order, and within a slice in the stream's list order.
            return markerList;
        }

        // Find a control from its parent
        private Control FindControlByName(Control parent, string targetName)
        {
            // A missing argument throws, while a name that is not found is only logged and returns
            // null.
            if (parent == null || string.IsNullOrEmpty(targetName))
                throw new ArgumentNullException();

            // The search passes true for searchAllChildren, so the control can sit at any depth
            // below the parent.
            Control[] control = parent.Controls.Find(targetName, true);
            if (control == null || control.Length == 0)
            {
                log.Error("FindControlByName: can't find control {0} from control {1}.", targetName, parent.Name);
                return null;
            }

            // If several controls share the name, the first match from the search is used.
            return control[0];
        }

        /// <summary>
        /// Each missing control is left as null. The snapshot methods check for null and return
        /// nothing for that graph instead of failing.
        /// </summary>
        private void FindControls()
        {
            // Control1: The graph top bar
            mainControl = stateController.Data.MainFrameControl;
            // Returning here skips the lookups and the assert below, so only this error log
            // records the failure, and all four graph fields stay null.
            if (mainControl == null)
            {
                log.Error("FindControls: MainFrameControl is null.");
                return;
            }

            this.markersBarTop = FindControlByName(mainControl, UIControlNames.markersBarTop);
            this.timeBarTop = FindControlByName(mainControl, UIControlNames.timeBarTop);

            // Control2: Impedance Graph and Graph Bottom Bar
            this.cfmCfmArea = FindControlByName(mainControl, UIControlNames.cfmArea);
            this.cfmImpedanceArea = FindControlByName(mainControl, UIControlNames.impedanceArea);

            if (markersBarTop == null || timeBarTop == null || cfmCfmArea == null || cfmImpedanceArea == null)
            {
                // The assert shows the failure in debug runs; the warning records it in release
                // builds, where execution goes on.
                Trace.Assert(false);
                log.Warn("FindControls: can't find control(s) by name.");
            }
        }

        /// <summary>
        /// This must run after FindControls, because availability is tested against the controls
        /// found there.
        /// </summary>
        private void LoadSnapshotPageSettings()
        {
            // Save, copy and print need a non-empty data set. The information and marker toggles
            // are not touched here and keep their designer state.
            bool enabled = stateController.Data != null && !stateController.Data.IsEmpty;
            buttonSnapshotPageSave.Enabled = enabled;
            buttonSnapshotPageCopyTo.Enabled = enabled;
            // Printing also needs at least one installed printer.
            buttonSnapshotPagePrint.Enabled = enabled && PrinterSettings.InstalledPrinters.Count > 0;

            // A stored selection is only applied when its graph can be captured, so a graph that
            // cannot be captured never starts out checked.
            buttonSnapshotPageCfmGraph.Enabled = CfmSnapshot.CanTakeSnapshot(cfmCfmArea, null);
            // CanTakeSnapshot is asked about the same control and target that the matching capture
            // method later passes, so the enabled state and the capture agree on what is drawn.
            buttonSnapshotPageIBIGraph.Enabled = CfmSnapshot.CanTakeSnapshot(cfmImpedanceArea, CfmImpedanceArea.SnapshotTarget.Ibi);

            // This assumes the graph area was found and is a CfmCfmArea; otherwise the cast yields
            // null here.
            CfmCfmArea cfmArea = cfmCfmArea as CfmCfmArea;
            // The tab is read once here, at load; the capture methods read it again each time they
            // run.
            bool isStandardTab = cfmArea.tabControl.SelectedTab == cfmArea.standard;
            buttonSnapshotPageEegGraph.Enabled = CfmSnapshot.CanTakeSnapshot(cfmImpedanceArea, isStandardTab ? CfmImpedanceArea.SnapshotTarget.EegSingle : CfmImpedanceArea.SnapshotTarget.EegBilateral);
            buttonSnapshotPageImpedanceGraph.Enabled = CfmSnapshot.CanTakeSnapshot(cfmImpedanceArea, isStandardTab ? CfmImpedanceArea.SnapshotTarget.ImpedanceSingle : CfmImpedanceArea.SnapshotTarget.ImpedanceBilateral);

            buttonSnapshotPageCfmGraph.Checked = buttonSnapshotPageCfmGraph.Enabled && Properties.Settings.Default.SnapshotSelect_Cfm;
            buttonSnapshotPageEegGraph.Checked = buttonSnapshotPageEegGraph.Enabled && Properties.Settings.Default.SnapshotSelect_Eeg;
            buttonSnapshotPageImpedanceGraph.Checked = buttonSnapshotPageImpedanceGraph.Enabled && Properties.Settings.Default.SnapshotSelect_Impedance;
            buttonSnapshotPageIBIGraph.Checked = buttonSnapshotPageIBIGraph.Enabled && Properties.Settings.Default.SnapshotSelect_Ibi;

            // These two toggles need no capture, so their stored values are applied as they are.
            buttonSnapshotPagePrintInformation.Checked = Properties.Settings.Default.SnapshotSelect_Info;
            buttonSnapshotPageMarkerText.Checked = Properties.Settings.Default.SnapshotSelect_Marker;
        }

        /// <summary>
        /// Only enabled toggles are written back, so a graph that was unavailable in this session
        /// keeps the user's earlier preference.
        /// </summary>
        private void SaveSnapshotPageSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;

            if (buttonSnapshotPageCfmGraph.Enabled)
                settings.SnapshotSelect_Cfm = buttonSnapshotPageCfmGraph.Checked;
            if (buttonSnapshotPageEegGraph.Enabled)
                settings.SnapshotSelect_Eeg = buttonSnapshotPageEegGraph.Checked;
            if (buttonSnapshotPageImpedanceGraph.Enabled)
                settings.SnapshotSelect_Impedance = buttonSnapshotPageImpedanceGraph.Checked;
            if (buttonSnapshotPageIBIGraph.Enabled)
                settings.SnapshotSelect_Ibi = buttonSnapshotPageIBIGraph.Checked;

            // Neither the loader nor the designer code in this form disables these two toggles, so
            // their checks are normally written back.
            if (buttonSnapshotPagePrintInformation.Enabled)
                settings.SnapshotSelect_Info = buttonSnapshotPagePrintInformation.Checked;
            if (buttonSnapshotPageMarkerText.Enabled)
                settings.SnapshotSelect_Marker = buttonSnapshotPageMarkerText.Checked;

            settings.Save();
        }

        /// <summary>
        /// Setting the toggles while the form loads raises this event. Checking for an existing
        /// bitmap keeps those early changes from capturing a snapshot before the page is shown.
        /// </summary>
        private void checkButton_CheckedChanged(object sender, EventArgs e)
        {
            if (snapshotBitmap != null)
                RegenerateSnapshot();
        }

        private void snapshotPageDescriptionText_Enter(object sender, EventArgs e)
        {
            // Wired to both Click and Enter, so tapping the box while it already has focus brings
            // the keyboard back as well.
            ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_KEYBOARD);
        }

        private void snapshotPageDescriptionText_Leave(object sender, EventArgs e)
        {
            ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_PREVIEW);
        }

        private void panelbtnMenu1_Click(object sender, EventArgs e)
        {
            // If the description box had focus, moving focus here raises its Leave handler, which
            // also shows the preview.
            Select();
            ShowKeyboardPanel(true, KEYBOARD_CTL_PAGES.PAGE_PREVIEW);
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Retakes the snapshot with the current toggles, for when the graphs have changed
            // since the last capture.
            RegenerateSnapshot();
        }

        /// <summary>
        /// Stores the current snapshot as a discrete stream item framed at its start time. The
        /// confirmation message appears only when the item was created.
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            // The guard reads the slice reference from the last capture, not the current view, so
            // the stored item belongs to the slice the preview was taken from.
            if (stateController.Data == null || stateController.Data.IsEmpty ||
                snapshotSliceTimeFrame == null || snapshotSliceId < 0)
                return;

            // 1. Create the stream here
            CfmStreamSnapshots stream = new CfmStreamSnapshots(snapshotSliceTimeFrame, snapshotSliceId, textboxSnapshotPageDescription.Text, snapshotData);

            // 2. Create the frame
            CfmDataFrame frame = new CfmDataFrame(stream.StartTime);
            // The frame is timed from the stream's StartTime and carries this single stream to
            // CreateDiscreteStreamItem.
            frame.AddStreamBuffer(stream);

            // 3. Make changes
            if (stateController.CreateDiscreteStreamItem(frame))
            {
                // The title is built from the page button's and the save button's captions, so it
                // follows their resource text.
                string title = btnMenu1.Text + " ... " + buttonSnapshotPageSave.Text;
                string text = Properties.Resources.SnapshotSavedMsgText;
                CfmMessageBox.Show(title, text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this);
            }
        }

        private void buttonSnapshotPageCopyTo_Click(object sender, EventArgs e)
        {
            if (stateController.Data == null || stateController.Data.IsEmpty ||
                snapshotSliceTimeFrame == null || snapshotSliceId < 0)
                return;

            CfmStreamSnapshots stream = new CfmStreamSnapshots(snapshotSliceTimeFrame, snapshotSliceId, textboxSnapshotPageDescription.Text, snapshotData);
            // The envelope is paired with the caret slice at click time, while the stream keeps
            // the slice from the last capture; the two differ if the view has moved since.
            CfmDiscreteStreamElementEnvelopeSnapshot dataEnv = new CfmDiscreteStreamElementEnvelopeSnapshot(stream, stateController.Data.CaretSliceEnvelope);

            // We're copying to a single snapshot to multiple USB devices
            List<CfmDiscreteStreamElementEnvelopeSnapshot> selectedSnapshotList = new List<CfmDiscreteStreamElementEnvelopeSnapshot>();

            // Hide the current dialog form and bring up the curtains.
            this.Hide();
            // While the modal wizard runs, this form is hidden and the main frame is covered; both
            // are restored after ShowDialog returns.
            stateController.Data.MainFrameControl.CurtiansDown();

            selectedSnapshotList.Add(dataEnv);
            // The copy tab gets the one-item list and the current location address and port.
            CfmWizard wizard = new CfmWizard(new CfmPopupTab[] { new CfmReportTabCopySnapshot(selectedSnapshotList, stateController.Data.CurrentLocationAddressAndPort) });
            // ShowDialog blocks until the wizard closes, with the main frame's parent form as
            // owner.
            wizard.ShowDialog(stateController.Data.MainFrameControl.ParentForm);

            this.Show();
            stateController.Data.MainFrameControl.CurtiansUp();
        }

        private void buttonSnapshotPagePrint_Click(object sender, EventArgs e)
        {
            // Printing follows the same path as copying, with a print tab that takes no location.
            if (stateController.Data == null || stateController.Data.IsEmpty ||
                snapshotSliceTimeFrame == null || snapshotSliceId < 0)
                return;

            CfmStreamSnapshots stream = new CfmStreamSnapshots(snapshotSliceTimeFrame, snapshotSliceId, textboxSnapshotPageDescription.Text, snapshotData);
            CfmDiscreteStreamElementEnvelopeSnapshot dataEnv = new CfmDiscreteStreamElementEnvelopeSnapshot(stream, stateController.Data.CaretSliceEnvelope);

            List<CfmDiscreteStreamElementEnvelopeSnapshot> selectedSnapshotList = new List<CfmDiscreteStreamElementEnvelopeSnapshot>();

            // Hide the current dialog form and bring up the curtains.
            this.Hide();
            stateController.Data.MainFrameControl.CurtiansDown();

            selectedSnapshotList.Add(dataEnv);
            CfmWizard wizard = new CfmWizard(new CfmPopupTab[] { new CfmReportTabPrintSnapshot(selectedSnapshotList) });
            wizard.ShowDialog(stateController.Data.MainFrameControl.ParentForm);

            this.Show();
            stateController.Data.MainFrameControl.CurtiansUp();
        }

        #endregion


        #region File
        private void FilePageSelected()
        {
        }

        /// <summary>
        /// A stream checkbox is checked only if the stream exists and its stored setting is on. The
        /// parent-update handlers are then called with a null sender, so each group box takes its
        /// state from its children.
        /// </summary>
        private void LoadFilePageSettings()
        {
            // The enabled state set here gates three things: whether the stored check is applied
            // below, whether a parent box pushes state to the box, and whether the box counts when
            // the parent's state is worked out.
            checkBoxCrossEeg.Enabled = stateController.StreamExists(CrossEeg);
            checkBoxLeftEeg.Enabled = stateController.StreamExists(LeftEeg);
            checkBoxRightEeg.Enabled = stateController.StreamExists(RightEeg);

            checkBoxImpedance1.Enabled = stateController.StreamExists(Impedance1);
            checkBoxImpedance2.Enabled = stateController.StreamExists(Impedance2);
            checkBoxImpedance3.Enabled = stateController.StreamExists(Impedance3);
            checkBoxImpedance4.Enabled = stateController.StreamExists(Impedance4);

            // The markers box has no children; it is the top box of its own group.
            checkBoxMarkers.Enabled = stateController.StreamExists("StudyMarkers");

            checkBoxAutomaticBpc.Enabled = stateController.StreamExists("CompoundBPC");
            checkBoxAutomaticSeizure.Enabled = stateController.StreamExists("DetectorNSZ");
            checkBoxManualBpc.Enabled = stateController.StreamExists("Manual_BPC");
            checkBoxManualSeizure.Enabled = stateController.StreamExists("Manual_Seizure");

            Properties.Settings settings = Properties.Settings.Default;

            checkBoxCrossEeg.Checked = checkBoxCrossEeg.Enabled && settings.ReportSelect_CrossEeg;
            checkBoxLeftEeg.Checked = checkBoxLeftEeg.Enabled && settings.ReportSelect_LeftEeg;
            checkBoxRightEeg.Checked = checkBoxRightEeg.Enabled && settings.ReportSelect_RightEeg;
            // Runs after the three children are set, so the EEG top box is worked out from their
            // final states. If its Checked value changes, its handler pushes that state to the
            // enabled children, which already hold it.
            checkBoxEeg_Click(null, EventArgs.Empty);

            checkBoxImpedance1.Checked = checkBoxImpedance1.Enabled && settings.ReportSelect_Impedance1;
            checkBoxImpedance2.Checked = checkBoxImpedance2.Enabled && settings.ReportSelect_Impedance2;
            checkBoxImpedance3.Checked = checkBoxImpedance3.Enabled && settings.ReportSelect_Impedance3;
            checkBoxImpedance4.Checked = checkBoxImpedance4.Enabled && settings.ReportSelect_Impedance4;
            checkBoxImpedance_Click(null, EventArgs.Empty);

            // Markers take the stored setting even when the stream is missing, unlike the other
            // checkboxes.
            checkBoxMarkers.Checked = settings.ReportSelect_Markers;

            checkBoxAutomaticBpc.Checked = checkBoxAutomaticBpc.Enabled && settings.ReportSelect_AutomaticBpc;
            checkBoxAutomaticSeizure.Checked = checkBoxAutomaticSeizure.Enabled && settings.ReportSelect_AutomaticSeizure;
            // Sets the automatic middle box from its two leaves; if that changes its state, its
            // CheckStateChanged handler goes on to update the scoring top box.
            checkBoxAutomaticEvents_Click(null, EventArgs.Empty);
            
            checkBoxManualBpc.Checked = checkBoxManualBpc.Enabled && settings.ReportSelect_ManualBpc;
            checkBoxManualSeizure.Checked = checkBoxManualSeizure.Enabled && settings.ReportSelect_ManualSeizure;
            // If neither middle box changes state, no handler fires and the scoring top box keeps
            // its designer state, which is checked.
            checkBoxManualEvents_Click(null, EventArgs.Empty);

            // These options are applied as stored, whatever streams exist.
            checkBoxDeindentify.Checked = settings.ReportSelect_Deidentify;
            checkBoxCompactFormat.Checked = settings.ReportSelect_CompactFormat;

            // Assigning these raises radioButtonCsvEdf_CheckedChanged, which enables the compact
            // option only for CSV. If the stored type is neither value, both stay unchecked and
            // closing saves EDF.
            radioButtonCsv.Checked = settings.ReportSelect_FileType == ECfmReportFileType.CSV;
            radioButtonEdf.Checked = settings.ReportSelect_FileType == ECfmReportFileType.European_Data_Format;

            // The marked-region option is offered only when the "ExportRegion" stream holds at
            // least one element.
            bool bMarkedRegionAvailable = false;
            // A null timeline, a missing ExportRegion stream, a null list or an empty list each
            // leave the option disabled.
            CfmTimelineDataStorage timeline = stateController.Data.Timeline;
            if (timeline != null)
            {
                CfmDiscreteStreamElementsTimelineContainer exportRegion = timeline.DiscreteStreams["ExportRegion"];
                if (exportRegion != null)
                {
                    List<CfmDiscreteStreamElementEnvelope> exportRegionList = exportRegion.GetSequential();
                    if (exportRegionList != null)
                    {
                        if (exportRegionList.Count > 0)
                        {
                            bMarkedRegionAvailable = true;
                        }
                    }
                }
            }
            radioButtonMarkedRegion.Enabled = bMarkedRegionAvailable;

            // A stored choice of marked region falls back to the current window when no marked
            // region exists.
            if (settings.ReportSelect_ExportRegion == Properties.ECfmExportRegionSelection.MarkedRegion)
            {
                if (bMarkedRegionAvailable)
                    radioButtonMarkedRegion.Checked = true;
                else
                    radioButtonCurrentWindow.Checked = true;
            }
            else 
            {
                // Every branch checks one of the two region buttons, so exactly one region option
                // is checked after load.
                radioButtonCurrentWindow.Checked = true;
            }
        }

        /// <summary>
        /// Every checkbox state is written, including disabled ones. Since the loader unchecks a
        /// stream box other than markers when its stream is missing, closing on a study without
        /// that stream saves false for it, unlike the snapshot page, which skips disabled toggles.
        /// </summary>
        private void SaveFilePageSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;

            settings.ReportSelect_CrossEeg = checkBoxCrossEeg.Checked;
            settings.ReportSelect_LeftEeg = checkBoxLeftEeg.Checked;
            settings.ReportSelect_RightEeg = checkBoxRightEeg.Checked;

            settings.ReportSelect_Impedance1 = checkBoxImpedance1.Checked;
            settings.ReportSelect_Impedance2 = checkBoxImpedance2.Checked;
            settings.ReportSelect_Impedance3 = checkBoxImpedance3.Checked;
            settings.ReportSelect_Impedance4 = checkBoxImpedance4.Checked;

            settings.ReportSelect_Markers = checkBoxMarkers.Checked;

            settings.ReportSelect_AutomaticBpc = checkBoxAutomaticBpc.Checked;
            settings.ReportSelect_AutomaticSeizure = checkBoxAutomaticSeizure.Checked;

            settings.ReportSelect_ManualBpc = checkBoxManualBpc.Checked;
            settings.ReportSelect_ManualSeizure = checkBoxManualSeizure.Checked;

            settings.ReportSelect_Deidentify = checkBoxDeindentify.Checked;
            // When the marked-region option is disabled and unchecked, the current window is
            // saved. A later session therefore no longer defaults to marked regions.
            if (radioButtonMarkedRegion.Checked)
            {
                settings.ReportSelect_ExportRegion = Properties.ECfmExportRegionSelection.MarkedRegion;
            }
            else
            {
                settings.ReportSelect_ExportRegion = Properties.ECfmExportRegionSelection.CurrentWindow;
            }
            settings.ReportSelect_CompactFormat = checkBoxCompactFormat.Checked;

            // Anything other than a checked CSV button is saved as EDF.
            settings.ReportSelect_FileType = radioButtonCsv.Checked ? ECfmReportFileType.CSV : ECfmReportFileType.European_Data_Format;

            settings.Save();
        }


        /// <summary>
        /// Pushes the top box's definite state to the three EEG boxes, then rechecks whether
        /// anything is selected for export.
        /// </summary>
        private void checkBoxEegAll_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBoxChildren(checkBoxEegAll, new CheckBox[] { checkBoxCrossEeg, checkBoxLeftEeg, checkBoxRightEeg });
            UpdateExportButton();
        }

        private void checkBoxImpedanceAll_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBoxChildren(checkBoxImpedanceAll, new CheckBox[] { checkBoxImpedance1, checkBoxImpedance2, checkBoxImpedance3, checkBoxImpedance4 });
            UpdateExportButton();
        }

        /// <summary>
        /// Pushing to the two middle boxes raises their CheckStateChanged handlers, which recompute
        /// this top box from them and pass the state on to the leaf boxes.
        /// </summary>
        private void checkBoxScoringEvents_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBoxChildren(checkBoxScoringEvents, new CheckBox[] { checkBoxAutomaticEvents, checkBoxManualEvents });
            UpdateExportButton();
        }

        /// <summary>
        /// Markers has no children, so only the export button needs updating.
        /// </summary>
        private void checkBoxMarkers_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateExportButton();
        }

        /// <summary>
        /// A child that turns indeterminate makes the top-level box indeterminate directly. A
        /// definite state makes the top box recalculate from its children and then pushes the state
        /// down to the leaf boxes.
        /// </summary>
        private void checkBoxAutomaticEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAutomaticEvents.CheckState == CheckState.Indeterminate)
            {
                checkBoxScoringEvents.CheckState = CheckState.Indeterminate;
            }
            else
            {
                // The top box is recomputed first. When the middle box's state came from its own
                // leaves through a click, pushing it back to them changes nothing.
                UpdateCheckBoxParent(null, checkBoxScoringEvents, new CheckBox[] { checkBoxAutomaticEvents, checkBoxManualEvents });
                UpdateCheckBoxChildren(checkBoxAutomaticEvents, new CheckBox[] { checkBoxAutomaticBpc, checkBoxAutomaticSeizure });
            }
        }

        private void checkBoxManualEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxManualEvents.CheckState == CheckState.Indeterminate)
            {
                checkBoxScoringEvents.CheckState = CheckState.Indeterminate;
            }
            else
            {
                UpdateCheckBoxParent(null, checkBoxScoringEvents, new CheckBox[] { checkBoxAutomaticEvents, checkBoxManualEvents });
                UpdateCheckBoxChildren(checkBoxManualEvents, new CheckBox[] { checkBoxManualBpc, checkBoxManualSeizure });
            }
        }

        /// <summary>
        /// An indeterminate parent leaves its children as they are. Disabled children are never
        /// changed, so streams that do not exist stay unchecked.
        /// </summary>
        private void UpdateCheckBoxChildren(CheckBox parent, CheckBox[] children)
        {
            if (parent.CheckState == CheckState.Indeterminate)
                return;

            CheckState newState = parent.CheckState;
            foreach (var child in children)
            {
                if (child.Enabled)
                    child.CheckState = newState;
            }
        }

        /// <summary>
        /// With a null sender, the first enabled child is used as the reference. If no child is
        /// enabled, the parent is disabled and unchecked. If any enabled child differs from the
        /// reference, the parent becomes indeterminate; for example, Cross checked and Left
        /// unchecked gives an indeterminate parent.
        /// </summary>
        private void UpdateCheckBoxParent(CheckBox sender, CheckBox parent, CheckBox[] children)
        {
            // Missing or empty inputs leave the parent untouched.
            if (parent == null || children == null || children.Length == 0)
                return;

            // A null sender comes from LoadFilePageSettings, which calls the click handlers
            // directly.
            if (sender == null)
            {
                foreach (var child in children)
                {
                    if (child.Enabled)
                    {
                        sender = child;
                        break;
                    }
                }
            }

            if (sender == null)
            {
                parent.Enabled = false;
                parent.CheckState = CheckState.Unchecked;
                return;
            }

            // Disabled children are skipped in the comparison, so an unchecked box for a missing
            // stream never makes the parent indeterminate: Cross and Left checked with Right
            // disabled gives a checked parent.
            CheckState state = sender.CheckState;
            for (int i = 0; i < children.Length; i++)
            {
                if (children[i].Enabled && state != children[i].CheckState)
                {
                    parent.CheckState = CheckState.Indeterminate;
                    return;
                }
            }

            // Reached only when every enabled child matches the reference, so the parent takes
            // that shared state.
            parent.CheckState = state;
        }

        private void checkBoxEeg_Click(object sender, EventArgs e)
        {
            // Wired to each EEG child's Click, which a CheckBox raises after toggling itself, so
            // the new state is compared. Changes made in code raise no Click, which is why the
            // loader calls this handler itself.
            UpdateCheckBoxParent(sender as CheckBox, checkBoxEegAll, new CheckBox[] { checkBoxCrossEeg, checkBoxLeftEeg, checkBoxRightEeg });
        }

        private void checkBoxImpedance_Click(object sender, EventArgs e)
        {
            UpdateCheckBoxParent(sender as CheckBox, checkBoxImpedanceAll, new CheckBox[] { checkBoxImpedance1, checkBoxImpedance2, checkBoxImpedance3, checkBoxImpedance4 });
        }

        private void checkBoxAutomaticEvents_Click(object sender, EventArgs e)
        {
            // Clicking an automatic leaf updates the automatic middle box, whose CheckStateChanged
            // handler carries the change up to the scoring top box.
            UpdateCheckBoxParent(sender as CheckBox, checkBoxAutomaticEvents, new CheckBox[] { checkBoxAutomaticBpc, checkBoxAutomaticSeizure });
        }

        private void checkBoxManualEvents_Click(object sender, EventArgs e)
        {
            UpdateCheckBoxParent(sender as CheckBox, checkBoxManualEvents, new CheckBox[] { checkBoxManualBpc, checkBoxManualSeizure });
        }

        /// <summary>
        /// An indeterminate group counts as a selection, because at least one of its children is
        /// checked.
        /// </summary>
        private void UpdateExportButton()
        {
            // Only the four top boxes are read. The EEG, impedance and scoring top boxes report
            // through CheckedChanged, which does not fire between Checked and Indeterminate; since
            // both count as selected here, the result would not change.
            bool enabled = false;
            if (checkBoxEegAll.CheckState != CheckState.Unchecked ||
                checkBoxImpedanceAll.CheckState != CheckState.Unchecked ||
                checkBoxMarkers.CheckState != CheckState.Unchecked ||
                checkBoxScoringEvents.CheckState != CheckState.Unchecked)
            {
                enabled = true;
            }

            buttonExport.Enabled = enabled;
        }

        /// <summary>
        /// The compact format option applies only to CSV output.
        /// </summary>
        private void radioButtonCsvEdf_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxCompactFormat.Enabled = radioButtonCsv.Checked;
        }

        /// <summary>
        /// Only checked boxes become export streams. Unavailable streams are disabled and
        /// unchecked, so they are never requested.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // streams
            List<CfmReportDataStream> reportDataStreamList = new List<CfmReportDataStream>();
            // Streams are added in a fixed order (EEG, impedance, markers, then scoring), whatever
            // order the boxes were clicked in. EEG and impedance become continuous entries and the
            // rest plain ones.
            if (checkBoxCrossEeg.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(CrossEeg, ECfmReportDataType.EEG, checkBoxCrossEeg.Text));

            if (checkBoxLeftEeg.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(LeftEeg, ECfmReportDataType.EEG, checkBoxLeftEeg.Text));

            if (checkBoxRightEeg.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(RightEeg, ECfmReportDataType.EEG, checkBoxRightEeg.Text));

            if (checkBoxImpedance1.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(Impedance1, ECfmReportDataType.IMPEDANCE, checkBoxImpedance1.Text));

            if (checkBoxImpedance2.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(Impedance2, ECfmReportDataType.IMPEDANCE, checkBoxImpedance2.Text));
            
			if (checkBoxImpedance3.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(Impedance3, ECfmReportDataType.IMPEDANCE, checkBoxImpedance3.Text));

            if (checkBoxImpedance4.Checked)
                reportDataStreamList.Add(new CfmReportContinuousDataStream(Impedance4, ECfmReportDataType.IMPEDANCE, checkBoxImpedance4.Text));

            if (checkBoxMarkers.Checked)
                reportDataStreamList.Add(new CfmReportDataStream("StudyMarkers", ECfmReportDataType.MARKERS, checkBoxMarkers.Text));

            if (checkBoxAutomaticBpc.Checked)
                reportDataStreamList.Add(new CfmReportDataStream("CompoundBPC", ECfmReportDataType.SCORING, checkBoxAutomaticBpc.Text));

            if (checkBoxAutomaticSeizure.Checked)
                reportDataStreamList.Add(new CfmReportDataStream("DetectorNSZ", ECfmReportDataType.SCORING, checkBoxAutomaticSeizure.Text));

            if (checkBoxManualBpc.Checked)
                reportDataStreamList.Add(new CfmReportDataStream("Manual_BPC", ECfmReportDataType.SCORING, checkBoxManualBpc.Text));

            if (checkBoxManualSeizure.Checked)
                reportDataStreamList.Add(new CfmReportDataStream("Manual_Seizure", ECfmReportDataType.SCORING, checkBoxManualSeizure.Text));

            /* --------------------------------------------------------- */
            // export region
            List<CfmReportExportRegion> reportExportRegionList = new List<CfmReportExportRegion>();
            // The current window runs from the leftmost to the rightmost visible slice as a single
            // region.
            if (radioButtonCurrentWindow.Checked)     
            {
                // default [win_start, win_end) region
                CfmReportExportRegion exportRegion = new CfmReportExportRegion(stateController.Data.LeftmostVisibleSliceEnvelope, stateController.Data.RightmostVisibleSliceEnvelope);
                reportExportRegionList.Add(exportRegion);
            }
            else
            {
                // get all regions
                CfmTimelineDataStorage timeline = stateController.Data.Timeline;
                // If no marked region can be resolved, the export quietly does nothing and the
                // form is not hidden.
                if (timeline == null)
                    return;

                CfmDiscreteStreamElementsTimelineContainer exportRegionContainer = timeline.DiscreteStreams["ExportRegion"];
                if (exportRegionContainer == null)
                    return;

                // Each marked region is: [rCfmScoringEvent.StartPixelPosition, rCfmScoringEvent.EndPixelPosition)
                List<CfmDiscreteStreamElementEnvelope> exportRegionList = exportRegionContainer.GetSequential();
                if (exportRegionList == null || exportRegionList.Count == 0)
                    return;

                // Each element is expected to be a scoring-event envelope. A region runs from the
                // slice that owns its start to the slice at its end pixel.
                foreach (CfmDiscreteStreamElementEnvelopeScoringEvent rCfmScoringEvent in exportRegionList)
                {
                    // Regions are added in the order GetSequential returns them. The trace below
                    // prints the start slice's own time frame, not the end slice's.
                    CfmTimelineSliceEnvelope sliceEndEnvelope = timeline.ByPixel[rCfmScoringEvent.EndPixelPosition];
                    CfmReportExportRegion exportRegion = new CfmReportExportRegion(
                        rCfmScoringEvent.CorrespondingSlice,
                        sliceEndEnvelope);
                    reportExportRegionList.Add(exportRegion);

                    log.Trace("export region from: {0} to {1}", exportRegion.StartTimelineSlice.Data.TimeFrame.Start.ToString("hh:mm:ss.fff"), exportRegion.StartTimelineSlice.Data.TimeFrame.End.ToString("hh:mm:ss.fff"));
                }
            }

            /* --------------------------------------------------------- */
            // Hide the current dialog form and bring up the curtains.
            this.Hide();
            stateController.Data.MainFrameControl.CurtiansDown();

            // Export tab
            CfmReportTabExport reportTabExport = new CfmReportTabExport(
                stateController, 
                reportDataStreamList.ToArray(),
                reportExportRegionList.ToArray(),
                radioButtonCsv.Checked ? ECfmReportFileType.CSV : ECfmReportFileType.European_Data_Format, 
                checkBoxDeindentify.Checked, 
                checkBoxCompactFormat.Checked,
                stateController.Data.CurrentLocationAddressAndPort);
            
            // The export tab gets the choices as they stand at click time; the compact flag is
            // passed even for EDF, where its checkbox is disabled but keeps its check.
            CfmWizard wizard = new CfmWizard(new CfmPopupTab[] { reportTabExport });
            wizard.ShowDialog(stateController.Data.MainFrameControl.ParentForm);
            
            // Shown again and uncovered once the modal wizard closes.
            this.Show();
            stateController.Data.MainFrameControl.CurtiansUp();
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Owned components are released only on an explicit Dispose, not during finalization; the
        /// base class then releases its own resources.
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
        /// Builds the two pages and wires their handlers. The designer selects the file page, and
        /// every snapshot toggle and stream checkbox starts checked until the loaders overwrite
        /// them. Leaf stream checkboxes report through Click and the middle scoring boxes through
        /// CheckStateChanged, so code can set leaves without each change rippling upward.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CfmDetailsFormReport));
            this.buttonSnapshotPageEegGraph = new CfmSendtoFormCheckButton();
            this.buttonSnapshotPageCfmGraph = new CfmSendtoFormCheckButton();
            this.buttonSnapshotPageImpedanceGraph = new CfmSendtoFormCheckButton();
            this.buttonSnapshotPagePrintInformation = new CfmSendtoFormCheckButton();
            this.buttonSnapshotPageMarkerText = new CfmSendtoFormCheckButton();
            this.buttonSnapshotPageRefresh = new CfmDetailsFormActionButton();
            this.buttonSnapshotPageSave = new CfmDetailsFormActionButton();
            this.layoutpanelSnapshot = new TableLayoutPanel();
            this.buttonSnapshotPageIBIGraph = new CfmSendtoFormCheckButton();
            this.pictureboxSnapshotPagePicture = new PictureBox();
            this.textboxSnapshotPageDescription = new CfmTextBox();
            this.buttonSnapshotPageCopyTo = new CfmDetailsFormActionButton();
            this.buttonSnapshotPagePrint = new CfmDetailsFormActionButton();
            this.buttonExport = new CfmDetailsFormActionButton();
            this.groupBoxEeg = new GroupBox();
            this.checkBoxEegAll = new CheckBox();
            this.checkBoxCrossEeg = new CheckBox();
            this.checkBoxRightEeg = new CheckBox();
            this.checkBoxLeftEeg = new CheckBox();
            this.groupBoxImpedance = new GroupBox();
            this.checkBoxImpedanceAll = new CheckBox();
            this.checkBoxImpedance1 = new CheckBox();
            this.checkBoxImpedance4 = new CheckBox();
            this.checkBoxImpedance3 = new CheckBox();
            this.checkBoxImpedance2 = new CheckBox();
            this.groupBoxMarkers = new GroupBox();
            this.checkBoxMarkers = new CheckBox();
            this.groupBoxScoringEvents = new GroupBox();
            this.checkBoxManualEvents = new CheckBox();
            this.checkBoxAutomaticEvents = new CheckBox();
            this.checkBoxScoringEvents = new CheckBox();
            this.checkBoxAutomaticBpc = new CheckBox();
            this.checkBoxManualSeizure = new CheckBox();
            this.checkBoxManualBpc = new CheckBox();
            this.checkBoxAutomaticSeizure = new CheckBox();
            this.groupBoxExportRegion = new GroupBox();
            this.radioButtonCurrentWindow = new RadioButton();
            this.radioButtonMarkedRegion = new RadioButton();
            this.groupBoxExportContent = new GroupBox();
            this.checkBoxDeindentify = new CheckBox();
            this.checkBoxCompactFormat = new CheckBox();
            this.radioButtonCsv = new RadioButton();
            this.groupBoxReportFileType = new GroupBox();
            this.radioButtonEdf = new RadioButton();
            this.panelbtnMenu1.SuspendLayout();
            this.panelbtnMenu2.SuspendLayout();
            this.multiPaneControlMenu.SuspendLayout();
            this.layoutpanelSnapshot.SuspendLayout();
            ((ISupportInitialize)(this.pictureboxSnapshotPagePicture)).BeginInit();
            this.groupBoxEeg.SuspendLayout();
            this.groupBoxImpedance.SuspendLayout();
            this.groupBoxMarkers.SuspendLayout();
            this.groupBoxScoringEvents.SuspendLayout();
            this.groupBoxExportRegion.SuspendLayout();
            this.groupBoxExportContent.SuspendLayout();
            this.groupBoxReportFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMenu4
            // 
            this.btnMenu4.FlatAppearance.BorderSize = 0;
            this.btnMenu4.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.btnMenu4, "btnMenu4");
            // 
            // btnMenu3
            // 
            this.btnMenu3.FlatAppearance.BorderSize = 0;
            this.btnMenu3.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.btnMenu3, "btnMenu3");
            // 
            // btnMenu1
            // 
            this.btnMenu1.FlatAppearance.BorderSize = 0;
            this.btnMenu1.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.btnMenu1, "btnMenu1");
            // 
            // btnMenu2
            // 
            this.btnMenu2.FlatAppearance.BorderSize = 0;
            this.btnMenu2.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.btnMenu2, "btnMenu2");
            // 
            // panelbtnMenu1
            // 
            this.panelbtnMenu1.BackColor = Color.DarkGray;
            this.panelbtnMenu1.ColorGradientBegin = Color.DarkGray;
            this.panelbtnMenu1.Controls.Add(this.buttonSnapshotPageCopyTo);
            this.panelbtnMenu1.Controls.Add(this.buttonSnapshotPagePrint);
            this.panelbtnMenu1.Controls.Add(this.buttonSnapshotPageRefresh);
            this.panelbtnMenu1.Controls.Add(this.layoutpanelSnapshot);
            this.panelbtnMenu1.Controls.Add(this.buttonSnapshotPageSave);
            this.panelbtnMenu1.Controls.Add(this.textboxSnapshotPageDescription);
            this.panelbtnMenu1.Controls.Add(this.pictureboxSnapshotPagePicture);
            resources.ApplyResources(this.panelbtnMenu1, "panelbtnMenu1");
            this.panelbtnMenu1.Click += new EventHandler(this.panelbtnMenu1_Click);
            // 
            // panelbtnMenu2
            // 
            this.panelbtnMenu2.BackColor = Color.Transparent;
            this.panelbtnMenu2.ColorGradientBegin = Color.DarkGray;
            this.panelbtnMenu2.Controls.Add(this.groupBoxReportFileType);
            this.panelbtnMenu2.Controls.Add(this.checkBoxCompactFormat);
            this.panelbtnMenu2.Controls.Add(this.groupBoxExportContent);
            this.panelbtnMenu2.Controls.Add(this.groupBoxExportRegion);
            this.panelbtnMenu2.Controls.Add(this.buttonExport);
            this.panelbtnMenu2.Controls.Add(this.checkBoxDeindentify);
            resources.ApplyResources(this.panelbtnMenu2, "panelbtnMenu2");
            // 
            // panelbtnMenu3
            // 
            this.panelbtnMenu3.BackColor = Color.Transparent;
            this.panelbtnMenu3.ColorGradientBegin = Color.DarkGray;
            resources.ApplyResources(this.panelbtnMenu3, "panelbtnMenu3");
            // 
            // panelbtnMenu4
            // 
            this.panelbtnMenu4.BackColor = Color.Transparent;
            this.panelbtnMenu4.ColorGradientBegin = Color.DarkGray;
            resources.ApplyResources(this.panelbtnMenu4, "panelbtnMenu4");
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            // 
            // multiPaneControlMenu
            // 
            resources.ApplyResources(this.multiPaneControlMenu, "multiPaneControlMenu");
            this.multiPaneControlMenu.SelectedIndex = 1;
            this.multiPaneControlMenu.SelectedPage = this.panelbtnMenu2;
            this.multiPaneControlMenu.SelectedTab = this.panelbtnMenu2;
            // 
            // buttonSnapshotPageEegGraph
            // 
            resources.ApplyResources(this.buttonSnapshotPageEegGraph, "buttonSnapshotPageEegGraph");
            this.buttonSnapshotPageEegGraph.BackColor = Color.DarkGray;
            this.buttonSnapshotPageEegGraph.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageEegGraph.BackColorOverlay = Color.White;
            this.buttonSnapshotPageEegGraph.BackColorOverlayPressed = Color.Thistle;
            this.buttonSnapshotPageEegGraph.Checked = true;
            this.buttonSnapshotPageEegGraph.CheckState = CheckState.Checked;
            this.buttonSnapshotPageEegGraph.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageEegGraph.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageEegGraph.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageEegGraph.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageEegGraph.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageEegGraph.Name = "buttonSnapshotPageEegGraph";
            this.buttonSnapshotPageEegGraph.TextMaximumFontSize = 70;
            this.buttonSnapshotPageEegGraph.TextMinimumFontSize = 2;
            this.buttonSnapshotPageEegGraph.UseVisualStyleBackColor = false;
            this.buttonSnapshotPageEegGraph.CheckedChanged += new EventHandler(this.checkButton_CheckedChanged);
            // 
            // buttonSnapshotPageCfmGraph
            // 
            resources.ApplyResources(this.buttonSnapshotPageCfmGraph, "buttonSnapshotPageCfmGraph");
            this.buttonSnapshotPageCfmGraph.BackColor = Color.DarkGray;
            this.buttonSnapshotPageCfmGraph.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageCfmGraph.BackColorOverlay = Color.White;
            this.buttonSnapshotPageCfmGraph.BackColorOverlayPressed = Color.Thistle;
            this.buttonSnapshotPageCfmGraph.Checked = true;
            this.buttonSnapshotPageCfmGraph.CheckState = CheckState.Checked;
            this.buttonSnapshotPageCfmGraph.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageCfmGraph.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageCfmGraph.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageCfmGraph.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageCfmGraph.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageCfmGraph.Name = "buttonSnapshotPageCfmGraph";
            this.buttonSnapshotPageCfmGraph.TextMaximumFontSize = 70;
            this.buttonSnapshotPageCfmGraph.TextMinimumFontSize = 2;
            this.buttonSnapshotPageCfmGraph.UseVisualStyleBackColor = false;
            this.buttonSnapshotPageCfmGraph.CheckedChanged += new EventHandler(this.checkButton_CheckedChanged);
            // 
            // buttonSnapshotPageImpedanceGraph
            // 
            resources.ApplyResources(this.buttonSnapshotPageImpedanceGraph, "buttonSnapshotPageImpedanceGraph");
            this.buttonSnapshotPageImpedanceGraph.BackColor = Color.DarkGray;
            this.buttonSnapshotPageImpedanceGraph.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageImpedanceGraph.BackColorOverlay = Color.White;
            this.buttonSnapshotPageImpedanceGraph.BackColorOverlayPressed = Color.Thistle;
            this.buttonSnapshotPageImpedanceGraph.Checked = true;
            this.buttonSnapshotPageImpedanceGraph.CheckState = CheckState.Checked;
            this.buttonSnapshotPageImpedanceGraph.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageImpedanceGraph.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageImpedanceGraph.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageImpedanceGraph.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageImpedanceGraph.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageImpedanceGraph.Name = "buttonSnapshotPageImpedanceGraph";
            this.buttonSnapshotPageImpedanceGraph.TextMaximumFontSize = 70;
            this.buttonSnapshotPageImpedanceGraph.TextMinimumFontSize = 2;
            this.buttonSnapshotPageImpedanceGraph.UseVisualStyleBackColor = false;
            this.buttonSnapshotPageImpedanceGraph.CheckStateChanged += new EventHandler(this.checkButton_CheckedChanged);
            // 
            // buttonSnapshotPagePrintInformation
            // 
            resources.ApplyResources(this.buttonSnapshotPagePrintInformation, "buttonSnapshotPagePrintInformation");
            this.buttonSnapshotPagePrintInformation.BackColor = Color.DarkGray;
            this.buttonSnapshotPagePrintInformation.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPagePrintInformation.BackColorOverlay = Color.White;
            this.buttonSnapshotPagePrintInformation.BackColorOverlayPressed = Color.Thistle;
            this.buttonSnapshotPagePrintInformation.Checked = true;
            this.buttonSnapshotPagePrintInformation.CheckState = CheckState.Checked;
            this.buttonSnapshotPagePrintInformation.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPagePrintInformation.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPagePrintInformation.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPagePrintInformation.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPagePrintInformation.ForeColorPressed = Color.Black;
            this.buttonSnapshotPagePrintInformation.Name = "buttonSnapshotPagePrintInformation";
            this.buttonSnapshotPagePrintInformation.TextMaximumFontSize = 70;
            this.buttonSnapshotPagePrintInformation.TextMinimumFontSize = 2;
            this.buttonSnapshotPagePrintInformation.UseVisualStyleBackColor = false;
            this.buttonSnapshotPagePrintInformation.CheckedChanged += new EventHandler(this.checkButton_CheckedChanged);
            // 
            // buttonSnapshotPageMarkerText
            // 
            resources.ApplyResources(this.buttonSnapshotPageMarkerText, "buttonSnapshotPageMarkerText");
            this.buttonSnapshotPageMarkerText.BackColor = Color.DarkGray;
            this.buttonSnapshotPageMarkerText.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageMarkerText.BackColorOverlay = Color.White;
            this.buttonSnapshotPageMarkerText.BackColorOverlayPressed = Color.Thistle;
            this.buttonSnapshotPageMarkerText.Checked = true;
            this.buttonSnapshotPageMarkerText.CheckState = CheckState.Checked;
            this.buttonSnapshotPageMarkerText.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageMarkerText.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageMarkerText.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageMarkerText.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageMarkerText.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageMarkerText.Name = "buttonSnapshotPageMarkerText";
            this.buttonSnapshotPageMarkerText.TextMaximumFontSize = 70;
            this.buttonSnapshotPageMarkerText.TextMinimumFontSize = 2;
            this.buttonSnapshotPageMarkerText.UseVisualStyleBackColor = false;
            this.buttonSnapshotPageMarkerText.CheckStateChanged += new EventHandler(this.checkButton_CheckedChanged);
            // 
            // buttonSnapshotPageRefresh
            // 
            this.buttonSnapshotPageRefresh.BackColor = Color.Transparent;
            this.buttonSnapshotPageRefresh.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageRefresh.BackColorOverlay = Color.White;
            this.buttonSnapshotPageRefresh.BackColorOverlayPressed = Color.DarkGray;
            this.buttonSnapshotPageRefresh.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageRefresh.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageRefresh.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageRefresh.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.buttonSnapshotPageRefresh, "buttonSnapshotPageRefresh");
            this.buttonSnapshotPageRefresh.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageRefresh.Image = Properties.Resources.refresh_remote_review;
            this.buttonSnapshotPageRefresh.ImageSize = new Size(52, 32);
            this.buttonSnapshotPageRefresh.Name = "buttonSnapshotPageRefresh";
            this.buttonSnapshotPageRefresh.TextMaximumFontSize = 70;
            this.buttonSnapshotPageRefresh.TextMinimumFontSize = 2;
            this.buttonSnapshotPageRefresh.UseVisualStyleBackColor = true;
            this.buttonSnapshotPageRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // buttonSnapshotPageSave
            // 
            resources.ApplyResources(this.buttonSnapshotPageSave, "buttonSnapshotPageSave");
            this.buttonSnapshotPageSave.BackColor = Color.Transparent;
            this.buttonSnapshotPageSave.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageSave.BackColorOverlay = Color.White;
            this.buttonSnapshotPageSave.BackColorOverlayPressed = Color.DarkGray;
            this.buttonSnapshotPageSave.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageSave.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageSave.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageSave.Name = "buttonSnapshotPageSave";
            this.buttonSnapshotPageSave.TextMaximumFontSize = 70;
            this.buttonSnapshotPageSave.TextMinimumFontSize = 2;
            this.buttonSnapshotPageSave.UseVisualStyleBackColor = true;
            this.buttonSnapshotPageSave.Click += new EventHandler(this.sendButton_Click);
            // 
            // layoutpanelSnapshot
            // 
            resources.ApplyResources(this.layoutpanelSnapshot, "layoutpanelSnapshot");
            this.layoutpanelSnapshot.Controls.Add(this.buttonSnapshotPagePrintInformation, 0, 0);
            this.layoutpanelSnapshot.Controls.Add(this.buttonSnapshotPageEegGraph, 2, 0);
            this.layoutpanelSnapshot.Controls.Add(this.buttonSnapshotPageMarkerText, 5, 0);
            this.layoutpanelSnapshot.Controls.Add(this.buttonSnapshotPageImpedanceGraph, 3, 0);
            this.layoutpanelSnapshot.Controls.Add(this.buttonSnapshotPageCfmGraph, 1, 0);
            this.layoutpanelSnapshot.Controls.Add(this.buttonSnapshotPageIBIGraph, 4, 0);
            this.layoutpanelSnapshot.Name = "layoutpanelSnapshot";
            // 
            // buttonSnapshotPageIBIGraph
            // 
            resources.ApplyResources(this.buttonSnapshotPageIBIGraph, "buttonSnapshotPageIBIGraph");
            this.buttonSnapshotPageIBIGraph.BackColor = Color.DarkGray;
            this.buttonSnapshotPageIBIGraph.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageIBIGraph.BackColorOverlay = Color.White;
            this.buttonSnapshotPageIBIGraph.BackColorOverlayPressed = Color.Thistle;
            this.buttonSnapshotPageIBIGraph.Checked = true;
            this.buttonSnapshotPageIBIGraph.CheckState = CheckState.Checked;
            this.buttonSnapshotPageIBIGraph.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageIBIGraph.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageIBIGraph.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageIBIGraph.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageIBIGraph.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageIBIGraph.Name = "buttonSnapshotPageIBIGraph";
            this.buttonSnapshotPageIBIGraph.TextMaximumFontSize = 70;
            this.buttonSnapshotPageIBIGraph.TextMinimumFontSize = 2;
            this.buttonSnapshotPageIBIGraph.UseVisualStyleBackColor = false;
            this.buttonSnapshotPageIBIGraph.CheckStateChanged += new EventHandler(this.checkButton_CheckedChanged);
            // 
            // pictureboxSnapshotPagePicture
            // 
            this.pictureboxSnapshotPagePicture.Image = Properties.Resources.cfm_note_small;
            this.pictureboxSnapshotPagePicture.InitialImage = Properties.Resources.cfm_note_small;
            resources.ApplyResources(this.pictureboxSnapshotPagePicture, "pictureboxSnapshotPagePicture");
            this.pictureboxSnapshotPagePicture.Name = "pictureboxSnapshotPagePicture";
            this.pictureboxSnapshotPagePicture.TabStop = false;
            // 
            // textboxSnapshotPageDescription
            // 
            this.textboxSnapshotPageDescription.AllowSpace = false;
            resources.ApplyResources(this.textboxSnapshotPageDescription, "textboxSnapshotPageDescription");
            this.textboxSnapshotPageDescription.BackColor = Color.LightGray;
            this.textboxSnapshotPageDescription.BorderStyle = BorderStyle.FixedSingle;
            this.textboxSnapshotPageDescription.Name = "textboxSnapshotPageDescription";
            this.textboxSnapshotPageDescription.Click += new EventHandler(this.snapshotPageDescriptionText_Enter);
            this.textboxSnapshotPageDescription.Leave += new EventHandler(this.snapshotPageDescriptionText_Leave);
            this.textboxSnapshotPageDescription.Enter += new EventHandler(this.snapshotPageDescriptionText_Enter);
            // 
            // buttonSnapshotPageCopyTo
            // 
            resources.ApplyResources(this.buttonSnapshotPageCopyTo, "buttonSnapshotPageCopyTo");
            this.buttonSnapshotPageCopyTo.BackColor = Color.Transparent;
            this.buttonSnapshotPageCopyTo.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPageCopyTo.BackColorOverlay = Color.White;
            this.buttonSnapshotPageCopyTo.BackColorOverlayPressed = Color.DarkGray;
            this.buttonSnapshotPageCopyTo.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPageCopyTo.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPageCopyTo.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPageCopyTo.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPageCopyTo.ForeColorPressed = Color.Black;
            this.buttonSnapshotPageCopyTo.Name = "buttonSnapshotPageCopyTo";
            this.buttonSnapshotPageCopyTo.TextMaximumFontSize = 70;
            this.buttonSnapshotPageCopyTo.TextMinimumFontSize = 2;
            this.buttonSnapshotPageCopyTo.UseVisualStyleBackColor = true;
            this.buttonSnapshotPageCopyTo.Click += new EventHandler(this.buttonSnapshotPageCopyTo_Click);
            // 
            // buttonSnapshotPagePrint
            // 
            resources.ApplyResources(this.buttonSnapshotPagePrint, "buttonSnapshotPagePrint");
            this.buttonSnapshotPagePrint.BackColor = Color.Transparent;
            this.buttonSnapshotPagePrint.BackColorBaseline = Color.Silver;
            this.buttonSnapshotPagePrint.BackColorOverlay = Color.White;
            this.buttonSnapshotPagePrint.BackColorOverlayPressed = Color.DarkGray;
            this.buttonSnapshotPagePrint.FlatAppearance.BorderSize = 0;
            this.buttonSnapshotPagePrint.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonSnapshotPagePrint.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonSnapshotPagePrint.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonSnapshotPagePrint.ForeColorPressed = Color.Black;
            this.buttonSnapshotPagePrint.Name = "buttonSnapshotPagePrint";
            this.buttonSnapshotPagePrint.TextMaximumFontSize = 70;
            this.buttonSnapshotPagePrint.TextMinimumFontSize = 2;
            this.buttonSnapshotPagePrint.UseVisualStyleBackColor = true;
            this.buttonSnapshotPagePrint.Click += new EventHandler(this.buttonSnapshotPagePrint_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.BackColor = Color.Transparent;
            this.buttonExport.BackColorBaseline = Color.Silver;
            this.buttonExport.BackColorOverlay = Color.White;
            this.buttonExport.BackColorOverlayPressed = Color.DarkGray;
            this.buttonExport.FlatAppearance.BorderSize = 0;
            this.buttonExport.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonExport.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonExport.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonExport.ForeColorPressed = Color.Black;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.TextMaximumFontSize = 70;
            this.buttonExport.TextMinimumFontSize = 2;
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            // 
            // groupBoxEeg
            // 
            this.groupBoxEeg.BackColor = Color.DarkGray;
            this.groupBoxEeg.Controls.Add(this.checkBoxEegAll);
            this.groupBoxEeg.Controls.Add(this.checkBoxCrossEeg);
            this.groupBoxEeg.Controls.Add(this.checkBoxRightEeg);
            this.groupBoxEeg.Controls.Add(this.checkBoxLeftEeg);
            resources.ApplyResources(this.groupBoxEeg, "groupBoxEeg");
            this.groupBoxEeg.Name = "groupBoxEeg";
            this.groupBoxEeg.TabStop = false;
            // 
            // checkBoxEegAll
            // 
            this.checkBoxEegAll.BackColor = Color.NavajoWhite;
            this.checkBoxEegAll.Checked = true;
            this.checkBoxEegAll.CheckState = CheckState.Checked;
            this.checkBoxEegAll.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 128, 0);
            resources.ApplyResources(this.checkBoxEegAll, "checkBoxEegAll");
            this.checkBoxEegAll.Name = "checkBoxEegAll";
            this.checkBoxEegAll.UseVisualStyleBackColor = false;
            this.checkBoxEegAll.CheckedChanged += new EventHandler(this.checkBoxEegAll_CheckedChanged);
            // 
            // checkBoxCrossEeg
            // 
            this.checkBoxCrossEeg.BackColor = Color.Transparent;
            this.checkBoxCrossEeg.Checked = true;
            this.checkBoxCrossEeg.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxCrossEeg, "checkBoxCrossEeg");
            this.checkBoxCrossEeg.Name = "checkBoxCrossEeg";
            this.checkBoxCrossEeg.UseVisualStyleBackColor = false;
            this.checkBoxCrossEeg.Click += new EventHandler(this.checkBoxEeg_Click);
            // 
            // checkBoxRightEeg
            // 
            this.checkBoxRightEeg.BackColor = Color.Transparent;
            this.checkBoxRightEeg.Checked = true;
            this.checkBoxRightEeg.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxRightEeg, "checkBoxRightEeg");
            this.checkBoxRightEeg.Name = "checkBoxRightEeg";
            this.checkBoxRightEeg.UseVisualStyleBackColor = false;
            this.checkBoxRightEeg.Click += new EventHandler(this.checkBoxEeg_Click);
            // 
            // checkBoxLeftEeg
            // 
            this.checkBoxLeftEeg.BackColor = Color.Transparent;
            this.checkBoxLeftEeg.Checked = true;
            this.checkBoxLeftEeg.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxLeftEeg, "checkBoxLeftEeg");
            this.checkBoxLeftEeg.Name = "checkBoxLeftEeg";
            this.checkBoxLeftEeg.UseVisualStyleBackColor = false;
            this.checkBoxLeftEeg.Click += new EventHandler(this.checkBoxEeg_Click);
            // 
            // groupBoxImpedance
            // 
            this.groupBoxImpedance.BackColor = Color.DarkGray;
            this.groupBoxImpedance.Controls.Add(this.checkBoxImpedanceAll);
            this.groupBoxImpedance.Controls.Add(this.checkBoxImpedance1);
            this.groupBoxImpedance.Controls.Add(this.checkBoxImpedance4);
            this.groupBoxImpedance.Controls.Add(this.checkBoxImpedance3);
            this.groupBoxImpedance.Controls.Add(this.checkBoxImpedance2);
            resources.ApplyResources(this.groupBoxImpedance, "groupBoxImpedance");
            this.groupBoxImpedance.Name = "groupBoxImpedance";
            this.groupBoxImpedance.TabStop = false;
            // 
            // checkBoxImpedanceAll
            // 
            this.checkBoxImpedanceAll.BackColor = Color.NavajoWhite;
            this.checkBoxImpedanceAll.Checked = true;
            this.checkBoxImpedanceAll.CheckState = CheckState.Checked;
            this.checkBoxImpedanceAll.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 128, 0);
            resources.ApplyResources(this.checkBoxImpedanceAll, "checkBoxImpedanceAll");
            this.checkBoxImpedanceAll.Name = "checkBoxImpedanceAll";
            this.checkBoxImpedanceAll.UseVisualStyleBackColor = false;
            this.checkBoxImpedanceAll.CheckedChanged += new EventHandler(this.checkBoxImpedanceAll_CheckedChanged);
            // 
            // checkBoxImpedance1
            // 
            this.checkBoxImpedance1.BackColor = Color.Transparent;
            this.checkBoxImpedance1.Checked = true;
            this.checkBoxImpedance1.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxImpedance1, "checkBoxImpedance1");
            this.checkBoxImpedance1.Name = "checkBoxImpedance1";
            this.checkBoxImpedance1.UseVisualStyleBackColor = false;
            this.checkBoxImpedance1.Click += new EventHandler(this.checkBoxImpedance_Click);
            // 
            // checkBoxImpedance4
            // 
            this.checkBoxImpedance4.BackColor = Color.Transparent;
            this.checkBoxImpedance4.Checked = true;
            this.checkBoxImpedance4.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxImpedance4, "checkBoxImpedance4");
            this.checkBoxImpedance4.Name = "checkBoxImpedance4";
            this.checkBoxImpedance4.UseVisualStyleBackColor = false;
            this.checkBoxImpedance4.Click += new EventHandler(this.checkBoxImpedance_Click);
            // 
            // checkBoxImpedance3
            // 
            this.checkBoxImpedance3.BackColor = Color.Transparent;
            this.checkBoxImpedance3.Checked = true;
            this.checkBoxImpedance3.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxImpedance3, "checkBoxImpedance3");
            this.checkBoxImpedance3.Name = "checkBoxImpedance3";
            this.checkBoxImpedance3.UseVisualStyleBackColor = false;
            this.checkBoxImpedance3.Click += new EventHandler(this.checkBoxImpedance_Click);
            // 
            // checkBoxImpedance2
            // 
            this.checkBoxImpedance2.BackColor = Color.Transparent;
            this.checkBoxImpedance2.Checked = true;
            this.checkBoxImpedance2.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxImpedance2, "checkBoxImpedance2");
            this.checkBoxImpedance2.Name = "checkBoxImpedance2";
            this.checkBoxImpedance2.UseVisualStyleBackColor = false;
            this.checkBoxImpedance2.Click += new EventHandler(this.checkBoxImpedance_Click);
            // 
            // groupBoxMarkers
            // 
            this.groupBoxMarkers.BackColor = Color.DarkGray;
            this.groupBoxMarkers.Controls.Add(this.checkBoxMarkers);
            resources.ApplyResources(this.groupBoxMarkers, "groupBoxMarkers");
            this.groupBoxMarkers.Name = "groupBoxMarkers";
            this.groupBoxMarkers.TabStop = false;
            // 
            // checkBoxMarkers
            // 
            this.checkBoxMarkers.BackColor = Color.NavajoWhite;
            this.checkBoxMarkers.Checked = true;
            this.checkBoxMarkers.CheckState = CheckState.Checked;
            this.checkBoxMarkers.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 128, 0);
            resources.ApplyResources(this.checkBoxMarkers, "checkBoxMarkers");
            this.checkBoxMarkers.Name = "checkBoxMarkers";
            this.checkBoxMarkers.UseVisualStyleBackColor = false;
            this.checkBoxMarkers.CheckStateChanged += new EventHandler(this.checkBoxMarkers_CheckStateChanged);
            // 
            // groupBoxScoringEvents
            // 
            resources.ApplyResources(this.groupBoxScoringEvents, "groupBoxScoringEvents");
            this.groupBoxScoringEvents.BackColor = Color.DarkGray;
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxManualEvents);
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxAutomaticEvents);
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxScoringEvents);
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxAutomaticBpc);
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxManualSeizure);
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxManualBpc);
            this.groupBoxScoringEvents.Controls.Add(this.checkBoxAutomaticSeizure);
            this.groupBoxScoringEvents.Name = "groupBoxScoringEvents";
            this.groupBoxScoringEvents.TabStop = false;
            // 
            // checkBoxManualEvents
            // 
            resources.ApplyResources(this.checkBoxManualEvents, "checkBoxManualEvents");
            this.checkBoxManualEvents.BackColor = Color.Transparent;
            this.checkBoxManualEvents.Checked = true;
            this.checkBoxManualEvents.CheckState = CheckState.Checked;
            this.checkBoxManualEvents.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 128, 0);
            this.checkBoxManualEvents.Name = "checkBoxManualEvents";
            this.checkBoxManualEvents.UseVisualStyleBackColor = false;
            this.checkBoxManualEvents.CheckStateChanged += new EventHandler(this.checkBoxManualEvents_CheckedChanged);
            // 
            // checkBoxAutomaticEvents
            // 
            resources.ApplyResources(this.checkBoxAutomaticEvents, "checkBoxAutomaticEvents");
            this.checkBoxAutomaticEvents.BackColor = Color.Transparent;
            this.checkBoxAutomaticEvents.Checked = true;
            this.checkBoxAutomaticEvents.CheckState = CheckState.Checked;
            this.checkBoxAutomaticEvents.FlatAppearance.CheckedBackColor = Color.FromArgb(255, 128, 0);
            this.checkBoxAutomaticEvents.Name = "checkBoxAutomaticEvents";
            this.checkBoxAutomaticEvents.UseVisualStyleBackColor = false;
            this.checkBoxAutomaticEvents.CheckStateChanged += new EventHandler(this.checkBoxAutomaticEvents_CheckedChanged);
            // 
            // checkBoxScoringEvents
            // 
            resources.ApplyResources(this.checkBoxScoringEvents, "checkBoxScoringEvents");
            this.checkBoxScoringEvents.BackColor = Color.NavajoWhite;
            this.checkBoxScoringEvents.Checked = true;
            this.checkBoxScoringEvents.CheckState = CheckState.Checked;
            this.checkBoxScoringEvents.Name = "checkBoxScoringEvents";
            this.checkBoxScoringEvents.UseVisualStyleBackColor = false;
            this.checkBoxScoringEvents.CheckedChanged += new EventHandler(this.checkBoxScoringEvents_CheckedChanged);
            // 
            // checkBoxAutomaticBpc
            // 
            resources.ApplyResources(this.checkBoxAutomaticBpc, "checkBoxAutomaticBpc");
            this.checkBoxAutomaticBpc.BackColor = Color.Transparent;
            this.checkBoxAutomaticBpc.Checked = true;
            this.checkBoxAutomaticBpc.CheckState = CheckState.Checked;
            this.checkBoxAutomaticBpc.Name = "checkBoxAutomaticBpc";
            this.checkBoxAutomaticBpc.UseVisualStyleBackColor = false;
            this.checkBoxAutomaticBpc.Click += new EventHandler(this.checkBoxAutomaticEvents_Click);
            // 
            // checkBoxManualSeizure
            // 
            resources.ApplyResources(this.checkBoxManualSeizure, "checkBoxManualSeizure");
            this.checkBoxManualSeizure.BackColor = Color.Transparent;
            this.checkBoxManualSeizure.Checked = true;
            this.checkBoxManualSeizure.CheckState = CheckState.Checked;
            this.checkBoxManualSeizure.Name = "checkBoxManualSeizure";
            this.checkBoxManualSeizure.UseVisualStyleBackColor = false;
            this.checkBoxManualSeizure.Click += new EventHandler(this.checkBoxManualEvents_Click);
            // 
            // checkBoxManualBpc
            // 
            resources.ApplyResources(this.checkBoxManualBpc, "checkBoxManualBpc");
            this.checkBoxManualBpc.BackColor = Color.Transparent;
            this.checkBoxManualBpc.Checked = true;
            this.checkBoxManualBpc.CheckState = CheckState.Checked;
            this.checkBoxManualBpc.Name = "checkBoxManualBpc";
            this.checkBoxManualBpc.UseVisualStyleBackColor = false;
            this.checkBoxManualBpc.Click += new EventHandler(this.checkBoxManualEvents_Click);
            // 
            // checkBoxAutomaticSeizure
            // 
            resources.ApplyResources(this.checkBoxAutomaticSeizure, "checkBoxAutomaticSeizure");
            this.checkBoxAutomaticSeizure.BackColor = Color.Transparent;
            this.checkBoxAutomaticSeizure.Checked = true;
            this.checkBoxAutomaticSeizure.CheckState = CheckState.Checked;
            this.checkBoxAutomaticSeizure.Name = "checkBoxAutomaticSeizure";
            this.checkBoxAutomaticSeizure.UseVisualStyleBackColor = false;
            this.checkBoxAutomaticSeizure.Click += new EventHandler(this.checkBoxAutomaticEvents_Click);
            // 
            // groupBoxExportRegion
            // 
            resources.ApplyResources(this.groupBoxExportRegion, "groupBoxExportRegion");
            this.groupBoxExportRegion.BackColor = Color.DarkGray;
            this.groupBoxExportRegion.Controls.Add(this.radioButtonCurrentWindow);
            this.groupBoxExportRegion.Controls.Add(this.radioButtonMarkedRegion);
            this.groupBoxExportRegion.Name = "groupBoxExportRegion";
            this.groupBoxExportRegion.TabStop = false;
            // 
            // radioButtonCurrentWindow
            // 
            resources.ApplyResources(this.radioButtonCurrentWindow, "radioButtonCurrentWindow");
            this.radioButtonCurrentWindow.Name = "radioButtonCurrentWindow";
            this.radioButtonCurrentWindow.UseVisualStyleBackColor = true;
            // 
            // radioButtonMarkedRegion
            // 
            resources.ApplyResources(this.radioButtonMarkedRegion, "radioButtonMarkedRegion");
            this.radioButtonMarkedRegion.Name = "radioButtonMarkedRegion";
            this.radioButtonMarkedRegion.TabStop = true;
            this.radioButtonMarkedRegion.UseVisualStyleBackColor = true;
            // 
            // groupBoxExportContent
            // 
            resources.ApplyResources(this.groupBoxExportContent, "groupBoxExportContent");
            this.groupBoxExportContent.BackColor = Color.DarkGray;
            this.groupBoxExportContent.Controls.Add(this.groupBoxEeg);
            this.groupBoxExportContent.Controls.Add(this.groupBoxImpedance);
            this.groupBoxExportContent.Controls.Add(this.groupBoxMarkers);
            this.groupBoxExportContent.Controls.Add(this.groupBoxScoringEvents);
            this.groupBoxExportContent.Name = "groupBoxExportContent";
            this.groupBoxExportContent.TabStop = false;
            // 
            // checkBoxDeindentify
            // 
            this.checkBoxDeindentify.BackColor = Color.Transparent;
            resources.ApplyResources(this.checkBoxDeindentify, "checkBoxDeindentify");
            this.checkBoxDeindentify.Name = "checkBoxDeindentify";
            this.checkBoxDeindentify.UseVisualStyleBackColor = false;
            // 
            // checkBoxCompactFormat
            // 
            this.checkBoxCompactFormat.BackColor = Color.Transparent;
            resources.ApplyResources(this.checkBoxCompactFormat, "checkBoxCompactFormat");
            this.checkBoxCompactFormat.Name = "checkBoxCompactFormat";
            this.checkBoxCompactFormat.UseVisualStyleBackColor = false;
            // 
            // radioButtonCsv
            // 
            resources.ApplyResources(this.radioButtonCsv, "radioButtonCsv");
            this.radioButtonCsv.Name = "radioButtonCsv";
            this.radioButtonCsv.TabStop = true;
            this.radioButtonCsv.UseVisualStyleBackColor = true;
            this.radioButtonCsv.CheckedChanged += new EventHandler(this.radioButtonCsvEdf_CheckedChanged);
            // 
            // groupBoxReportFileType
            // 
            this.groupBoxReportFileType.BackColor = Color.DarkGray;
            this.groupBoxReportFileType.Controls.Add(this.radioButtonEdf);
            this.groupBoxReportFileType.Controls.Add(this.radioButtonCsv);
            resources.ApplyResources(this.groupBoxReportFileType, "groupBoxReportFileType");
            this.groupBoxReportFileType.Name = "groupBoxReportFileType";
            this.groupBoxReportFileType.TabStop = false;
            // 
            // radioButtonEdf
            // 
            resources.ApplyResources(this.radioButtonEdf, "radioButtonEdf");
            this.radioButtonEdf.Name = "radioButtonEdf";
            this.radioButtonEdf.UseVisualStyleBackColor = true;
            this.radioButtonEdf.CheckedChanged += new EventHandler(this.radioButtonCsvEdf_CheckedChanged);
            // 
            // CfmDetailsFormReport
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.GhostWhite;
            resources.ApplyResources(this, "$this");
            this.DoubleBuffered = true;
            this.Name = "CfmDetailsFormReport";
            this.panelbtnMenu1.ResumeLayout(false);
            this.panelbtnMenu1.PerformLayout();
            this.panelbtnMenu2.ResumeLayout(false);
            this.multiPaneControlMenu.ResumeLayout(false);
            this.layoutpanelSnapshot.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureboxSnapshotPagePicture)).EndInit();
            this.groupBoxEeg.ResumeLayout(false);
            this.groupBoxImpedance.ResumeLayout(false);
            this.groupBoxMarkers.ResumeLayout(false);
            this.groupBoxScoringEvents.ResumeLayout(false);
            this.groupBoxExportRegion.ResumeLayout(false);
            this.groupBoxExportContent.ResumeLayout(false);
            this.groupBoxReportFileType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        /// <summary>
        /// Snapshot page toggles. Each one's checked state selects a section, and the four graph
        /// toggles are also enabled or disabled by whether their capture is available.
        /// </summary>
        private CfmSendtoFormCheckButton buttonSnapshotPageMarkerText;
        private CfmSendtoFormCheckButton buttonSnapshotPagePrintInformation;
        private CfmSendtoFormCheckButton buttonSnapshotPageCfmGraph;
        private CfmSendtoFormCheckButton buttonSnapshotPageImpedanceGraph;
        private CfmSendtoFormCheckButton buttonSnapshotPageEegGraph;
        private TableLayoutPanel layoutpanelSnapshot;
        private CfmTextBox textboxSnapshotPageDescription;
        private CfmDetailsFormActionButton buttonSnapshotPageSave;
        private PictureBox pictureboxSnapshotPagePicture;
        private CfmSendtoFormCheckButton buttonSnapshotPageIBIGraph;
        private CfmDetailsFormActionButton buttonSnapshotPageRefresh;
        private CfmDetailsFormActionButton buttonSnapshotPageCopyTo;
        private CfmDetailsFormActionButton buttonSnapshotPagePrint;
        private CfmDetailsFormActionButton buttonExport;
        private GroupBox groupBoxEeg;
        /// <summary>
        /// Top box of the EEG group, above checkBoxCrossEeg, checkBoxRightEeg and checkBoxLeftEeg.
        /// </summary>
        private CheckBox checkBoxEegAll;
        private CheckBox checkBoxCrossEeg;
        private CheckBox checkBoxRightEeg;
        private CheckBox checkBoxLeftEeg;
        private GroupBox groupBoxMarkers;
        private GroupBox groupBoxImpedance;
        private CheckBox checkBoxImpedanceAll;
        private CheckBox checkBoxImpedance1;
        private CheckBox checkBoxImpedance4;
        private CheckBox checkBoxImpedance3;
        private CheckBox checkBoxImpedance2;
        private GroupBox groupBoxScoringEvents;
        /// <summary>
        /// The scoring tree has three levels: checkBoxScoringEvents sits over the automatic and
        /// manual middle boxes, and each of those sits over its BPC and seizure leaves.
        /// </summary>
        private CheckBox checkBoxAutomaticEvents;
        private CheckBox checkBoxScoringEvents;
        private CheckBox checkBoxAutomaticBpc;
        private CheckBox checkBoxManualSeizure;
        private CheckBox checkBoxManualBpc;
        private CheckBox checkBoxAutomaticSeizure;
        private CheckBox checkBoxMarkers;
        private CheckBox checkBoxManualEvents;
        private GroupBox groupBoxExportRegion;
        /// <summary>
        /// After load one of these is checked, and MarkedRegion is enabled only when export regions
        /// exist.
        /// </summary>
        private RadioButton radioButtonCurrentWindow;
        private RadioButton radioButtonMarkedRegion;
        private GroupBox groupBoxExportContent;
        private CheckBox checkBoxDeindentify;
        private CheckBox checkBoxCompactFormat;
        private GroupBox groupBoxReportFileType;
        private RadioButton radioButtonEdf;
        private RadioButton radioButtonCsv;
        #endregion
    }
}
