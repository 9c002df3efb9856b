/*
 * Keeps the saved session filters as one collection keyed by filter name and moves it to and from
 * an XML file in the common configuration folder. A single shared instance is loaded when the type
 * is first used and is exposed as Default. Save writes the current contents back and replaces the
 * whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using NLog;
using CfmShared.Environment;


namespace CfmUI.DataModel
{
    [XmlRoot("SessionFilters")]
    public class CfmSessionFilterSettings : ICollection<CfmSessionFilter>
    {
        #region Static fields

        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        #endregion Static fields

        #region Constants

        /// <summary>
        /// Load and Save both join this name to CfmPathEnvironment.CommonConfigurationFilePath, so
        /// they use the same file.
        /// </summary>
        private const string sessionFilterFileName = "CfmSessionFilters.xml";

        #endregion Constants

        #region Singleton

        public static CfmSessionFilterSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        #endregion Singleton

        #region Fields

        /// <summary>
        /// Keyed by filter Name, so two filters cannot share a name; adding a second filter with
        /// the same name replaces the first.
        /// </summary>
        private Dictionary<string, CfmSessionFilter> filterList = new Dictionary<string, CfmSessionFilter>();

        /// <summary>
        /// The static initializer runs Load once, when the type is first used. An exception while
        /// reading or parsing the file comes out as a TypeInitializationException.
        /// </summary>
        private static CfmSessionFilterSettings defaultInstance = Load();


        #endregion Fields

        #region Constructor and Destructors

        private CfmSessionFilterSettings()
        {
       
        }

        #endregion Constructor and Destructors

        #region Properties

        /// <summary>
        /// Returns null, instead of throwing, for a null or empty name and for a name that is not
        /// stored.
        /// </summary>
        public CfmSessionFilter this[string name]
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }

				if (!filterList.ContainsKey(name))
                {
                    return null;
                }
				
                return filterList[name];
            }
        }

        #endregion Properties

        #region Static and Public Methods

        /// <summary>
        /// A missing file gives an empty collection rather than an error. Each call builds a new
        /// instance, so calling Load does not refresh Default.
        /// </summary>
        public static CfmSessionFilterSettings Load()
        {
            string sessionFilterFilePath = Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, sessionFilterFileName);
            if (!File.Exists(sessionFilterFilePath))
            {
                return new CfmSessionFilterSettings();
            }

            using (FileStream fileStream = new FileStream(sessionFilterFilePath, FileMode.Open, FileAccess.Read))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CfmSessionFilterSettings));
                return xmlSerializer.Deserialize(fileStream) as CfmSessionFilterSettings;
            }
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so the file ends up holding exactly the
        /// current set.
        /// </summary>
        public void Save()
        {
            string sessionFilterFilePath = Path.Combine(CfmPathEnvironment.CommonConfigurationFilePath, sessionFilterFileName);
            using (FileStream fileStream = new FileStream(sessionFilterFilePath, FileMode.Create, FileAccess.Write))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(CfmSessionFilterSettings));
                xmlSerializer.Serialize(fileStream, this);
            }
        }

        /// <summary>
        /// Returns null when no filters are stored, but an empty array when filters exist and none
        /// has IsTemplate set, so callers have to handle both cases.
        /// </summary>
        public CfmSessionFilter[] GetFilterTemplateList()
        {
            if (filterList.Values.Count == 0)
            {
                return null;
            }

            List<CfmSessionFilter> templateList = new List<CfmSessionFilter>();
            foreach (CfmSessionFilter filter in filterList.Values)
            {
                if (filter.IsTemplate)
                {
                    templateList.Add(filter);
                }
            }

            return templateList.ToArray();
        }

        #endregion

        #region ICollection implementation

        public int Count
        {
            get
            {
                return filterList.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Adding under a name already stored replaces that filter, where Dictionary.Add would
        /// throw. A null filter or a null Name still throws.
        /// </summary>
        public void Add(CfmSessionFilter filter)
        {
            if (filterList.ContainsKey(filter.Name))
            {
                filterList[filter.Name] = filter;
            }
            else
            {
                filterList.Add(filter.Name, filter);
            }
        }

        public void Clear()
        {
            filterList.Clear();
        }

        /// <summary>
        /// Checks by object reference, with a linear scan of the values, not by name, since
        /// CfmSessionFilter does not override Equals.
        /// </summary>
        public bool Contains(CfmSessionFilter item)
        {
            return filterList.ContainsValue(item);
        }

        public void CopyTo(CfmSessionFilter[] array, int arrayIndex)
        {
            filterList.Values.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Only an instance that is actually stored can be removed; its entry is then found through
        /// its Name key.
        /// </summary>
        public bool Remove(CfmSessionFilter item)
        {
            if (item == null || !filterList.ContainsValue(item))
            {
                return false;
            }

            filterList.Remove(item.Name);

            return true;
        }

        /// <summary>
        /// Yields filters in the dictionary's enumeration order, which is not guaranteed to match
        /// the order they were added.
        /// </summary>
        public IEnumerator<CfmSessionFilter> GetEnumerator()
        {
            foreach (CfmSessionFilter filter in filterList.Values)
            {
                yield return filter;
            }

        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        #endregion
    }
}
