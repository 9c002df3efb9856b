/*
 * Keeps named text values in memory, loads them from an XML file in the configuration folder, and
 * converts them to and from typed values through TypeDescriptor converters using the invariant
 * culture. Get, Set, Export and Import all reach the values through the Values property, under one
 * lock per instance. Values loads the file again whenever the configuration folder path differs
 * from the one it was last loaded from. Each Set or Import rewrites the whole file from the
 * in-memory dictionary, sorted by name. As a result, a hand edit made to the file after it was
 * loaded is overwritten by the next write.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CfmShared.Environment;

namespace CfmShared.SharedSettings
{
    /// <summary>
    /// Named values kept in one XML file of the configuration folder
    /// (&lt;settings&gt;&lt;setting name="..."&gt;value&lt;/setting&gt;...). A value missing from the
    /// file has its default in code. The file is read again when the configuration folder
    /// changes, and written on every change.
    /// </summary>
    internal class CfmSettingsFile
    {
        private readonly string fileName;
        private readonly object sync = new object();
        /// <summary>
        /// Cache of name to stored text. It is null until the first access, and Values replaces it
        /// when the configuration folder path changes.
        /// </summary>
        private Dictionary<string, string> values;
        private string loadedFrom;

        public CfmSettingsFile(string fileName)
        {
            this.fileName = fileName;
        }

        private string FilePath
        {
            get { return Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, fileName); }
        }

        private Dictionary<string, string> Values
        {
            get
            {
                string path = FilePath;
                // Checking the path as well as null means a change of the configuration folder
                // loads that folder's file on the next access. A missing file gives an empty set,
                // so every Get then returns its default.
                if (values == null || loadedFrom != path)
                {
                    values = File.Exists(path) ? Read(File.OpenRead(path)) : new Dictionary<string, string>();
                    loadedFrom = path;
                }
                return values;
            }
        }

        public T Get<T>(string name, T defaultValue)
        {
            lock (sync)
            {
                string text;
                if (!Values.TryGetValue(name, out text))
                    return defaultValue;
                try
                {
                    // A conversion that throws, such as the text "abc" read as an int, returns the
                    // default instead of raising an exception.
                    return (T)FromText(typeof(T), text);
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
        }

        public void Set<T>(string name, T value)
        {
            lock (sync)
            {
                // The dictionary changes before the file is written, so if the write fails the new
                // value still stays in memory and later Gets return it.
                Values[name] = ToText(value);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                using (Stream stream = File.Create(FilePath))
                    Write(stream, Values);
            }
        }

        /// <summary>Writes every stored value to the stream and rewinds it, so that it is read from the start.</summary>
        public void Export(Stream stream)
        {
            lock (sync)
                Write(stream, Values);
            stream.Position = 0;
        }

        /// <summary>Takes over every value the stream holds from its start, and saves them.</summary>
        public void Import(Stream stream)
        {
            stream.Position = 0;
            lock (sync)
            {
                foreach (var pair in Read(stream))
                    Values[pair.Key] = pair.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                using (Stream file = File.Create(FilePath))
                    Write(file, Values);
            }
        }

        private static Dictionary<string, string> Read(Stream stream)
        {
            // Disposes the stream it is given. A name that appears in more than one element keeps
            // the value of the last of them.
            using (stream)
                return XDocument.Load(stream).Root.Elements("setting")
                    .GroupBy(e => (string)e.Attribute("name"))
                    .ToDictionary(g => g.Key, g => g.Last().Value);
        }

        private static void Write(Stream stream, Dictionary<string, string> values)
        {
            new XDocument(new XElement("settings", values.OrderBy(p => p.Key)
                .Select(p => new XElement("setting", new XAttribute("name", p.Key), p.Value)))).Save(stream);
        }

        private static string ToText(object value)
        {
            var collection = value as StringCollection;
            // A StringCollection is stored as its items joined by newlines, and FromText splits
            // the text on the same character.
            if (collection != null)
                return string.Join("\n", collection.Cast<string>());
            return value == null ? string.Empty : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
        }

        private static object FromText(Type type, string text)
        {
            if (type == typeof(StringCollection))
            {
                var collection = new StringCollection();
                collection.AddRange(text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
                return collection;
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}
