/*
 * Builds its buttons once, in the constructor, from the languages found at that moment, with each
 * button's Tag holding its CultureInfo. The selectedLanguage field is shared by the
 * SelectedLanguage setter, button clicks and UpdateSelection, and UpdateSelection bolds the
 * matching button. Only a click raises SelectedLanguageChanged; setting the property does not.
 * OnLayout places the buttons in a grid of ColumnPerRow columns, filled row by row in the order
 * the languages were found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CfmUI.CustomControls;

namespace CfmUI.Containers
{
    /// <summary>
    /// One button per user interface language, laid out <see cref="ColumnPerRow"/> to a row:
    /// English and every culture the program has translated resources for (a culture folder
    /// beside the program holding CfmUI.resources.dll). The pressed language becomes
    /// <see cref="SelectedLanguage"/>, given by its culture name.
    /// </summary>
    public class CfmLanguagePicker : Control
    {
        private readonly List<CfmLanguagePickerButton> buttons = new List<CfmLanguagePickerButton>();
        /// <summary>
        /// "en" matches the English button, which AvailableLanguages always puts first, so English
        /// starts bold.
        /// </summary>
        private string selectedLanguage = "en";
        private Color buttonForeColor = Color.White;
        private Padding buttonMargin = new Padding(8);
        private int columnPerRow = 4;

        public event EventHandler<LanguagePickerEventArgs> SelectedLanguageChanged;

        public CfmLanguagePicker()
        {
            // The language page lays the picker over its background with a transparent back colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Languages are read only here, so a culture folder added later gets no button until a
            // new picker is created.
            foreach (CultureInfo culture in AvailableLanguages())
            {
                CfmLanguagePickerButton button = new CfmLanguagePickerButton();
                button.Tag = culture;
                // NativeName shows each language in its own name and script.
                button.Text = culture.NativeName;
                button.ForeColor = buttonForeColor;
                button.Click += new EventHandler(languageButton_Click);
                buttons.Add(button);
                Controls.Add(button);
            }
            UpdateSelection();
        }

        /// <summary>
        /// Culture name of the chosen language ("en", "de", ...); its English name is taken too.
        /// </summary>
        public string SelectedLanguage
        {
            get { return selectedLanguage; }
            set
            {
                // The value may be a culture name or an English name, in any case. Example:
                // "GERMAN" or "De" matches a "de" button if one exists and stores "de". A value
                // such as "xx" matches nothing and is stored as given, so no button is bold.
                CultureInfo culture = FindLanguage(value);
                selectedLanguage = culture != null ? culture.Name : value;
                UpdateSelection();
            }
        }

        public Color ButtonForeColor
        {
            get { return buttonForeColor; }
            set
            {
                buttonForeColor = value;
                // UpdateSelection also reapplies the colour to every button.
                UpdateSelection();
            }
        }

        public Padding ButtonMargin
        {
            get { return buttonMargin; }
            set
            {
                buttonMargin = value;
                PerformLayout();
            }
        }

        public int ColumnPerRow
        {
            get { return columnPerRow; }
            set
            {
                // Clamped to at least 1 so that OnLayout never divides by zero.
                columnPerRow = Math.Max(1, value);
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (buttons.Count == 0)
                return;

            // Ceiling division. Example: 6 buttons at 4 per row gives (6 + 3) / 4 = 2 rows.
            int rows = (buttons.Count + columnPerRow - 1) / columnPerRow;
            int cellWidth = ClientSize.Width / columnPerRow;
            // Capped at 80 px, so any spare height stays empty below the rows. Example: a 400x300
            // client with 2 rows gives cells of 100x80. Button 5 sits in column 1, row 1, at (108,
            // 88) and measures 84x64 with the default 8 px margin.
            int cellHeight = Math.Min(ClientSize.Height / rows, 80);
            for (int i = 0; i < buttons.Count; i++)
            {
                int column = i % columnPerRow;
                int row = i / columnPerRow;
                // Math.Max(1, ...) keeps the size positive when the margins are wider than a cell.
                buttons[i].Bounds = new Rectangle(
                    column * cellWidth + buttonMargin.Left,
                    row * cellHeight + buttonMargin.Top,
                    Math.Max(1, cellWidth - buttonMargin.Horizontal),
                    Math.Max(1, cellHeight - buttonMargin.Vertical));
            }
        }

        private void languageButton_Click(object sender, EventArgs e)
        {
            // The cast holds because the constructor sets every button's Tag to its CultureInfo.
            CultureInfo culture = (CultureInfo)((Control)sender).Tag;
            selectedLanguage = culture.Name;
            UpdateSelection();
            // Raised after the field and the bold state are updated, and also when the already
            // selected language is clicked again.
            if (SelectedLanguageChanged != null)
                SelectedLanguageChanged(this, new LanguagePickerEventArgs(culture.Name));
        }

        /// <summary>
        /// The chosen language's button is written in bold.
        /// </summary>
        private void UpdateSelection()
        {
            foreach (CfmLanguagePickerButton button in buttons)
            {
                bool selected = ((CultureInfo)button.Tag).Name == selectedLanguage;
                button.ForeColor = buttonForeColor;
                // A new Font is built from the control's Font on each call; only the style differs
                // between the selected button and the others.
                button.Font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        private CultureInfo FindLanguage(string name)
        {
            foreach (CfmLanguagePickerButton button in buttons)
            {
                CultureInfo culture = (CultureInfo)button.Tag;
                if (string.Equals(culture.Name, name, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(culture.EnglishName, name, StringComparison.OrdinalIgnoreCase))
                    return culture;
            }
            return null;
        }

        private static List<CultureInfo> AvailableLanguages()
        {
            // English is always present and first, whether or not an "en" folder exists.
            List<CultureInfo> languages = new List<CultureInfo> { CultureInfo.GetCultureInfo("en") };
            string programFolder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string folder in Directory.GetDirectories(programFolder))
            {
                // A folder counts only if it holds the translated resource assembly.
                if (!File.Exists(Path.Combine(folder, "CfmUI.resources.dll")))
                    continue;
                try
                {
                    // A folder whose name is not a culture name throws CultureNotFoundException,
                    // which skips it. An "en" folder is skipped so that English is not listed
                    // twice.
                    CultureInfo culture = CultureInfo.GetCultureInfo(Path.GetFileName(folder));
                    if (culture.Name != "en")
                        languages.Add(culture);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            return languages;
        }

        /// <summary>
        /// Carries the culture name of the clicked language.
        /// </summary>
        public class LanguagePickerEventArgs : EventArgs
        {
            public string Name { get; private set; }

            public LanguagePickerEventArgs(string name)
            {
                Name = name;
            }
        }
    }
}
