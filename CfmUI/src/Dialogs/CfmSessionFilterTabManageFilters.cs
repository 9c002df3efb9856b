/*
 * Lists the saved session filter templates and lets the user open one in the setup-filter tab or
 * delete it. Each time the tab is selected, the list is rebuilt from the shared settings.
 * Selecting an item enables the apply and delete buttons. Apply and the ok/cancel button both move
 * to the setup tab: apply passes the chosen template, and ok/cancel passes null.
 */
using System;
using System.Windows.Forms;

namespace CfmUI.Dialogs
{
  public partial class CfmSessionFilterTabManageFilters : CfmUI.Dialogs.CfmSessionFilterTab
  {
    public CfmSessionFilterTabManageFilters()
    {
      InitializeComponent();
    }

    public override void OnWizardTabSelected(object parameters)
    {
      base.OnWizardTabSelected(parameters);
      // The list is rebuilt on every selection, so it shows the templates saved at that moment.
      PopulateFilterList();
    }

    private void PopulateFilterList()
    {
      listBoxFilters.Items.Clear();

      DataModel.CfmSessionFilter[] filters = DataModel.CfmSessionFilterSettings.Default.GetFilterTemplateList();
      if (filters == null || filters.Length == 0) {
        return;
      }

      foreach (DataModel.CfmSessionFilter filterTemplate in filters) {
        listBoxFilters.Items.Add(filterTemplate);
      }

      // Starts with nothing selected, so the user must pick a template first.
      listBoxFilters.SelectedItem = null;
    }

    private void listBoxFilters_SelectedIndexChanged(object sender, EventArgs e)
    {
      buttonApplyFilter.Enabled = listBoxFilters.SelectedItem != null;
      buttonDeleteFilter.Enabled = listBoxFilters.SelectedItem != null;
    }

    private void buttonLoadTemplate_Click(object sender, EventArgs e)
    {
      DataModel.CfmSessionFilter filterTemplate = listBoxFilters.SelectedItem as DataModel.CfmSessionFilter;
      if (filterTemplate != null) {
        // The selected template goes to the setup tab as its parameter.
        FireNextTabSelected(typeof(CfmUI.Dialogs.CfmSessionFilterTabSetupFilter).Name, this, filterTemplate);
      }
    }

    private void buttonDeleteTemplate_Click(object sender, EventArgs e)
    {
      DataModel.CfmSessionFilter filterTemplate = listBoxFilters.SelectedItem as DataModel.CfmSessionFilter;
      if (filterTemplate != null) {
        CfmUI.DataModel.CfmSessionFilterSettings.Default.Remove(filterTemplate);
        // Saving right after the removal persists the deletion before the list is rebuilt from the
        // same settings.
        CfmUI.DataModel.CfmSessionFilterSettings.Default.Save();
        PopulateFilterList();
      }
    }

    protected override void OkOrCancelButton_Click(object sender, EventArgs e)
    {
      // Null means the setup tab receives no template.
      FireNextTabSelected(typeof(CfmUI.Dialogs.CfmSessionFilterTabSetupFilter).Name, this, null);
    }

  }
}
