using System;
using System.Collections.Generic;
using CfmClient;
using CfmShared.Data;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// First step of the import wizard: the studies of the location picked by the user are
    /// listed, and those selected are copied into the default (current) location. Continue is
    /// enabled while the selection fits into the free space of the current location.
    /// </summary>
    public class CfmPopupTabImportTask : CfmPopupTabImportExport
    {
        public CfmPopupTabImportTask()
        {
            this.Name = "CfmPopupTabImportTask";
        }

        public CfmPopupTabImportTask(ICfmLocationConnector destination)
            : base(destination)
        {
            this.Name = "CfmPopupTabImportTask";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
                SpaceAvailable = ((ICfmLocationFunctionality)defaultLocation).GetFreeSpaceBytes();
            AdjustContinueState();
        }

        protected override void OnAfterSelectedLocationChanged()
        {
            if (locationSelector.SelectedLocation == null)
            {
                listOfStudies.ClearItems();
                SpaceRequired = null;
                AdjustContinueState();
            }
            else
                AdjustToSelectedLocationState(locationSelector.SelectedLocation);
        }

        /// <summary>
        /// The studies of the source (its trash left out) are listed only while its medium is present.
        /// </summary>
        protected override void AdjustToSelectedLocationState(ICfmLocationConnector selectedLocation)
        {
            if (selectedLocation.StateTag == ECfmLocationConnectorStateTag.ConnectedMediumPresent)
            {
                CfmStudyInfo[] studies = ((ICfmLocationFunctionality)selectedLocation).GetStudies();
                listOfStudies.SetStudies(studies, s => s.StudyFlags.LifetimeFlag != ECfmStudyFlagLifetime.Trashed);
            }
            else
            {
                listOfStudies.ClearItems();
            }
            SpaceRequired = listOfStudies.CalculateSpaceOfSelectedStudies();
            AdjustContinueState();
        }

        protected override void OnDefaultLocationMediumStateChanged(object sender, CfmEventArgsLocationMediumState e)
        {
            SpaceAvailable = e.MediumState == ECfmLocationMediumState.MediumAbsent ? (long?)null :
                ((ICfmLocationFunctionality)defaultLocation).GetFreeSpaceBytes();
            AdjustContinueState();
        }

        protected override void OnDefaultLocationStudiesListChanged(object sender, CfmEventArgsStudiesList e)
        {
            // Studies coming in use up space of the current location.
            SpaceAvailable = ((ICfmLocationFunctionality)defaultLocation).GetFreeSpaceBytes();
            AdjustContinueState();
        }

        protected override void OnContinueButtonClick(object sender, EventArgs e)
        {
            List<CfmStudyInfo> selectedStudies = listOfStudies.GetSelectedStudies();

            FireNextTabSelected("CfmPopupTabImportExportProgress", this,
                new CfmExportImportParameters(locationSelector.SelectedLocation, defaultLocation,
                    selectedStudies, CfmExportStudyFormats.CfmFormat, false));
        }

        protected override void OnStudiesListClick(object sender, EventArgs e)
        {
            SpaceRequired = listOfStudies.CalculateSpaceOfSelectedStudies();
            AdjustContinueState();
        }

        protected override void AdjustContinueState()
        {
            continueButton.Enabled = SpaceRequired.HasValue && SpaceAvailable.HasValue &&
                SpaceRequired.Value < SpaceAvailable.Value && listOfStudies.SelectedItems.Count > 0;
        }
    }
}
