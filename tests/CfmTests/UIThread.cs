using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CfmTests
{
    /// <summary>
    /// One UI thread for every window of the run, as in the program: Mono's Windows Forms
    /// synchronization context posts to the first thread that made a control (the context's own),
    /// so a window thread per test leaves later tests' posts (a BackgroundWorker's completion) on a
    /// thread that is gone. This thread makes that control first and outlives the tests.
    /// </summary>
    static class UIThread
    {
        static readonly BlockingCollection<Action> work = Start();

        static BlockingCollection<Action> Start()
        {
            var queue = new BlockingCollection<Action>();
            var started = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                bool unused = WindowsFormsSynchronizationContext.AutoInstall;
                started.Set();
                foreach (Action action in queue.GetConsumingEnumerable()) action();
            }) { IsBackground = true, Name = "UI" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            started.WaitOne();
            return queue;
        }

        /// <summary>Makes sure the UI thread made the context's control before the caller makes a window on its own thread.</summary>
        public static void EnsureStarted()
        {
            Run(() => { }, TimeSpan.FromMinutes(1), "the UI thread");
        }

        /// <summary>
        /// Application.Exit (a window's Exit button, an earlier test's program) leaves its quit for
        /// the next message loop the UI thread runs, which would end the next program or dialog at
        /// once: a short loop takes it first.
        /// </summary>
        static void TakePendingQuit()
        {
            using (Form spare = new Form { ShowInTaskbar = false })
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => spare.Close();
                timer.Start();
                Application.Run(spare);
            }
        }

        /// <summary>Runs the action on the UI thread; fails (rethrowing its error) if it throws or takes longer than timeout.</summary>
        public static void Run(Action action, TimeSpan timeout, string what)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try
                {
                    TakePendingQuit();
                    action();
                }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            Assert.True(done.WaitOne(timeout), what + " did not end in " + timeout);
            if (error != null)
                throw new Exception(what + " failed", error);
        }
    }
}
