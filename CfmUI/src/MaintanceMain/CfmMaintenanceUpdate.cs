using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using NLog;

using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Helpers;
using ZalrorioUIControls.DriveMonitor;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceUpdate : UserControl
    {
        #region Constructor
        public CfmMaintenanceUpdate()
        {
            InitializeComponent();
        }
        
        #endregion

        #region Selection Event
        public void OnControlSelected(CfmShared.Environment.ECfmApplicationContext maintenanceContext)
        {
            PopulateUpdatePackageList();
        }
        #endregion

        #region Load Overrides and Event Handlers

        /// <summary>
        /// Subscribing after Start can miss a change raised in between; the full repopulate below
        /// covers that.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.usbDriveMonitor.Start();
            this.usbDriveMonitor.UsbDeviceListChanged += usbDriveMonitor_UsbDeviceListChanged;
            // The page may have been selected before it loaded (after an update), when no drive was known yet.
            PopulateUpdatePackageList();
        }

        /// <summary>
        /// Unsubscribing before Stop keeps a late change notice from reaching a control whose
        /// handle is going away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (this.usbDriveMonitor != null)
            {
                this.usbDriveMonitor.UsbDeviceListChanged -= usbDriveMonitor_UsbDeviceListChanged;
                this.usbDriveMonitor.Stop();
            }
               
            base.OnHandleDestroyed(e);
        }

        private void usbDriveMonitor_UsbDeviceListChanged(object sender, EventArgs e)
        {
            PopulateUpdatePackageList();
        }

        #endregion

        #region Update Package Handling

        /// <summary>
        /// The selection is kept by index, not by path, so after drives change the same index may
        /// point to a different package. With no drives or no packages, the list is left empty with
        /// nothing selected.
        /// </summary>
        private void PopulateUpdatePackageList()
        {
            // cache current selected package
            int selectedIndex = this.listBoxUpdatePackage.SelectedIndex;

            // clear current list
            this.listBoxUpdatePackage.Items.Clear();

            // get list of usb storage drives
            DriveInfo[] usbDrives = this.usbDriveMonitor.UsbDrives;
            if (usbDrives == null || usbDrives.Length == 0)
                return;

            // check each usb drive for qualified update packages
            string[] finalUpdatePackageList;
            foreach (var usbDrive in usbDrives)
            {
                // skip drives without packages
                finalUpdatePackageList = GetUpdatePackageFromPath(usbDrive.RootDirectory.ToString());
                if (finalUpdatePackageList == null || finalUpdatePackageList.Length <= 0)
                    continue;

                // add packages to list
                this.listBoxUpdatePackage.Items.AddRange(finalUpdatePackageList);
            }

            // if there are any items restore selection or default to first
            if (this.listBoxUpdatePackage.Items.Count > 0)
            {
                // For example, with 3 packages and a cached index of 4, selection falls back to
                // the first item.
                if (selectedIndex < 0 || selectedIndex >= this.listBoxUpdatePackage.Items.Count)
                    selectedIndex = 0;
                this.listBoxUpdatePackage.SelectedIndex = selectedIndex;
            }
        }
       
        /// <summary>
        /// This returns null when the path is missing or no .msi is found at all. It returns an
        /// empty array when files are found but none passes validation.
        /// </summary>
        private string[] GetUpdatePackageFromPath(string path)
        {
            // sanity
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                return null;

            // get package list
            String[] updatePackageList = null;
            // try all to get packages for top directory and all sub-directories under drive path

            // note UnauthorizedAccessException occurs on Windows PE when having to scan the System Volume Information directory, so just try again and look at top level directory without recursion  
            // note that PathTooLongException occurs on Windows PE when certain directories exceed 260 characters, so the fallback is needed for that case too
            try
            {
                // One unreadable or overlong directory makes the whole recursive scan throw, which
                // is why the top-level retry follows.
                updatePackageList = Directory.GetFiles(path, "*.msi", SearchOption.AllDirectories);
            }
            catch (Exception ex1)
            {
                log.ErrorException("EXCEPTION:\r\n", ex1);

                // try again without recursion
                try
                {
                    updatePackageList = Directory.GetFiles(path, "*.msi", SearchOption.TopDirectoryOnly);
                }
                catch (Exception ex2)
                {
                    // When both scans fail, updatePackageList stays null and the method returns
                    // null.
                    log.ErrorException("EXCEPTION:\r\n", ex2);
                }
            }

            // bail if nothing
            if (updatePackageList == null || updatePackageList.Length == 0)
                return null;

            // validate CFM MSI package
            List<String> finalUpdatePackageList = new List<String>();
            foreach (String packagePath in updatePackageList)
            {
                if (IsValidCfmUpdatePackage(packagePath))
                    finalUpdatePackageList.Add(packagePath);
            }

            return finalUpdatePackageList.ToArray();
        }

        /// <summary>
        /// A package counts only if it opens and both Manufacturer and ProductName match the
        /// configured updater values.
        /// </summary>
        private bool IsValidCfmUpdatePackage(string filePath)
        {
            // sanity
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return false;

            // open package
            using (CfmMsiHelper msiHelper = new CfmMsiHelper(filePath))
            {
                if (!msiHelper.Open())
                    return false;

                // check if manufacturer matches
                string manufacturer = msiHelper.QueryProperty("Manufacturer");
                // The comparison ignores case under the invariant culture, so "Setup" and "SETUP"
                // match on any machine culture.
                if (String.Compare(manufacturer, SharedSettings.CommonGlobalSettings.UpdaterManufacturer, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    return false;
                }

                // check if product matches
                string productName = msiHelper.QueryProperty("ProductName");
                if (String.Compare(productName, SharedSettings.CommonGlobalSettings.UpdaterProductName, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The order matters: the shell target must be set before Application.Exit, so the shell
        /// knows to run the updater and then return to the maintenance UI.
        /// </summary>
        private void buttonInstallUpdate_Click(object sender, EventArgs e)
        {
            // sanity
            if (this.listBoxUpdatePackage.SelectedItem == null)
                return;

            // get update path
            string updatePath = this.listBoxUpdatePackage.SelectedItem.ToString();
            if (string.IsNullOrEmpty(updatePath))
                return;

            // get arguments
            string arguments = string.Format(@"/package ""{0}""", updatePath);

            // setup next target
            CfmShellHelper.ShellTarget maintenanceTarget = new CfmShellHelper.ShellTarget(
                CfmShellHelper.Default.UpdaterApplicationGroupName, arguments, CfmShellHelper.ShellTargetType.AbsolutePath);
            
            // after the updater, return to the maintenance UI application
            maintenanceTarget.NextTarget = new CfmShellHelper.ShellTarget(CfmShellHelper.Default.MaintanceUIApplicationGroupName);

            // flag next target for shell
            CfmShellHelper.Default.SetNextShellTarget(maintenanceTarget);

            // quit application
            Application.Exit();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Index is -1 when the list is drawn with no items.
        /// </summary>
        private void listBoxUpdatePackage_DrawItem(object sender, DrawItemEventArgs e)
        {
            // sanity
            if (e.Index < 0)
                return;

            // draw background and rectangle
            e.DrawBackground();
            e.DrawFocusRectangle();

            // get this item's rectangle
            Rectangle r = e.Bounds;

            // format text and draw
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Near;
            f.LineAlignment = StringAlignment.Center;
            // The cast holds because items are only ever added from string arrays.
            string text = (string)this.listBoxUpdatePackage.Items[e.Index];
            e.Graphics.DrawString(text.ToString(), e.Font, new SolidBrush(e.ForeColor), r, f);
        }

        #endregion
        
        #region Properties and Fields

        #region Drive
        // Made with the page: the main window can select this page (after an update) before it loads.
        private UsbDriveMonitor usbDriveMonitor = new UsbDriveMonitor();
        #endregion
        #region Logging

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion

        #endregion



    }
}
