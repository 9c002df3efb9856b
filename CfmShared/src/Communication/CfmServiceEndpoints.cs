namespace CfmShared.Communication
{
    /// <summary>
    /// Endpoint addresses of the storage server's services; {0} is "host:port".
    /// </summary>
    public static class CfmServiceEndpoints
    {
        public const string LocationFormat = "net.tcp://{0}/CfmStorageServer/ICfmLocation";
        public const string StudyFormat = "net.tcp://{0}/CfmStorageServer/ICfmStudy";
    }
}
