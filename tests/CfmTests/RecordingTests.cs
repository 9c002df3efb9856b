using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CfmShared.Data;
using CfmShared.Environment;
using CfmStorageServer;
using CfmUI.Dialogs;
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

        /// <summary>Runs the steps on an STA thread with the bedside window shown.</summary>
        void AtBedside(Action<CfmMainFullFeatureset, CfmUIStateController> steps)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    CfmPathEnvironment.CommonConfigurationFilePath = f.Config;
                    CfmApplicationContextAccessor.Initialize(ECfmApplicationContext.Bedside, false);
                    using (CfmMainForm form = new CfmMainForm(false))
                    {
                        form.Show();
                        CfmMainFullFeatureset main = (CfmMainFullFeatureset)form.Controls[0];
                        try { steps(main, main.StateController); }
                        finally { form.Close(); }
                    }
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the window did not close");
            if (error != null) throw new Exception("bedside step failed", error);
        }

        static void Until(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers the next wizard shown (a modal one blocks the step that opens it).</summary>
        static void WhenWizardShown(Action<CfmWizard> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                CfmWizard wizard = Application.OpenForms.OfType<CfmWizard>().FirstOrDefault(w => w.Visible);
                if (wizard == null) return;
                timer.Dispose();
                act(wizard);
            };
            timer.Start();
        }

        static T Field<T>(object owner, string name)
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

        static void ClickRecord(CfmMainFullFeatureset main)
        {
            Field<CfmTaskBar>(main, "CustomTaskBar").buttonRecordOrSelectLocation.PerformClick();
        }

        /// <summary>Record → new session with the patient → two channels → the headbox is checked and sampling starts.</summary>
        static void StartRecording(CfmMainFullFeatureset main, string lastName)
        {
            WhenWizardShown(wizard =>
            {
                CfmRecordingTabNewSession session = (CfmRecordingTabNewSession)wizard.CurrentTab;
                session.customPatientInformationEdit.LastName = lastName;
                Field<Button>(session, "startRecordingButton").PerformClick();
                Field<RadioButton>(wizard.CurrentTab, "dualChannelSelector").Checked = true;
                Field<Button>(wizard.CurrentTab, "startRecordingButton").PerformClick();
            });
            ClickRecord(main);
        }

        [Fact]
        public void RecordingStartsFromTheWizardGoesLiveAndStops()
        {
            AtBedside((main, controller) =>
            {
                StartRecording(main, "Bedside-" + Guid.NewGuid());
                Until(() => controller.CurrentStateTag == ECfmUIStateTag.SamplingLive, "live after the first slice");
                CfmTimelineSlice slice = controller.Data.Timeline.LastSlice.Data;
                Assert.Equal(1, slice.MontageId);
                Assert.NotNull(slice["LeftCfmHistogram"]);
                Assert.NotNull(slice["RightCfmHistogram"]);

                WhenWizardShown(wizard => Field<Button>(wizard.CurrentTab, "stopRecordingButton").PerformClick());
                ClickRecord(main);
                Until(() => controller.CurrentStateTag == ECfmUIStateTag.NotSamplingNavigation, "the recording to stop");
                string study = Path.Combine(f.Data, "Studies", controller.Data.SelectedStudyInfo.Guid.ToString());
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(study, "TimelineCfm")));
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(study, "LeftEeg")));
            });
        }
    }
}
