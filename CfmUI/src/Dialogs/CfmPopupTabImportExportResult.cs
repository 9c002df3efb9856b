/*
 * Shows the outcome of an import or export job in a wizard step. When the wizard selects the step,
 * the results object it hands on sets the header and fills a three-column list with one row per
 * study. The step's button closes the wizard with OK instead of cancelling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Data;
using CfmUI.Containers;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Last step of the import and export wizards: the outcome of the whole job as the header,
    /// and for each study its name, result and message.
    /// </summary>
    public class CfmPopupTabImportExportResult : CfmPopupTab
    {
        private ListView resultList;

        public CfmPopupTabImportExportResult()
        {
            InitializeComponent();
        }

        public override void OnWizardTabSelected(object parameters)
        {
            base.OnWizardTabSelected(parameters);

            CfmExportImportResults results = parameters as CfmExportImportResults;
            // Clearing before the null checks means a visit with no results shows an empty list
            // rather than earlier rows.
            resultList.Items.Clear();
            if (results == null)
                return;

            Header = results.ResultHeader;
            if (results.Studies == null)
                return;

            foreach (CfmStudyInfo study in results.Studies)
            {
                // Studies without a last name are listed by their Guid; otherwise by last name, a
                // space, then first name.
                string name = string.IsNullOrEmpty(study.LastName) ? study.Guid.ToString() : study.LastName + " " + study.FirstName;
                // When Tag holds no CfmStudyOperationResult, the row shows NotPerformed and an
                // empty message.
                CfmStudyOperationResult result = study.Tag as CfmStudyOperationResult;
                ListViewItem item = new ListViewItem(name);
                item.SubItems.Add((result != null ? result.ResultTag : ECfmStudyOperationResultTag.NotPerformed).ToString());
                item.SubItems.Add(result != null ? result.Message : string.Empty);
                resultList.Items.Add(item);
            }
        }

        /// <summary>
        /// The job is over, so the button closes the wizard with OK.
        /// </summary>
        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            FireOkClick(this);
        }

        /// <summary>
        /// Runs after the base constructor has built the panels and button, so the list is added to
        /// the inherited contentPanel and the button's base caption of Cancel is replaced with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.resultList = new ListView();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // resultList
            //
            this.resultList.Columns.Add("Study", 250);
            this.resultList.Columns.Add("Result", 66);
            this.resultList.Columns.Add("Message", 455);
            this.resultList.Dock = DockStyle.Fill;
            this.resultList.FullRowSelect = true;
            this.resultList.Name = "resultList";
            this.resultList.View = View.Details;
            //
            // contentPanel
            //
            this.contentPanel.Controls.Add(this.resultList);
            //
            // okOrCancelButton
            //
            this.okOrCancelButton.Text = Properties.Resources.MessageBoxButtonTextOK;
            //
            // CfmPopupTabImportExportResult
            //
            this.Name = "CfmPopupTabImportExportResult";
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
