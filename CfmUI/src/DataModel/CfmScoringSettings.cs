/*
 * Keeps the user's mapping of display tracks to scoring event stream ids. The mapping is held as
 * several groups of tracks, of which the group at GroupIndex is active. The single Default
 * instance loads at first use from an XML file in the common configuration folder, or from a
 * default XML resource when that file is absent or lacks the expected elements. Every change made
 * through GroupIndex or SetMappedStreamId writes the whole mapping back to that file. Track
 * queries read the active group and ask CfmScoringEventSettings.Default about the mapped stream.
 * Out-of-range groups or tracks read as unmapped instead of throwing.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.IO;

using NLog;

using CfmShared.Environment;
using CfmUI.Properties;

using CfmShared.SharedSettings;
using SharedSettings = CfmShared.SharedSettings;

namespace CfmUI.DataModel
{
    // =================================================================
    // Typical usage: int group = CfmScoringSettings.Default.GroupIndex;
    // =================================================================
    public class CfmScoringSettings
    {
        // =================================================================
        // Constants
        // =================================================================
        private const int    defaultTrackCount  = 4;
        private const string settingsFileName        = "CfmScoringSettings.xml";
        /// <summary>
        /// The reader and writer share these names, so a saved file parses back in the same shape:
        /// a TrackMappingGroups root with a groupIndex attribute, holding TrackMappingGroup
        /// elements that contain TrackMapping elements with a streamId attribute.
        /// </summary>
        private const string trackMappingGroupsString   = "TrackMappingGroups";
        private const string trackMappingGroupString    = "TrackMappingGroup";
        private const string trackMappingString         = "TrackMapping";
        private const string groupIndexString = "groupIndex";
        private const string streamIdString   = "streamId";

        // =================================================================
        // Constructor
        // =================================================================
        private CfmScoringSettings()
        {
            LoadSettings();
        }

        // =================================================================
        // Properties
        // =================================================================

        private int groupIndex;

        /// <summary>
        /// Holds one inner list per group, each listing stream ids by track index. An empty string
        /// marks an unmapped track.
        /// </summary>
        private List<List<string>> trackMappingList = new List<List<string>>();

        public int GroupIndex
        {
            get { return groupIndex; }
            set
            { 
                // Only a changed value does anything. A value past the end pads the list with
                // empty groups so the new index becomes valid. For example, with 2 groups, setting
                // 4 adds 4-2+1 = 3 groups, giving 5 in total. A negative value is stored as given,
                // and the track queries then report nothing mapped. Each change is saved to disk
                // at once.
                if (groupIndex != value)
                {
                    if (value >= trackMappingList.Count)
                    {
                        int extraCount = value-trackMappingList.Count+1;
                        for (int i = 0; i < extraCount; i++)
                        {
                            trackMappingList.Add(new List<string>());
                        }
                    }
                    groupIndex = value;
                    SaveSettings();
                }
            }
        }

        public int TrackCount
        {
            get
            {
                // Gives 0 when GroupIndex is out of range, and also for a freshly padded empty
                // group.
                if (GroupIndex < 0 || GroupIndex >= trackMappingList.Count)
                    return 0;
                return trackMappingList[GroupIndex].Count;
            }
        }

        // Get the easy settings instance.
        public static CfmScoringSettings Default
        {
            get { return defaultInstance; }
        }

        // =================================================================
        // Handy public methods
        // =================================================================
        public string GetMappedStreamId(int trackIndex)
        {
            // Returns an empty string for an invalid group or track index, so callers see
            // out-of-range and unmapped tracks alike.
            if(GroupIndex < 0 || GroupIndex >= trackMappingList.Count
                || trackIndex < 0 || trackIndex >= trackMappingList[GroupIndex].Count)
                return string.Empty;
            return trackMappingList[groupIndex][trackIndex];
        }

        /// <summary>
        /// Stores the id and saves the file. It never creates groups, so GroupIndex must already
        /// point at one, and a negative track does nothing.
        /// </summary>
        public void SetMappedStreamId(int trackIndex, string streamid)
        {
            if(GroupIndex < 0 || GroupIndex >= trackMappingList.Count
                || trackIndex < 0 )
                return;

            // A group that is still empty first gets defaultTrackCount blank tracks, and the list
            // then grows to reach trackIndex. For an empty group and trackIndex 6, 4 blanks are
            // added, then 6-4+1 = 3 more, giving 7 entries with slot 6 set.
            if (trackMappingList[GroupIndex].Count == 0)
            {
                for (int i = 0; i < defaultTrackCount; i++)
                    trackMappingList[GroupIndex].Add(string.Empty);
            }

            if(trackIndex >= trackMappingList[GroupIndex].Count)
            {
                int extendCount = trackIndex-trackMappingList[GroupIndex].Count + 1;
                for(int i=0; i < extendCount; i++)
                    trackMappingList[GroupIndex].Add(string.Empty);
            }
            
            trackMappingList[GroupIndex][trackIndex] = streamid;
            SaveSettings();
        }

        /// <summary>
        /// With manualEventTrackOnly false, any non-empty entry counts. With it true, only entries
        /// naming a stream that CfmScoringEventSettings marks as manual count, so unknown ids are
        /// ignored.
        /// </summary>
        public bool HasMappedTrack(bool manualEventTrackOnly)
        {
            if (GroupIndex < 0 || GroupIndex >= trackMappingList.Count)
                return false;
            for (int i = 0; i < trackMappingList[GroupIndex].Count; i++)
            {
                if (!string.IsNullOrEmpty(trackMappingList[GroupIndex][i]))
                {
                    if (!manualEventTrackOnly)
                        return true;
                    ScoringEventStreamDefinition def = CfmScoringEventSettings.Default[trackMappingList[GroupIndex][i]];
                    if (def != null && def.IsManual)
                        return true;
                }
            }
            return false;
        }

        public bool IsTrackMappedToStream(int trackIndex, string streamId)
        {
            // The mapped id is empty for unmapped or out-of-range tracks, so an empty streamId
            // matches those tracks too, while null matches none.
            if (streamId == GetMappedStreamId(trackIndex))
                return true;
            return false;
        }

        public bool IsTrackMapped(int trackIndex)
        {
            return !string.IsNullOrEmpty(GetMappedStreamId(trackIndex));
        }

        public bool IsTrackMappedToManualEventStream(int trackIndex)
        {
            // Gives false when the track is unmapped or names an automatic or unknown stream.
            string mappedStreamId = GetMappedStreamId(trackIndex);
            if (string.IsNullOrEmpty(mappedStreamId))
                return false;
            return CfmScoringEventSettings.Default.IsManualScoringEventStream(mappedStreamId);
        }

        /// <summary>
        /// Gives the mapped stream's display name, not its description, or an empty string when
        /// nothing is mapped.
        /// </summary>
        public string GetTrackDescription(int trackIndex)
        {
            string mappedStreamId = GetMappedStreamId(trackIndex);
            if (string.IsNullOrEmpty(mappedStreamId))
                return string.Empty;
            return CfmScoringEventSettings.Default.GetScoringEventStreamName(mappedStreamId);
        }

        // =================================================================
        // Serializing / Deserializing
        // =================================================================
        public void SaveSettings()
        {
            // Writes to the same path LoadSettings tries first, so saved mappings take priority
            // over the built-in defaults on the next start.
            string path = Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, settingsFileName);
            SaveSettingsToFile(path);
        }

        private void LoadSettings()
        {
            // The resource is tried only when the file is missing or parsing returns false. Both
            // attempts share one try, so an XmlException from a malformed file is logged and the
            // resource is skipped. That leaves no groups, and every track reads as unmapped.
            try
            {
                string path = Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, settingsFileName);
                if (LoadSettingsFromFile(path))
                    return;
                if (LoadSettingsFromXml(Resources.CfmScoringSettings))
                    return;
            }
            catch (XmlException xmlEx)
            {
                log.Warn("LoadSettings, exception: {0}", xmlEx);
            }
        }

        private bool LoadSettingsFromXml(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
                return false;

            XmlDocument doc = new XmlDocument();
            // A null XmlResolver stops the parser from resolving external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(xmlString);
            return ParseScoringSettings(doc);
        }

        private bool LoadSettingsFromFile(string filePath)
        {
            if (!File.Exists(filePath))
                return false;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filePath);
            return ParseScoringSettings(doc);
        }

        private bool ParseScoringSettings(XmlDocument doc)
        {
            // groupIndex is already 0 at construction, so the setter neither pads nor saves here.
            // Clearing the list makes a failed parse leave no groups.
            GroupIndex = 0;
            trackMappingList.Clear();

            XmlNode groupsNode = doc.SelectSingleNode("//" + trackMappingGroupsString);
            if (groupsNode == null)
            {
                log.Warn("ParseScoringSettings, can't find node: {0}", trackMappingGroupsString);
                return false;
            }
            // The // path finds groups anywhere in the document, not only under groupsNode. If
            // either node is missing, the method returns false with the list already cleared.
            XmlNodeList mapGroups = doc.SelectNodes("//" + trackMappingGroupString);
            if (mapGroups == null || mapGroups.Count == 0)
            {
                log.Warn("ParseScoringSettings, can't find node: {0}", trackMappingGroupString);
                return false;
            }

            // i tracks the group's position in trackMappingList. It also advances for groups
            // without tracks, which keep their place as empty lists.
            int i = 0;
            foreach (XmlNode node in mapGroups)
            {
                trackMappingList.Add(new List<string>());

                XmlNodeList trackMapNodeList = node.SelectNodes("./" + trackMappingString);
                if (trackMapNodeList == null || trackMapNodeList.Count == 0)
                {
                    i++;
                    continue;
                }
                foreach (XmlNode trackMapNode in trackMapNodeList)
                {
                    // A TrackMapping without a streamId attribute is skipped, so the tracks after
                    // it move up one index.
                    XmlAttribute idAttr = trackMapNode.Attributes[streamIdString];
                    if (idAttr != null)
                    {
                        string mapValue = idAttr.Value;
                        // Streams of switched-off detectors load as blank slots instead of being
                        // dropped, so the other tracks keep their indexes. The next save writes
                        // these slots as empty ids.
                        if(SharedSettings.CommonGlobalSettings.ActivatedNSZDetector == false 
                            && idAttr.Value == "DetectorNSZ")
                            mapValue = string.Empty; //不显示NSZ
                        if (SharedSettings.CommonGlobalSettings.ActivatedBPCDetector == false 
                            && idAttr.Value == "CompoundBPC")
                            mapValue = string.Empty; //不显示BPC

                        trackMappingList[i].Add(mapValue);
                    }
                }
                i++;
            }

            // This assigns the field directly, skipping the setter's padding and saving. A value
            // outside the parsed groups falls back to 0.
            groupIndex = Convert.ToInt32(groupsNode.Attributes[groupIndexString].Value);
            if (groupIndex < 0 || groupIndex >= trackMappingList.Count)
                groupIndex = 0;

            return true;
        }

        private void SaveSettingsToFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                return;
            // Creates the configuration folder on the first save.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            // The file is rewritten in full on every save. A null encoding makes XmlTextWriter
            // write UTF-8 and omit the encoding attribute from the declaration.
            XmlTextWriter XMLWriter = new XmlTextWriter(filePath, null);
            XMLWriter.WriteStartDocument();

            XMLWriter.WriteStartElement(trackMappingGroupsString);
            // Writes the active group as the root attribute, which ParseScoringSettings reads
            // after all groups are loaded.
            XMLWriter.WriteAttributeString(groupIndexString, GroupIndex.ToString());

            // 每个文件中有多组映射
            foreach (List<string> eachGroup in trackMappingList)
            {
                XMLWriter.WriteStartElement(trackMappingGroupString);

                // 记录每个track的映射值
                foreach (string stream in eachGroup)
                {
                    XMLWriter.WriteStartElement(trackMappingString);
                    XMLWriter.WriteAttributeString(streamIdString, stream);
                    XMLWriter.WriteEndElement();
                }
                XMLWriter.WriteEndElement();
            }
            XMLWriter.WriteEndElement();
            XMLWriter.WriteEndDocument();
            XMLWriter.Close();
        }

        // =================================================================
        // Singleton instance and its initialization function
        // =================================================================
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// This must follow log. Static initializers run in textual order, and the constructor can
        /// log warnings while loading, so log has to be set first.
        /// </summary>
        private static CfmScoringSettings defaultInstance = new CfmScoringSettings();
    }
}
