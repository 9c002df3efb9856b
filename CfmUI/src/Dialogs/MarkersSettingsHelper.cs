/*
 * Resolves culture-specific locations of the markers XML file and reads or writes an array of
 * marker names through it. Paths combine a factory folder beside the executable or a save folder
 * under common application data with a culture subfolder, chosen by which file exists.
 * GetConfiguration first seeds the save location from the factory file if needed, then reads names
 * from it. GetFactoryDefaults reads only the factory file, and SetConfiguration writes names to
 * the save location. Both reading and writing map array index i to the XML tag name/tag(i+1).
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using RENTAVIA.Utilities.XMLSettings;


namespace CfmUI.Dialogs
{
    class MarkersSettingsHelper
    {
        string m_savepath = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Contoso\CFM\Configuration");
        public string SavePath { get { return m_savepath; } set { m_savepath = value; } }

        string m_factpath = (Path.GetDirectoryName(Application.ExecutablePath) + @"\Configuration");
        public string FactoryPath { get { return m_factpath; } set { m_factpath = value; } }

        /// <summary>
        /// Culture names are captured once, when the instance is built, so a later change of the
        /// current culture does not change the files this instance uses; for culture de-DE, Region
        /// is "de-DE" and Parent is "de".
        /// </summary>
        string m_language_Region = CultureInfo.CurrentCulture.Name;
        string m_language_Parent = CultureInfo.CurrentCulture.Parent.Name;
        string m_filename = "MarkersConfig.xml";

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();



        /// <summary>
        /// Tries the region folder, then the parent folder, then EN; for de-DE that is
        /// ...\Configuration\de-DE\MarkersConfig.xml, then ...\de\MarkersConfig.xml, then
        /// ...\EN\MarkersConfig.xml. The EN path is returned without checking that it exists, so
        /// callers must test it.
        /// </summary>
        public string GetFullFactoryPath()
        {
            string fullpath = m_factpath + "\\" + m_language_Region + "\\" + m_filename;
                    if (!File.Exists(fullpath))
                    {
                        // Parent?
                        fullpath = m_factpath + "\\" + m_language_Parent + "\\" + m_filename;
                        log.Debug(string.Format("Missing factory default file for '{0}'", m_language_Region));

                        if (!File.Exists(fullpath))
                        {
                            log.Debug(string.Format("Missing factory default file for '{0}'", m_language_Parent));

                            // nope. Use the "EN" default.
                            fullpath = m_factpath + "\\EN\\" + m_filename;
                        }
                    }
            log.Debug(string.Format("Markers factory path '{0}'", fullpath));
            return fullpath;
        }
        /// <summary>
        /// Checks the parent-culture folder before the region folder, the reverse of the factory
        /// lookup. If the parent file is absent, the region path is returned whether or not it
        /// exists, so a save location never written before resolves to the region folder.
        /// </summary>
        public string GetFullSavePath()
        {
            string fullpath = m_savepath + "\\" + m_language_Parent + "\\" + m_filename;
            if (!File.Exists(fullpath))
            {
                // language?
                fullpath = m_savepath + "\\" + m_language_Region + "\\" + m_filename;
            }
            log.Debug(string.Format("Markers save path '{0}'", fullpath));
            return fullpath;
        }

        /// <summary>
        /// Opens the save path Markers file. If this doesn't exist, copies the default file and opens
        /// it in the place to save changes.
        /// </summary>
        public bool GetConfiguration(string[] names)
        {
            string fact_path = GetFullFactoryPath();
            string save_path = GetFullSavePath();
            // Fails only when neither file exists; when the save file already exists, the factory
            // file is not read.
            if (!File.Exists(save_path) && !File.Exists(fact_path))
            {
                log.Debug(string.Format("Both factory defaults and saved marker files missing.({0},{1}", fact_path, save_path));
                return false;
            }
            if (!File.Exists(save_path) && File.Exists(fact_path))
            {
                try
                {
                    // The copy is tried first, and the directory is created only when the copy
                    // reports it missing; other copy exceptions are outside the try below and
                    // reach the caller.
                    File.Copy(fact_path, save_path);
                }
                catch (DirectoryNotFoundException)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(save_path));
                    File.Copy(fact_path, save_path);
                }
            }
            try
            {
                // names is filled in place, and its length decides how many tags are read.
                GetMarkerNames(save_path, names);
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets the default markers that come from debug and factory reset. This exists in case
        /// It's necessary to differentiate between trying to save config and get factory default
        /// </summary>
        public bool GetFactoryDefaults(string[] names)
        {
            string path = GetFullFactoryPath();
            if (!File.Exists(path)) { return false; }
            try
            {
                GetMarkerNames(path, names);
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Failures are logged and swallowed, so the caller gets no signal that the write did not
        /// happen.
        /// </summary>
        public void SetConfiguration(string[] names)
        {
            string save_path = GetFullSavePath();

            // write
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(save_path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(save_path));
                }
                SetMarkerNames(save_path, names);
            }
            catch (Exception ex)
            {
                log.ErrorException("EXCEPTION:\r\n", ex);
                return;
            }
        }

        #region Internal methods

        /// <summary>
        /// Main method to get Markers configuration
        /// </summary>
        private void GetMarkerNames(string filename, string[] names)
        {
            XMLSettings markers_xml = new XMLSettings(filename, ("markers"));
            // Index 0 reads tag name/tag1, index 1 reads name/tag2, and so on; an empty array
            // reads nothing.
            for (int i = 0; i < names.Length; ++i)
            {
                string tag = string.Format("name/tag{0:d}", i + 1);
                names[i] = markers_xml.GetSetting(tag, "Marker");
            }
        }

        /// <summary>
        /// Main method to set Markers configuration
        /// </summary>
        private void SetMarkerNames(string filename, string[] names)
        {
            XMLSettings markers_xml = new XMLSettings(filename, ("markers"));
            for (int i = 0; i < names.Length; ++i)
            {
                string tag = string.Format("name/tag{0:d}", i + 1);
                markers_xml.PutSetting(tag, names[i]);
            }
        }
        #endregion

    }
}
