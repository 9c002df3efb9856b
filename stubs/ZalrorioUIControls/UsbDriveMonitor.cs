// Stand-in for the outside UI-controls library's USB drive monitor: it polls the mounted drives
// (System.IO.DriveInfo) once a second while started and raises UsbDeviceListChanged, on the thread
// that started it when that thread has a synchronization context (the UI thread), whenever the set
// of ready removable drives changes.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace ZalrorioUIControls.DriveMonitor
{
    public class UsbDriveMonitor
    {
        private readonly object sync = new object();
        private System.Threading.Timer timer;
        private SynchronizationContext context;
        private DriveInfo[] drives = new DriveInfo[0];

        public event EventHandler UsbDeviceListChanged;

        /// <summary>The ready removable drives found at the last poll.</summary>
        public DriveInfo[] UsbDrives { get { lock (sync) return drives; } }

        public void Start()
        {
            lock (sync)
            {
                if (timer != null) return;
                context = SynchronizationContext.Current;
                drives = Scan();
                timer = new System.Threading.Timer(Poll, null, 1000, 1000);
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                if (timer == null) return;
                timer.Dispose();
                timer = null;
            }
        }

        private static DriveInfo[] Scan()
        {
            try
            {
                return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && IsReady(d)).ToArray();
            }
            catch (IOException) { return new DriveInfo[0]; }
            catch (UnauthorizedAccessException) { return new DriveInfo[0]; }
        }

        private static bool IsReady(DriveInfo d)
        {
            try { return d.IsReady; } catch (IOException) { return false; }
        }

        private void Poll(object state)
        {
            DriveInfo[] found = Scan();
            SynchronizationContext target;
            lock (sync)
            {
                if (timer == null) return;
                if (found.Select(d => d.Name).SequenceEqual(drives.Select(d => d.Name))) return;
                drives = found;
                target = context;
            }
            if (target != null) target.Post(_ => Raise(), null);
            else Raise();
        }

        private void Raise()
        {
            EventHandler handler = UsbDeviceListChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
