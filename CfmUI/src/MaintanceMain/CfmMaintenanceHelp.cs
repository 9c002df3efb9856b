using CfmShared.Environment;
using CfmShared.SharedSettings;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceHelp : UserControl
    {
        #region Member Attributes

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        private string m_directoryName = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Both culture names are read once, when the control is constructed, so later culture
        /// changes do not alter the help language.
        /// </summary>
        private string m_language_Region = CultureInfo.CurrentCulture.Name;
        private string m_language_Parent = CultureInfo.CurrentCulture.Parent.Name;
        private string m_filename = "default.html";

        #endregion

        #region Constructor

        public CfmMaintenanceHelp()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it overrides the designer's true and script
            // errors are shown.
            webBrowserHelp.ScriptErrorsSuppressed = false;
        }

        #endregion

        #region Public Methods

        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            try
            {
                string fileUri;
                switch (maintenanceContext)
                {
                    case ECfmApplicationContext.Bedside:
                        buttonKbd.Visible = true;
                        break;
                    case ECfmApplicationContext.Viewer:
                        // Only the viewer lets a setting hide the keyboard button;
                        // bedside and every other context always show it.
                        buttonKbd.Visible = CommonGlobalSettings.TouchScreenKeyboard;
                        break;
                    default:
                        buttonKbd.Visible = true;
                        break;
                }

                fileUri = GetFullHelpURI();
                log.Warn("Accessing help system as Uri: " + fileUri + "\n");

                // When GetFullHelpURI finds no file it returns an empty string, which makes this
                // constructor throw, so the catch below clears the browser instead.
                webBrowserHelp.Url = new Uri(fileUri, UriKind.Absolute);
            }
            catch (Exception ex)
            {
                log.Warn("Could not open the help file. Exception message:\n  " + ex.Message);
                webBrowserHelp.Url = null;
            }

            // Focus is taken on both paths so that the GotFocus handler applies the input
            // language.
            webBrowserHelp.Focus();
        }

        /// <summary>
        /// Returns the path to the help document in URI format.
        /// </summary>
        /// <returns></returns>
        public string GetFullHelpURI()
        {
            // figure out which language set to use by trying to find the help dir/file
            // first look for full language name (ex. en-US or zh-CN).  If not found
            // then try Parent of language name (ex. en or zh). If not found, then try 
            // English because that should definitely be installed. 
            string language;
            string helpFullPath;

            // try region specific language first
            language = m_language_Region;
            // For zh-CN this tries <exe dir>\help\zh-CN\default.html, then help\zh\default.html,
            // then help\EN\default.html.
            helpFullPath = Path.Combine(m_directoryName, "help", language, m_filename);

            if (!File.Exists(helpFullPath))
            {
                // if not found, try Parent language
                language = m_language_Parent;
                helpFullPath = Path.Combine(m_directoryName, "help", language, m_filename);

                log.Warn("Help system for {0} does not exist. Trying parent {1} with filename {2}",
                    m_language_Region, language, helpFullPath);

                if (!File.Exists(helpFullPath))
                {
                    // if still not found, try English
                    language = "EN";
                    helpFullPath = Path.Combine(m_directoryName, "help", language, m_filename);

                    log.Warn("Help system for {0} does not exist. Trying {1} with filename {2}",
                    m_language_Parent, language, helpFullPath);
                }
            }

            string fullHelpURI = String.Empty;

            // This re-checks whichever path was tried last, so the returned URI is empty when even
            // English is missing.
            if (File.Exists(helpFullPath))
            {
                // Local machine help file URI.
                fullHelpURI = new Uri(helpFullPath).AbsoluteUri;
            }
            else
            {
                log.Error("Help system for {0} does not exist. Unable to switch to Parent or English!!!",
                    m_language_Region);
            }

            return fullHelpURI;
        }

        #endregion

        #region Private Events

        private void buttonBack_Click(object sender, EventArgs e)
        {
            webBrowserHelp.GoBack();
        }

        private void buttonFwd_Click(object sender, EventArgs e)
        {
            webBrowserHelp.GoForward();
        }

        private void buttonKbd_Click(object sender, EventArgs e)
        {
            // The hidden state restores the designer's LightSlateGray overlay and 52x52 image; the
            // shown state uses Orchid and 42x42.
            if (panelKeyboard.Visible)
            {
                panelKeyboard.Hide();
                buttonKbd.BackColorOverlay = Color.LightSlateGray;
                buttonKbd.ImageSize = new Size(52, 52);
            }
            else
            {               
                panelKeyboard.Show();
                buttonKbd.BackColorOverlay = Color.Orchid;
                buttonKbd.ImageSize = new Size(42, 42);
                SetInputLanguageAndIME();
            }
            
        }
        #endregion

        private void webBrowserHelp_GotFocus(object sender, EventArgs e)
        {
            // Set the input language of the application to the correct locale.
            SetInputLanguageAndIME();
        }

        /// <summary>
        /// Sets the input language and the IME mode for the help browser based on the 
        /// Current UI Culture.
        /// </summary>
        private void SetInputLanguageAndIME()
        {
            // Set the input language.
            InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(Thread.CurrentThread.CurrentUICulture);

            // Only zh-CN turns the IME on; every other UI culture disables it. The help language
            // above comes from CurrentCulture instead, and the two can differ.
            if (string.Equals(System.Threading.Thread.CurrentThread.CurrentUICulture.Name, "zh-CN"))
            {
                this.webBrowserHelp.ImeMode = System.Windows.Forms.ImeMode.On;
            }
            else
            {
                this.webBrowserHelp.ImeMode = System.Windows.Forms.ImeMode.Disable;
            }
        }
    }
}
