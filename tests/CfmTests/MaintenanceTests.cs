/*
 * Drives the maintenance window's pages under xUnit. Each test hosts CfmMaintanceMain on a shown
 * Form, works its non-public controls through reflection, and then checks the settings, files and
 * shell targets that each action leaves behind. Every test gets its own temporary folder holding
 * the configuration folder and a "usb" folder, which is named to the window through
 * CFM_USB_DRIVES. Dispose disposes the forms, clears both settings and deletes the folder. The
 * helpers read fields by name, check menu radio buttons and raise OnClick, then pump messages with
 * Application.DoEvents so that handlers have run before the assertions. Because the tests share
 * static configuration paths, an environment variable and shell-target state, they belong to a
 * collection that does not run in parallel.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CfmShared.Environment;
using CfmShared.Helpers;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;
using CfmUI.MaintanceMain;
using Xunit;

namespace CfmTests
{
    /// <summary>
    /// With parallelization disabled, no other test collection runs at the same time as these
    /// tests, which change process-wide settings and an environment variable.
    /// </summary>
    [CollectionDefinition("Maintenance window", DisableParallelization = true)]
    public class MaintenanceWindowCollection
    {
    }

    /// <summary>
    /// The maintenance window's pages, each driven through its own controls as CfmMaintanceMain
    /// hosts them, with the configuration folder and a folder standing for a USB drive in a
    /// temporary folder.
    /// </summary>
    [Collection("Maintenance window")]
    public class MaintenanceTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the GUID gives every test its own folder,
        /// which Dispose removes recursively.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// The "usb" subfolder is created in the constructor and named to the window as its USB
        /// drive through CFM_USB_DRIVES.
        /// </summary>
        private readonly string drive;
        /// <summary>
        /// Holds every form opened by Open, so that Dispose can dispose them after each test.
        /// </summary>
        private readonly System.Collections.Generic.List<Form> forms = new System.Collections.Generic.List<Form>();

        public MaintenanceTests()
        {
            // Only the path of the configuration folder is set here. Tests that write files into
            // it create the folder first with Directory.CreateDirectory.
            drive = Path.Combine(folder, "usb");
            Directory.CreateDirectory(drive);
            CfmPathEnvironment.CommonConfigurationFilePath = Path.Combine(folder, "Configuration");
            Environment.SetEnvironmentVariable("CFM_USB_DRIVES", drive);
            // Clears any shell target left over from an earlier test, so the desktop, exit and
            // update tests read only what their own clicks recorded.
            CfmShellHelper.Default.SetNextShellTarget(null);
        }

        public void Dispose()
        {
            // Also the windows that Exit and Desktop closed: Application.Exit only closes them.
            forms.ForEach(f => f.Dispose());
            // Resets the process-wide settings so that later code does not point at the folder
            // deleted below.
            Environment.SetEnvironmentVariable("CFM_USB_DRIVES", null);
            CfmPathEnvironment.CommonConfigurationFilePath = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Sets the application context before the control is built, then hosts the control in a
        /// Form sized to it. It shows the form and pumps pending messages so that the handlers
        /// queued by showing have run before the test inspects the window.
        /// </summary>
        private CfmMaintanceMain Open(ECfmApplicationContext context)
        {
            CfmApplicationContextAccessor.Initialize(context, false);
            CfmMaintanceMain main = new CfmMaintanceMain(context);
            Form form = new Form { ClientSize = main.Size };
            forms.Add(form);
            form.Controls.Add(main);
            form.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Looks up a public or non-public instance field on the owner's runtime type. A misspelt
        /// name gives a null FieldInfo and therefore a NullReferenceException, and a wrong T gives
        /// an InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Opens a menu page as its menu button does.</summary>
        private static T Page<T>(CfmMaintanceMain main, string button, string page)
        {
            // Setting Checked raises CheckedChanged as a user's click would. DoEvents lets the
            // page switch finish before the page field is read.
            Field<RadioButton>(main, button).Checked = true;
            Application.DoEvents();
            return Field<T>(main, page);
        }

        private static void Click(object owner, string button)
        {
            // Control has no public way to raise Click, so the protected OnClick is invoked
            // through reflection. This runs the Click handlers whatever the control's Enabled or
            // Visible state.
            Control control = Field<Control>(owner, button);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a button that ends the program. With no message loop running, Application.Exit
        /// leaves its quit for the next loop that runs: a short one takes it here.
        /// </summary>
        private static void ClickToExit(object owner, string button)
        {
            Click(owner, button);
            // The spare form gives Application.Run a window to run. The timer closes it after 200
            // ms, which ends the loop even if no quit was pending, and both are disposed by the
            // using blocks.
            using (Form spare = new Form())
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => spare.Close();
                timer.Start();
                Application.Run(spare);
            }
        }

        [Fact]
        public void WithoutUsersTheWindowOpensOnLanguageAndEveryPageIsOpen()
        {
            // The new configuration folder holds no CfmMaintenanceUsers.txt, so nothing is
            // withheld and the window starts on the language page.
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);

            Assert.True(Field<RadioButton>(main, "buttonLanguage").Checked);
            Assert.True(Field<Control>(main, "buttonLocations").Enabled);
            Assert.True(Field<Control>(main, "buttonUpdate").Enabled);
        }

        [Fact]
        public void WithUsersTheWindowOpensOnLoginAndAUserOpensTheWithheldPages()
        {
            // A users file with the single line "Service" makes the window start on login. Before
            // login, Locations is disabled while Help is already enabled.
            File.WriteAllLines(Path.Combine(Directory.CreateDirectory(CfmPathEnvironment.CommonConfigurationFilePath).FullName, "CfmMaintenanceUsers.txt"), new[] { "Service" });
            CfmMaintanceMain main = Open(ECfmApplicationContext.Viewer);
            CfmMaintenanceLogin login = Field<CfmMaintenanceLogin>(main, "cfmMaintenanceLogin");

            Assert.True(Field<RadioButton>(main, "buttonLogin").Checked);
            Assert.Equal(new object[] { false, true }, new object[] { Field<Control>(main, "buttonLocations").Enabled, Field<Control>(main, "buttonHelp").Enabled });
            // Selecting the user in the combo box is enough for the window to enable Locations.
            // Update stays disabled for this user.
            login.comboBoxUser.SelectedItem = "Service";

            Assert.Equal(new object[] { true, false }, new object[] { Field<Control>(main, "buttonLocations").Enabled, Field<Control>(main, "buttonUpdate").Enabled });
        }

        [Fact]
        public void PickedLanguageIsSavedAndAnnounced()
        {
            // An empty CfmUI.resources.dll in a "de" folder beside the test binaries is enough for
            // the picker to offer German. The finally block removes the folder so other tests do
            // not see it.
            string german = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "de");
            Directory.CreateDirectory(german);
            File.WriteAllText(Path.Combine(german, "CfmUI.resources.dll"), string.Empty);
            try
            {
                CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
                int announced = 0;
                main.UILanguageChanged += (s, e) => announced++;
                Control picker = Field<Control>(Field<object>(main, "cfmMaintenanceLanguage"), "cfmLanguagePicker");

                // Each picker button's Tag is read as a CultureInfo. Single fails if no button, or
                // more than one, is tagged "de".
                Control germanButton = picker.Controls.Cast<Control>().Single(b => ((System.Globalization.CultureInfo)b.Tag).Name == "de");
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(germanButton, new object[] { EventArgs.Empty });

                // A single click both saves the language to the user settings and raises
                // UILanguageChanged exactly once.
                Assert.Equal("de", CommonUserSettings.UILanguage);
                Assert.Equal(1, announced);
            }
            finally
            {
                Directory.Delete(german, true);
            }
        }

        [Fact]
        public void AcceptedDateAndTimeZoneGoToTheClockStandIn()
        {
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            CfmMaintenanceDateTime page = Page<CfmMaintenanceDateTime>(main, "buttonDateTime", "cfmMaintenanceDateTime");

            // The assertions read the values requested through CfmTimeZoneInfo, not the computer's
            // clock or zone.
            Field<ZalrorioUIControls.DateTimePicker.DatePicker>(page, "datePicker").SelectedDate = new DateTime(2030, 5, 17);
            Click(page, "buttonAcceptDate");
            ListBox zones = Field<ListBox>(page, "listBoxTimeZone");
            // The last zone is picked so that the assertion can compare it by reference with the
            // same list item.
            zones.SelectedIndex = zones.Items.Count - 1;
            Click(page, "buttonAcceptTimeZone");

            Assert.Equal(new DateTime(2030, 5, 17), CfmTimeZoneInfo.RequestedComputerDateTime.Value.Date);
            Assert.Same(zones.Items[zones.Items.Count - 1], CfmTimeZoneInfo.RequestedTimeZone);
            // Accepting a zone leaves its accept button disabled.
            Assert.False(Field<Control>(page, "buttonAcceptTimeZone").Enabled);
        }

        [Fact]
        public void AddedServerIsValidatedThenSavedForTheBedside()
        {
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            CfmMaintenanceLocations page = Page<CfmMaintenanceLocations>(main, "buttonLocations", "cfmMaintenanceLocations");

            // Add Server puts a new CfmLocationEditorServer as the first control of
            // panelEditPlaceholder, which the cast relies on.
            Click(page, "buttonAddServer");
            CfmLocationEditorServer editor = (CfmLocationEditorServer)Field<Panel>(page, "panelEditPlaceholder").Controls[0];
            Field<TextBox>(editor, "address").Text = "127.0.0.1";
            // 70000 is above 65535, the largest TCP port. Accepting therefore shows the port error
            // and sets the editor to Error, and nothing is added.
            Field<TextBox>(editor, "port").Text = "70000";
            Click(page, "buttonAccept");
            Assert.Equal(CfmUI.Properties.Resources.LocationEditorErrorPortError, Field<Label>(page, "labelWarning").Text);
            Assert.Equal(ECfmEditableListItemState.Error, editor.ItemState);

            Field<TextBox>(editor, "port").Text = "8735";
            Click(page, "buttonAccept");

            ICfmLocationConfigurationElement saved = CommonLocalSettings.InstantiateLocationsConfiguration(ECfmApplicationContext.Bedside).Locations.Last();
            Assert.Equal(new object[] { "Server 2", true, "127.0.0.1", 8735 }, new object[] { saved.Name, saved.IsActive, saved.Address, saved.Port });
            Assert.Equal(2, Field<CheckedListBox>(page, "listBoxLocations").Items.Count);
            // CfmUIConfigurationShortcut.GetLocations sees the saved server too, each location
            // giving its UriString as address:port.
            Assert.Equal(new[] { "127.0.0.1:8734", "127.0.0.1:8735" }, CfmUI.CfmUIConfigurationShortcut.GetLocations().Select(l => l.UriString));
        }

        [Fact]
        public void AddedNetworkShareMustExistBeforeItIsSaved()
        {
            CfmMaintanceMain main = Open(ECfmApplicationContext.Viewer);
            CfmMaintenanceLocations page = Page<CfmMaintenanceLocations>(main, "buttonLocations", "cfmMaintenanceLocations");

            Click(page, "buttonAddNetworkShare");
            CfmLocationEditorNetworkShare editor = (CfmLocationEditorNetworkShare)Field<Panel>(page, "panelEditPlaceholder").Controls[0];
            // This path under the test folder is never created, so the existence check refuses it
            // and the warning names a missing path.
            Field<TextBox>(editor, "rootPath").Text = Path.Combine(folder, "missing");
            Click(page, "buttonAccept");
            Assert.Equal(CfmUI.Properties.Resources.LocationEditorPathDoesNotExist, Field<Label>(page, "labelWarning").Text);

            // The drive folder exists, so this accept saves the share. The saved element reports
            // IsHosted as true along with the read-only flag set here.
            Field<TextBox>(editor, "rootPath").Text = drive;
            Field<CheckBox>(editor, "isReadonly").Checked = true;
            Click(page, "buttonAccept");

            ICfmLocationConfigurationElement saved = CommonLocalSettings.InstantiateLocationsConfiguration(ECfmApplicationContext.Viewer).Locations.Last();
            Assert.Equal(new object[] { ECfmLocationType.NetworkShare, true, true, drive }, new object[] { saved.LocationType, saved.IsHosted, saved.IsReadonly, saved.RootPath });
        }

        [Fact]
        public void UsbAndArchiveLocationsAreEditedThroughTheirOwnEditors()
        {
            // The seeded Bedside file holds an active USB location first and an active server
            // marked archive="true" second. Their list positions 0 and 1 follow that order.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(CfmPathEnvironment.CommonConfigurationFilePath).FullName, "CfmLocations.Bedside.xml"),
                "<locations><location name=\"USB\" type=\"USBLocation\" active=\"true\" /><location name=\"Archive\" type=\"Server\" active=\"true\" archive=\"true\" address=\"127.0.0.1\" port=\"8736\" /></locations>");
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            CfmMaintenanceLocations page = Page<CfmMaintenanceLocations>(main, "buttonLocations", "cfmMaintenanceLocations");
            CheckedListBox list = Field<CheckedListBox>(page, "listBoxLocations");

            // Unchecking item 0 deactivates the USB location. Selecting item 1 opens the archive
            // editor, whose nested destinationEditor holds the server's port.
            list.SetItemChecked(0, false);
            list.SelectedIndex = 1;
            CfmLocationEditorArchive archive = (CfmLocationEditorArchive)Field<Panel>(page, "panelEditPlaceholder").Controls[0];
            Field<TextBox>(Field<CfmLocationEditorServer>(archive, "destinationEditor"), "port").Text = "8737";
            Click(page, "buttonAccept");

            ICfmLocationConfigurationElement[] saved = CommonLocalSettings.InstantiateLocationsConfiguration(ECfmApplicationContext.Bedside).Locations.ToArray();
            // One accept saves both changes: USB becomes inactive, and the archive server keeps
            // its archive flag while its port changes from 8736 to 8737.
            Assert.Equal(new object[] { false, true, 8737 }, new object[] { saved[0].IsActive, saved[1].IsArchiveDestination, saved[1].Port });
        }

        [Fact]
        public void DrivePreparedForArchivingKeepsTheShareFolderAside()
        {
            // A CfmShare folder already on the drive is renamed to _CfmShare when the drive is
            // prepared, and a CfmArchive folder is added.
            Directory.CreateDirectory(Path.Combine(drive, "CfmShare"));
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            CfmMaintenanceLocations page = Page<CfmMaintenanceLocations>(main, "buttonLocations", "cfmMaintenanceLocations");

            // DriveInfo.Name of the folder ends with a directory separator. The page lists the
            // CFM_USB_DRIVES folder and selects it on opening.
            Assert.Equal(drive + Path.DirectorySeparatorChar, ((DriveInfo)Field<ListBox>(page, "listBoxDrives").SelectedItem).Name);
            Click(page, "buttonPrepareForArchiving");

            // Ordinal order puts "CfmArchive" before "_CfmShare" because 'C' sorts before '_'.
            Assert.Equal(new[] { "CfmArchive", "_CfmShare" }, Directory.GetDirectories(drive).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void DesktopAndExitRecordTheShellsNextTarget()
        {
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            CfmMaintenanceDesktop desktop = Page<CfmMaintenanceDesktop>(main, "buttonDesktop", "cfmMaintenanceDesktop");

            // Exit on the desktop page records "desktop" as the next target with "bedside" after
            // it. ClickToExit lets the pending Application.Exit run, which closes these forms.
            ClickToExit(desktop, "buttonExit");
            CfmShellHelper.ShellTarget next = CfmShellHelper.Default.NextShellTarget;
            Assert.Equal(new object[] { "desktop", "bedside" }, new object[] { next.Target, next.NextTarget.Target });

            // A fresh window's own Exit button replaces the recorded target with "bedside".
            ClickToExit(Open(ECfmApplicationContext.Bedside), "buttonExit");
            Assert.Equal("bedside", CfmShellHelper.Default.NextShellTarget.Target);
        }

        /// <summary>Needs the CUPS printer CfmTestPrinter (a PDF printer) that .ci/run sets up.</summary>
        [Fact]
        public void PrinterOnANewNetworkPortIsSavedAndPrintsATestPage()
        {
            // The setting lists two generic printers, one per line as name and driver. Only the
            // printer installed on the machine appears in the combo box, which therefore has a
            // single entry.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(CfmPathEnvironment.CommonConfigurationFilePath).FullName, "CommonGlobalSettings.xml"),
                "<settings><setting name=\"PreinstalledGenericPrinters\">CfmTestPrinter,PCL6\nNot Installed,PostScript</setting></settings>");
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            // The printer tab button sits in the settings area, so buttonSettings is clicked
            // before the tab is opened.
            Click(main, "buttonSettings");
            CfmMaintenancePrinter page = Page<CfmMaintenancePrinter>(main, "tabButtonPrinter", "cfmMaintenancePrinter");

            // The default printer box is cleared before a printer, a connection type and a port
            // are chosen.
            Field<CheckBox>(page, "checkBoxUseDefaultPrinter").Checked = false;
            ComboBox printers = Field<ComboBox>(page, "comboBoxPrinterProtocol");
            Assert.Equal(1, printers.Items.Count);
            printers.SelectedIndex = 0;
            // The connection-type combo's indexes follow PortConnectionType, so casting Network
            // selects its entry.
            Field<ComboBox>(page, "comboBoxPrinterConnectionType").SelectedIndex = (int)ZalrorioWinApiHelpers.PrinterSupport.CfmPrinterHelper.PortConnectionType.Network;
            Field<ComboBox>(page, "comboBoxPrinterPort").Text = "127.0.0.1";
            Click(page, "buttonPrinterPageAccept");

            Assert.Equal("CfmTestPrinter", CommonUserSettings.DefaultPrinterName);
            Assert.Contains("127.0.0.1", ZalrorioWinApiHelpers.PrinterSupport.CfmPrinterHelper.GetPrinterPortList(ZalrorioWinApiHelpers.PrinterSupport.CfmPrinterHelper.PortConnectionType.Network));
            Assert.Equal("127.0.0.1", ZalrorioWinApiHelpers.PrinterSupport.CfmPrinterHelper.GetPrinterSettings("CfmTestPrinter").PortName);
            Assert.True(Field<Control>(page, "buttonPrintTestPage").Enabled);
            Click(page, "buttonPrintTestPage");
        }

        [Fact]
        public void UpdatePackageOfTheProductIsHandedToTheUpdater()
        {
            // The global settings give the manufacturer and product name that the update page
            // matches packages against. The copied MSI under Update is listed, and Other.msi is
            // not.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(CfmPathEnvironment.CommonConfigurationFilePath).FullName, "CommonGlobalSettings.xml"),
                "<settings><setting name=\"UpdaterManufacturer\">Cfm Medical</setting><setting name=\"UpdaterProductName\">Cfm Monitor</setting></settings>");
            string package = Path.Combine(drive, "Update", "CfmMonitor.msi");
            Directory.CreateDirectory(Path.GetDirectoryName(package));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "update.msi"), package);
            File.WriteAllText(Path.Combine(drive, "Other.msi"), "not a package");
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            CfmMaintenanceUpdate page = Page<CfmMaintenanceUpdate>(main, "buttonUpdate", "cfmMaintenanceUpdate");

            Assert.Equal(new object[] { package }, Field<ListBox>(page, "listBoxUpdatePackage").Items.Cast<object>());
            // Install records a run of "updater" with the quoted package path as its argument,
            // followed by "maintenance". The program's exit is handled by ClickToExit.
            ClickToExit(page, "buttonInstallUpdate");

            CfmShellHelper.ShellTarget next = CfmShellHelper.Default.NextShellTarget;
            Assert.Equal(new object[] { "updater", "/package \"" + package + "\"", "maintenance" }, new object[] { next.Target, next.Arguments, next.NextTarget.Target });
        }

        [Fact]
        public void LogsOfTheChosenDaysAreCopiedToTheDriveAsAZip()
        {
            // These logs go into the machine-wide log archive folder. GUID file names keep them
            // apart from other logs, and the finally block deletes only these two.
            string logs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Rentavia", "CFM", "Logs", "Archives");
            Directory.CreateDirectory(logs);
            string[] archived = { Path.Combine(logs, "Bedside.app." + Guid.NewGuid() + ".log"), Path.Combine(logs, "Bedside.app." + Guid.NewGuid() + ".log") };
            // The base day is random within 3000 days. The first file is dated day+2 at 23:54
            // (23.9 hours), and the second is dated day+9 at 08:00.
            DateTime day = new DateTime(2001, 2, 1).AddDays(new Random().Next(3000));
            try
            {
                File.WriteAllText(archived[0], "day one");
                File.SetLastWriteTime(archived[0], day.AddDays(2).AddHours(23.9));
                File.WriteAllText(archived[1], "day ten");
                File.SetLastWriteTime(archived[1], day.AddDays(9).AddHours(8));
                CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
                // The page waits for its background load and copy by pumping messages in a message
                // loop, else by sleeping: with no loop here, their completion must not be posted to this thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                CfmMaintenanceDiagnostics page = Page<CfmMaintenanceDiagnostics>(main, "buttonDiagnostics", "cfmMaintenanceDiagnostics");

                Field<RadioButton>(page, "tabButtonDiagnosticsSelectlog").Checked = true;
                // Choosing day+9 selects the log written that day and shows its file name. The
                // view tab then shows its text, "day ten".
                Field<ZalrorioUIControls.DateTimePicker.DatePicker>(page, "datePickerSelectlog").SelectedDate = day.AddDays(9);
                Assert.Equal(Path.GetFileName(archived[1]), Field<Label>(page, "labelLogName").Text);
                Field<RadioButton>(page, "tabButtonDiagnosticsViewlog").Checked = true;
                Assert.Equal("day ten", Field<TextBox>(page, "textBoxLog").Text);

                Field<RadioButton>(page, "tabButtonDiagnosticsCopylog").Checked = true;
                // The range from day to day+2 includes the first file, written late on its last
                // day, and leaves out the one from day+9. The zip therefore holds a single entry.
                Field<ZalrorioUIControls.DateTimePicker.DatePicker>(page, "datePickerStartlog").SelectedDate = day;
                Field<ZalrorioUIControls.DateTimePicker.DatePicker>(page, "datePickerEndlog").SelectedDate = day.AddDays(2);
                Click(page, "buttonDiagnosticsCopy");

                // Single fails if the copy wrote no LOGS.*.zip to the drive, or more than one.
                string zip = Directory.GetFiles(drive, "LOGS.*.zip").Single();
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                    Assert.Equal(new[] { Path.GetFileName(archived[0]) }, archive.Entries.Select(e => e.FullName));
            }
            finally
            {
                foreach (string file in archived)
                    File.Delete(file);
            }
        }

        [Fact]
        public void SettingsExportedToTheDriveAreRestoredAndANewerSchemaIsRefused()
        {
            // Kept.xml in the configuration folder and a snooze time of 7 are exported. After
            // export the time is changed to 9 and the file is deleted, so the import must bring
            // back both.
            string kept = Path.Combine(Directory.CreateDirectory(CfmPathEnvironment.CommonConfigurationFilePath).FullName, "Kept.xml");
            File.WriteAllText(kept, "<kept />");
            CommonUserSettings.AlertsSnoozeTime = 7;
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            Click(main, "buttonSettings");
            CfmMaintenanceSaveRestore page = Page<CfmMaintenanceSaveRestore>(main, "tabButtonSaveRestore", "cfmMaintenanceSaveRestore");
            Label status = Field<Label>(page, "labelStatus");

            Click(page, "buttonExportSettings");
            Assert.Equal(CfmUI.Properties.Resources.ExportSettingOK, status.Text);
            CommonUserSettings.AlertsSnoozeTime = 9;
            File.Delete(kept);
            Click(page, "buttonImportSettings");
            // AlertsSnoozeTime is compared as a boxed double inside the object array, so the
            // expected value is written as 7.0.
            Assert.Equal(new object[] { CfmUI.Properties.Resources.ImportSettingsOK, 7.0, true }, new object[] { status.Text, CommonUserSettings.AlertsSnoozeTime, File.Exists(kept) });

            string newer = Path.Combine(drive, "Newer.usr");
            // The Ionic.Zip archive's comment declares schema 101, and importing it shows
            // ImportSettingsSchema instead of restoring it.
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile { Comment = "SCHEMA: <101>" })
            {
                zip.AddEntry("Kept.xml", "<kept />");
                zip.Save(newer);
            }
            // OnControlSelected is called again so that the page lists Newer.usr before it is
            // selected.
            page.OnControlSelected(ECfmApplicationContext.Bedside);
            Field<ListBox>(page, "listBoxSavedSettings").SelectedItem = newer;
            Click(page, "buttonImportSettings");
            Assert.Equal(CfmUI.Properties.Resources.ImportSettingsSchema, status.Text);
        }

        [Fact]
        public void AcceptedThresholdsAreSavedAndARedBelowAmberIsRefused()
        {
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            Click(main, "buttonSettings");
            CfmMaintenanceThreshold page = Page<CfmMaintenanceThreshold>(main, "tabButtonThresholds", "cfmMaintenanceThresholds");

            // An amber value of 30000 is refused on accept. The field goes back to 10000 and the
            // stored caution threshold stays at 10000.
            Field<Control>(page, "impedanceAmberThreshold").Text = "30000";
            Click(page, "buttonThresholdPageAccept");
            Assert.Equal(new object[] { "10000", 10000.0 }, new object[] { Field<Control>(page, "impedanceAmberThreshold").Text, CommonUserSettings.ImpedanceCautionTreshold });

            Field<Control>(page, "snoozeTime").Text = "8";
            // Snooze 8, amber 12000 and red 25000 are saved together, and afterwards the accept
            // button is disabled.
            Field<Control>(page, "impedanceAmberThreshold").Text = "12000";
            Field<Control>(page, "impedanceRedThreshold").Text = "25000";
            Click(page, "buttonThresholdPageAccept");
            Assert.Equal(new object[] { 8.0, 12000.0, 25000.0, false }, new object[] { CommonUserSettings.AlertsSnoozeTime, CommonUserSettings.ImpedanceCautionTreshold, CommonUserSettings.ImpedanceWarningThreshold, Field<Control>(page, "buttonThresholdPageAccept").Enabled });
        }

        [Fact]
        public void DraggedRulerSavesTheDotPitchAndTheConfiguredCalibrationProgramIsStarted()
        {
            string program = Path.Combine(folder, "calibrate.sh");
            // The script creates "<its own path>.ran", so that file's appearance shows that the
            // configured calibration program ran. chmod makes the script executable.
            File.WriteAllText(program, "#!/bin/sh\ntouch \"$0.ran\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(CfmPathEnvironment.CommonConfigurationFilePath).FullName, "CommonGlobalSettings.xml"),
                "<settings><setting name=\"ScreenCalibrationApplicationPathAlt1\">" + program + "</setting></settings>");
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            Click(main, "buttonSettings");
            CfmMaintenanceScreen page = Page<CfmMaintenanceScreen>(main, "tabButtonScreen", "cfmMaintenanceScreen");

            Control ruler = Field<Control>(page, "customCfmScreenCalibration");
            // Each step gives a method name and an X position: left button down at 200, move to
            // 100, and up at 100, all at Y 10. This is a 100-pixel drag.
            foreach (string step in new[] { "OnMouseDown:200", "OnMouseMove:100", "OnMouseUp:100" })
                typeof(Control).GetMethod(step.Split(':')[0], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ruler, new object[] { new MouseEventArgs(MouseButtons.Left, 1, int.Parse(step.Split(':')[1]), 10, 0) });
            Click(page, "buttonAcceptDPI");
            // The page stores 0.528 mm per pixel for that drag, compared to six decimal places.
            Assert.Equal(0.528, CommonUserSettings.DisplayDotPitchMmPixel, 6);

            Click(page, "buttonStartTouchScreenApplication");
            // The program runs in another process, so the test polls up to 50 times at 100 ms
            // intervals, about five seconds, for the marker file.
            for (int i = 0; i < 50 && !File.Exists(program + ".ran"); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(program + ".ran"));
        }

        [Fact]
        public void HelpOpensTheEnglishHelpBesideTheProgram()
        {
            CfmMaintanceMain main = Open(ECfmApplicationContext.Bedside);
            // GetFullHelpURI gives a file URI, and LocalPath turns it into a path compared against
            // help/EN/default.html beside the test binaries.
            CfmMaintenanceHelp page = Page<CfmMaintenanceHelp>(main, "buttonHelp", "cfmMaintenanceHelp");

            // Mono's WebBrowser has no engine to show it: the page's address for it is checked.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "EN", "default.html"), new Uri(page.GetFullHelpURI()).LocalPath);
        }
    }
}
