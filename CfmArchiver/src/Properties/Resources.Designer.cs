namespace CfmArchiver.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of the archiver (Resources.resx).
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("CfmArchiver.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Name shown for the archive location while it is not connected.
        /// </summary>
        internal static string DisconnectedLocation {
            get {
                return ResourceManager.GetString("DisconnectedLocation", Culture);
            }
        }
    }
}
