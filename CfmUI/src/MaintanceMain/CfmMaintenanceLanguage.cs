/*
 * Shows a language picker on a maintenance page and keeps it in step with the shared UI-language
 * user setting. The constructor loads the stored language into the picker, then listens for picks.
 * When a different language is picked, the setting is written and SelectedLanguageChanged is
 * raised for the hosting screen. The picker's layout comes from designer code and resource files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CfmShared.Environment;
using CfmUI.Containers;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using System.Windows.Forms.VisualStyles;
using NLog;

namespace CfmUI.MaintanceMain
{
    public class CfmMaintenanceLanguage : UserControl
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Raised with empty arguments after a new language has been saved. It carries no language
        /// name, so listeners must read the shared setting.
        /// </summary>
        public event EventHandler SelectedLanguageChanged;
        
        #region Custom Control Definition

        public CfmMaintenanceLanguage()
        {
            InitializeComponent();

            // This replaces the designer default of English, which InitializeComponent sets just
            // before.
            cfmLanguagePicker.SelectedLanguage = SharedSettings.CommonUserSettings.UILanguage;
            // Subscribing only after the stored language is assigned means any change event raised
            // by that assignment is not handled, so opening the page never re-saves the setting or
            // notifies other screens.
            cfmLanguagePicker.SelectedLanguageChanged += new EventHandler<CfmLanguagePicker.LanguagePickerEventArgs>(languagePicker_SelectedLanguageChanged);
        }

        /// <summary>
        /// The body is empty, so selecting this page runs nothing and the context argument is
        /// ignored.
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {

        }

        private void languagePicker_SelectedLanguageChanged(object sender, CfmLanguagePicker.LanguagePickerEventArgs e)
        {
            // Re-picking the current language does nothing. The comparison is case-sensitive.
            if (e.Name != SharedSettings.CommonUserSettings.UILanguage)
            {
                // The setting is saved before the event is raised, so listeners read the new
                // language.
                SharedSettings.CommonUserSettings.UILanguage = e.Name;

                // With no subscribers the event field is null, so this check skips raising it.
                if (SelectedLanguageChanged != null)
                    SelectedLanguageChanged(this, EventArgs.Empty);
            }
        }

        // UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private CfmLanguagePicker cfmLanguagePicker;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceLanguage));
            this.cfmLanguagePicker = new CfmUI.Containers.CfmLanguagePicker();
            this.SuspendLayout();
            // 
            // cfmLanguagePicker
            // 
            resources.ApplyResources(this.cfmLanguagePicker, "cfmLanguagePicker");
            this.cfmLanguagePicker.BackColor = System.Drawing.Color.Transparent;
            this.cfmLanguagePicker.ButtonForeColor = System.Drawing.Color.White;
            this.cfmLanguagePicker.ButtonMargin = new System.Windows.Forms.Padding(14, 8, 14, 8);
            this.cfmLanguagePicker.ColumnPerRow = 4;
            this.cfmLanguagePicker.Name = "cfmLanguagePicker";
            this.cfmLanguagePicker.SelectedLanguage = "English";
            // 
            // CfmMaintenanceLanguage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cfmLanguagePicker);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceLanguage";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
