/*
 * Builds the locations configuration for each application context and creates or fills its
 * location elements. InstantiateLocationsConfiguration pairs the context's own file with the
 * shipped file. CreateServerLocation and CreateNetworkShareLocation append a new element through
 * AddLocation, and the Fill methods then set its fields. Every Fill method casts to
 * CfmLocationConfigurationElement, so any other ICfmLocationConfigurationElement implementation
 * throws InvalidCastException. The archive variants leave the name and the active flag as they
 * were.
 */
using System.IO;
using System.Linq;
using CfmShared.Environment;
using CfmShared.LocationConfiguration;

namespace CfmShared.SharedSettings
{
    /// <summary>
    /// Settings of this computer: the locations each application context works with. They are
    /// kept in CfmLocations.&lt;context&gt;.xml in the configuration folder; until one is saved,
    /// the shipped Configuration\CfmLocations.xml (one active server location, 127.0.0.1 and
    /// the stand-in server's port) is read.
    /// </summary>
    public static class CommonLocalSettings
    {
        /// <summary>Local storage servers of a context use the ports from this one up (999 above it).</summary>
        public const int BASE_PORT = 5000;

        public static string ShippedLocationsFilePath
        {
            // Resolves to Configuration\CfmLocations.xml under the installation folder, and the
            // result is the same for every context.
            get { return Path.Combine(Path.Combine(CfmPathEnvironment.InstallationPath, "Configuration"), "CfmLocations.xml"); }
        }

        public static ICfmLocationsConfiguration InstantiateLocationsConfiguration(ECfmApplicationContext context)
        {
            // The context's enum name becomes part of the file name, so each context reads and
            // saves its own file in the configuration folder.
            string file = Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, "CfmLocations." + context + ".xml");
            return new CfmLocationsConfiguration(file, ShippedLocationsFilePath);
        }

        public static int GetBasePortForConfiguration(ECfmApplicationContext context)
        {
            // Every context gets BASE_PORT, so the port range is the same whichever context asks.
            return BASE_PORT;
        }

        public static ICfmLocationConfigurationElement CreateServerLocation(ICfmLocationsConfiguration configuration)
        {
            // Server locations are not hosted, so AddLocation leaves their address empty for
            // FillServerLocation to set.
            return AddLocation(configuration, ECfmLocationType.Server, false, "Server");
        }

        public static ICfmLocationConfigurationElement CreateNetworkShareLocation(ICfmLocationsConfiguration configuration)
        {
            return AddLocation(configuration, ECfmLocationType.NetworkShare, true, "Network share");
        }

        public static void FillServerLocation(ICfmLocationConfigurationElement element, bool isActive, string name, string address, int port, string clientDescription)
        {
            var location = (CfmLocationConfigurationElement)element;
            location.IsActive = isActive;
            location.Name = name;
            location.Address = address;
            location.Port = port;
            location.ClientDescription = clientDescription;
        }

        public static void FillServerArchiveLocation(ICfmLocationConfigurationElement element, string address, int port, string clientDescription)
        {
            var location = (CfmLocationConfigurationElement)element;
            // Unlike FillServerLocation, this leaves IsActive and Name as they are.
            location.Address = address;
            location.Port = port;
            location.ClientDescription = clientDescription;
        }

        public static void FillNetworkShare(ICfmLocationConfigurationElement element, bool isReadonly, bool isActive, string name, int port, string rootPath, string clientDescription, string description)
        {
            var location = (CfmLocationConfigurationElement)element;
            location.IsReadonly = isReadonly;
            location.IsActive = isActive;
            location.Name = name;
            location.Port = port;
            location.RootPath = rootPath;
            location.ClientDescription = clientDescription;
            location.Description = description;
        }

        public static void FillNetworkShareArchiveLocation(ECfmApplicationContext context, ICfmLocationConfigurationElement element, bool isReadonly, string rootPath, string clientDescription, string description)
        {
            var location = (CfmLocationConfigurationElement)element;
            // Leaves IsActive, Name and Port as they are, and the address stays whatever
            // AddLocation or an earlier fill gave it.
            location.IsReadonly = isReadonly;
            location.RootPath = rootPath;
            location.ClientDescription = clientDescription;
            location.Description = description;
        }

        public static void FillUSBLocation(ECfmApplicationContext context, ICfmLocationConfigurationElement element, bool isActive, string clientDescription, string description)
        {
            var location = (CfmLocationConfigurationElement)element;
            // Sets only the active flag and the two descriptions. The location keeps whatever
            // address, port and root path it already has.
            location.IsActive = isActive;
            location.ClientDescription = clientDescription;
            location.Description = description;
        }

        public static void FillUSBArchiveLocation(ECfmApplicationContext context, ICfmLocationConfigurationElement element, string clientDescription, string description)
        {
            var location = (CfmLocationConfigurationElement)element;
            location.ClientDescription = clientDescription;
            location.Description = description;
        }

        /// <summary>A new removable, inactive location, named after its kind and number (e.g. "Server 2").</summary>
        private static ICfmLocationConfigurationElement AddLocation(ICfmLocationsConfiguration configuration, ECfmLocationType type, bool hosted, string kind)
        {
            // The number counts only the locations already of the same type, plus one. For
            // example, with two server locations and any number of network shares present, the new
            // server is named "Server 3".
            int number = configuration.Locations.Count(l => l.LocationType == type) + 1;
            var location = new CfmLocationConfigurationElement
            {
                Name = kind + " " + number,
                LocationType = type,
                IsRemovable = true,
                IsHosted = hosted,
                Address = hosted ? "127.0.0.1" : string.Empty,
                RootPath = string.Empty,
                ClientDescription = string.Empty,
                Description = string.Empty
            };
            configuration.Locations.Add(location);
            return location;
        }
    }

    /// <summary>Text conventions of the user's language.</summary>
    public static class CfmLanguageElements
    {
        /// <summary>The delimiter of exported CSV files: the culture's list separator.</summary>
        public static string GetCSVDelimiter()
        {
            // Follows the current culture, for example a comma for en-US and a semicolon for
            // de-DE.
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }
    }

    /// <summary>A maintenance control whose use the user rights can grant or deny.</summary>
    public interface ICfmUserRightsParticipant
    {
        int RightsDisplayOrder { get; set; }

        bool CanDisableForUsers { get; set; }
    }
}
