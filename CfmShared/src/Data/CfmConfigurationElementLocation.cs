namespace CfmShared.Data
{
    /// <summary>A configured location as the UI lists it: its name and "address:port".</summary>
    public class CfmConfigurationElementLocation
    {
        public CfmConfigurationElementLocation(string displayName, string uriString)
        {
            DisplayName = displayName;
            UriString = uriString;
        }

        public string DisplayName { get; private set; }

        public string UriString { get; private set; }
    }
}
