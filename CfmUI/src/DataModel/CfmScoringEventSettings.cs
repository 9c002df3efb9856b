/*
 * Holds one process-wide catalog of scoring event streams and the event types each stream offers,
 * with their display names, button text and colors. Static arrays define the events of each
 * stream. An instance field wraps those arrays into five stream definitions, and the private
 * constructor indexes them into a stream-by-id dictionary and an event-by-type dictionary. All
 * access goes through the Default instance, which is built once when the class is first used. The
 * public stream list is filtered by the detector activation flags in the shared global settings,
 * but lookups by id or type are not. Missing ids or types give null, an empty string or false
 * instead of throwing.
 */
using System.Collections.Generic;
using System.Drawing;

using CfmUI.Properties;
using CfmShared.Data;
using CfmShared.SharedSettings;
using SharedSettings = CfmShared.SharedSettings;

namespace CfmUI.DataModel
{
    // =================================================================
    // Typical usage: BackColor = CfmScoringEventSettings.Default[eventType].BackColor;
    // =================================================================
    public class CfmScoringEventSettings
    {
        // =================================================================
        // Constructor
        // =================================================================
        private CfmScoringEventSettings()
        {
            // C# runs field initializers before the constructor body, so
            // scoringEventStreamDefinitions is already filled when this builds the two lookup
            // dictionaries.
            InitializeStreamAndEventList();
        }

        // =============================================================================
        // Properties
        // =============================================================================
        
        // =================================================================
        // All Streams
        // =================================================================
        private ScoringEventStreamDefinition[] scoringEventStreamDefinitions = new ScoringEventStreamDefinition[]
            {
                new ScoringEventStreamDefinition("Manual_BPC", true, Resources.ScoringEventStreamName_ManualBpc, Resources.ScoringEventStreamDescription_ManualBpc, manualBpcEvents),
                new ScoringEventStreamDefinition("Manual_Seizure", true, Resources.ScoringEventStreamName_ManualSeizure, Resources.ScoringEventStreamDescription_ManualSeizure, manualSeizureEvents),
                new ScoringEventStreamDefinition("DetectorNSZ", false, Resources.ScoringEventStreamName_AutomaticNsz, Resources.ScoringEventStreamDescription_AutomaticNsz, detectorSeizureEvents),
                new ScoringEventStreamDefinition("CompoundBPC", false, Resources.ScoringEventStreamName_AutomaticBpc, Resources.ScoringEventStreamDescription_AutomaticBpc, detectorBpcEvents),
                new ScoringEventStreamDefinition("ExportRegion", true, Resources.ScoringEventStreamName_ExportRegion, Resources.ScoringEventStreamDescription_ExportRegion, exportRegions),
            };

        public ScoringEventStreamDefinition[] ScoringEventStreamDefinitions
        {
            get
            {
                // Builds a new array on every get, so callers can change their copy without
                // touching the catalog.
                List<ScoringEventStreamDefinition> dfList = new List<ScoringEventStreamDefinition>();
                for (int i = 0; i < scoringEventStreamDefinitions.Length; i++)
                {
                    // A switched-off detector drops its stream by its literal id, which must match
                    // the id in scoringEventStreamDefinitions. With both detectors off, three of
                    // the five streams remain, still in declaration order.
                    if (SharedSettings.CommonGlobalSettings.ActivatedNSZDetector == false
                        && scoringEventStreamDefinitions[i].StreamId == "DetectorNSZ")
                        continue;
                    if (SharedSettings.CommonGlobalSettings.ActivatedBPCDetector == false
                        && scoringEventStreamDefinitions[i].StreamId == "CompoundBPC")
                        continue;
                    dfList.Add(scoringEventStreamDefinitions[i]);
                }
                return dfList.ToArray();
            }
        }

        // =================================================================
        // All Events, by type
        // =================================================================
        private Dictionary<ECfmScoringEventType, ScoringEventDefinition> allEvents =
            new Dictionary<ECfmScoringEventType, ScoringEventDefinition>();

        /// <summary>
        /// Returns the definition registered for an event type, or null for a type that no stream
        /// lists.
        /// </summary>
        public ScoringEventDefinition this[ECfmScoringEventType type]
        {
            get
            {
                if(!allEvents.ContainsKey(type))
                    return null;
                return allEvents[type];
            }
        }

        // =================================================================
        // All streams, by id
        // =================================================================
        private Dictionary<string, ScoringEventStreamDefinition> allStreams =
            new Dictionary<string, ScoringEventStreamDefinition>();

