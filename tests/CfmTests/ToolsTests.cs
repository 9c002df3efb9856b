using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CfmClient;
using CfmShared.Data;
using CfmShared.Environment;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmUI.Containers;
using CfmUI.Dialogs;
using CfmUI.Forefront;
using RENTAVIA.Utilities.Miscellaneous;
using RENTAVIA.WinForms.ColorSlider;
using Xunit;

namespace CfmTests
{
    [CollectionDefinition("Tools window", DisableParallelization = true)]
    public class ToolsWindowCollection
    {
    }

    /// <summary>
    /// The Tools details form of the bedside window as CfmUI.exe runs it: opened from the task bar,
    /// driven through its own controls, against two stand-in servers (the bedside's location and
    /// another location or its archive).
    /// </summary>
    [Collection("Tools window")]
    public class ToolsTests : IDisposable
    {
        private readonly StorageServersFixture servers = new StorageServersFixture(true);
        private readonly string configuration = Path.Combine(Path.GetTempPath(), "CfmTools-" + Guid.NewGuid());

        public ToolsTests()
        {
            CfmPathEnvironment.CommonConfigurationFilePath = configuration;
            CfmShellHelper.Default.SetNextShellTarget(null);
        }

        public void Dispose()
        {
            servers.Dispose();
            CfmPathEnvironment.CommonConfigurationFilePath = null;
            if (Directory.Exists(configuration))
                Directory.Delete(configuration, true);
        }

        /// <summary>The bedside's location is the source server; the second location is an archive or another location.</summary>
        private void Configure(bool archive, string second = null)
        {
            Directory.CreateDirectory(configuration);
            string line = "<location name=\"{0}\" type=\"Server\" active=\"true\" removable=\"true\" archive=\"{1}\" hosted=\"false\" readonly=\"false\" address=\"127.0.0.1\" port=\"{2}\" rootPath=\"\" clientDescription=\"{0}\" description=\"\" />";
            File.WriteAllText(Path.Combine(configuration, "CfmLocations.Bedside.xml"), "<locations>"
                + string.Format(line, "Source", "false", servers.Source.Split(':')[1])
                + string.Format(line, "Destination", archive ? "true" : "false", (second ?? servers.Destination).Split(':')[1]) + "</locations>");
        }

        private Guid NewStudy(string address, CfmStudyInfo info)
        {
            ICfmStudyWrapper study = CfmClientClassFactory.CreateStudyWrapper(5, 10);
            Guid guid = study.CreateStudy(address, info).Guid;
            study.Disconnect();
            string stream = Path.Combine(address == servers.Source ? servers.SourceFolder : servers.DestinationFolder, "Studies", guid.ToString(), "EEG");
            Directory.CreateDirectory(stream);
            File.WriteAllBytes(Path.Combine(stream, "0001.dat"), new byte[] { 1, 2, 3, 4 });
            return guid;
        }

        private Guid NewStudy(string lastName)
        {
            return NewStudy(servers.Source, new CfmStudyInfo(ECfmStudyOrigin.Recorded) { LastName = lastName, FirstName = "Baby", RecordId = "R-" + lastName });
        }

