/*
 * Lets the user export the application's configuration folder and user settings to a ".usr" zip
 * package on a USB drive, and import such a package back. A drive monitor, started in OnLoad and
 * stopped when the handle is destroyed, triggers refreshes of two lists: one of packages found on
 * the drives and one of the drives themselves. Selecting a drive sets usbdrive, which export uses
 * as the target folder. Import reads the schema number from the zip comment, refuses newer
 * packages, then hands the user-settings entry to CommonUserSettings and extracts the other
 * entries into the configuration folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using Ionic.Zip;
using NLog;
using ZalrorioUIControls.DriveMonitor;
using CfmShared.Helpers;
using CfmUI.Properties;
using System.Windows.Forms.VisualStyles;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceSaveRestore : UserControl
    {
        private readonly static Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Schema number written into each exported package's comment; import accepts packages
        /// whose schema is equal or lower and rejects higher ones.
        /// </summary>
        private readonly int CURRENT_SCHEMA = 100;
        private readonly string ldirpath = CfmShared.Environment.CfmPathEnvironment.CommonConfigurationFilePath;
        /// <summary>
        /// Name of the zip entry that carries the exported user settings; import matches entry
        /// names against it exactly to decide which entry goes to ImportSettings.
        /// </summary>
        private readonly string usrname = "_usersettings.xml";
        /// <summary>
        /// Root path of the selected drive, such as "E:\"; it keeps its trailing separator, so
        /// export builds the package path by plain concatenation. Empty when no drive is selected.
        /// </summary>
        private String usbdrive = String.Empty;

        /// <summary>
        /// Kept between imports, so a comment whose schema fails to parse leaves the value from the
        /// previous import (0 on the first).
        /// </summary>
        private int ReadSchema;
        private UsbDriveMonitor usbDriveMonitor;

        public CfmMaintenanceSaveRestore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs OnLoad to have run first, because both populate methods dereference
        /// usbDriveMonitor.
        /// </summary>
        public void OnControlSelected(CfmShared.Environment.ECfmApplicationContext maintenanceContext)
        {
            labelStatus.Text = string.Empty;
            PopulateSavedSettingsList();
            PopulateUSBDevicesList();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.usbDriveMonitor = new UsbDriveMonitor();
            this.usbDriveMonitor.Start();
            // Created here rather than in the constructor, so the list methods must not run before
            // the control loads.
            this.usbDriveMonitor.UsbDeviceListChanged += usbDriveMonitor_UsbDeviceListChanged;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (this.usbDriveMonitor != null)
            {
                // Unsubscribes before stopping so no refresh is raised against a control whose
                // handle is gone.
                this.usbDriveMonitor.UsbDeviceListChanged -= usbDriveMonitor_UsbDeviceListChanged;
                this.usbDriveMonitor.Stop();
            }
            base.OnHandleDestroyed(e);
        }

        #region USB_MONITOR_CALL_BACK
        private void usbDriveMonitor_UsbDeviceListChanged(object sender, EventArgs e)
        {
            this.PopulateSavedSettingsList();
            this.PopulateUSBDevicesList();
        }
        #endregion

        private void PopulateUSBDevicesList()
        {
            // Clearing a list that has a selection raises SelectedIndexChanged, which empties
            // usbdrive and disables the buttons until a new item is selected below.
            this.listViewUSB.Items.Clear();

            DriveInfo[] _usbdrives = this.usbDriveMonitor.UsbDrives;

            if (_usbdrives != null && _usbdrives.Length > 0)
            {
                foreach (DriveInfo di in _usbdrives)
                {
                    ListViewItem _lvi = new ListViewItem();

                    _lvi.Text = di.Name;
                    _lvi.SubItems.Add(di.VolumeLabel);

                    string _space = CfmSpaceConverter.SpaceToString(di.AvailableFreeSpace, true);
                    _lvi.SubItems.Add(_space);

                    this.listViewUSB.Items.Add(_lvi);
                }
            }

            if (this.listViewUSB.Items.Count > 0)
            {
                (listViewUSB.Items[0]).Selected = true;
                this.listViewUSB.Focus();
                buttonImportSettings.Enabled = true;
                buttonExportSettings.Enabled = true;
            }
            else
            {
                usbdrive = String.Empty;
                buttonImportSettings.Enabled = false;
                buttonExportSettings.Enabled = false;
            }
        }

        private void PopulateSavedSettingsList()
        {
            // Keeps the previous selection across a refresh; if it no longer fits, for example
            // index 3 with only 2 packages found, the first package is selected instead.
            int _indx = this.listBoxSavedSettings.SelectedIndex;

            this.listBoxSavedSettings.Items.Clear();

            DriveInfo[] _usbdrives = this.usbDriveMonitor.UsbDrives;

            if (_usbdrives != null && _usbdrives.Length > 0)
            {
                foreach (var i in _usbdrives)
                {
                    // Scans only the root of each drive, and the list items are full file paths
                    // that import later opens directly.
                    string[] _filelist = GetSettingsPackageFromPath(i.RootDirectory.ToString());
                    if ((_filelist != null) && (_filelist.Length > 0))
                        this.listBoxSavedSettings.Items.AddRange(_filelist);
                }

                if (this.listBoxSavedSettings.Items.Count > 0)
                {
                    if ((_indx < 0) || (_indx >= this.listBoxSavedSettings.Items.Count))
                        _indx = 0;

                    this.listBoxSavedSettings.SelectedIndex = _indx;
                }
            }
        }

        private string[] GetSettingsPackageFromPath(string path)
        {
            // Returns null rather than an empty array for a missing folder, for a failed listing
            // or when no files match; callers check for both.
            if ((string.IsNullOrEmpty(path)) || (!Directory.Exists(path)))
                return null;

            string[] _files = null;

            try
            {
                _files = System.IO.Directory.GetFiles(path, "*.usr", SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
            }

            if ((_files == null) || (_files.Length == 0))
                return null;

            List<string> _validfilelist = new List<string>();

            foreach (var i in _files)
                if (IsValidCfmSettingsFile(i))
                    _validfilelist.Add(i);

            return _validfilelist.ToArray();
        }

        /// <summary>
        /// Resolves the entry against the base and checks that the full path stays under it. With
        /// base "C:\cfg", "sub\a.xml" gives "C:\cfg\sub\a.xml" and passes, while "..\a.xml" gives
        /// "C:\a.xml" and fails. The appended separator stops "C:\cfgX\a.xml" from matching
        /// "C:\cfg".
        /// </summary>
        private bool IsInsideFolder(string baseFolder, string entryName)
        {
            string _base = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string _target = Path.GetFullPath(Path.Combine(baseFolder, entryName));
            return _target.StartsWith(_base, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only checks that the path is non-empty and the file exists; the package content is not
        /// examined.
        /// </summary>
        private bool IsValidCfmSettingsFile(string filePath)
        {
            if ((string.IsNullOrEmpty(filePath)) || (!File.Exists(filePath)))
                return false;

            return true;
        }

        #region EVENT HANDLERS/CALL BACKS
        private void listViewUSB_Click(object sender, EventArgs e)
        {
            labelStatus.Text = string.Empty;
        }

        private void listBoxSavedSettings_Click(object sender, EventArgs e)
        {
            this.labelStatus.Text = string.Empty;
        }

        private void listBoxSavedSettings_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index is raised for an empty list, so there is nothing to draw.
            if ((e.Index < 0))
                return;

            e.DrawBackground();
            e.DrawFocusRectangle();

            Rectangle rect = e.Bounds;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;

            string _text = this.listBoxSavedSettings.Items[e.Index] as string;

            e.Graphics.DrawString(_text.ToString(), e.Font, new SolidBrush(e.ForeColor), rect, sf);
        }

        private void buttonImportSettings_Click(object sender, EventArgs e)
        {
            if (this.listBoxSavedSettings.SelectedItem != null)
            {
                var file = this.listBoxSavedSettings.SelectedItem.ToString();
                // Rechecked because the drive may have been removed since the list was filled;
                // LoadSettings reads the selection again itself.
                if (File.Exists(file))
                    LoadSettings();
            }
        }

        private void buttonExportSettings_Click(object sender, EventArgs e)
        {
            if (SaveSettings())
            {
                labelStatus.Text = Resources.ExportSettingOK;
                log.Debug("Export settings OK");
            }
            else
            {
                labelStatus.Text = Resources.ExportSettingsError;
                log.Debug("Export settings error");
            }

            // Refreshes so that a newly written package shows up in the list at once.
            this.PopulateSavedSettingsList();
        }

        private void listViewUSB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewUSB.SelectedItems.Count > 0)
            {
                usbdrive = this.listViewUSB.SelectedItems[0].Text;
                buttonImportSettings.Enabled = true;
                buttonExportSettings.Enabled = true;
            }
            else
            {
                usbdrive = String.Empty;
                buttonImportSettings.Enabled = false;
                buttonExportSettings.Enabled = false;
            }

        }
        #endregion

        private bool SaveSettings()
        {
            try
            {
                // The file name uses day-month-year and time with dots instead of colons, because
                // colons are not allowed in Windows file names; invariant formatting keeps the
                // digits independent of the user's culture.
                string _fldrstmp = "dd-MM-yyyy_HH.mm.ss";
                DateTime _datenow = DateTime.Now;

                string _svnm = usbdrive + "SETTINGS." + Environment.MachineName + "_" + _datenow.ToString(_fldrstmp, DateTimeFormatInfo.InvariantInfo) + ".usr";

                using (var _zip = new Ionic.Zip.ZipFile())
                {
                    // The configuration folder's contents go to the archive root, so import can
                    // extract the same relative names back under ldirpath.
                    _zip.AddDirectory(ldirpath, "");
                    using (var stream = new MemoryStream())
                    {
                        SharedSettings.CommonUserSettings.ExportSettings(stream);
                        _zip.AddEntry(usrname, stream);

                        _zip.Comment = String.Format("SCHEMA: <{0}>\r\nCreated at: {1} on machine: {2}",
                        CURRENT_SCHEMA, DateTime.Now.ToString("G"), Environment.MachineName);

                        // Save runs inside the stream's using block because the user-settings
                        // entry is read from the stream when the archive is written.
                        _zip.Save(_svnm);
                    }
                }
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
                return false;
            }

            return true;
        }

        private bool LoadSettings()
        {
            var f = this.listBoxSavedSettings.SelectedItem.ToString();

            try
            {
                using (var _zip = ZipFile.Read(f))
                {
                    // Defaults to schema 0, which always passes the check below, when the comment
                    // has no angle brackets. For the comment written by SaveSettings, "SCHEMA:
                    // <100>", idx1 is 8 and idx2 is 12, so Substring(9, 3) yields "100".
                    string _rschema = "0";

                    int idx1 = _zip.Comment.IndexOf("<");
                    int idx2 = _zip.Comment.IndexOf(">");

                    if ((idx1 > 0) && (idx2 > 0))
                    {
                        _rschema = _zip.Comment.Substring(idx1 + 1, idx2 - idx1 - 1);
                    }

                    try
                    {
                        ReadSchema = Int32.Parse(_rschema);
                    }
                    catch (Exception ex)
                    {
                        log.ErrorException("EXCEPTION:\r\n", ex);
                    }

                    log.Debug(String.Format("Current schema: {0}, Read schema: {1}", CURRENT_SCHEMA, ReadSchema));

                    // Returns before any entry is extracted, so a rejected package changes nothing
                    // on disk or in the settings.
                    if (CURRENT_SCHEMA < ReadSchema)
                    {
                        labelStatus.Text = Resources.ImportSettingsSchema;
                        return false;
                    }

                    foreach (ZipEntry ent in _zip)
                    {
                        // Entry names are compared exactly and with case, so only the entry
                        // written by SaveSettings takes this branch.
                        if (ent.FileName == usrname)
                        {
                            using (var _stream = new MemoryStream())
                            {
                                ent.Extract(_stream);
                                CfmShared.SharedSettings.CommonUserSettings.ImportSettings(_stream);
                            }
                        }
                        else if (IsInsideFolder(ldirpath, ent.FileName))
                        {
                            // Entries are extracted with their stored relative paths and overwrite
                            // existing configuration files without asking.
                            ent.Extract(ldirpath, ExtractExistingFileAction.OverwriteSilently);
                        }
                        else
                        {
                            log.Error(String.Format("Skipping package entry outside configuration folder: {0}", ent.FileName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a package with no comment, ends here with an error
                // status; entries extracted before the failure stay in place.
                log.ErrorException("EXCEPTION:\r\n", ex);
                labelStatus.Text = Resources.ImportSettingError;
                return false;
            }

            labelStatus.Text = Resources.ImportSettingsOK;
            log.Debug("Import settings OK");
            return true;
        }
    }
}
