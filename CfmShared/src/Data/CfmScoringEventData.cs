using System.Runtime.Serialization;

namespace CfmShared.Data
{
    /// <summary>
    /// What a scoring event says: its kind, the channels it was seen on, where it was made and a
    /// comment.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CfmShared.Streams.CfmManualBpcEventData))]
    [KnownType(typeof(CfmShared.Streams.CfmManualSeizureEventData))]
    [KnownType(typeof(CfmShared.Streams.CfmExportRegionData))]
    public class CfmScoringEventData
    {
        public CfmScoringEventData(string[] channels, ECfmEventSource eventLocation, ECfmScoringEventType eventType, string comment)
        {
            Channels = channels ?? new string[0];
            EventLocation = eventLocation;
            EventType = eventType;
            Comment = comment;
        }

        [DataMember]
        public string[] Channels { get; set; }

        [DataMember]
        public ECfmEventSource EventLocation { get; set; }

        [DataMember]
        public ECfmScoringEventType EventType { get; set; }

        [DataMember]
        public string Comment { get; set; }
    }
}
