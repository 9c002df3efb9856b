/*
 * Implements the tools form's marker-button editing, study management on the Files and Archiving
 * pages, import/export and session-filter wizards, button-state refreshes and form teardown.
 * Marker buttons in tablelayoutStandardMarkers each carry a 1-based slot number in Tag. ButtonText
 * holds the value being edited and ButtonTextEx the committed value; Load, Accept, Cancel and Save
 * move text between the two and MarkersSettingsHelper. Study actions pass the Guid of the
 * CfmStudyInfo stored in each selected ListViewItem's Tag to currentLocationConnection, cast to
 * ICfmLocationFunctionality. Filter buttons act on whichever list matches the selected top-level
 * page and sub-page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CfmShared;
using SharedSettings = CfmShared.SharedSettings;
using CfmShared.Data;
using CfmUI.Containers;
using CfmUI.Properties;
using CfmClient;
using CfmShared.Exceptions;
using CfmUI.StateMachine;
using CfmArchiver;
using System.Drawing;
using RENTAVIA.WinForms.VistaButton;
using System.IO.Ports;
using NLog;

namespace CfmUI.Dialogs
{
	public partial class CfmDetailsFormTools : CfmDetailsFormConnected
	{
        /// <summary>
        /// Removes this form's handlers from the location connection and, if it exists, from the
        /// archivist singleton. Then copies each of the four study lists' info-panel height, sort
        /// order and sorted column into the shared user settings. Removal with a freshly built
        /// delegate works because delegate equality compares target and method.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            ((ICfmLocationFunctionality)currentLocationConnection).LocationInfoChanged -= new EventHandler<CfmEventArgsLocationInfo>(currentLocationConnection_LocationInfoChanged);
            // The archivist singleton can be null, so its handlers are only removed when an
            // instance exists.
            if (CfmArchivist.Instance != null)
            {
                CfmArchivist.Instance.DestinationLocationInfoChanged -= new EventHandler<CfmEventArgsLocationInfo>(this.Instance_DestinationLocationInfoChanged);
                CfmArchivist.Instance.DestinationLocationStudiesListChanged -= new EventHandler<CfmEventArgsStudiesList>(this.Instance_DestinationLocationStudiesListChanged);
                CfmArchivist.Instance.ProgressChanged -= new EventHandler<CfmEventArgsArchivistProgress>(this.Instance_ProgressChanged);
            }

            // Layout values are read from the live controls here, before the base close runs.
            SharedSettings.CommonUserSettings.ActiveStudiesPanelHeight = listOfStudiesActive.InfoPanelHeight;
            SharedSettings.CommonUserSettings.TrashStudiesPanelHeight = listOfStudiesTrash.InfoPanelHeight;
            SharedSettings.CommonUserSettings.ArchiveStudiesPanelHeight = archiveContent.InfoPanelHeight;
            SharedSettings.CommonUserSettings.ArchiveQueuePanelHeight = archivistQueue.InfoPanelHeight;

            SharedSettings.CommonUserSettings.ActiveStudiesSortOrder = listOfStudiesActive.Sorting;
            SharedSettings.CommonUserSettings.ActiveStudiesSortColumn = listOfStudiesActive.SortedColumn;
            SharedSettings.CommonUserSettings.TrashStudiesSortOrder = listOfStudiesTrash.Sorting;
            SharedSettings.CommonUserSettings.TrashStudiesSortColumn = listOfStudiesTrash.SortedColumn;
            SharedSettings.CommonUserSettings.ArchiveStudiesSortOrder = archiveContent.Sorting;
            SharedSettings.CommonUserSettings.ArchiveStudiesSortColumn = archiveContent.SortedColumn;
            SharedSettings.CommonUserSettings.ArchiveQueueSortOrder = archivistQueue.Sorting;
            SharedSettings.CommonUserSettings.ArchiveQueueSortColumn = archivistQueue.SortedColumn;

            // The base close runs last, so every setting above is captured first.
            base.OnClosed(e);
        }

		private void CfmDetailsFormTools_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		#region " CONFIGURATION MANAGEMENT "

		/// <summary>
		/// Builds a string array with one slot per marker button, placing each button's text at Tag
		/// - 1, and hands it to GetConfiguration. When that returns true, the array's contents are
		/// written back to both ButtonText and ButtonTextEx. The loaded values thus become
		/// committed and no edit is pending. Example: buttons tagged "1", "2" and "3" fill slots 0,
		/// 1 and 2 of a length-3 array.
		/// </summary>
		private void LoadConfiguration()
		{
            int count = 0;
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					count++;
				}
			}
			// The array size equals the number of buttons, so tags must run 1..count. A
			// non-numeric Tag makes int.Parse throw, and a tag above count throws
			// IndexOutOfRangeException.
			string[] markers = new string[count];
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					int index = int.Parse(emb.Tag.ToString()) - 1;
					markers[index] = emb.ButtonText;
				}
			}
			MarkersSettingsHelper helper = new MarkersSettingsHelper();
			// On false the buttons keep their current texts; on true the array's possibly replaced
			// contents are applied.
			if (helper.GetConfiguration(markers))
			{
				foreach (Control control in tablelayoutStandardMarkers.Controls)
				{
					if (control is EditVistaButton)
					{
						EditVistaButton emb = (EditVistaButton)control;
						int index = int.Parse(emb.Tag.ToString()) - 1;
						emb.ButtonText = markers[index];
						emb.ButtonTextEx = markers[index];
					}
				}
			}
		}

		/// <summary>
		/// Same array round-trip as LoadConfiguration, but only ButtonText receives the defaults
		/// and ButtonTextEx keeps the committed value. Any default that differs therefore shows as
		/// a pending edit. Accept then saves it and Cancel restores the previous text.
		/// </summary>
		private void LoadFactoryDefaults()
		{
            int count = 0;
            foreach (Control control in tablelayoutStandardMarkers.Controls)
            {
                if (control is EditVistaButton)
                {
                    EditVistaButton emb = (EditVistaButton)control;
                    count++;
                }
            }
            string[] markers = new string[count];
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					int index = int.Parse(emb.Tag.ToString()) - 1;
					markers[index] = emb.ButtonText;
				}
			}
			MarkersSettingsHelper helper = new MarkersSettingsHelper();
			if (helper.GetFactoryDefaults(markers))
			{
				foreach (Control control in tablelayoutStandardMarkers.Controls)
				{
					if (control is EditVistaButton)
					{
						EditVistaButton emb = (EditVistaButton)control;
						int index = int.Parse(emb.Tag.ToString()) - 1;
						emb.ButtonText = markers[index];
					}
				}
			}
		}

		/// <summary>
		/// Collects ButtonTextEx, the committed text, rather than ButtonText. It must therefore run
		/// after AcceptConfiguration, as buttonAccept_Click does, or uncommitted edits are not
		/// passed to SetConfiguration.
		/// </summary>
		private void SaveConfiguration()
		{
            int count = 0;
            foreach (Control control in tablelayoutStandardMarkers.Controls)
            {
                if (control is EditVistaButton)
                {
                    EditVistaButton emb = (EditVistaButton)control;
                    count++;
                }
            }
            string[] markers = new string[count];
            MarkersSettingsHelper helper = new MarkersSettingsHelper();

			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					int index = int.Parse(emb.Tag.ToString()) - 1;
					markers[index] = emb.ButtonTextEx;
				}
			}

			helper.SetConfiguration(markers);
		}

		/// <summary>
		/// Commits every marker button's edited text by copying ButtonText into ButtonTextEx. After
		/// this HasConfigurationChanged returns false.
		/// </summary>
		private void AcceptConfiguration()
		{
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					int index = int.Parse(emb.Tag.ToString()) - 1;
					emb.ButtonTextEx = emb.ButtonText;
				}

			}
		}

		/// <summary>
		/// Discards edits by copying the committed ButtonTextEx back into ButtonText on every
		/// marker button.
		/// </summary>
		private void CancelConfiguration()
		{
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					int index = int.Parse(emb.Tag.ToString()) - 1;
					emb.ButtonText = emb.ButtonTextEx;
				}
			}
		}

		/// <summary>
		/// Accept and Cancel are enabled together, only while at least one marker has an
		/// uncommitted edit.
		/// </summary>
		private void UpdateAcceptCancelButtons()
		{
			if (HasConfigurationChanged())
			{
				buttonAccept.Enabled = true;
				buttonCancel.Enabled = true;
			}
			else
			{
				buttonAccept.Enabled = false;
				buttonCancel.Enabled = false;
			}
		}

		/// <summary>
		/// Returns true at the first marker button whose edited and committed texts differ, using
		/// ordinal string comparison. It returns false when none differ or when the panel holds no
		/// marker buttons.
		/// </summary>
		private bool HasConfigurationChanged()
		{
			bool res = false; ;
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					int index = int.Parse(emb.Tag.ToString()) - 1;
					if (emb.ButtonText != emb.ButtonTextEx)
					{
						res = true;
						break;
					}
				}

			}
			return res;
		}

        #endregion


        /// <summary>
        /// Exit button handler; it defers to the virtual ExitApplication.
        /// </summary>
        private void exitToMaintenance_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        /// <summary>
        /// Closes the form before telling the state controller to exit. Closing runs OnClosed, so
        /// handlers are removed and list settings stored before the application exit begins.
        /// </summary>
        protected virtual void ExitApplication()
        {
            this.Close();
            stateController.ExitApplication();
        }



		#region " EVENT HANDLERS "

		/// <summary>
		/// Order matters: AcceptConfiguration must copy edits into ButtonTextEx before
		/// SaveConfiguration reads them. The button refresh then disables Accept and Cancel because
		/// nothing differs any more.
		/// </summary>
		private void buttonAccept_Click(object sender, EventArgs e)
		{
			HideMarkerLabels(this, new EventArgs());
			AcceptConfiguration();
			SaveConfiguration();
			UpdateAcceptCancelButtons();
			ShowKeyboardPanel(false);
		}

		/// <summary>
		/// Reverts all marker edits, then disables Accept and Cancel and hides the keyboard panel.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			HideMarkerLabels(this, new EventArgs());
			CancelConfiguration();
			UpdateAcceptCancelButtons();
			ShowKeyboardPanel(false);
		}

		/// <summary>
		/// Loads defaults as pending edits without hiding the keyboard panel. Accept and Cancel
		/// become enabled only if some default differs from the committed text.
		/// </summary>
		private void buttonDefaults_Click(object sender, EventArgs e)
		{
			HideMarkerLabels(this, new EventArgs());
			LoadFactoryDefaults();
			UpdateAcceptCancelButtons();
		}

		/// <summary>
		/// Turns off the label on every marker button and refreshes Accept and Cancel, so each
		/// caller of this gets a button refresh even before its own.
		/// </summary>
		private void HideMarkerLabels(object sender, EventArgs e)
		{
			foreach (Control control in tablelayoutStandardMarkers.Controls)
			{
				if (control is EditVistaButton)
				{
					EditVistaButton emb = (EditVistaButton)control;
					emb.ShowLabel(false);
				}

			}
			UpdateAcceptCancelButtons();
		}

		/// <summary>
		/// Clicking a marker button opens the on-screen keyboard for editing and refreshes Accept
		/// and Cancel.
		/// </summary>
		private void editbuttonCfmStandardMarker_Click(object sender, EventArgs e)
		{
			ShowKeyboardPanel(true);
			UpdateAcceptCancelButtons();
		}

		#endregion

		#region " EVENT HANDLERS - TAB SWITCHING "

		/// <summary>
		/// After the base handling, reloads location statistics and the study list from the
		/// connection now that a medium is present.
		/// </summary>
		protected override void OnConnectorStateMediumPresent()
		{
			base.OnConnectorStateMediumPresent();

			locationStatistics.LocationInfo = ((ICfmLocationFunctionality)currentLocationConnection).GetLocationInfo();

			CfmStudyInfo[] studies = ((ICfmLocationFunctionality)currentLocationConnection).GetStudies();
			SetStudies(studies);
		}

		/// <summary>
		/// Keeps the statistics panel visible with fresh location info and passes null to
		/// SetStudies instead of a study array.
		/// </summary>
		protected override void OnConnectorStateMediumAbscent(EventHandler studyCloseDelegate)
		{
			base.OnConnectorStateMediumAbscent(studyCloseDelegate);

			locationStatistics.Visible = true;
			locationStatistics.LocationInfo = ((ICfmLocationFunctionality)currentLocationConnection).GetLocationInfo();

			SetStudies(null);
		}

		/// <summary>
		/// The form is hidden while the connection-failed message is shown and made visible again
		/// once the call returns.
		/// </summary>
		protected override void OnConnectorStateDisconnected()
		{
			Visible = false;
			CfmWizard.ShowSimpleMessage("Error", "Connection failed", true, stateController);
			Visible = true;
		}

		#endregion

		#region " EVENT HANDLERS - FILES PAGE SCREEN BUTTON PRESSES "

		/// <summary>
		/// Sends each selected active study to the trash by Guid. A read-only error is reported
		/// once and stops the loop, so studies handled before it stay trashed and later ones are
		/// not attempted. Other exceptions propagate.
		/// </summary>
		private void buttonTrashStudy_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listOfStudiesActive.SelectedItems)
			{
				try
				{
                    ((ICfmLocationFunctionality)currentLocationConnection).SendToTrash(((CfmStudyInfo)item.Tag).Guid);
				}
				catch (CfmExceptionReadonlyAccessError ex)
				{
					ProcessReadonlyAccessError(ex);
					break;
				}
				catch (CfmExceptionReadonlyMedium ex)
				{
					ProcessReadonlyAccessError(ex);
					break;
				}
			}
		}

		/// <summary>
		/// Restores each selected trash study by Guid; read-only errors are handled as in
		/// buttonTrashStudy_Click, stopping at the first one.
		/// </summary>
		private void buttonRestoreStudy_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listOfStudiesTrash.SelectedItems)
			{
				try
				{
                    ((ICfmLocationFunctionality)currentLocationConnection).RestoreFromTrash(((CfmStudyInfo)item.Tag).Guid);
				}
				catch (CfmExceptionReadonlyAccessError ex)
				{
					ProcessReadonlyAccessError(ex);
					break;
				}
				catch (CfmExceptionReadonlyMedium ex)
				{
					ProcessReadonlyAccessError(ex);
					break;
				}
			}
		}

		/// <summary>
		/// After a Yes confirmation, logs a warning for each selected trash study and then deletes
		/// it by Guid. The log entry is written before DeleteFromTrash, so it appears even when the
		/// delete then fails. A read-only error reports once and stops the loop.
		/// CfmExceptionCannotDeleteStudy skips that study and the loop continues with the next.
		/// </summary>
		private void buttonDeleteStudy_Click(object sender, EventArgs e)
		{
			// make sure the user really wants to do this
			CfmMessageBox confirmPop = new CfmMessageBox("  ", Resources.PermanentlyDeleteSessionsText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, this);
            confirmPop.Font = this.Font; // Copy font of this control, so it's the same in DPI-unaware mode
			confirmPop.ShowDialog();
			if (confirmPop.DialogResult == DialogResult.Yes)
			{ 
				foreach (ListViewItem item in listOfStudiesTrash.SelectedItems)
				{
					try
					{

                        CfmStudyInfo nfo = (CfmStudyInfo)item.Tag;

                        // Log that we deleted this instance
                        String recordLength = "???";
                        // Length stays "???" when the recording period is unknown.
                        if (nfo.ApproximateStudyRecordingPeriod != null)
                        {
                            // TotalMinutes is truncated to whole minutes, then split into hours
                            // and remaining minutes. Example: 125.9 minutes gives 125, then 2
                            // hours and 5 minutes, logged as "2H, 5M".
                            int minutes = (int)nfo.ApproximateStudyRecordingPeriod.Value.TotalMinutes;
                            int hour = (minutes / 60);
                            int mins = (minutes - (hour * 60));
                            recordLength = string.Format("{0}H, {1}M", hour, mins);
                        }

                        String patientName;
                        // With both names present the log shows "Last, First"; with one present,
                        // just that one. With both empty it shows "? " followed by the study Guid.
                        if (nfo.LastName != string.Empty || nfo.FirstName != string.Empty)
                        {
                            if (nfo.LastName == string.Empty)
                            {
                                patientName = nfo.FirstName;
                            }
                            else if (nfo.FirstName == string.Empty)
                            {
                                patientName = nfo.LastName;
                            }
                            else
                            {
                                patientName = string.Format("{0}, {1}", nfo.LastName, nfo.FirstName);
                            }
                        }
                        else
                        {
                            patientName = string.Format("? {0}", nfo.Guid.ToString());
                        }

                        log.Warn("!DELETE! (Patient) <<{0}>>, (Session Date) <<{1}>>, (Last Modified) <<{2}>>, (Length) <<{3}>>",
							patientName,
							nfo.CreationDateTimeUtc.ToLocalTime().ToString(),
							nfo.LastModified.ToString(),
							recordLength);

                        ((ICfmLocationFunctionality)currentLocationConnection).DeleteFromTrash(((CfmStudyInfo)item.Tag).Guid);
					}
					catch (CfmExceptionReadonlyAccessError ex)
					{
						ProcessReadonlyAccessError(ex);
						break;
					}
					catch (CfmExceptionReadonlyMedium ex)
					{
						ProcessReadonlyAccessError(ex);
						break;
					}
					catch (CfmExceptionCannotDeleteStudy)
					{
					}
				}
			}
		}

		/// <summary>
		/// Formats the non-fatal communication message around the exception text. The third
		/// argument passed to ShowSimpleMessage is true only when the UI runs in bedside mode.
		/// </summary>
		private void ProcessReadonlyAccessError(CfmException ex)
		{
			string msg = string.Format(Resources.CommunicationExceptionReportingBodyNonFatal, ex.Message);
			CfmWizard.ShowSimpleMessage(Resources.CommunicationExceptionReportingHeader, msg, (stateController.OperationMode == ECfmUIOperationMode.AsBedside), stateController);
		}

		#endregion

		#region " EVENT HANDLERS - ARCHIVING PAGE SCREEN BUTTON PRESSES "

		/// <summary>
		/// Queues each selected active study for archiving by Guid; no exception is caught here.
		/// </summary>
		private void buttonAddToArchivistQueue_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listOfStudiesActive.SelectedItems)
			{
                ((ICfmLocationFunctionality)currentLocationConnection).AddToArchiveQueue(((CfmStudyInfo)item.Tag).Guid);
			}
		}

		/// <summary>
		/// Removes each selected queue entry from the archive queue by Guid; no exception is caught
		/// here.
		/// </summary>
		private void buttonRemoveFromArchivistQueue_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in archivistQueue.SelectedItems)
			{
                ((ICfmLocationFunctionality)currentLocationConnection).RemoveFromArchiveQueue(((CfmStudyInfo)item.Tag).Guid);
			}
		}

		#endregion

		#region " EVENT HANDLERS - COMMON SCREEN BUTTON PRESSES "

		/// <summary>
		/// Keeps the Files and Archiving multi-select checkboxes in the same state, whichever was
		/// clicked. Then applies that state to the active, trash and queue lists; archiveContent's
		/// MultiSelect is not set here.
		/// </summary>
		private void buttonEnableMultipleSelection_Click(object sender, EventArgs e)
		{
			// synchronize checkboxes on "(De)Select Multiple" boxes in both panels
			if (sender == buttonEnableMultipleSelectionArchive)
			{
				buttonEnableMultipleSelectionFiles.Checked = buttonEnableMultipleSelectionArchive.Checked;
			}
			else
			{
				buttonEnableMultipleSelectionArchive.Checked = buttonEnableMultipleSelectionFiles.Checked;
			}
			// enable/disable (multi)selections on both panels based on bool'n'checkbox
			listOfStudiesActive.MultiSelect = listOfStudiesTrash.MultiSelect = archivistQueue.MultiSelect = buttonEnableMultipleSelectionFiles.Checked;
		}

		#endregion

		#region " CODE COPIED/ADAPTED FROM CfmDetailsFormSampling "

		#region " Handle Button State Changed/Changing Events"

		/// <summary>
		/// In every handled state menus 1 to 4 are enabled and btnMenu1 is checked. Exit, Restart
		/// and Shutdown are enabled, and the close-session hint hidden, only in NoStudy and
		/// ExitingApplication. All other listed states disable them and show the hint. Any unlisted
		/// state throws ApplicationException.
		/// </summary>
		protected override void AdjustToCurrentUIState(ECfmUIStateTag currentUIStateTag)
		{
			switch (currentUIStateTag)
			{
				case ECfmUIStateTag.NoStudy:
				case ECfmUIStateTag.ExitingApplication:
					btnMenu1.Enabled = btnMenu2.Enabled =  btnMenu3.Enabled  = true;
					this.labelCloseSessionSuggestion.Visible = false;
					buttonExit.Enabled = buttonRestart.Enabled = buttonShutdown.Enabled = true;
                    btnMenu4.Enabled = true;
					btnMenu1.Checked = true;
					break;

				case ECfmUIStateTag.Loading:
					btnMenu1.Enabled = btnMenu2.Enabled = btnMenu3.Enabled = true;
					this.labelCloseSessionSuggestion.Visible = true;
					buttonExit.Enabled = buttonRestart.Enabled = buttonShutdown.Enabled = false;
                    btnMenu4.Enabled = true;
					btnMenu1.Checked = true;
					break;

				case ECfmUIStateTag.NotSamplingNavigation:
				case ECfmUIStateTag.NotSamplingPlayback:
					btnMenu1.Enabled = btnMenu2.Enabled = btnMenu3.Enabled = true;
					this.labelCloseSessionSuggestion.Visible = true;
					buttonExit.Enabled = buttonRestart.Enabled = buttonShutdown.Enabled = false;
                    btnMenu4.Enabled = true;
					btnMenu1.Checked = true;
					break;

				case ECfmUIStateTag.SamplingWaitingForFirstSlice:
				case ECfmUIStateTag.SamplingLive:
				case ECfmUIStateTag.SamplingNavigation:
				case ECfmUIStateTag.SamplingPlayback:
					btnMenu1.Enabled = btnMenu2.Enabled = btnMenu3.Enabled = true;
					this.labelCloseSessionSuggestion.Visible = true;
					buttonExit.Enabled = buttonRestart.Enabled = buttonShutdown.Enabled = false;
                    btnMenu4.Enabled = true;
					btnMenu1.Checked = true;
					break;

				default:
					throw new ApplicationException("Unexpected UI state passed to AdjustToCurrentUIState in CfmDetailsFormPatient" + currentUIStateTag.ToString());
			}

		}
		#endregion

		#endregion

        #region " Import/Export Studies "

        /// <summary>
        /// Opens a three-step wizard (task, progress, result) for the selected active studies. This
        /// form is hidden and the main frame's curtains lowered while the modal wizard runs with
        /// the main frame's parent form as owner. Because ShowDialog blocks, curtains are raised
        /// and the form shown only after the wizard closes.
        /// </summary>
        private void buttonExportStudies_Click(object sender, EventArgs e)
        {
            List<CfmStudyInfo> selectedStudies = listOfStudiesActive.GetSelectedStudies();

            CfmPopupTabExportTask tabTask = new CfmPopupTabExportTask(currentLocationConnection, selectedStudies);
            CfmWizard wiz = new CfmWizard(new CfmPopupTab[] { tabTask, new CfmPopupTabImportExportProgress(), new CfmPopupTabImportExportResult() });

            this.Hide();

            this.stateController.Data.MainFrameControl.CurtiansDown();
            wiz.ShowDialog(this.stateController.Data.MainFrameControl.ParentForm);
            this.stateController.Data.MainFrameControl.CurtiansUp();

            this.Show();
        }

        /// <summary>
        /// Same wizard flow as export, but the import task needs only the connection and no
        /// selected studies.
        /// </summary>
        private void buttonImportStudies_Click(object sender, EventArgs e)
        {
            CfmPopupTab tabTask = new CfmPopupTabImportTask(currentLocationConnection);
            CfmWizard wiz = new CfmWizard(new CfmPopupTab[] { tabTask, new CfmPopupTabImportExportProgress(), new CfmPopupTabImportExportResult() });

            this.Hide();

            this.stateController.Data.MainFrameControl.CurtiansDown();
            wiz.ShowDialog(this.stateController.Data.MainFrameControl.ParentForm);
            this.stateController.Data.MainFrameControl.CurtiansUp();

            this.Show();
        }

        #endregion

        #region " Session Filter "

        /// <summary>
        /// The Files page passes its own enable checkbox so a confirmed filter setup can tick it.
        /// </summary>
        private void buttonConfigSessionFilterFiles_Click(object sender, EventArgs e)
        {
            buttonConfigSessionFilter_Click(buttonEnableSessionFilterFiles);
        }

        /// <summary>
        /// The Archiving page passes its own enable checkbox for the same purpose.
        /// </summary>
        private void buttonConfigSessionFilterArchiving_Click(object sender, EventArgs e)
        {
            buttonConfigSessionFilter_Click(buttonEnableSessionFilterArchiving);
        }

        /// <summary>
        /// Returns before hiding anything when the current page has no study list. Otherwise it
        /// opens the filter wizard on that list's SessionFilterName. On OK the filter is switched
        /// on in both checkbox and list if it was off, and the list is refiltered with its current
        /// selection. TemplateListModified is called on both outcomes.
        /// </summary>
        private void buttonConfigSessionFilter_Click(CheckBox relatedControl)
        {
            CfmListOfStudiesContainer studiesList = GetStudiesListControl();
            if (studiesList == null)
            {
                return;
            }

            CfmPopupTab tabSetupFilter = new CfmSessionFilterTabSetupFilter(studiesList.SessionFilterName);
            CfmWizard wiz = new CfmWizard(new CfmPopupTab[] { tabSetupFilter, new CfmSessionFilterTabSaveFilter(), new CfmSessionFilterTabManageFilters() });

            this.Hide();

            this.stateController.Data.MainFrameControl.CurtiansDown();

            DialogResult outcome = wiz.ShowDialog(this.stateController.Data.MainFrameControl.ParentForm);
            if (outcome == DialogResult.OK)
            {
                if (!relatedControl.Checked)
                {
                    relatedControl.Checked = true;
                    studiesList.SessionFilterEnabled = true;
                }
                studiesList.TemplateListModified();
                studiesList.FilterStudies(studiesList.GetSelectedStudies());
            }
            else
            {
                studiesList.TemplateListModified();
            }

            this.stateController.Data.MainFrameControl.CurtiansUp();
            this.Show();
        }

        /// <summary>
        /// Copies the clicked checkbox state into the current list's filter flag and refilters,
        /// passing the current selection. Non-checkbox senders and pages without a list are
        /// ignored.
        /// </summary>
        private void buttonEnableSessionFilter_Click(object sender, EventArgs e)
        {
            if (!(sender is CheckBox))
            {
                return;
            }

            CfmListOfStudiesContainer studiesList = GetStudiesListControl();
            if (studiesList == null)
            {
                return;
            }

            studiesList.SessionFilterEnabled = ((CheckBox)sender).Checked;
            studiesList.FilterStudies(studiesList.GetSelectedStudies());
        }

        /// <summary>
        /// Mirrors the current list's filter flag onto the matching page's enable checkbox.
        /// </summary>
        private void listOfStudies_ButtonEnableSessionFilterClick(object sender, CfmListOfStudiesContainer.ConfigSessionFilterEventArg e)
        {
            CfmListOfStudiesContainer studiesList = GetStudiesListControl();
            if (studiesList == null)
            {
                return;
            }

            SetButtonEnableSessionFilter(studiesList.SessionFilterEnabled);
        }

        /// <summary>
        /// Only pages 1 (Files) and 4 (Archiving) have a filter checkbox; on any other page nothing
        /// changes.
        /// </summary>
        private void SetButtonEnableSessionFilter(bool filterEnabled)
        {
            if (MultiPaneControlMenu.SelectedPage == panelbtnMenu1)
            {
                buttonEnableSessionFilterFiles.Checked = filterEnabled;
            }
            else if (MultiPaneControlMenu.SelectedPage == panelbtnMenu4)
            {
                buttonEnableSessionFilterArchiving.Checked = filterEnabled;
            }
        }

        /// <summary>
        /// Chooses the list from the top-level page and then its sub-page. Page 1 gives active or
        /// trash, page 4 gives archive content or queue, and any other combination gives null.
        /// </summary>
        private CfmListOfStudiesContainer GetStudiesListControl()
        {
            if (MultiPaneControlMenu.SelectedPage == panelbtnMenu1)
            {
                return GetStudiesListControlFiles();
            }
            else if (MultiPaneControlMenu.SelectedPage == panelbtnMenu4)
            {
                return GetStudiesListControlArchiving();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Files2 maps to the active list and Files3 to the trash list; any other sub-page gives
        /// null.
        /// </summary>
        private CfmListOfStudiesContainer GetStudiesListControlFiles()
        {
            if (multiPaneControlFiles.SelectedPage == panelbtnFiles2)
            {
                return listOfStudiesActive;
            }
            else if (multiPaneControlFiles.SelectedPage == panelbtnFiles3)
            {
                return listOfStudiesTrash;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Archiving2 maps to archive content and Archiving4 to the queue; any other sub-page gives
        /// null.
        /// </summary>
        private CfmListOfStudiesContainer GetStudiesListControlArchiving()
        {
            if (multiPaneControlArchiving.SelectedPage == panelbtnArchiving2)
            {
                return archiveContent;
            }
            else if (multiPaneControlArchiving.SelectedPage == panelbtnArchiving4)
            {
                return archivistQueue;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Multi-select and both filter buttons are visible only when the shown Files list has
        /// items, and the filter checkbox follows that list's flag. History is visible only on the
        /// active sub-page with items, and enabled only with a selection. Bottom buttons of both
        /// sub-pages are refreshed whichever one is shown.
        /// </summary>
        private void UpdateButtonStateFilesPage()
		{
            CfmListOfStudiesContainer studiesList = GetStudiesListControlFiles();

			bool hasStudies = (studiesList != null) && (studiesList.ItemCount > 0);

			buttonEnableMultipleSelectionFiles.Visible = hasStudies;

			buttonEnableSessionFilterFiles.Visible = hasStudies;
			buttonConfigSessionFilterFiles.Visible = hasStudies;

            if (studiesList != null)
            {
                buttonEnableSessionFilterFiles.Checked = studiesList.SessionFilterEnabled;
            }

			buttonStudyHistory.Visible = ((multiPaneControlFiles.SelectedPage == panelbtnFiles2) && (listOfStudiesActive.Items.Count > 0));
			buttonStudyHistory.Enabled = (listOfStudiesActive.SelectedItems.Count > 0);

			UpdateFileActivePageBottomButtons();
			UpdateFileTrashPageBottomButtons();
		}

		/// <summary>
		/// Trash, archive-queue and export each need at least one selected active study.
		/// </summary>
		protected virtual void UpdateFileActivePageBottomButtons()
		{
			bool hasSelectedStudies = (listOfStudiesActive.SelectedItems.Count > 0);
			buttonTrashStudy.Enabled = hasSelectedStudies;
			buttonAddToArchivistQueue.Enabled = hasSelectedStudies;

            buttonExportStudies.Enabled = hasSelectedStudies;
		}

		/// <summary>
		/// Restore and permanent delete each need at least one selected trash study.
		/// </summary>
		private void UpdateFileTrashPageBottomButtons()
		{
			bool hasSelectedStudies = (listOfStudiesTrash.SelectedItems.Count > 0);
			buttonRestoreStudy.Enabled = hasSelectedStudies;
			buttonDeleteStudy.Enabled = hasSelectedStudies;
		}

		/// <summary>
		/// Same visibility and checkbox rules as the Files page, applied to the shown Archiving
		/// list; only the queue's bottom button is refreshed.
		/// </summary>
		private void UpdateButtonStateArchivingPage()
		{
            CfmListOfStudiesContainer studiesList = GetStudiesListControlArchiving();

            bool hasStudies = (studiesList != null) && (studiesList.ItemCount > 0);

			buttonEnableMultipleSelectionArchive.Visible = hasStudies;
            
            buttonEnableSessionFilterArchiving.Visible = hasStudies;
            buttonConfigSessionFilterArchiving.Visible = hasStudies;

            if (studiesList != null)
            {
                buttonEnableSessionFilterArchiving.Checked = studiesList.SessionFilterEnabled;
            }

			UpdateArchiveQueuePageBottomButtons();
		}

		/// <summary>
		/// Removing from the queue needs at least one selected queue entry.
		/// </summary>
		private void UpdateArchiveQueuePageBottomButtons()
		{
			bool hasSelectedStudies = (archivistQueue.SelectedItems.Count > 0);
			buttonRemoveFromArchivistQueue.Enabled = hasSelectedStudies;
		}

        /// <summary>
        /// Gives each list its own filter name; buttonConfigSessionFilter_Click passes this name to
        /// the filter setup wizard.
        /// </summary>
        private void SetupStudiesListControls()
		{
            listOfStudiesActive.SessionFilterName = @"SessionFilter_ToolsFilesActive";
            listOfStudiesTrash.SessionFilterName = @"SessionFilter_ToolsFilesTrash";
            archiveContent.SessionFilterName = @"SessionFilter_ToolsArchivingContent";
            archivistQueue.SessionFilterName = @"SessionFilter_ToolsArchivingQueue";
        }

		/// <summary>
		/// Hides the brightness slider and its group whenever called.
		/// </summary>
		private void ShowHideBrightnessControl()
		{
			sliderBrightness.Visible = false;
			groupBrightness.Visible = false;
		}

		/// <summary>
		/// Hides the volume slider, its group and the mute button whenever called.
		/// </summary>
		private void ShowHideVolumeControl()
		{
			sliderVolume.Visible = false;
			groupVolume.Visible = false;
			buttonMute.Visible = false;
		}

		/// <summary>
		/// Reads mute state for the device in mmID_obm and, if that yields null, falls back to
		/// mmID_system. Whichever ID was last used is also used for the volume query. A null result
		/// leaves the mute image or slider unchanged. The volume is truncated to an int, so 42.7
		/// sets the slider to 42.
		/// </summary>
		private void RefreshVolumeControls()
		{
			string szMmDeviceID = mmID_obm;

			bool? bMuted = RENTAVIA.Utilities.Miscellaneous.WMI.GetApplicationMute(szMmDeviceID);
			if (bMuted == null)
			{
				szMmDeviceID = mmID_system;
				bMuted = RENTAVIA.Utilities.Miscellaneous.WMI.GetApplicationMute(szMmDeviceID);
			}
			if (bMuted != null)
			{
				RefreshMuteImage((bool)bMuted == true);
			}
			float? flVol = RENTAVIA.Utilities.Miscellaneous.WMI.GetApplicationVolume(szMmDeviceID);
			if (flVol != null)
			{
				sliderVolume.Value = (int)((float)flVol);
			}
		}

		/// <summary>
		/// Shows the sound-off image when muted and the sound-on image otherwise.
		/// </summary>
		private void RefreshMuteImage(bool bMuted)
		{
			buttonMute.Image = bMuted ? CfmUI.Properties.Resources.soundoff : CfmUI.Properties.Resources.soundon;
		}
	}
}
