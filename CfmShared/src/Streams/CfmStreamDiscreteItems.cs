/*
 * Defines the discrete items a study stream holds: markers, and events scored by hand or found by
 * a detector. Each item is tied to a time interval and a timeline slice id, and passes a fixed
 * stream id string to the CfmStreamDiscrete base. A marker carries a CfmMarkerData, and its setter
 * keeps the first value it replaces as OriginalMarkerData. A scoring event carries a
 * CfmScoringEventData. The manual and export streams take only their own data subclass in the
 * constructor, which pairs each stream id with a data type, while the detector streams accept any
 * event data.
 */
using System.Runtime.Serialization;
using CfmShared.Data;

namespace CfmShared.Streams
{
    /// <summary>A marker's text and where it was made.</summary>
    [DataContract]
    public class CfmMarkerData
    {
        /// <summary>
        /// Only stores the three values; nothing is checked, so a null name or details passes
        /// through.
        /// </summary>
        public CfmMarkerData(string name, string details, ECfmEventSource source)
        {
            Name = name;
            Details = details;
            Source = source;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Details { get; set; }

        [DataMember]
        public ECfmEventSource Source { get; set; }
    }

    /// <summary>A marker ("StudyMarkers"). Its first text is kept when it is renamed.</summary>
    [DataContract]
    public class CfmStreamMarkers : CfmStreamDiscrete
    {
        public const string STREAM_ID = "StudyMarkers";

        /// <summary>
        /// Going through the MarkerData setter records no original here, because markerData is
        /// still null, so a new marker starts with OriginalMarkerData null.
        /// </summary>
        public CfmStreamMarkers(CfmTimeInterval timeInterval, int timelineSliceId, CfmMarkerData markerData)
            : base(STREAM_ID, timeInterval, timelineSliceId)
        {
            MarkerData = markerData;
        }

        /// <summary>
        /// The copy holds the same CfmMarkerData objects as other, not copies of them, so a change
        /// to Name on one shows in both. The original is assigned directly because the setter
        /// cannot carry it over: markerData is still null when MarkerData is set.
        /// </summary>
        public CfmStreamMarkers(CfmStreamMarkers other)
            : base(other)
        {
            MarkerData = other.MarkerData;
            OriginalMarkerData = other.OriginalMarkerData;
        }

        private CfmMarkerData markerData;

        [DataMember]
        public CfmMarkerData MarkerData
        {
            get { return markerData; }
            set
            {
                // Only the first replacement of a non-null value is recorded. Example: created
                // with A, then set to B, gives original A; a later set to C still leaves original
                // A. Setting A again to A also records A, since no values are compared.
                if (OriginalMarkerData == null && markerData != null)
                    OriginalMarkerData = markerData;
                markerData = value;
            }
        }

        /// <summary>The marker's text before its first change, null while unchanged.</summary>
        [DataMember]
        public CfmMarkerData OriginalMarkerData { get; private set; }
    }

    /// <summary>A scored or detected event over a time interval.</summary>
    [DataContract]
    public abstract class CfmStreamScoringEvent : CfmStreamDiscrete
    {
        /// <summary>
        /// The event data is stored as given; the subclasses decide which data type they accept.
        /// </summary>
        protected CfmStreamScoringEvent(string streamId, CfmTimeInterval timeInterval, int timelineSliceId, CfmScoringEventData eventData)
            : base(streamId, timeInterval, timelineSliceId)
        {
            EventData = eventData;
        }

        /// <summary>
        /// The public setter lets any CfmScoringEventData replace the one the typed constructor
        /// accepted.
        /// </summary>
        [DataMember]
        public CfmScoringEventData EventData { get; set; }

        /// <summary>The detector's findings; for every kind of event its event data.</summary>
        public CfmScoringEventData DetectorData
        {
            // Returns the same object as EventData; no separate detector result is stored.
            get { return EventData; }
        }
    }

