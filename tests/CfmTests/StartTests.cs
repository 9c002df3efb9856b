/*
 * Runs CfmUI's Main in-process and records the windows it shows. Each main window, once visible,
 * is reported as "Name:control" and then closed, so Main returns when no next window is set up.
 * The shell helper's next target decides whether Main opens another window after one closes. The
 * second test uses that to check two cases: an application group name as the target starts the
 * maintenance window, while a shutdown target shows nothing more.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CfmShared.Helpers;
using Xunit;

namespace CfmTests
{
    public class StartTests
    {
        /// <summary>
        /// Runs CfmUI's Main on an STA thread; each window, once shown, is noted as "Name:control"
        /// and handed to onShown on its own thread.
        /// </summary>
        private static List<string> RunProgram(string[] args, Action<Form> onShown)
        {
            // Filled on the program thread; it is read only after Join, once that thread has
            // ended.
            var shown = new List<string>();
            var seen = new HashSet<Form>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                // Not a form another test left open.
                seen.UnionWith(Application.OpenForms.Cast<Form>());
                EventHandler idle = (s, e) =>
                {
                    // seen.Add returns false for a form already recorded, so each visible form is
                    // reported once, on the first idle after it shows.
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && seen.Add(f));
                    if (form == null)
                        return;
                    // Controls[0] is the control the window hosts; its type name tells which main
                    // feature set started.
                    shown.Add(form.Name + ":" + form.Controls[0].GetType().Name);
                    // BeginInvoke defers onShown until the idle handler has returned, so closing
                    // the form does not happen inside the idle event.
                    form.BeginInvoke(new Action(() => onShown(form)));
                };
                Application.Idle += idle;
                // Background work reports to this thread, not to the one that made the process's first control (ReviewTests.ThreadContext).
                ReviewTests.ThreadContext.Install();
                // The exception is kept and rethrown on the test thread, because an unhandled
                // exception on this thread would not fail the test.
                try { CfmUI.Program.Main(args); }
                catch (Exception e) { error = e; }
                finally { Application.Idle -= idle; WindowsFormsSynchronizationContext.AutoInstall = true; }
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join returns false if Main is still running after two minutes, which fails the test
            // instead of hanging it.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the program did not end");
            if (error != null)
                throw new Exception("CfmUI failed", error);
            return shown;
        }

        [Theory]
        [InlineData("bedside", "MainFormBedside:CfmMainFullFeaturesetBedside")]
        [InlineData("viewer", "MainFormViewer:CfmMainFullFeaturesetViewer")]
        [InlineData("maintenance", "MainFormMaintenance:CfmMaintanceMain")]
        public void EachWindowStartsWithItsMainControl(string target, string expected)
        {
            // Every window is closed as soon as it shows and no next target is set, so exactly one
            // window is expected.
            Assert.Equal(new[] { expected }, RunProgram(new[] { target }, form => form.Close()));
        }

        [Fact]
        public void TheShellsNextWindowIsStartedButAShutdownIsNot()
        {
            // The default helper holds the next target for the whole run, and Main reads it after
            // each window closes.
            var shell = CfmShellHelper.Default;
            var shown = RunProgram(new[] { "bedside" }, form =>
            {
                if (form.Name == "MainFormBedside")
                {
                    // Set while the bedside window is open, so Main opens the maintenance window
                    // once this one closes.
                    shell.SetNextShellTargetApplication(shell.MaintanceUIApplicationGroupName);
                }
                else
                {
                    // The shutdown target chains to the bedside group; the expected list shows
                    // that neither a shutdown nor a further bedside window follows.
                    var shutdown = new CfmShellHelper.ShellTarget(shell.ShellCommandShutDown, "", CfmShellHelper.ShellTargetType.Shutdown);
                    shutdown.NextTarget = new CfmShellHelper.ShellTarget(shell.BedsideUIApplicationGroupName);
                    shell.SetNextShellTarget(shutdown);
                }
                form.Close();
            });
            Assert.Equal(new[] { "MainFormBedside:CfmMainFullFeaturesetBedside", "MainFormMaintenance:CfmMaintanceMain" }, shown);
        }
    }
}
