using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// An alert raised by the server, the headbox or the archivist.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CfmAlertItemBpcTransition))]
    [KnownType(typeof(CfmAlertItemSignalQuality))]
    [KnownType(typeof(CfmAlertItemStorageQuota))]
    [KnownType(typeof(CfmAlertItemArchivist))]
    [KnownType(typeof(CfmAlertItemNewbornSeizure))]
    [KnownType(typeof(CfmAlertItemOperationMode))]
    public class CfmAlertItem
    {
        [DataMember]
        public ECfmAlertLevel AlertLevel { get; set; }
    }

    [DataContract]
    public class CfmAlertItemArchivist : CfmAlertItem
    {
        [DataMember]
        public ECfmArchivistAlertReason Reason { get; set; }

        /// <summary>
        /// Address and port of the location the alert is about.
        /// </summary>
        [DataMember]
        public string LocationAddressAndPort { get; set; }

        public CfmAlertItemArchivist(ECfmAlertLevel alertLevel, ECfmArchivistAlertReason reason, string locationAddressAndPort)
        {
            AlertLevel = alertLevel;
            Reason = reason;
            LocationAddressAndPort = locationAddressAndPort;
        }

        public CfmAlertItemArchivist Copy()
        {
            return new CfmAlertItemArchivist(AlertLevel, Reason, LocationAddressAndPort);
        }
    }

    [DataContract]
    public class CfmAlertItemBpcTransition : CfmAlertItem
    {
    }

    [DataContract]
    public class CfmAlertItemSignalQuality : CfmAlertItem
    {
    }

    [DataContract]
    public class CfmAlertItemStorageQuota : CfmAlertItem
    {
    }

    [DataContract]
    public class CfmAlertItemNewbornSeizure : CfmAlertItem
    {
    }

    [DataContract]
    public class CfmAlertItemOperationMode : CfmAlertItem
    {
    }
}
