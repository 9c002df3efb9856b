/*
 * Presents a popup tab for exporting studies from the default location to another chosen location.
 * On load it shows the given studies, selects them all and computes the space they need. The
 * continue button is enabled only when that space is strictly below the target's free space, at
 * least one study is selected and the target medium is not read-only. Continue hands the source,
 * target, selected studies, format index and de-identify flag to the progress tab. The de-identify
 * choice is restored from user settings on load and saved when the window handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CfmClient;
using CfmShared.Data;

namespace CfmUI.Dialogs
{
    public partial class CfmPopupTabExportTask : CfmPopupTabImportExport
    {
        public CfmPopupTabExportTask()
        {
            InitializeComponent();
        }

        public CfmPopupTabExportTask(ICfmLocationConnector source, List<CfmStudyInfo> studiesToExport)
            : base(source)
        {
            InitializeComponent();
            this.studiesToExport = studiesToExport;
            // Saving on handle destruction stores the de-identify choice however the tab closes.
            HandleDestroyed += Tab_HandleDestroyed;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            listOfStudies.SetStudies(studiesToExport.ToArray(), null);

            // Index 0 picks the first of the two format items loaded from resources.
            exportFormat.SelectedIndex = 0;

            // Every study is flagged selected before the space calculation, so SpaceRequired
            // covers the whole list.
            listOfStudies.SetSelectedFlag(true);
            SpaceRequired = listOfStudies.CalculateSpaceOfSelectedStudies();

            AdjustContinueState();

            // This overrides the designer's checked default with the stored user setting.
            deidentify.Checked = Properties.Settings.Default.ExportTask_Deidentify;
        }

        private void Tab_HandleDestroyed(object sender, EventArgs e)
        {
            SaveUserSettings();
        }

        private void SaveUserSettings()
        {
            var settings = Properties.Settings.Default;
            settings.ExportTask_Deidentify = deidentify.Checked;
            settings.Save();
        }

        protected override void OnAfterSelectedLocationChanged()
        {
            if (locationSelector.SelectedLocation == null)
            {
                // With no target there is no free-space figure, so AdjustContinueState disables
                // continue.
                SpaceAvailable = null;
                AdjustContinueState();
            }
            else
                AdjustToSelectedLocationState(locationSelector.SelectedLocation);
        }

        protected override void AdjustToSelectedLocationState(ICfmLocationConnector selectedLocation)
        {
            // Only a present medium yields a free-space value; the other listed states null it,
            // which disables continue. A state not listed here leaves SpaceAvailable unchanged.
            switch (selectedLocation.StateTag)
            {
                case ECfmLocationConnectorStateTag.ConnectedMediumLoading:
                    SpaceAvailable = null;
                    break;

                case ECfmLocationConnectorStateTag.ConnectedMediumAbsent:
                    SpaceAvailable = null;
                    break;

                case ECfmLocationConnectorStateTag.Disconnected:
                    SpaceAvailable = null;
                    break;

                case ECfmLocationConnectorStateTag.ConnectedMediumPresent:
                    SpaceAvailable = ((ICfmLocationFunctionality)locationSelector.SelectedLocation).GetFreeSpaceBytes();
                    break;
            }

            AdjustContinueState();

            // The read-only check runs after AdjustContinueState, which would otherwise re-enable
            // the button. A failure reading location info is ignored and the computed state
            // stands.
            if (selectedLocation.StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent)
            {
                try
                {
                    var locInfo = ((ICfmLocationFunctionality)selectedLocation).GetLocationInfo();
                    if (locInfo.IsMediumReadonly)
                        continueButton.Enabled = false;
                }
                catch
                {
                }
            }
        }

        protected override void OnDefaultLocationMediumStateChanged(object sender, CfmEventArgsLocationMediumState e)
        {
            if (e.MediumState == ECfmLocationMediumState.MediumAbsent)
            {
                listOfStudies.ClearItems();
            }
            else
            {
                // Studies are reloaded from the default location and the required space recomputed
                // for the updated selection.
                var studies = ((ICfmLocationFunctionality)defaultLocation).GetStudies();
                UpdateTaskStudies(studies);
                SpaceRequired = listOfStudies.CalculateSpaceOfSelectedStudies();
            }
            AdjustContinueState();
        }

        protected override void OnDefaultLocationLocationInfoChanged(object sender, CfmEventArgsLocationInfo e)
        {
            // Location info changes of the default location have no effect on this tab.
            return;
        }

        protected override void OnDefaultLocationStudiesListChanged(object sender, CfmEventArgsStudiesList e)
        {
            UpdateTaskStudies(e.StudiesList);
            SpaceRequired = listOfStudies.CalculateSpaceOfSelectedStudies();
            AdjustContinueState();
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected override void OnContinueButtonClick(object sender, EventArgs e)
        {
            List<CfmStudyInfo> selectedStudies = listOfStudies.GetSelectedStudies();

            // The format is passed as the combo box index, not its displayed text.
            FireNextTabSelected("CfmPopupTabImportExportProgress", this,
                                    new CfmExportImportParameters(defaultLocation,
                                                                    locationSelector.SelectedLocation,
                                                                        selectedStudies,
                                                                            exportFormat.SelectedIndex, deidentify.Checked));
        }

        protected override void OnStudiesListClick(object sender, EventArgs e)
        {
            SpaceRequired = listOfStudies.CalculateSpaceOfSelectedStudies();
            AdjustContinueState();
        }

        protected override void AdjustContinueState()
        {
            // Comparison is strict: required 500 bytes with 500 free disables continue, while 499
            // required enables it if a study is selected. A null on either side also disables it.
            continueButton.Enabled = SpaceRequired.HasValue && SpaceAvailable.HasValue &&
                                        SpaceRequired.Value < SpaceAvailable.Value && listOfStudies.SelectedItems.Count > 0;
        }
    }
}