        /// <summary>
        /// Finds any of the five streams, including detector streams hidden from
        /// ScoringEventStreamDefinitions. A null, empty or unknown id gives null.
        /// </summary>
        public ScoringEventStreamDefinition this[string streamId]
        {
            get 
            {
                if(string.IsNullOrEmpty(streamId))
                    return null;
                if(!allStreams.ContainsKey(streamId))
                    return null;
                return allStreams[streamId];
            }
        }

        // =================================================================
        // Singleton instance and an initialization function
        // =================================================================
        public static CfmScoringEventSettings Default
        {
            get { return defaultInstance; }
        }

        private void InitializeStreamAndEventList()
        {
            // Dictionary.Add throws if two streams share a StreamId, so stream ids must stay
            // unique.
            foreach (ScoringEventStreamDefinition eventStream in scoringEventStreamDefinitions)
            {
                allStreams.Add(eventStream.StreamId, eventStream);
                foreach (ScoringEventDefinition dfItem in eventStream.EventDefinitionList)
                {
                    // Artifact and None appear in several streams, and only their first
                    // occurrence, from the manual BPC stream, is kept. Lookups by type therefore
                    // return that instance even for events that came from another stream.
                    if (allEvents.ContainsKey(dfItem.EventType) == false)
                        allEvents.Add(dfItem.EventType, dfItem);
                }
            }
        }

        // =================================================================
        // Handy public methods
        // =================================================================
        public string GetEventText(ECfmScoringEventType eventType)
        {
            // Unknown types give an empty string rather than null, so the result can be shown
            // directly.
            if (!allEvents.ContainsKey(eventType))
                return string.Empty;
            return allEvents[eventType].Name;
        }

        /// <summary>
        /// Appends each channel label with a leading bar. For example, an event named N with
        /// channels A and B gives N|A|B, and with no channels just N. eventData and its Channels
        /// are read without null checks.
        /// </summary>
        public string GetEventTextWithChannels(CfmScoringEventData eventData)
        {
            if (!allEvents.ContainsKey(eventData.EventType))
                return string.Empty;
            string channelsString = string.Empty;
            foreach (string channelsLabel in eventData.Channels)
                channelsString = channelsString + "|" + channelsLabel;
            return allEvents[eventData.EventType].Name + channelsString;
        }

        /// <summary>
        /// Returns the stream's own array, not a copy, so writing into it changes the shared
        /// catalog. A null, empty or unknown id gives null.
        /// </summary>
        public ScoringEventDefinition[] GetScoringEventStreamEventDefinitions(string streamId)
        {
            if (string.IsNullOrEmpty(streamId))
                return null;
            if (!allStreams.ContainsKey(streamId))
                return null;
            return allStreams[streamId].EventDefinitionList;
        }

        /// <summary>
        /// Gives the stream's display name, or an empty string when the id is null, empty or
        /// unknown.
        /// </summary>
        public string GetScoringEventStreamName(string streamId)
        {
            if (string.IsNullOrEmpty(streamId))
                return string.Empty;
            if (!allStreams.ContainsKey(streamId))
                return string.Empty;
            return allStreams[streamId].Name;
        }

        /// <summary>
        /// Same lookup as the name, but returns the longer description text.
        /// </summary>
        public string GetScoringEventStreamDescription(string streamId)
        {
            if (string.IsNullOrEmpty(streamId))
                return string.Empty;
            if (!allStreams.ContainsKey(streamId))
                return string.Empty;
            return allStreams[streamId].Description;
        }

        /// <summary>
        /// Gives false both for automatic streams and for ids that are not streams at all.
        /// </summary>
        public bool IsManualScoringEventStream(string streamId)
        {
            if (string.IsNullOrEmpty(streamId))
                return false;
            if (!allStreams.ContainsKey(streamId))
                return false;
            return allStreams[streamId].IsManual;
        }

        /// <summary>
        /// Gives true for any of the five ids, even for a detector stream that the activation flags
        /// hide from ScoringEventStreamDefinitions.
        /// </summary>
        public bool IsScoringEventStream(string streamId)
        {
            if (string.IsNullOrEmpty(streamId))
                return false;
            return allStreams.ContainsKey(streamId);
        }

        /// <summary>
        /// Reports whether any key of the dictionary is a known stream id. The values are never
        /// read, and a null or empty dictionary gives false.
        /// </summary>
        public bool ContainsScoringEventStream(Dictionary<string, object> streamList)
        {
            if (streamList == null)
                return false;
            foreach (string channelString in streamList.Keys)
            {
                if (IsScoringEventStream(channelString))
                    return true;
            }
            return false;
        }


