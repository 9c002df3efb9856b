// Stand-in for the launcher shell's helper: the real shell starts the next application group or
// runs a shut-down, reboot or exit-to-desktop command after the program ends. This stand-in only
// records the target it is given (and logs it); it runs nothing and changes nothing on the
// machine. The program's start reads NextShellTarget to restart one of its own windows.
using NLog;

namespace CfmShared.Helpers
{
    public class CfmShellHelper
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        public enum ShellTargetType
        {
            /// <summary>One of the program's application groups.</summary>
            Application,
            FullPath,
            AbsolutePath,
            Command,
            Shutdown
        }

        /// <summary>What the shell runs next, and what it runs after that.</summary>
        public class ShellTarget
        {
            /// <summary>An application group.</summary>
            public ShellTarget(string applicationGroup)
                : this(applicationGroup, string.Empty, ShellTargetType.Application)
            {
            }

            public ShellTarget(string target, string arguments, ShellTargetType targetType)
            {
                Target = target;
                Arguments = arguments;
                TargetType = targetType;
            }

            public string Target { get; private set; }

            public string Arguments { get; private set; }

            public ShellTargetType TargetType { get; private set; }

            public ShellTarget NextTarget { get; set; }

            public override string ToString()
            {
                return string.Format("{0} '{1} {2}'{3}", TargetType, Target, Arguments,
                    NextTarget == null ? string.Empty : ", then " + NextTarget);
            }
        }

        private static readonly CfmShellHelper instance = new CfmShellHelper();

        public static CfmShellHelper Default
        {
            get { return instance; }
        }

        public string BedsideUIApplicationGroupName { get { return "bedside"; } }

        public string ViewerUIApplicationGroupName { get { return "viewer"; } }

        public string MaintanceUIApplicationGroupName { get { return "maintenance"; } }

        public string UpdaterApplicationGroupName { get { return "updater"; } }

        public string ShellCommandShutDown { get { return "shutdown"; } }

        public string ShellCommandReboot { get { return "reboot"; } }

        public string ShellCommandExitToDesktop { get { return "desktop"; } }

        /// <summary>Exit code of the updater when the shell started the program after an update; null otherwise.</summary>
        public int? UpdaterExitCode { get; set; }

        /// <summary>The target recorded last, null when none.</summary>
        public ShellTarget NextShellTarget { get; private set; }

        public void SetNextShellTarget(ShellTarget target)
        {
            NextShellTarget = target;
            log.Info("Next shell target: {0}", target);
        }

        public void SetNextShellTargetApplication(string applicationGroup)
        {
            SetNextShellTarget(new ShellTarget(applicationGroup));
        }
    }
}
