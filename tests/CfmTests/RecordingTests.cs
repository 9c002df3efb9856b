using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Environment;
using CfmStorageServer;
using CfmUI.Dialogs;
using CfmUI.CustomControls;
using CfmUI.Forefront;
using CfmUI.StateMachine;
using Xunit;

// The screens share static settings and the message loop of their thread: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CfmTests
{
    /// <summary>The bedside's location: a stand-in server whose clock runs 6 times fast (a CFM slice in 10 s, longer than the live EEG latency the first one starts).</summary>
    public sealed class BedsideFixture : IDisposable
    {
        public readonly CfmStorageServerHost Server;
        public readonly string Config, Data;
        readonly string root = Path.Combine(Path.GetTempPath(), "CfmRecording-" + Guid.NewGuid());

        public BedsideFixture()
        {
            int port = StorageServersFixture.FreePort();
            Data = Path.Combine(root, "data");
            Server = new CfmStorageServerHost(port, Data);
            Server.Storage.ClockSpeed = 6;
            Config = Path.Combine(root, "config");
            Directory.CreateDirectory(Config);
            File.WriteAllText(Path.Combine(Config, "CfmLocations.Bedside.xml"), "<locations><location name=\"Bedside\" type=\"Server\" active=\"true\" removable=\"false\" archive=\"false\" hosted=\"false\" readonly=\"false\" address=\"127.0.0.1\" port=\"" + port + "\" rootPath=\"\" clientDescription=\"Bedside\" description=\"\" /></locations>");
        }

        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }

    public class RecordingTests : IClassFixture<BedsideFixture>
    {
        readonly BedsideFixture f;

        public RecordingTests(BedsideFixture fixture)
        {
            f = fixture;
        }

        /// <summary>One UI thread for the bedside windows of these tests, as in the program.</summary>
        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = StartUIThread();

        /// <summary>
        /// Mono's Windows Forms context posts (a BackgroundWorker's completion, the restart wizard's) to the
        /// thread that first made a control in the process, another test's and gone by then: this thread's own instead.
        /// </summary>
        static SynchronizationContext uiContext;

        static System.Collections.Concurrent.BlockingCollection<Action> StartUIThread()
        {
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            // Made here if not yet: the context's control must not be this parked thread's, where other classes' posts would wait for our next test.
            GC.KeepAlive(WindowsFormsSynchronizationContext.AutoInstall);
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>Runs the steps on the UI thread with the bedside window shown.</summary>
        internal static void AtBedside(BedsideFixture f, Action<CfmMainFullFeatureset, CfmUIStateController> steps)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            uiWork.Add(() =>
            {
                try
                {
                    CfmPathEnvironment.CommonConfigurationFilePath = f.Config;
                    CfmApplicationContextAccessor.Initialize(ECfmApplicationContext.Bedside, false);
                    uiContext = ReviewTests.ThreadContext.Install(uiContext);
                    using (CfmMainForm form = new CfmMainForm(false))
                    {
                        form.Show();
                        CfmMainFullFeatureset main = (CfmMainFullFeatureset)form.Controls[0];
                        try { steps(main, main.StateController); }
                        finally { form.Close(); }
                    }
                }
                catch (Exception e) { error = e; }
                finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
                done.Set();
            });
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(3)), "the window did not close");
            if (error != null) throw new Exception("bedside step failed", error);
        }

        /// <summary>Live comes a minute of the server's clock (10 s) or less after sampling starts, at the first slice, and the live
        /// latency (the EEG graph's width at the tape speed, about 10 s more) later.</summary>
        internal static void Until(Func<bool> condition, string what, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers the next wizard that shows a step of type TTab once it is ready (a modal one blocks the step that opens it).</summary>
        internal static System.Windows.Forms.Timer WhenWizardShows<TTab>(Action<TTab> act, Func<TTab, bool> ready = null) where TTab : CfmBaseTab
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                TTab tab = Application.OpenForms.OfType<CfmWizard>().Where(w => w.Visible).Select(w => w.CurrentTab).OfType<TTab>().FirstOrDefault();
                if (tab == null || (ready != null && !ready(tab))) return;
                timer.Dispose();
                act(tab);
            };
            timer.Start();
            return timer;
        }

        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                FieldInfo field = type.GetField(name, flags);
                if (field != null) return (T)field.GetValue(owner);
                PropertyInfo property = type.GetProperty(name, flags);
                if (property != null) return (T)property.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static void ClickRecord(CfmMainFullFeatureset main)
        {
            Field<CfmTaskBar>(main, "CustomTaskBar").buttonRecordOrSelectLocation.PerformClick();
        }

        /// <summary>Record → new session with the patient → two channels → the headbox is checked and sampling starts.</summary>
        internal static void StartRecording(CfmMainFullFeatureset main, string lastName)
        {
            WhenWizardShows<CfmRecordingTabNewSession>(session =>
            {
                CfmWizard wizard = (CfmWizard)session.ParentForm;
                session.customPatientInformationEdit.LastName = lastName;
                session.customPatientInformationEdit.ClinicianInitials = "RK";
                Field<Button>(session, "startRecordingButton").PerformClick();
                CfmBaseTab electrodes = wizard.CurrentTab;
                Field<RadioButton>(electrodes, "dualChannelSelector").Checked = true;
                Field<Button>(electrodes, "startRecordingButton").PerformClick();
            });
            ClickRecord(main);
        }

        /// <summary>Clicks a control that is no button, as the user does.</summary>
        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Record → confirm the stop → not sampling.</summary>
        internal static void StopRecording(CfmMainFullFeatureset main, CfmUIStateController controller)
        {
            WhenWizardShows<CfmRecordingTabStopRecording>(stop => Field<Button>(stop, "stopRecordingButton").PerformClick());
            ClickRecord(main);
            Until(() => controller.CurrentStateTag == ECfmUIStateTag.NotSamplingNavigation, "the recording to stop");
        }

        [Fact]
        public void RecordingStartsFromTheWizardGoesLiveAndStops()
        {
            AtBedside(f, (main, controller) =>
            {
                StartRecording(main, "Bedside-" + Guid.NewGuid());
                Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingLive, "live after the first slice");
                CfmTimelineSlice slice = controller.Data.Timeline.LastSlice.Data;
                Assert.Equal(1, slice.MontageId);
                Assert.NotNull(slice["LeftCfmHistogram"]);
                Assert.NotNull(slice["RightCfmHistogram"]);

                StopRecording(main, controller);
                string study = Path.Combine(f.Data, "Studies", controller.Data.SelectedStudyInfo.Guid.ToString());
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(study, "TimelineCfm")));
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(study, "LeftEeg")));
                Assert.Contains("<ClinicianInitials>RK</ClinicianInitials>", File.ReadAllText(Path.Combine(study, "Study.xml")));
            });
        }

        /// <summary>Every row of the New session step's patient fields shows above the keyboard and picker panel.</summary>
        [Fact]
        public void NewSessionRowsShowAboveTheBottomPanel()
        {
            AtBedside(f, (main, controller) =>
            {
                bool checkedRows = false;
                WhenWizardShows<CfmRecordingTabNewSession>(session =>
                {
                    Rectangle visible = session.RectangleToScreen(session.ClientRectangle);
                    Control panel = Field<Control>(session, "multiPaneControlBottom");
                    Rectangle bottom = panel.RectangleToScreen(panel.ClientRectangle);
                    foreach (string name in new[] { "lastName", "buttonGenderFemale", "gestationalAge", "clinicianInitials", "comment", "buttonAccept", "buttonCancel" })
                    {
                        Control row = Field<Control>(session.customPatientInformationEdit, name);
                        Rectangle shown = row.RectangleToScreen(row.ClientRectangle);
                        Assert.True(row.Visible && visible.Contains(shown) && !shown.IntersectsWith(bottom), name + " " + shown + " shows in " + visible + " above " + bottom);
                    }
                    checkedRows = true;
                    Field<Button>(session, "okOrCancelButton").PerformClick();
                });
                ClickRecord(main);
                Assert.True(checkedRows);
            });
        }

        [Fact]
        public void JumpToLiveFromNavigationAndPlaybackFromLiveWhileSampling()
        {
            AtBedside(f, (main, controller) =>
            {
                StartRecording(main, "Navigate-" + Guid.NewGuid());
                Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingLive, "live after the first slice");
                CfmStatusLed mode = Field<CfmStatusLed>(Field<CfmStatusBar>(main, "cfmStatusBarBedside"), "operationModeLed");
                CfmNavigationBar navigation = Field<CfmNavigationBar>(main, "cfmNavigationBarBedside");
                Click(Field<Control>(navigation, "sliceBack"));
                Assert.Equal(ECfmUIStateTag.SamplingNavigation, controller.CurrentStateTag);
                Until(() => mode.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Medium, "the navigation mode on its LED");

                Click(Field<Control>(navigation, "switchToLive"));
                Assert.Equal(ECfmUIStateTag.SamplingLive, controller.CurrentStateTag);
                Until(() => mode.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Low, "the live mode on its LED");

                // Playback started from live tells the server it is the user's playback, as one started from navigation does.
                CheckBox playBack = Field<CheckBox>(navigation, "playBack");
                playBack.Checked = true;
                Assert.Equal(ECfmUIStateTag.SamplingPlayback, controller.CurrentStateTag);
                string alerts = Path.Combine(f.Data, "Studies", controller.Data.SelectedStudyInfo.Guid.ToString(), "Alerts.xml");
                Assert.Contains("<OperationModeSubstage>PlaybackUser<", File.ReadAllText(alerts));
                playBack.Checked = false;
                StopRecording(main, controller);
            });
        }

        [Fact]
        public void AfterAnAbnormalEndWhileRecordingTheNextStartReloadsTheStudyAndResumesRecording()
        {
            Guid study = Guid.Empty;
            AtBedside(f, (main, controller) =>
            {
                StartRecording(main, "Recovery-" + Guid.NewGuid());
                Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingLive, "live after the first slice");
                study = controller.Data.SelectedStudyInfo.Guid;
                // The program's record of the live session is kept, as when the process dies.
                CfmMainFullFeaturesetBedside.IsAbnormalTermination = true;
            });
            CfmMainFullFeaturesetBedside.IsAbnormalTermination = false;

            bool montageRestored = false;
            AtBedside(f, (main, controller) =>
            {
                // Confirmed at once: the offer's alarm sounds only after a second.
                WhenWizardShows<CfmPopupTabAutoRecovery>(offer => Field<Button>(offer, "buttonOK").PerformClick());
                WhenWizardShows<CfmRecordingTabElectrodeConfiguration>(electrodes =>
                {
                    montageRestored = Field<RadioButton>(electrodes, "dualChannelSelector").Checked;
                    Field<Button>(electrodes, "startRecordingButton").PerformClick();
                });
                Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingWaitingForFirstSlice || controller.CurrentStateTag == ECfmUIStateTag.SamplingLive, "recording to resume");
                Assert.Equal(study, controller.Data.SelectedStudyInfo.Guid);
                Assert.True(montageRestored);
                StopRecording(main, controller);
            });
        }

        [Fact]
        public void UnexpectedStopIsRestartedAndRecordingResumes()
        {
            AtBedside(f, (main, controller) =>
            {
                StartRecording(main, "Restart-" + Guid.NewGuid());
                Until(() => controller.Data.Timeline.LastSlice != null, "the first slice");
                int slices = controller.Data.Timeline.ByIndex.Count;
                // The server reports it from its own thread, as its process would.
                ThreadPool.QueueUserWorkItem(_ => f.Server.Storage.StopSamplingUnexpectedly());
                // The restart wizard's alarm is muted when it shows (a restart done first leaves nothing to mute).
                using (WhenWizardShows<CfmPopupTabStartingSampling>(restart => Field<Button>(restart, "alarmFlag").PerformClick()))
                    // The headbox resumes after the slice it was stopped in: the next slice may be two slices (20 s) away.
                    Until(() => controller.Data.Timeline.ByIndex.Count > slices && controller.Data.Timeline.LastSlice.Data.IsFirstSlice, "a first slice after the gap", 40);
                Assert.True(controller.CurrentStateTag == ECfmUIStateTag.SamplingWaitingForFirstSlice || controller.CurrentStateTag == ECfmUIStateTag.SamplingLive);
            });
        }
    }

    /// <summary>With a headbox of its own: the firmware update leaves it sampling with no slice yet.</summary>
    public class HeadboxFirmwareTests : IClassFixture<BedsideFixture>
    {
        readonly BedsideFixture f;

        public HeadboxFirmwareTests(BedsideFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void FirmwareUpdateAndHeadboxCheckRunBeforeSamplingStarts()
        {
            string firmware = Path.Combine(f.Data, "Headbox", "Firmware.txt");
            File.WriteAllText(firmware, "0.9");
            int progress = 0;
            bool resetShown = false;
            RecordingTests.AtBedside(f, (main, controller) =>
            {
                RecordingTests.WhenWizardShows<CfmFirmwareUpdateTabAsk>(ask => RecordingTests.Field<Button>(ask, "accepFirmwareButton").PerformClick());
                RecordingTests.WhenWizardShows<CfmFirmwareUpdateTabDo>(upload =>
                {
                    progress = RecordingTests.Field<ProgressBar>(upload, "progressBar").Value;
                    RecordingTests.Field<Button>(upload, "okOrCancelButton").PerformClick();
                }, upload =>
                {
                    // the window goes on while the headbox resets: the upload's end shows, the button waits
                    Button ok = RecordingTests.Field<Button>(upload, "okOrCancelButton");
                    resetShown |= !RecordingTests.Field<ProgressBar>(upload, "progressBar").Visible && !ok.Enabled;
                    return ok.Enabled;
                });
                RecordingTests.StartRecording(main, "Firmware-" + Guid.NewGuid());
                RecordingTests.Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingWaitingForFirstSlice, "sampling after the headbox check");
            });
            Assert.Equal(100, progress);
            Assert.True(resetShown, "the window answered while the headbox reset");
            Assert.Equal("1.0", File.ReadAllText(firmware));
        }
    }

    /// <summary>With an admin password of its own: disabling alerts asks for it; server alerts light the LEDs, the list snoozes and dismisses them.
    /// (Alerts stay disabled: Mono crashes at exit after the alarm sound played to no sound card.)</summary>
    public class AlertTests : IClassFixture<BedsideFixture>
    {
        readonly BedsideFixture f;

        public AlertTests(BedsideFixture fixture)
        {
            f = fixture;
        }

        /// <summary>Clicks the LED and acts on the first alert of the list it opens.</summary>
        static CfmAlertItem OpenList(CfmStatusLed led, string button)
        {
            CfmAlertItem alert = null;
            RecordingTests.WhenWizardShows<CfmPopupTabAlertList>(list =>
            {
                ListViewItem item = RecordingTests.Field<ListView>(list, "categoryAlerts").Items[0];
                item.Selected = true;
                alert = (CfmAlertItem)item.Tag;
                RecordingTests.Field<Button>(list, button).PerformClick();
            });
            RecordingTests.Click(led);
            return alert;
        }

        [Fact]
        public void AlertsAreDisabledWithThePasswordAndServerAlertsReachTheLedsAndAreSnoozedAndDismissed()
        {
            File.WriteAllText(Path.Combine(f.Config, "CommonUserSettings.xml"), "<settings><setting name=\"AdminOverridePassword\">1234</setting><setting name=\"EnableAlertsDisableFeature\">true</setting></settings>");
            RecordingTests.AtBedside(f, (main, controller) =>
            {
                RecordingTests.StartRecording(main, "Alert-" + Guid.NewGuid());
                RecordingTests.Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingWaitingForFirstSlice || controller.CurrentStateTag == ECfmUIStateTag.SamplingLive, "sampling");
                CfmStatusBarBedside bar = RecordingTests.Field<CfmStatusBarBedside>(main, "cfmStatusBarBedside");
                System.Windows.Forms.Timer unlock = new System.Windows.Forms.Timer { Interval = 50 };
                unlock.Tick += (s, e) =>
                {
                    CfmUnlockForm form = Application.OpenForms.OfType<CfmUnlockForm>().FirstOrDefault(u => u.Visible);
                    if (form == null) return;
                    unlock.Dispose();
                    RecordingTests.Field<TextBox>(form, "passwordBox").Text = "1234";
                    RecordingTests.Field<Button>(form, "okButton").PerformClick();
                };
                unlock.Start();
                RecordingTests.Field<CheckBox>(bar, "buttonDisableAlerts").Checked = true;
                Assert.True(RecordingTests.Field<bool>(bar, "AlertsDisabled"));
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    f.Server.Storage.RaiseAlert(ECfmAlertCategory.Acquisition, ECfmAlertLevel.cfmAlertLevel_High, "Electrode off");
                    f.Server.Storage.RaiseAlert(ECfmAlertCategory.Clinical, ECfmAlertLevel.cfmAlertLevel_Medium, "Seizure");
                });
                RecordingTests.Until(() => bar.acquisitionLed.AlertLevel == ECfmAlertLevel.cfmAlertLevel_High && bar.clinicalLed.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Medium, "the alerts on the LEDs");

                Assert.Equal(ECfmAlertDisposition.Snoozed, OpenList(bar.acquisitionLed, "buttonSnooze").AlertDisposition);
                Assert.Equal(ECfmAlertDisposition.Dismissed, OpenList(bar.clinicalLed, "buttonDismiss").AlertDisposition);
                RecordingTests.StopRecording(main, controller);
            });
        }
    }
}
