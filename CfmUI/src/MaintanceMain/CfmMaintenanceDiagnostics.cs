/*
 * Lets maintenance users read the application's own log, pick an archived log by date, and zip a
 * date range of logs onto a USB drive. Three tab buttons each carry their target page in Tag.
 * OnControlSelected picks the log name from the application context and opens the view page. The
 * select page rewrites logpath, and the view page reloads only when logpath differs from logoldp.
 * Reading and zipping run on background workers, but DoLoad and the copy click wait for them by
 * pumping messages until the completion handler sets the matching finished flag. A USB drive
 * monitor, started on load and stopped when the handle is destroyed, refreshes the drive list
 * while the copy page is visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml.XPath;
using CfmShared.Environment;
using CfmShared.Helpers;

using Ionic.Zip;
using RENTAVIA.WinForms.MultiPanel;
using NLog;
using ZalrorioUIControls.DriveMonitor;
using System.Globalization;
using CfmUI.Properties;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceDiagnostics : UserControl
    {
        /// <summary>
        /// The Get the current logger for the current class.
        /// </summary>
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Usually resolves to C:\ProgramData\Rentavia\CFM\Logs; the live log and the Archives
        /// folder sit under it.
        /// </summary>
        private static readonly string ldirpath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Rentavia\\CFM\\Logs";
        /// <summary>
        /// Log base names. The live log is &lt;name&gt;.log in ldirpath, and archives are matched
        /// as &lt;name&gt;.* under its Archives folder.
        /// </summary>
        private static readonly string bedsname = "Bedside.app";
        private static readonly string viewname = "Viewer.app";
        /// <summary>
        /// Created in OnLoad rather than in the constructor, so it exists only once the control has
        /// loaded.
        /// </summary>
        private UsbDriveMonitor usbDriveMonitor;
        /// <summary>
        /// True while no worker of that kind runs. DoLoad and the copy click spin until the
        /// completion handler sets it back.
        /// </summary>
        private bool copyFinished;
        private bool loadFinished;
        /// <summary>
        /// Filled by LoadFile on the worker thread and read by DoLoad only after loadFinished turns
        /// true.
        /// </summary>
        private string textLog = "";
        /// <summary>
        /// File the view page shows. It is set once from the context, then replaced by
        /// UpdateFileName with a dated file or an empty string.
        /// </summary>
        private string logpath;
        private string logname;
        /// <summary>
        /// Path last loaded into the view page, so returning to that page does not reread an
        /// unchanged selection.
        /// </summary>
        private string logoldp;
        /// <summary>
        /// Archive matches plus, as the last entry, the live log, as built by GetDirectoryEntries.
        /// </summary>
        private string[] directoryEntries;
        /// <summary>
        /// Root name of the selected USB drive, used as the prefix of the zip path.
        /// </summary>
        private string usbdrive;
        protected FileStream logFile;

        /// <summary>
        /// Constructor
        /// </summary>
        public CfmMaintenanceDiagnostics()
        {
            InitializeComponent();
            // Both flags start true, meaning no load or copy is pending.
            copyFinished = true;
            loadFinished = true;
            textLog = "";
            logpath = string.Empty;
            logname = string.Empty;
            logoldp = string.Empty;
            directoryEntries = new string[] { };
            usbdrive = string.Empty;
        }

        /// <summary>
        /// See <see cref="Control.OnLoad"/> for more information.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.usbDriveMonitor = new UsbDriveMonitor();
            this.usbDriveMonitor.Start();
            this.usbDriveMonitor.UsbDeviceListChanged += this.usbDriveMonitor_UsbDeviceListChanged;
        }

        /// <summary>
        /// See <see cref="Control.OnHandleDestroyed"/> for more information.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Null when the handle goes before OnLoad ran. The handler is unhooked before Stop so
            // no further list changes reach this control.
            if (this.usbDriveMonitor != null)
            {
                this.usbDriveMonitor.UsbDeviceListChanged -= this.usbDriveMonitor_UsbDeviceListChanged;
                this.usbDriveMonitor.Stop();
            }

            base.OnHandleDestroyed(e);
        }

        void usbDriveMonitor_UsbDeviceListChanged(object sender, EventArgs e)
        {
            // Hidden pages skip the refresh, because OnCopylogsPageSelected rebuilds the list
            // whenever that page is opened.
            if (pageDiagnosticsCopylogs.Visible)
            {
                PopulateUSBDevicesList();
            }
        }
        /// <summary>
        /// Called with the host application's context. A context other than Bedside or Viewer keeps
        /// the previous logname, which on a first call is empty and is only logged. logpath is
        /// built only while empty, so later calls keep whatever the select page last chose; an
        /// empty choice there makes the next call rebuild the live path. Example: Viewer with an
        /// empty logpath gives ldirpath + "\Viewer.app.log".
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext context)
        {
            if (context == ECfmApplicationContext.Bedside)
            {
                logname = bedsname;
            }
            if (context == ECfmApplicationContext.Viewer)
            {
                logname = viewname;
            }
            if (logname == string.Empty)
            {
                log.Debug("Process name mismatch.");
            }
            if (logpath == string.Empty)
            {
                logpath = ldirpath + "\\" + logname + ".log";
                log.Debug(string.Format("{0} , {1}", "Logpath: ", logpath));
            }

            // The explicit call below refreshes the view page even if setting Checked raises no
            // CheckedChanged, as when the button is already checked.
            tabButtonDiagnosticsViewlog.Checked = true;
            SelectDiagnosticsPage(pageDiagnosticsViewlog);
        }

        private void diagnosticsPageTabButton_CheckedChanged(object sender, EventArgs e)
        {
            // A sender without a page in Tag is ignored. Only the button turning checked acts, not
            // the one being unchecked.
            CustomControls.CfmMaintanceUITabButton radioButton = sender as CustomControls.CfmMaintanceUITabButton;
            if (radioButton == null || radioButton.Tag == null || !(radioButton.Tag is RENTAVIA.WinForms.MultiPanel.MultiPanePage))
                return;

            if (radioButton.Checked)
                SelectDiagnosticsPage((MultiPanePage)radioButton.Tag);
        }

        /// <summary>
        /// Shows the page and runs its refresh, so each tab's setup runs every time it is selected.
        /// </summary>
        private void SelectDiagnosticsPage(MultiPanePage page)
        {
            multiPaneControlDiagnostics.SelectedPage = page;
            if (page == pageDiagnosticsViewlog)
            {
                OnViewlogPageSelected();
            }
            if (page == pageDiagnosticsSelectlog)
            {
                OnSelectlogPageSelected();

            }
            if (page == pageDiagnosticsCopylogs)
            {
                OnCopylogsPageSelected();
            }

        }

        private void OnViewlogPageSelected()
        {
            // Reloads only when the selection changed since the last load. logoldp is updated
            // before any checks, so a too-large or missing file is not retried until the path
            // changes.
            if (logoldp != logpath)
            {
                logoldp = logpath;
                textBoxLog.Clear();
                if (File.Exists(logpath))
                {
                    DateTime lastdt = File.GetLastWriteTime(logpath);
                    labelLogDate.Text = lastdt.ToLongDateString();
                    FileInfo fileInfo = new FileInfo(logpath);
                    // A file longer than the text box's MaxLength is not loaded; only the warning
                    // label is shown.
                    if (textBoxLog.MaxLength < fileInfo.Length)
                    {
                        labelWait.Text = Resources.LogFileToBig;
                        labelWait.Visible = true;
                        return;
                    }
                    try
                    {

                        // Exceptions inside LoadFile do not arrive here, because they reach
                        // backgroundWorkerLoad_RunWorkerCompleted as e.Error. This catch covers
                        // starting the worker and the UI updates.
                        DoLoad();
                    }
                    catch (Exception exNew)
                    {
                        log.ErrorException("EXCEPTION:\r\n", exNew);
                    }
                }
                else
                {

                    textBoxLog.Text = Resources.LogFileMissing;
                    // An empty logpath, which UpdateFileName sets when no file matches, lands
                    // here. The label then shows the picked date, or today if none is picked.
                    labelLogDate.Text = GetSelectedDate().ToLongDateString();
                }
            }
        }

        /// <summary>
        /// Runs LoadFile on backgroundWorkerLoad and blocks the caller until it ends. It pumps
        /// window messages with Application.DoEvents, so the completed handler and the waiting bar
        /// keep running. Update forces the wait label to paint before the loop starts. If the read
        /// fails, textLog stays empty and the box ends up empty.
        /// </summary>
        private void DoLoad()
        {
            // Start the load process
            loadFinished = false;
            waitingBarLoad.Visible = true;
            labelWait.Visible = true;
            labelWait.Text = Resources.LogFileLoading;
            Update();
            textLog = "";

            backgroundWorkerLoad.RunWorkerAsync();
            // The sleep branch polls the flag only when this thread runs no message loop.
            while (!loadFinished)
            {
                if (Application.MessageLoop)
                {
                    Application.DoEvents();
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
            textBoxLog.Text = textLog;
            waitingBarLoad.Visible = false;
            labelWait.Visible = false;
            Update();
            // Moves the caret to the end of the text so the end of the file is in view.
            textBoxLog.SelectionStart = textBoxLog.Text.Length;
            textBoxLog.ScrollToCaret();
        }


        private void backgroundWorkerLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // load files
            LoadFile();
        }

        private void backgroundWorkerLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Errors here are only logged. loadFinished is set in every case, so DoLoad's wait
            // always ends.
            if (e.Error != null)
            {
                log.Debug(string.Format("File copy error: {0}", e.Error.Message));
            }
            else if (e.Cancelled)
            {
                log.Debug("File read error.Operation was cancelled.");
            }

            loadFinished = true;
        }

        private void LoadFile()
        {

            // Reads the whole file into one string on the worker thread. A missing or unreadable
            // file throws, and the exception reaches the completed handler as e.Error.
            using (StreamReader sr = new StreamReader(@logpath))
            {
                textLog = sr.ReadToEnd();
            }




        }

        /// <summary>
        /// Falls back to today when the picker has no date.
        /// </summary>
        private DateTime GetSelectedDate()
        {
            DateTime wdt = DateTime.Now;

            if (datePickerSelectlog.SelectedDate != null)
                wdt = (DateTime)datePickerSelectlog.SelectedDate;
            return wdt;
        }

        private void OnSelectlogPageSelected()
        {
            // Rescans each time the page opens, so new archives appear. With no candidates the
            // picker is disabled and logpath is left as it was.
            GetDirectoryEntries();
            if (directoryEntries.Length > 0)
            {
                datePickerSelectlog.Enabled = true;
                UpdateFileName();
            }
            else
            {
                datePickerSelectlog.Enabled = false;
                labelLogName.Text = Resources.LogFilesEmpty;
            }
        }

        /// <summary>
        /// Rebuilds directoryEntries from the Archives folder and the live log. It returns false
        /// only if listing the folder throws, and in that case directoryEntries keeps its previous
        /// contents. Example: logname "Viewer.app" lists Archives entries matching "Viewer.app.*"
        /// and, if Viewer.app.log exists, appends it as the last entry.
        /// </summary>
        private bool GetDirectoryEntries()
        {
            string archivepath = ldirpath + @"\Archives";
            string mainlogpath = ldirpath + "\\" + logname + ".log";
            try
            {
                if (System.IO.Directory.Exists(archivepath))
                {
                    directoryEntries = System.IO.Directory.GetFileSystemEntries(archivepath, string.Format("{0}.*", logname));
                }
                else
                {
                    directoryEntries = new string[] { };
                }
            }
            catch (Exception exNew)
            {
                log.ErrorException("EXCEPTION:\r\n", exNew);
                return false;
            }
            if (System.IO.File.Exists(mainlogpath))
            {
                // The live log is appended last, so an archive with the same write day is found
                // first by GetFileAtDate.
                Array.Resize(ref directoryEntries, directoryEntries.Length + 1);
                directoryEntries[directoryEntries.Length - 1] = mainlogpath;
            }
            return true;
        }

        private void datePickerSelectlog_SelectedDateChanged(object sender, ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            UpdateFileName();
        }

        /// <summary>
        /// Sets logpath even when no file matches, leaving it empty; the view page then shows the
        /// missing-file text.
        /// </summary>
        private void UpdateFileName()
        {
            string fdt;
            fdt = GetFileAtDate(datePickerSelectlog.SelectedDate);
            if (fdt == string.Empty)
            {
                labelLogName.Text = Resources.LogFileMissing;
            }
            else
            {
                labelLogName.Text = Path.GetFileName(fdt);
            }
            logpath = fdt;
        }

        /// <summary>
        /// Returns the first existing entry whose last-write day equals the chosen day, or today's
        /// date when none is chosen. Time of day is ignored. Returns an empty string when no entry
        /// matches.
        /// </summary>
        private string GetFileAtDate(DateTime? dtck)
        {
            DateTime wdt = DateTime.Now;
            if (dtck != null)
                wdt = (DateTime)dtck;
            for (int e = 0; e < directoryEntries.Length; e++)
            {

                if (System.IO.File.Exists(directoryEntries[e]))
                {
                    if (System.IO.File.GetLastWriteTime(directoryEntries[e]).Date == wdt.Date)
                    {
                        return directoryEntries[e];
                    }

                }
            }
            return string.Empty;
        }

        private void OnCopylogsPageSelected()
        {
            // Clears any result text left from an earlier copy before listing drives.
            cfmStatus.Info(string.Empty);
            PopulateUSBDevicesList();
        }

        private void buttonDiagnosticsCopy_Click(object sender, EventArgs e)
        {
            // A click during a running copy is ignored. Like DoLoad, the handler then pumps
            // messages until backgroundWorkerCopy_RunWorkerCompleted sets copyFinished, so the
            // status wait indicator keeps animating.
            if (backgroundWorkerCopy.IsBusy)
                return;
            cfmStatus.Info(Resources.LogFilesCopy);
            cfmStatus.ShowWait(true);
            copyFinished = false;
            backgroundWorkerCopy.RunWorkerAsync();
            while (!copyFinished)
            {
                if (Application.MessageLoop)
                {
                    Application.DoEvents();
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        private void backgroundWorkerCopy_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = CopyFiles();
        }

        private void backgroundWorkerCopy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each outcome writes a status text and ends the wait. copyFinished is set last, so
            // the click handler returns only after the status is final.
            if (e.Error != null)
            {
                cfmStatus.Info(Resources.LogFilesError);
                log.Debug(string.Format("File copy error: {0}", e.Error.Message));
            }
            else if (e.Cancelled)
            {
                cfmStatus.Info(Resources.LogFilesError);
                log.Debug("File copy error.Operation was cancelled.");
            }
            else if ((bool)e.Result)
            {
                cfmStatus.Info(Resources.LogFilesOK);
                log.Debug("Files copied OK");
            }
            else
            {
                cfmStatus.Info(Resources.LogFilesError);
                log.Debug("File copy error.");
            }
            cfmStatus.ShowWait(false);
            copyFinished = true;
        }

        private void datePickerStartlog_SelectedDateChanged(object sender, ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            cfmStatus.Info(string.Empty);
            UpdateCopyButtonStatus();
        }

        private void datePickerEndlog_SelectedDateChanged(object sender, ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            cfmStatus.Info(string.Empty);
            UpdateCopyButtonStatus();
        }

        /// <summary>
        /// A picker with no date counts as the current moment. Example: with end unset and start
        /// set to tomorrow, sdtck &gt; edtck gives false and the copy button stays disabled.
        /// </summary>
        private bool IsDateRangeValid()
        {
            bool result = true;
            DateTime sdtck = DateTime.Now;
            DateTime edtck = DateTime.Now;
            if (datePickerStartlog.SelectedDate != null)
                sdtck = (DateTime)datePickerStartlog.SelectedDate;
            if (datePickerEndlog.SelectedDate != null)
                edtck = (DateTime)datePickerEndlog.SelectedDate;
            if (sdtck > edtck)
            {
                result = false;
            }

            return result;

        }

        private void UpdateCopyButtonStatus()
        {
            // MultiSelect is off, so at most one item is selected. Its text is the drive root
            // taken from DriveInfo.Name.
            if (listViewUSB.SelectedItems.Count > 0)
            {
                usbdrive = listViewUSB.SelectedItems[0].Text;
                buttonDiagnosticsCopy.Enabled = IsDateRangeValid();
            }
            else
            {
                usbdrive = string.Empty;
                buttonDiagnosticsCopy.Enabled = false;
            }
        }

        private void PopulateUSBDevicesList()
        {
            // The list is rebuilt from scratch on each call, so the previous selection is lost and
            // the first drive is selected again.
            listViewUSB.Items.Clear();
            System.IO.DriveInfo[] usbDrives = this.usbDriveMonitor.UsbDrives;
            if (usbDrives != null && usbDrives.Length > 0)
            {
                foreach (DriveInfo usbDrive in usbDrives)
                {
                    ListViewItem driveItem = new ListViewItem();
                    driveItem.Text = usbDrive.Name;
                    driveItem.SubItems.Add(usbDrive.VolumeLabel);
                    string freespace = CfmSpaceConverter.SpaceToString(usbDrive.AvailableFreeSpace, true);
                    driveItem.SubItems.Add(freespace);
                    listViewUSB.Items.Add(driveItem);

                }
            }
            if (listViewUSB.Items.Count > 0)
            {
                // Selecting raises SelectedIndexChanged, which runs UpdateCopyButtonStatus and
                // records usbdrive.
                listViewUSB.Items[0].Selected = true;
                listViewUSB.Focus();
                buttonDiagnosticsCopy.Enabled = IsDateRangeValid();
            }
            else
            {
                usbdrive = string.Empty;
                buttonDiagnosticsCopy.Enabled = false;
            }
        }

        private void listViewUSB_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCopyButtonStatus();
        }

        /// <summary>
        /// Runs on the copy worker. Zips the candidate logs whose last-write day falls in the
        /// picked range into one archive at the root of the selected drive. Returns false if
        /// scanning or saving fails. Those exceptions are caught and logged here, so they never
        /// reach the worker's e.Error path.
        /// </summary>
        private bool CopyFiles()
        {
            DateTime stm = DateTime.Now;
            DateTime etm = DateTime.Now;
            if (datePickerStartlog.SelectedDate != null)
                stm = (DateTime)datePickerStartlog.SelectedDate;
            if (datePickerEndlog.SelectedDate != null)
                etm = (DateTime)datePickerEndlog.SelectedDate;
            // swap date if end < start
            if (stm > etm)
            {
                // The swap leaves stm no later than etm. IsDateRangeValid normally keeps the
                // button disabled in this case.
                etm = (DateTime)datePickerStartlog.SelectedDate;
                stm = (DateTime)datePickerEndlog.SelectedDate;
            }

            // Rescans so the set follows the current logname instead of the select page's last
            // scan.
            if (!GetDirectoryEntries())
                return false;

            try
            {
                string timFmt = "dd-MM-yyyy_HH.mm.ss";
                string datFmt = "dd/MM/yyyy";
                DateTime dteck = System.DateTime.Now;
                // The name is drive root + "LOGS." + machine name + "_" + local time in invariant
                // dd-MM-yyyy_HH.mm.ss form. Example: drive "E:\" and machine "WS1" give
                // E:\LOGS.WS1_<time>.zip.
                string zipfilename = usbdrive + "LOGS." + System.Environment.MachineName + "_" + dteck.ToString(timFmt,DateTimeFormatInfo.InvariantInfo) + ".zip";
                using (ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    for (int i = 0; i < directoryEntries.Length; ++i)
                    {
                        if (System.IO.File.Exists(directoryEntries[i]))
                        {
                            DateTime ldate = System.IO.File.GetLastWriteTime(directoryEntries[i]);
                            // The start check compares days, while the end check compares the
                            // file's day with etm itself. With a midnight etm, files from the end
                            // day are still included. With no end picked, etm is now, which
                            // includes today.
                            if ((ldate.Date >= stm.Date) && (ldate.Date <= etm))
                                zip.AddFile(directoryEntries[i], "");
                        }
                    }
                    // The archive comment records the creation time in the current culture's
                    // general format and the range in invariant dd/MM/yyyy.
                    zip.Comment = "Created at " + DateTime.Now.ToString("G") + " on machine " + System.Environment.MachineName + "\r\n";
                    zip.Comment += "Contains log files from: " + stm.ToString(datFmt, DateTimeFormatInfo.InvariantInfo) + " to " + etm.ToString(datFmt, DateTimeFormatInfo.InvariantInfo) + "\r\n";
                    zip.Save(zipfilename);
                }
            }
            catch (Exception exNew)
            {
                log.ErrorException("EXCEPTION:\r\n", exNew);
                return false;
            }
            return true;
        }
    }
}