        /// <summary>
        /// Runs CfmUI's Main (bedside) on an STA thread. Once the main window shows, Tools is
        /// opened from its task bar and handed to job; then the window is closed, unless the job
        /// ends it. Every main window
        /// the program shows is closed once seen; their names are returned.
        /// </summary>
        private List<string> RunBedside(Action<CfmDetailsFormTools> job, bool jobEndsWindow = false)
        {
            var shown = new List<string>();
            var seen = new HashSet<Form>();
            Exception error = null;
            bool ran = false;
            var thread = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name.StartsWith("MainForm") && seen.Add(f));
                    if (form == null)
                        return;
                    shown.Add(form.Name);
                    form.BeginInvoke(new Action(() =>
                    {
                        if (shown.Count == 1)
                        {
                            try
                            {
                                CfmMainFullFeatureset main = (CfmMainFullFeatureset)form.Controls[0];
                                Click(Get<CfmTaskBar>(main, "CustomTaskBar").buttonTools);
                                job((CfmDetailsFormTools)main.DetailsWindow);
                                ran = true;
                                if (jobEndsWindow)
                                    return;
                            }
                            catch (Exception x) { error = x; }
                        }
                        // Forms left open (Tools) close with the window.
                        foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                            other.Close();
                        if (!form.IsDisposed)
                            form.Close();
                    }));
                };
                Application.Idle += idle;
                // Background work (a wizard's BackgroundWorker) reports to this thread, not to an earlier test's.
                ReviewTests.ThreadContext.Install();
                try { CfmUI.Program.Main(new[] { "bedside" }); }
                catch (Exception e) { error = error ?? e; }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    Application.Idle -= idle;
                    // What a job that ended the window left open (Tools: Mono closes no form with its owner)
                    // is closed; disposed unclosed, it kept its connector, whose late connection reached it.
                    foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
                        left.Close();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the program did not end");
            if (error != null)
                throw new Exception("Tools job failed", error);
            Assert.True(ran, "the Tools job did not run");
            return shown;
        }

        /// <summary>A field or property of the object, declared by its class or a base class.</summary>
        private static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
                FieldInfo field = type.GetField(name, flags);
                if (field != null)
                    return (T)field.GetValue(owner);
                PropertyInfo property = type.GetProperty(name, flags);
                if (property != null)
                    return (T)property.GetValue(owner, null);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        /// <summary>Clicks an enabled control as the user does, then lets the window handle what follows.</summary>
        private static void Click(Control control)
        {
            Assert.True(control.Enabled, control.Name + " is disabled");
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        private static void Click(object owner, string name)
        {
            Click(Get<Control>(owner, name));
        }

        /// <summary>A click that closes the window: no events are handled after it, so the loop sees the window's quit.</summary>
        private static void Press(object owner, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(owner, name), new object[] { EventArgs.Empty });
        }

        /// <summary>Keeps the window running until the condition holds. Up to a minute: the archivist looks at its queue and its destination every 10 s, a study is archived in one to three of those.</summary>
        private static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static IEnumerable<ListViewItem> Items(CfmListOfStudiesContainer list)
        {
            return Get<ListView.ListViewItemCollection>(list, "Items").Cast<ListViewItem>();
        }

        private static bool Lists(CfmListOfStudiesContainer list, Guid guid)
        {
            return Items(list).Any(i => ((CfmStudyInfo)i.Tag).Guid == guid);
        }

        /// <summary>Whether the list's top row is its first: no study is scrolled out of sight above it.</summary>
        private static bool ShowsFirstRow(CfmListOfStudiesContainer list)
        {
            return Get<ListView>(list, "listOfStudies").TopItem == Items(list).First();
        }

        /// <summary>Selects the study alone in the list with a click, once the list shows it.</summary>
        private static void Select(CfmListOfStudiesContainer list, Guid guid)
        {
            WaitFor(() => Lists(list, guid), "the study in " + list.Name);
            foreach (ListViewItem item in Items(list))
                item.Selected = ((CfmStudyInfo)item.Tag).Guid == guid;
            Click(Get<Control>(list, "listOfStudies"));
        }

        private static void Tap(CfmListOfStudiesContainer list, Guid guid)
        {
            WaitFor(() => Lists(list, guid), "the study in " + list.Name);
            Tap(Get<ListView>(list, "listOfStudies"), Items(list).First(i => ((CfmStudyInfo)i.Tag).Guid == guid));
        }

        /// <summary>
        /// Taps the row as a finger does, with no key held: the pointer there, a press and a release
        /// on the part of the list that takes the mouse under Mono (its rows, below the header).
        /// </summary>
        internal static void Tap(ListView list, ListViewItem item)
        {
            Control rows = Get<Control>(list, "item_control");
            var row = item.Bounds;
            var at = new MouseEventArgs(MouseButtons.Left, 1, row.X + 10 - rows.Left, row.Y + row.Height / 2 - rows.Top, 0);
            // The list reads where the pointer is.
            Cursor.Position = rows.PointToScreen(at.Location);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { at });
            Application.DoEvents();
        }

        private Exception dialogError;

        /// <summary>
        /// Once the modal window of type T shows (opened by what the caller does next), hands it to
        /// answer; a failure closes the window and is thrown by Answered.
        /// </summary>
        private void WhenShown<T>(Control owner, Action<T> answer) where T : Form
        {
            owner.BeginInvoke(new Action(() =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    WhenShown(owner, answer);
                else
                {
                    try { answer(dialog); }
                    catch (Exception e) { dialogError = e; dialog.Close(); }
                }
            }));
        }

        private void Answered()
        {
            if (dialogError != null)
                throw new Exception("the dialog's answer failed", dialogError);
        }

        [Fact]
        public void FilesTrashRestoreDeleteAndArchiveQueueFollowTheServer()
        {
            // The archive location is not reachable, so the archivist leaves the queue as it is.
            Configure(true, "127.0.0.1:" + StorageServersFixture.FreePort());
            Guid guid = NewStudy("Smith"), other = NewStudy("Jones");
            string trashed = Path.Combine(servers.SourceFolder, "Trash", guid.ToString());
            RunBedside(tools =>
            {
                var active = Get<CfmListOfStudiesContainer>(tools, "listOfStudiesActive");
                var trash = Get<CfmListOfStudiesContainer>(tools, "listOfStudiesTrash");
                var queue = Get<CfmListOfStudiesContainer>(tools, "archivistQueue");
                Func<CfmListOfStudiesContainer, IEnumerable<Guid>> selected = list => list.GetSelectedStudies().Select(s => s.Guid).OrderBy(g => g);
                var both = new[] { guid, other }.OrderBy(g => g);

                // With multiple selection on, a tap adds its study to the selection or takes it out.
                Click(tools, "btnFiles2");
                Click(tools, "buttonEnableMultipleSelectionFiles");
                Tap(active, guid);
                Tap(active, other);
                Assert.Equal(both, selected(active));
                Click(tools, "buttonAddToArchivistQueue");
                Click(tools, "btnMenu4");
                Click(tools, "btnArchiving4");
                Tap(queue, guid);
                Tap(queue, other);
                Click(tools, "buttonRemoveFromArchivistQueue");
                WaitFor(() => !Lists(queue, guid) && !Lists(queue, other), "the studies to leave the archive queue");

                Click(tools, "btnMenu1");
                Tap(active, other);
                Assert.Equal(new[] { guid }, selected(active));
                Tap(active, other);
                // Both go to the trash before its list is first shown; it shows both.
                Click(tools, "buttonTrashStudy");
                Click(tools, "btnFiles3");
                WaitFor(() => Lists(trash, guid) && Lists(trash, other), "the studies in the trash");
                Assert.True(ShowsFirstRow(trash));
                Select(trash, guid);
                Assert.False(Lists(active, guid));
                Assert.True(Directory.Exists(trashed));
                Click(tools, "buttonRestoreStudy");
                Click(tools, "btnFiles2");
                Select(active, guid);
                Assert.False(Lists(trash, guid));

                // Trashed again while the trash page is hidden, it is sorted (by name, descending) above the study on its top row; both stay in sight.
                Click(tools, "buttonTrashStudy");
                Click(tools, "btnFiles3");
                Select(trash, guid);
                Assert.True(ShowsFirstRow(trash));
                Form overlay = null;
                WhenShown<CfmMessageBox>(tools, box =>
                {
                    // The box paints its message where its hidden placeholder label lies, above its buttons.
                    Label message = Get<Label>(box, "labelPlaceHolder");
                    Assert.False(message.Visible);
                    Assert.True(message.Bottom <= Get<Control>(box, "buttonOK").Top, "the message lies over the buttons");
                    Assert.Equal(CfmUI.Properties.Resources.PermanentlyDeleteSessionsText, Get<List<MessageFormItem>>(box, "itemList").Single().ItemText);
                    overlay = Get<Form>(box, "backgroundForm");
                    Assert.True(overlay.Visible);
                    Click(box, "buttonOK");
                });
                Click(tools, "buttonDeleteStudy");
                Answered();
                Assert.False(overlay.Visible, "the box's grey overlay stayed over Tools");
                WaitFor(() => !Lists(trash, guid), "the study to leave the trash");
                Assert.False(Directory.Exists(trashed));
            });
        }
    
        [Fact]
        public void ArchivingPageShowsTheArchivistsDestinationStudiesAndProgress()
        {
            Configure(true);
            Guid archived = NewStudy(servers.Destination, new CfmStudyInfo(ECfmStudyOrigin.ARCHIVE) { LastName = "Jones" });
            Guid guid = NewStudy("Smith");
            RunBedside(tools =>
            {
                var content = Get<CfmListOfStudiesContainer>(tools, "archiveContent");
                var progress = new List<string>();
                Get<Label>(Get<CfmArchiverStatistics>(tools, "cfmArchivistProgress"), "studyId").TextChanged += (s, e) => progress.Add(((Label)s).Text);

                Click(tools, "btnMenu4");
                Assert.Equal(servers.Destination, Get<CfmLocationStatistics>(tools, "archiveDestinationLocationInfo").LocationAddressAndPort);
                Click(tools, "btnArchiving2");
                WaitFor(() => Lists(content, archived), "the archive's study");

                Click(tools, "btnMenu1");
                Click(tools, "btnFiles2");
                Select(Get<CfmListOfStudiesContainer>(tools, "listOfStudiesActive"), guid);
                Click(tools, "buttonAddToArchivistQueue");
                Click(tools, "btnMenu4");
                Func<CfmStudyInfo> archive = () => Items(content).Select(i => (CfmStudyInfo)i.Tag).FirstOrDefault(i => i.Ancestors != null && i.Ancestors.Last().StudyGuid == guid);
                WaitFor(() => archive() != null, "the study's archive in the archive");
                Assert.Contains(guid.ToString(), progress);
                Assert.True(File.Exists(Path.Combine(servers.DestinationFolder, "Studies", archive().Guid.ToString(), "EEG", "0001.dat")));
            });
        }

        [Fact]
        public void MarkerLabelsAreSavedToTheirFileAndReadBack()
        {
            Configure(false);
            object helper = Activator.CreateInstance(typeof(CfmDetailsFormTools).Assembly.GetType("CfmUI.Dialogs.MarkersSettingsHelper"), true);
            string file = (string)helper.GetType().GetMethod("GetFullSavePath").Invoke(helper, null);
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            // The file is the machine's: a label no earlier run saved, so the edit is a change.
            string label = "Care " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                RunBedside(tools =>
                {
                    Click(tools, "btnMenu2");
                    var marker = Get<RENTAVIA.WinForms.VistaButton.EditVistaButton>(tools, "editbuttonCfmStandardMarker3");
                    Click(Get<Control>(marker, "button"));
                    TextBox edit = Get<TextBox>(marker, "editBox");
                    edit.Text = label;
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { new KeyPressEventArgs('e') });
                    Click(tools, "buttonAccept");
                });
                Assert.Contains("<tag3>" + label + "</tag3>", File.ReadAllText(file));
                RunBedside(tools => Assert.Equal(label, Get<RENTAVIA.WinForms.VistaButton.EditVistaButton>(tools, "editbuttonCfmStandardMarker3").ButtonText));
            }
            finally
            {
                if (saved == null)
                    File.Delete(file);
                else
                    File.WriteAllText(file, saved);
            }
        }
    
        /// <summary>A study imported from the other location, then archived there once it is the archive: the copy's tree holds both.</summary>
        [Fact]
        public void SessionHistoryShowsTheFamilyTreeOfAncestorsAndArchives()
        {
            Configure(false);
            Guid original = NewStudy(servers.Destination, new CfmStudyInfo(ECfmStudyOrigin.Recorded) { LastName = "Smith", FirstName = "Baby" });
            RunBedside(tools =>
            {
                Click(tools, "btnFiles2");
                Connected(tools);
                WhenShown<CfmWizard>(tools, wizard => CopyThroughWizard(wizard, task => Select(Get<CfmListOfStudiesContainer>(task, "listOfStudies"), original)));
                Click(tools, "buttonImportStudies");
                Answered();
            });
            Guid copy = Guid.Parse(Path.GetFileName(Assert.Single(Directory.GetDirectories(Path.Combine(servers.SourceFolder, "Studies")))));
            Configure(true);
            var tree = new List<string>();
            RunBedside(tools =>
            {
                var active = Get<CfmListOfStudiesContainer>(tools, "listOfStudiesActive");
                Click(tools, "btnFiles2");
                Select(active, copy);
                Click(tools, "buttonAddToArchivistQueue");
                WaitFor(() => Items(active).Any(i => ((CfmStudyInfo)i.Tag).Archives != null), "the copy's archive");
                Select(active, copy);
                WhenShown<CfmWizard>(tools, wizard =>
                {
                    foreach (TreeNode root in Get<TreeView>(wizard.CurrentTab, "treeView").Nodes)
                        tree.Add(root.Text + " > " + string.Join(", ", root.Nodes.Cast<TreeNode>().Select(n => n.Text + " > " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(c => c.Text)))));
                    Click(wizard.CurrentTab, "continueButton");
                });
                Click(tools, "buttonStudyHistory");
                Answered();
            });
            string archive = Path.GetFileName(Assert.Single(Directory.GetDirectories(Path.Combine(servers.DestinationFolder, "Studies")), d => !d.EndsWith(original.ToString())));
            Assert.Equal(new[] { "? " + original + " > Smith, Baby > ? " + archive }, tree);
        }
    
        /// <summary>Waits for Tools to reach its location: until then its connecting overlay covers it, and the import step could not read the space there.</summary>
        private static void Connected(CfmDetailsFormTools tools)
        {
            WaitFor(() => Get<ICfmLocationConnector>(tools, "currentLocationConnection").StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent, "Tools to connect to its location");
        }

        /// <summary>
        /// In the import or export wizard: picks the other location, waits for Continue, goes on and
        /// closes the result page; returns the result's header.
        /// </summary>
        private string CopyThroughWizard(CfmWizard wizard, Action<CfmBaseTab> select)
        {
            CfmBaseTab task = wizard.CurrentTab;
            Get<ListView>(task, "locationSelector").Items[0].Selected = true;
            select(task);
            WaitFor(() => Get<Control>(task, "continueButton").Enabled, "Continue (the other location's space)");
            Click(task, "continueButton");
            WaitFor(() => wizard.CurrentTab is CfmPopupTabImportExportResult, "the result page");
            string header = wizard.CurrentTab.Header;
            Press(wizard.CurrentTab, "okOrCancelButton");
            return header;
        }

        [Fact]
        public void ExportCopiesTheStudyDeidentifiedToAnotherLocation()
        {
            Configure(false);
            Guid guid = NewStudy("Smith");
            string header = null;
            RunBedside(tools =>
            {
                Click(tools, "btnFiles2");
                Select(Get<CfmListOfStudiesContainer>(tools, "listOfStudiesActive"), guid);
                WhenShown<CfmWizard>(tools, wizard => header = CopyThroughWizard(wizard, task => Get<CheckBox>(task, "deidentify").Checked = true));
                Click(tools, "buttonExportStudies");
                Answered();
            });
            Assert.Equal(CfmUI.Properties.Resources.ExportImportOperationResultHeaderSuccess, header);
            string copy = Assert.Single(Directory.GetDirectories(Path.Combine(servers.DestinationFolder, "Studies")));
            Assert.True(File.Exists(Path.Combine(copy, "EEG", "0001.dat")));
            Assert.DoesNotContain("Smith", File.ReadAllText(Path.Combine(copy, "Study.xml")));
        }

        [Fact]
        public void ImportCopiesAStudyOfAnotherLocationHere()
        {
            Configure(false);
            Guid guid = NewStudy(servers.Destination, new CfmStudyInfo(ECfmStudyOrigin.Recorded) { LastName = "Jones" });
            string header = null;
            RunBedside(tools =>
            {
                Click(tools, "btnFiles2");
                Connected(tools);
                WhenShown<CfmWizard>(tools, wizard => header = CopyThroughWizard(wizard, task => Select(Get<CfmListOfStudiesContainer>(task, "listOfStudies"), guid)));
                Click(tools, "buttonImportStudies");
                Answered();
            });
            Assert.Equal(CfmUI.Properties.Resources.ExportImportOperationResultHeaderSuccess, header);
            string copy = Assert.Single(Directory.GetDirectories(Path.Combine(servers.SourceFolder, "Studies")));
            Assert.True(File.Exists(Path.Combine(copy, "EEG", "0001.dat")));
            Assert.Contains("Jones", File.ReadAllText(Path.Combine(copy, "Study.xml")));
        }

        /// <summary>Opens the display settings, clicks the brightness slider and answers the password prompt.</summary>
        private void Unlock(CfmDetailsFormTools tools, string password)
        {
            Click(tools, "btnMenu2");
            Click(tools, "btnSettings2");
            WhenShown<CfmUnlockForm>(tools, prompt =>
            {
                Get<TextBox>(prompt, "passwordBox").Text = password;
                Click(prompt, "okButton");
                if (prompt.Visible)
                    Click(prompt, "cancelButton");
            });
            Click(tools, "sliderBrightness");
            Answered();
        }

        [Fact]
        public void DisplaySettingsAreKeptAndBrightnessVolumeAndMuteWaitForTheAdminPassword()
        {
            Configure(false);
            File.WriteAllText(Path.Combine(configuration, "CommonUserSettings.xml"), "<settings><setting name=\"AdminOverridePassword\">1234</setting></settings>");
            RunBedside(tools =>
            {
                Unlock(tools, "0000");
                Assert.False(Get<Control>(tools, "sliderBrightness").Enabled);
                Get<ColorSlider>(tools, "sliderVolume").Value = 30;
                Get<ColorSlider>(tools, "sliderContrast").Value = 7;
            });
            Assert.Equal(100f, WMI.GetApplicationVolume(""));
            Assert.Equal(7, CommonUserSettings.HistogramContrast);

            RunBedside(tools =>
            {
                Unlock(tools, "1234");
                Get<ColorSlider>(tools, "sliderBrightness").Value = 40;
                Get<ColorSlider>(tools, "sliderVolume").Value = 30;
                Click(tools, "buttonMute");
            });
            Assert.Equal(40, CommonUserSettings.DisplayBrightness);
            Assert.Equal(30f, WMI.GetApplicationVolume(""));
            Assert.True(WMI.GetApplicationMute(""));
            WMI.SetApplicationMute("", false);
            WMI.SetApplicationVolume("", 100);
        }
        /// <summary>Tools > Metrics: right after the reset, the time since the reset counts from it, not from the stored time before.</summary>
        [Fact]
        public void TimeSinceMetricsResetCountsFromTheReset()
        {
            Configure(false);
            File.WriteAllText(Path.Combine(configuration, "CfmMetrics.xml"), "<settings><setting name=\"ResetTimeUtc\">2000-01-01 00:00:00</setting></settings>");
            RunBedside(tools =>
            {
                Click(tools, "btnMenu3");
                Click(tools, "btnSystem2");
                ListViewItem sinceReset = Get<ListView>(tools, "listViewMetrics").Items.Cast<ListViewItem>().Single(i => i.Text == "Time since metrics reset");
                Assert.DoesNotMatch("^0d", sinceReset.SubItems[1].Text);
                Click(tools, "buttonResetMetrice");
                WaitFor(() => sinceReset.SubItems[1].Text.StartsWith("0d 00:00:"), "the time since the reset to count from the reset");
            });
        }

            /// <summary>Answers the confirmation the button asks (Yes), in a bedside run; returns the shell's next target.</summary>
        private string Confirmed(string button)
        {
            RunBedside(tools =>
            {
                Click(tools, "btnMenu3");
                WhenShown<CfmMessageBox>(tools, box => Click(box, "buttonOK"));
                tools.BeginInvoke(new Action(() => Press(tools, button)));
            }, true);
            Answered();
            return CfmShellHelper.Default.NextShellTarget.ToString();
        }

        [Fact]
        public void ExitGoesToMaintenanceAndRestartOrShutdownIsRecorded()
        {
            Configure(false);
            var shown = RunBedside(tools =>
            {
                Click(tools, "btnMenu3");
                // Clicked from the window's own loop, as a click arrives.
                tools.BeginInvoke(new Action(() => Press(tools, "buttonExit")));
            }, true);
            Assert.Equal(new[] { "MainFormBedside", "MainFormMaintenance" }, shown);

            var shell = CfmShellHelper.Default;
            foreach (var command in new[] { new[] { "buttonRestart", shell.ShellCommandReboot }, new[] { "buttonShutdown", shell.ShellCommandShutDown } })
            {
                var expected = new CfmShellHelper.ShellTarget(command[1], "", CfmShellHelper.ShellTargetType.Command);
                expected.NextTarget = new CfmShellHelper.ShellTarget(shell.BedsideUIApplicationGroupName);
                Assert.Equal(expected.ToString(), Confirmed(command[0]));
            }
        }
    }
}
