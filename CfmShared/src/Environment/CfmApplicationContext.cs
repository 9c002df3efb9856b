using System;
using System.IO;

namespace CfmShared.Environment
{
    /// <summary>The application (or the maintenance page's target) the program runs as.</summary>
    public enum ECfmApplicationContext
    {
        Universal,
        Bedside,
        Viewer,
        Console
    }

    /// <summary>The context the program was started in; set once at the start.</summary>
    public class CfmApplicationContextAccessor
    {
        public static CfmApplicationContextAccessor Instance { get; private set; }

        public static void Initialize(ECfmApplicationContext context, bool useServiceLocationsForUI)
        {
            Instance = new CfmApplicationContextAccessor { Context = context, UseServiceLocationsForUI = useServiceLocationsForUI };
        }

        public ECfmApplicationContext Context { get; private set; }

        /// <summary>The UI lists the service's (Universal) locations, archives included, instead of its own.</summary>
        public bool UseServiceLocationsForUI { get; private set; }
    }

    public static class CfmPathEnvironment
    {
        /// <summary>Environment variable that, when set, names the configuration folder.</summary>
        public const string CONFIGURATION_FOLDER_VARIABLE = "CFM_CONFIGURATION_FOLDER";

        private static string commonConfigurationFilePath;

        /// <summary>
        /// The folder all settings and configuration files are kept in: CFM_CONFIGURATION_FOLDER
        /// when set, else Cfm\Configuration under the common application data folder. Tests
        /// point it at a temporary folder.
        /// </summary>
        public static string CommonConfigurationFilePath
        {
            get
            {
                if (commonConfigurationFilePath == null)
                {
                    string configured = System.Environment.GetEnvironmentVariable(CONFIGURATION_FOLDER_VARIABLE);
                    commonConfigurationFilePath = !string.IsNullOrEmpty(configured) ? configured
                        : Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Cfm", "Configuration");
                }
                return commonConfigurationFilePath;
            }
            set { commonConfigurationFilePath = value; }
        }

        /// <summary>The folder the shared library was installed in (shipped defaults lie beside it).</summary>
        public static string InstallationPath
        {
            get { return Path.GetDirectoryName(typeof(CfmPathEnvironment).Assembly.Location); }
        }
    }
}
