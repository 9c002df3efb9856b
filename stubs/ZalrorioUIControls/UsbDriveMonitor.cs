// Stand-in for the outside UI-controls library's USB drive monitor: it polls the mounted drives
// (System.IO.DriveInfo) once a second while started and raises UsbDeviceListChanged, on the thread
// that started it when that thread has a synchronization context (the UI thread), whenever the set
// of ready removable drives changes. Folders named in CFM_USB_DRIVES (separated like PATH) stand
// for plugged-in drives, for machines without one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>Names the folders that stand for plugged-in drives.</summary>
        public const string DRIVES_VARIABLE = "CFM_USB_DRIVES";

        private static DriveInfo[] Scan()
        {
            try
            {
                return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && IsReady(d)).Concat(FolderDrives()).ToArray();
            }
            catch (IOException) { return new DriveInfo[0]; }
            catch (UnauthorizedAccessException) { return new DriveInfo[0]; }
        }

        /// <summary>
        /// The existing folders named in CFM_USB_DRIVES, each as a drive whose root is the folder
        /// (Mono's DriveInfo(path, format); elsewhere the drive holding the folder). The name ends
        /// with a separator, as a drive's root ("E:\") does.
        /// </summary>
        private static IEnumerable<DriveInfo> FolderDrives()
        {
            string folders = Environment.GetEnvironmentVariable(DRIVES_VARIABLE) ?? string.Empty;
            ConstructorInfo folderDrive = typeof(DriveInfo).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(string) }, null);
            return folders.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries).Where(Directory.Exists)
                .Select(f => folderDrive != null ? (DriveInfo)folderDrive.Invoke(new object[] { Path.GetFullPath(f).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, "vfat" }) : new DriveInfo(f));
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