    [DataContract]
    public class CfmManualBpcEventData : CfmScoringEventData
    {
        /// <summary>
        /// The three data subclasses add no members. Only their type tells them apart, and the
        /// manual and export stream constructors use it to accept just their own kind.
        /// </summary>
        public CfmManualBpcEventData(string[] channels, ECfmEventSource source, ECfmScoringEventType eventType, string comment)
            : base(channels, source, eventType, comment)
        {
        }
    }

    [DataContract]
    public class CfmManualSeizureEventData : CfmScoringEventData
    {
        public CfmManualSeizureEventData(string[] channels, ECfmEventSource source, ECfmScoringEventType eventType, string comment)
            : base(channels, source, eventType, comment)
        {
        }
    }

    [DataContract]
    public class CfmExportRegionData : CfmScoringEventData
    {
        public CfmExportRegionData(string[] channels, ECfmEventSource source, ECfmScoringEventType eventType, string comment)
            : base(channels, source, eventType, comment)
        {
        }
    }

    /// <summary>A background pattern scored by hand ("Manual_BPC").</summary>
    [DataContract]
    public class CfmStreamManualBpcEvent : CfmStreamScoringEvent
    {
        public const string STREAM_ID = "Manual_BPC";

        public CfmStreamManualBpcEvent(CfmTimeInterval timeInterval, int timelineSliceId, CfmManualBpcEventData eventData)
            : base(STREAM_ID, timeInterval, timelineSliceId, eventData)
        {
        }
    }

    /// <summary>A seizure scored by hand ("Manual_Seizure").</summary>
    [DataContract]
    public class CfmStreamManualSeizureEvent : CfmStreamScoringEvent
    {
        public const string STREAM_ID = "Manual_Seizure";

        public CfmStreamManualSeizureEvent(CfmTimeInterval timeInterval, int timelineSliceId, CfmManualSeizureEventData eventData)
            : base(STREAM_ID, timeInterval, timelineSliceId, eventData)
        {
        }
    }

    /// <summary>A region marked for export ("ExportRegion").</summary>
    [DataContract]
    public class CfmStreamExportRegion : CfmStreamScoringEvent
    {
        public const string STREAM_ID = "ExportRegion";

        public CfmStreamExportRegion(CfmTimeInterval timeInterval, int timelineSliceId, CfmExportRegionData eventData)
            : base(STREAM_ID, timeInterval, timelineSliceId, eventData)
        {
        }
    }

    /// <summary>A newborn seizure found by the NSZ detector ("DetectorNSZ").</summary>
    [DataContract]
    public class CfmStreamDetectorNSZ : CfmStreamScoringEvent
    {
        /// <summary>
        /// The detector streams take the base CfmScoringEventData, so any event data type can go
        /// into them.
        /// </summary>
        public const string STREAM_ID = "DetectorNSZ";

        public CfmStreamDetectorNSZ(CfmTimeInterval timeInterval, int timelineSliceId, CfmScoringEventData eventData)
            : base(STREAM_ID, timeInterval, timelineSliceId, eventData)
        {
        }
    }

    /// <summary>A burst found by the IBI (inter-burst interval) detector ("DetectorIBI").</summary>
    [DataContract]
    public class CfmStreamDetectorIBI : CfmStreamScoringEvent
    {
        public const string STREAM_ID = "DetectorIBI";

        public CfmStreamDetectorIBI(CfmTimeInterval timeInterval, int timelineSliceId, CfmScoringEventData eventData)
            : base(STREAM_ID, timeInterval, timelineSliceId, eventData)
        {
        }
    }

    /// <summary>A background pattern found by the BPC detector ("CompoundBPC").</summary>
    [DataContract]
    public class CfmStreamCompoundBPC : CfmStreamScoringEvent
    {
        public const string STREAM_ID = "CompoundBPC";

        public CfmStreamCompoundBPC(CfmTimeInterval timeInterval, int timelineSliceId, CfmScoringEventData eventData)
            : base(STREAM_ID, timeInterval, timelineSliceId, eventData)
        {
        }
    }
}
