using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CfmArchiver;
using CfmShared.Environment;
using CfmShared.Helpers;
using CfmShared.SharedSettings;
using CfmUI.Forefront;
using CfmUI.MaintanceMain;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace CfmUI
{
    /// <summary>
    /// The start: CfmUI.exe bedside|viewer|maintenance [bedside|viewer]. Runs one window, then the
    /// next one the launcher shell would start (the target recorded through CfmShellHelper) while
    /// it is one of these three. Shut-down, reboot, desktop and other targets are logged, not
    /// carried out.
    /// </summary>
    public static class Program
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        private static CfmShellHelper Shell { get { return CfmShellHelper.Default; } }

        [STAThread]
        public static int Main(string[] args)
        {
            string target = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            if (!IsWindow(target))
            {
                Console.Error.WriteLine("usage: CfmUI.exe bedside|viewer|maintenance [bedside|viewer]");
                return 2;
            }
            // Maintenance runs for the application it was opened from (the second argument when
            // it is started by itself).
            bool fromViewer = args.Length > 1 && args[1].ToLowerInvariant() == Shell.ViewerUIApplicationGroupName;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            while (IsWindow(target))
            {
                if (target != Shell.MaintanceUIApplicationGroupName)
                    fromViewer = target == Shell.ViewerUIApplicationGroupName;
                target = RunWindow(target, fromViewer ? ECfmApplicationContext.Viewer : ECfmApplicationContext.Bedside);
            }
            return 0;
        }

        private static bool IsWindow(string target)
        {
            return target == Shell.BedsideUIApplicationGroupName || target == Shell.ViewerUIApplicationGroupName || target == Shell.MaintanceUIApplicationGroupName;
        }

        /// <summary>Runs one window until it closes; returns the shell's next application group, or null.</summary>
        private static string RunWindow(string target, ECfmApplicationContext context)
        {
            CfmApplicationContextAccessor.Initialize(context, false);
            ConfigureLogging(context);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(CommonUserSettings.UILanguage);
            Shell.SetNextShellTarget(null);
            log.Info("Starting {0} ({1})", target, context);

            StartArchivist(context);
            try
            {
                using (Form form = target == Shell.MaintanceUIApplicationGroupName ? (Form)new CfmMaintanceForm(context) : new CfmMainForm(target == Shell.ViewerUIApplicationGroupName))
                {
                    // Stopped while the window still has its handle: the archivist reports its alerts to it.
                    form.FormClosed += (s, e) => StopArchivist();
                    Application.Run(form);
                }
            }
            finally
            {
                StopArchivist();
            }

            CfmShellHelper.ShellTarget next = Shell.NextShellTarget;
            if (next != null && next.TargetType == CfmShellHelper.ShellTargetType.Application && IsWindow(next.Target))
                return next.Target;
            if (next != null)
                log.Info("Shell target not carried out: {0}", next);
            return null;
        }

        /// <summary>
        /// The archivist copies the queued studies of the first active source location to the
        /// active archive location; it runs only when the context's configuration has both.
        /// </summary>
        private static void StartArchivist(ECfmApplicationContext context)
        {
            var locations = CommonLocalSettings.InstantiateLocationsConfiguration(context).Locations.Where(l => l.IsActive).ToList();
            var source = locations.FirstOrDefault(l => !l.IsArchiveDestination);
            var archive = locations.FirstOrDefault(l => l.IsArchiveDestination);
            if (source != null && archive != null)
                CfmArchivist.Initialize(source.Address + ":" + source.Port, archive.Address + ":" + archive.Port,
                    CommonGlobalSettings.LocationOpenTimeoutSec, CommonGlobalSettings.LocationSendReceiveTimeoutSec,
                    CommonGlobalSettings.StudyOpenTimeoutSec, CommonGlobalSettings.StudySendReceiveTimeoutSec);
        }

        private static void StopArchivist()
        {
            if (CfmArchivist.Instance == null)
                return;
            CfmArchivist.StopInstance();
            CfmArchivist.Release(CommonGlobalSettings.LocationOpenTimeoutSec * 1000);
        }

        /// <summary>
        /// Logs to the console and to the file the maintenance diagnostics page shows:
        /// Rentavia\CFM\Logs\Bedside.app.log (or Viewer.app.log) under the common application data.
        /// </summary>
        private static void ConfigureLogging(ECfmApplicationContext context)
        {
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(new FileTarget("file") { FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Rentavia", "CFM", "Logs", context + ".app.log") });
            config.AddRule(LogLevel.Info, LogLevel.Fatal, new ConsoleTarget("console"));
            LogManager.Configuration = config;
        }
    }
}
