/*
 * Keeps a list of storage locations in an XML file and converts each location between an object
 * and XML attributes. CfmLocationsConfiguration loads the list once at construction, from the
 * saved file or else the shipped default, and callers edit that list in place through Locations.
 * Save then writes the whole list to the saved path. Each location is one "location" element under
 * a "locations" root, with its fields written as attributes by ToXml and read back by FromXml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CfmShared.LocationConfiguration
{
    public enum ECfmLocationType
    {
        /// <summary>A recording/storage server reached at address:port.</summary>
        Server,
        /// <summary>A folder (network share) served by a local storage server.</summary>
        NetworkShare,
        /// <summary>A USB drive served by a local storage server.</summary>
        USBLocation
    }

    /// <summary>How an entry of an editable list stands against what is saved.</summary>
    public enum ECfmEditableListItemState
    {
        Stable,
        New,
        Modified,
        Error
    }

    public static class ECfmEditableListItemStateExtensions
    {
        /// <summary>The suffix a list shows after the entry's name: nothing while it is saved as shown.</summary>
        public static string ToListString(this ECfmEditableListItemState state)
        {
            // Example: Modified gives " (modified)", Error gives " (error)" and Stable gives "".
            return state == ECfmEditableListItemState.Stable ? string.Empty : " (" + state.ToString().ToLowerInvariant() + ")";
        }
    }

    public interface ICfmLocationConfigurationElement
    {
        string Name { get; }
        ECfmLocationType LocationType { get; }
        bool IsActive { get; set; }
        bool IsRemovable { get; }
        bool IsArchiveDestination { get; }
        bool IsHosted { get; }
        bool IsReadonly { get; }
        string Address { get; }
        int Port { get; }
        string RootPath { get; }
        string ClientDescription { get; set; }
        string Description { get; set; }
    }

    public interface ICfmLocationsConfiguration
    {
        /// <summary>
        /// The collection is the live list that Save writes, so entries added or removed through it
        /// are saved.
        /// </summary>
        ICollection<ICfmLocationConfigurationElement> Locations { get; }

        void Save();
    }

    /// <summary>One configured location.</summary>
    public class CfmLocationConfigurationElement : ICfmLocationConfigurationElement
    {
        public string Name { get; set; }
        public ECfmLocationType LocationType { get; set; }
        public bool IsActive { get; set; }
        public bool IsRemovable { get; set; }
        public bool IsArchiveDestination { get; set; }
        public bool IsHosted { get; set; }
        public bool IsReadonly { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string RootPath { get; set; }
        public string ClientDescription { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Null strings are written as empty attributes, so they come back from FromXml as ""
        /// rather than null. Booleans are written as "true" or "false" and the type by its enum
        /// name.
        /// </summary>
        internal XElement ToXml()
        {
            return new XElement("location",
                new XAttribute("name", Name ?? string.Empty),
                new XAttribute("type", LocationType),
                new XAttribute("active", IsActive),
                new XAttribute("removable", IsRemovable),
                new XAttribute("archive", IsArchiveDestination),
                new XAttribute("hosted", IsHosted),
                new XAttribute("readonly", IsReadonly),
                new XAttribute("address", Address ?? string.Empty),
                new XAttribute("port", Port),
                new XAttribute("rootPath", RootPath ?? string.Empty),
                new XAttribute("clientDescription", ClientDescription ?? string.Empty),
                new XAttribute("description", Description ?? string.Empty));
        }

        internal static CfmLocationConfigurationElement FromXml(XElement element)
        {
            // A missing attribute reads as "", so every string property of a loaded entry is
            // non-null.
            Func<string, string> text = name => (string)element.Attribute(name) ?? string.Empty;
            // Only "true", in any case, counts; "1", "yes" or a missing attribute reads as false.
            Func<string, bool> flag = name => string.Equals(text(name), "true", StringComparison.OrdinalIgnoreCase);
            int port;
            // A missing or unparsable port leaves the value at 0.
            int.TryParse(text("port"), out port);
            // The type is parsed ignoring case, but a missing or unknown type makes Enum.Parse
            // throw ArgumentException, and the whole load fails with it.
            return new CfmLocationConfigurationElement
            {
                Name = text("name"),
                LocationType = (ECfmLocationType)Enum.Parse(typeof(ECfmLocationType), text("type"), true),
                IsActive = flag("active"),
                IsRemovable = flag("removable"),
                IsArchiveDestination = flag("archive"),
                IsHosted = flag("hosted"),
                IsReadonly = flag("readonly"),
                Address = text("address"),
                Port = port,
                RootPath = text("rootPath"),
                ClientDescription = text("clientDescription"),
                Description = text("description")
            };
        }
    }

    /// <summary>
    /// The locations of one application context, kept as an XML file. Read from filePath, or
    /// from defaultFilePath (the shipped configuration) while filePath does not exist yet;
    /// Save always writes filePath.
    /// </summary>
    public class CfmLocationsConfiguration : ICfmLocationsConfiguration
    {
        private readonly string filePath;
        private readonly List<ICfmLocationConfigurationElement> locations;

        public CfmLocationsConfiguration(string filePath, string defaultFilePath)
        {
            this.filePath = filePath;
            // The saved file wins once it exists; until then the default is read, and Save later
            // creates the saved file.
            string source = File.Exists(filePath) ? filePath : defaultFilePath;
            // When neither file exists, or no default is given, the list starts empty. Only direct
            // "location" children of the root are read, and the root's name is not checked.
            locations = source != null && File.Exists(source)
                ? XDocument.Load(source).Root.Elements("location")
                    .Select(e => (ICfmLocationConfigurationElement)CfmLocationConfigurationElement.FromXml(e)).ToList()
                : new List<ICfmLocationConfigurationElement>();
        }

        public ICollection<ICfmLocationConfigurationElement> Locations
        {
            get { return locations; }
        }

        public void Save()
        {
            // Creates the folder first, so that a first save into a missing configuration folder
            // works. GetFullPath turns a bare file name into a path with a folder, because
            // GetDirectoryName of a bare name gives "" and CreateDirectory rejects that.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
            // Replaces the whole file. Entries must be CfmLocationConfigurationElement; the Cast
            // throws InvalidCastException for any other implementation added through Locations.
            new XDocument(new XElement("locations",
                locations.Cast<CfmLocationConfigurationElement>().Select(l => l.ToXml()))).Save(filePath);
        }
    }
}
