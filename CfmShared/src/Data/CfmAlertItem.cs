/*
 * Defines the alert record sent over WCF and its kinds. Each subclass is listed as a known type so
 * it can be serialized where the declared type is CfmAlertItem. The protected constructor sets the
 * category, an id and a display name taken from the runtime type, and turns blinking and chime on.
 * Subclasses then set the level and, for two kinds, a description taken from an enum value's name.
 */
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
        /// <summary>
        /// A plain CfmAlertItem gets the SystemStatus category, the AlertId "CfmAlertItem" and an
        /// empty Name, because the whole type name is the prefix that gets stripped.
        /// </summary>
        public CfmAlertItem()
            : this(ECfmAlertCategory.SystemStatus)
        {
        }

        /// <summary>An alert of the category, identified (one per kind) by its type's name.</summary>
        protected CfmAlertItem(ECfmAlertCategory alertCategory)
        {
            AlertCategory = alertCategory;
            // GetType() returns the runtime subclass, not CfmAlertItem. For example, a
            // CfmAlertItemStorageQuota gets the AlertId "CfmAlertItemStorageQuota", so every alert
            // of one kind shares one id.
            AlertId = GetType().Name;
            // For example, CfmAlertItemSignalQuality gets the Name "SignalQuality".
            Name = GetType().Name.Replace("CfmAlertItem", string.Empty);
            BlinkingEnabled = true;
            ChimeEnabled = true;
        }

        [DataMember]
        public ECfmAlertLevel AlertLevel { get; set; }

        /// <summary>A newer alert with the same id replaces the older one.</summary>
        [DataMember]
        public string AlertId { get; set; }

        [DataMember]
        public ECfmAlertCategory AlertCategory { get; set; }

        [DataMember]
        public ECfmAlertDisposition AlertDisposition { get; set; }

        /// <summary>The highest level the alert reached while it was not acknowledged.</summary>
        [DataMember]
        public ECfmAlertLevel CategoryLatch { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DetailDescription { get; set; }

        [DataMember]
        public bool BlinkingEnabled { get; set; }

        [DataMember]
        public bool ChimeEnabled { get; set; }

        public string GetName() { return Name; }

        public string GetDescription() { return Description; }

        public string GetDetailDescription() { return DetailDescription; }

        public bool GetBlinkingEnabled() { return BlinkingEnabled; }

        public bool GetChimeEnabled() { return ChimeEnabled; }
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

        /// <summary>
        /// Description is the reason's enum name and DetailDescription is the location string, so
        /// the alert carries both without further formatting.
        /// </summary>
        public CfmAlertItemArchivist(ECfmAlertLevel alertLevel, ECfmArchivistAlertReason reason, string locationAddressAndPort)
            : base(ECfmAlertCategory.SystemStatus)
        {
            AlertLevel = alertLevel;
            Reason = reason;
            LocationAddressAndPort = locationAddressAndPort;
            Description = reason.ToString();
            DetailDescription = locationAddressAndPort;
        }

        /// <summary>
        /// Builds a new alert from the level, reason and location only. Properties changed after
        /// construction, such as AlertDisposition, CategoryLatch or the blinking and chime flags,
        /// go back to the constructor's values in the copy.
        /// </summary>
        public CfmAlertItemArchivist Copy()
        {
            return new CfmAlertItemArchivist(AlertLevel, Reason, LocationAddressAndPort);
        }
    }

    [DataContract]
    public class CfmAlertItemBpcTransition : CfmAlertItem
    {
        public CfmAlertItemBpcTransition() : base(ECfmAlertCategory.Clinical) { }
    }

    [DataContract]
    public class CfmAlertItemSignalQuality : CfmAlertItem
    {
        public CfmAlertItemSignalQuality() : base(ECfmAlertCategory.Acquisition) { }
    }

    [DataContract]
    public class CfmAlertItemStorageQuota : CfmAlertItem
    {
        public CfmAlertItemStorageQuota() : base(ECfmAlertCategory.SystemStatus) { }
    }

    [DataContract]
    public class CfmAlertItemNewbornSeizure : CfmAlertItem
    {
        public CfmAlertItemNewbornSeizure() : base(ECfmAlertCategory.Clinical) { }
    }

    [DataContract]
    public class CfmAlertItemOperationMode : CfmAlertItem
    {
        /// <summary>
        /// Description takes the substage's enum name. AlertId stays the type name, so every
        /// operation-mode alert has the same id whatever its substage.
        /// </summary>
        public CfmAlertItemOperationMode(ECfmAlertLevel alertLevel, ECfmOperationModeSubstage operationModeSubstage)
            : base(ECfmAlertCategory.OperationMode)
        {
            AlertLevel = alertLevel;
            OperationModeSubstage = operationModeSubstage;
            Description = operationModeSubstage.ToString();
        }

        [DataMember]
        public ECfmOperationModeSubstage OperationModeSubstage { get; set; }
    }
}
