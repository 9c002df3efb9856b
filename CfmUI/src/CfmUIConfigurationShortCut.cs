/*
 * Builds the list of locations the UI may connect to from the shared locations configuration, and
 * looks up entries in it. GetLocations reads the configuration for the Universal context when
 * service locations are used for the UI, otherwise for the current application context. It keeps
 * the entries that pass the filter, each turned into an element carrying its client description
 * and an "address:port" string. The other two methods call GetLocations again each time, so each
 * result reflects the configuration as it is at that call.
 */
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using LocationConfiguration = CfmShared.LocationConfiguration;
using CfmShared.Data;
using CfmShared.Environment;
using CfmUI.Properties;
using System.Collections.Generic;
using System.Linq;

namespace CfmUI
{
    public static class CfmUIConfigurationShortcut
    {
        public static CfmConfigurationElementLocation[] GetLocations()
        {
            List<CfmConfigurationElementLocation> locations = new List<CfmConfigurationElementLocation>();

            LocationConfiguration.ICfmLocationsConfiguration locationsConfiguration = SharedSettings.CommonLocalSettings.InstantiateLocationsConfiguration(
                CfmApplicationContextAccessor.Instance.UseServiceLocationsForUI ? ECfmApplicationContext.Universal : CfmApplicationContextAccessor.Instance.Context);

            // Active locations are shown; archive destinations only when service locations are used.
            foreach (LocationConfiguration.ICfmLocationConfigurationElement location in locationsConfiguration.Locations)
            {
                if (location.IsActive && (CfmApplicationContextAccessor.Instance.UseServiceLocationsForUI || !location.IsArchiveDestination))
                    locations.Add(new CfmConfigurationElementLocation(location.ClientDescription, string.Format("{0}:{1}", location.Address, location.Port)));
            }

            return locations.ToArray();
        }

        public static string GetDefaultLocationUriString()
        {
            // The default is the first location that passed the filter, in configuration order; if
            // none pass, indexing the empty array throws.
            return GetLocations()[0].UriString;
        }

        public static CfmConfigurationElementLocation GetLocationByAddress(string addressAndPort)
        {
            CfmConfigurationElementLocation element = null;

            foreach (CfmConfigurationElementLocation location in GetLocations())
            {
                // Exact, case-sensitive comparison; the first match wins, and null is returned
                // when nothing matches.
                if (location.UriString == addressAndPort)
                {
                    element = location;
                    break;
                }
            }

            return element;
        }
    }
}
