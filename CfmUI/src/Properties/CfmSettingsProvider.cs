/*
 * Keeps settings in one flat XML file of name and value pairs. GetPropertyValues loads the file
 * and gives each user-scoped property its stored text, leaving every other property to its
 * default. SetPropertyValues loads the file again, merges in the changed user-scoped values and
 * rewrites the whole file. Each call reads from disk, so the file holds all the state and nothing
 * is cached between calls.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml.Linq;
using CfmShared.Environment;

namespace CfmUI.Properties
{
    /// <summary>
    /// Keeps the user-scoped values of <see cref="Settings"/> in one XML file in the configuration
    /// folder, beside the shared settings; application-scoped values keep the defaults written in
    /// the code.
    /// </summary>
    public class CfmSettingsProvider : SettingsProvider
    {
        private const string FileName = "CfmUI.Settings.xml";

        public override string ApplicationName
        {
            get { return "CfmUI"; }
            // Assignments are ignored, so the name always stays "CfmUI".
            set { }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            // The base Initialize rejects a null or empty name, so such a name is replaced by
            // "CfmSettingsProvider".
            base.Initialize(string.IsNullOrEmpty(name) ? "CfmSettingsProvider" : name, config);
        }

        private static string FilePath
        {
            get { return Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, FileName); }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            Dictionary<string, string> stored = Load();
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                string serialized;
                // Only user-scoped names are looked up, and an application-scoped name found in
                // the file is ignored. A property with no entry gets no serialized value and falls
                // back to its DefaultSettingValue.
                if (IsUserScoped(property) && stored.TryGetValue(property.Name, out serialized))
                {
                    value.SerializedValue = serialized;
                    // Marked clean so the value just read is not written back by the next save
                    // unless it is set again.
                    value.IsDirty = false;
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // Reading the file first keeps the entries this collection does not touch exactly as
            // they were, including names that belong to no current property.
            Dictionary<string, string> stored = Load();
            foreach (SettingsPropertyValue value in collection)
            {
                // Values not set since they were loaded keep what the file holds.
                if (!IsUserScoped(value.Property) || !value.IsDirty)
                    continue;
                string serialized = value.SerializedValue as string;
                // An empty serialized value, or one that is not a string, deletes the entry, so
                // the next load returns the property's default. For example, BedsideSessionInfo
                // set to "" and saved leaves no setting element for it.
                if (string.IsNullOrEmpty(serialized))
                    stored.Remove(value.Name);
                else
                    stored[value.Name] = serialized;
            }

            XElement root = new XElement("settings");
            foreach (KeyValuePair<string, string> setting in stored)
                root.Add(new XElement("setting", new XAttribute("name", setting.Key), setting.Value));
            // CreateDirectory does nothing when the folder exists and creates it and any missing
            // parents otherwise, so saving works before the configuration folder is there.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            root.Save(FilePath);
        }

        private static bool IsUserScoped(SettingsProperty property)
        {
            return property.Attributes[typeof(UserScopedSettingAttribute)] != null;
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> stored = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (XElement setting in XElement.Load(FilePath).Elements("setting"))
                    stored[(string)setting.Attribute("name")] = setting.Value;
            }
            return stored;
        }
    }
}