        // =================================================================
        // ManualBpcEvents
        // =================================================================
        // Chocolate, Goldenrod, DarkKhaki, CornflowerBlue, DarkTurquoise, MediumSeaGreen
        // =================================================================
        private static ScoringEventDefinition[] manualBpcEvents = new ScoringEventDefinition[]
            {
                new ScoringEventDefinition(ECfmScoringEventType.ManualBpcNormalVoltage,
                    Resources.ManualEvent_ContinuousNormalVoltage,
                    Resources.ManualEventText_ContinuousNormalVoltage, Color.Chocolate, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.ManualBpcDiscontinuous,
                    Resources.ManualEvent_Discontinuous,
                    Resources.ManualEventText_Discontinuous, Color.Goldenrod, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.ManualBpcBurstSuppression,
                    Resources.ManualEvent_BurstSuppression,
                    Resources.ManualEventText_BurstSuppression, Color.DarkKhaki, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.ManualBpcLowVoltage,
                    Resources.ManualEvent_ContinuousLowVoltage,
                    Resources.ManualEventText_ContinuousLowVoltage, Color.CornflowerBlue, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.ManualBpcIsoelectric,
                    Resources.ManualEvent_Isoelectric,
                    Resources.ManualEventText_Isoelectric, Color.DarkTurquoise, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.Artifact,
                    Resources.ManualEvent_Artifact,
                    Resources.ManualEventText_Artifact, Color.MediumSeaGreen, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.None,
                    Resources.ManualEvent_None,
                    Resources.ManualEventText_None, Color.DarkGray, Color.Black)
            };

        // =================================================================
        // ManualSeizureEvents
        // =================================================================
        // Orchid, MediumSeaGreen
        // =================================================================
        private static ScoringEventDefinition[] manualSeizureEvents = new ScoringEventDefinition[]
            {
                new ScoringEventDefinition(ECfmScoringEventType.ManualNsz,
                    Resources.ManualEvent_Seizure,
                    Resources.ManualEventText_Seizure, Color.Orchid, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.Artifact,
                    Resources.ManualEvent_Artifact,
                    Resources.ManualEventText_Artifact, Color.MediumSeaGreen, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.None,
                    Resources.ManualEvent_None,
                    Resources.ManualEventText_None, Color.DarkGray, Color.Black)
            };

        // =================================================================
        // ExportRegions
        // =================================================================
        // RosyBrown
        // =================================================================
        private static ScoringEventDefinition[] exportRegions = new ScoringEventDefinition[]
            {
                new ScoringEventDefinition(ECfmScoringEventType.ExportRegion,
                    Resources.ManualEvent_ExportRegion,
                    Resources.ManualEventText_ExportRegion, Color.RosyBrown, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.None,
                    Resources.ManualEvent_None,
                    Resources.ManualEventText_None, Color.DarkGray, Color.Black)
            };

        // =================================================================
        // DetectorSeizureEvents
        // =================================================================
        private static ScoringEventDefinition[] detectorSeizureEvents = new ScoringEventDefinition[]
            {
                new ScoringEventDefinition(ECfmScoringEventType.DetectorNsz,
                    Resources.AutomaticEvent_Seizure,
                    Resources.AutomaticEventText_Seizure, Color.OrangeRed, Color.Black)
            };

        // =================================================================
        // DetectorBpcEvents
        // =================================================================
        // Chocolate, Goldenrod, DarkKhaki, CornflowerBlue, DarkTurquoise
        // =================================================================
        private static ScoringEventDefinition[] detectorBpcEvents = new ScoringEventDefinition[]
            {
                new ScoringEventDefinition(ECfmScoringEventType.DetectorBpcNormalVoltage,
                    Resources.ManualEvent_ContinuousNormalVoltage,
                    Resources.ManualEventText_ContinuousNormalVoltage, Color.Chocolate, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.DetectorBpcDiscontinuous,
                    Resources.ManualEvent_Discontinuous,
                    Resources.ManualEventText_Discontinuous, Color.Goldenrod, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.DetectorBpcBurstSuppression,
                    Resources.ManualEvent_BurstSuppression,
                    Resources.ManualEventText_BurstSuppression, Color.DarkKhaki, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.DetectorBpcLowVoltage,
                    Resources.ManualEvent_ContinuousLowVoltage,
                    Resources.ManualEventText_ContinuousLowVoltage, Color.CornflowerBlue, Color.Black),
                new ScoringEventDefinition(ECfmScoringEventType.DetectorBpcIsoelectric,
                    Resources.ManualEvent_Isoelectric,
                    Resources.ManualEventText_Isoelectric, Color.DarkTurquoise, Color.Black),
            };

        /// <summary>
        /// This must stay below the static event arrays. Static initializers run in textual order,
        /// and the constructor's instance initializer reads those arrays, so placing this line
        /// above them would build streams whose event lists are null.
        /// </summary>
        private static CfmScoringEventSettings defaultInstance = new CfmScoringEventSettings();

    }
}
