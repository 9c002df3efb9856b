// Stand-in for the outside UI-controls library's multimedia timer: a periodic timer of Period
// milliseconds that ticks on its own background thread (so handlers on a window must marshal to
// it, as the project's handler does). Ticks never overlap; late ticks are dropped, not queued.
using System;
using System.Diagnostics;
using System.Threading;

namespace ZalrorioUIControls.MultimediaTimer
{
    public class Timer : IDisposable
    {
        private readonly object sync = new object();
        private Thread thread;
        private volatile bool running;
        private volatile int period = 10;

        public event EventHandler Tick;

        /// <summary>Milliseconds between ticks (at least 1); a change applies from the next tick.</summary>
        public int Period { get { return period; } set { period = Math.Max(1, value); } }

        public bool IsRunning { get { return running; } }

        public void Start()
        {
            lock (sync)
            {
                if (running) return;
                running = true;
                thread = new Thread(Run) { IsBackground = true, Name = "MultimediaTimer" };
                thread.Start();
            }
        }

        /// <summary>Stops the ticks; a tick already running finishes on its own thread.</summary>
        public void Stop()
        {
            lock (sync)
            {
                running = false;
                thread = null;
                Monitor.PulseAll(sync);
            }
        }

        private void Run()
        {
            Thread self = Thread.CurrentThread;
            var clock = Stopwatch.StartNew();
            long due = period;
            while (true)
            {
                lock (sync)
                {
                    while (running && thread == self && clock.ElapsedMilliseconds < due)
                        Monitor.Wait(sync, (int)Math.Max(1, due - clock.ElapsedMilliseconds));
                    if (!running || thread != self) return;
                }
                EventHandler handler = Tick;
                if (handler != null) handler(this, EventArgs.Empty);
                due += period;
                if (due < clock.ElapsedMilliseconds) due = clock.ElapsedMilliseconds + period;
            }
        }

        public void Dispose() { Stop(); }
    }
}
