/*
 * Lets the user name a session filter handed over by the setup-filter tab and save it as a
 * template. OnWizardTabSelected stores the filter and fills the name box with the filter's name if
 * it has one. Save is enabled only while a filter is present and the name is not empty. Saving
 * renames the filter, marks it as a clean template, adds it to the default filter settings,
 * persists them and returns to the setup tab with the filter. The OK/Cancel button returns to the
 * setup tab with null instead. Clicking the name box shows the on-screen keyboard page only when
 * the touch-screen setting is on.
 */
using System;
using System.Windows.Forms;
using CfmUI.CustomControls;
using CfmUI.DataModel;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;

namespace CfmUI.Dialogs
{
    public partial class CfmSessionFilterTabSaveFilter : CfmSessionFilterTab
    {
        private CfmSessionFilter filterTemplateFromSetupTab;
        private bool touchScreenKeyboard = true;

        #region Constructor

        public CfmSessionFilterTabSaveFilter()
        {
            InitializeComponent();
            // Read once at construction, so changing the setting later has no effect on a tab that
            // already exists.
            touchScreenKeyboard = SharedSettings.CommonGlobalSettings.TouchScreenKeyboard;
        }

        /// <summary>
        /// The parameter must be a CfmSessionFilter or null; any other type makes the cast throw.
        /// </summary>
        public override void OnWizardTabSelected(object parameters)
        {
            base.OnWizardTabSelected(parameters);

            // get the passed object from SetupFilter tab as the template
            filterTemplateFromSetupTab = (CfmSessionFilter)parameters;

            // When the filter has no name, whatever text is already in the box is kept.
            if (filterTemplateFromSetupTab != null && !string.IsNullOrEmpty(filterTemplateFromSetupTab.Name))
            {
                textBoxFilterName.Text = filterTemplateFromSetupTab.Name;
            }
        }

        #endregion Constructor

        #region EventHandlers

        private void textBox_Click(object sender, EventArgs e)
        {
            if (touchScreenKeyboard)
            {
                multiPaneControl.SelectedPage = multiPanePageKeyboard;
            }
            else
            {
                multiPaneControl.SelectedPage = multiPanePageEmpty;
            }
        }

        private void textBoxFilterName_TextChanged(object sender, EventArgs e)
        {
            buttonSave.Enabled = filterTemplateFromSetupTab != null &&
                                 !string.IsNullOrEmpty(textBoxFilterName.Text);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Repeats the enabling rule, so the save cannot run without a filter and a name.
            if (filterTemplateFromSetupTab == null || string.IsNullOrEmpty(textBoxFilterName.Text)) return;

            filterTemplateFromSetupTab.Name = textBoxFilterName.Text;
            filterTemplateFromSetupTab.IsTemplate = true;
            filterTemplateFromSetupTab.IsDirty = false;
            // The filter is persisted immediately, before moving to the next tab.
            CfmSessionFilterSettings.Default.Add(filterTemplateFromSetupTab);
            CfmSessionFilterSettings.Default.Save();

            FireNextTabSelected(typeof(CfmSessionFilterTabSetupFilter).Name, this, filterTemplateFromSetupTab);
        }

        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            FireNextTabSelected(typeof(CfmSessionFilterTabSetupFilter).Name, this, null);
        }

        #endregion EventHandlers
    }
}
