/*
 * Handles the settings-page events of the details form. These cover NSZ detector sensitivity, the
 * metrics list, drag and drop of display fields, display toggles, the study history wizard, the
 * marker name length and the brightness and volume sliders. Most handlers check stateController
 * for null and then pass the change to it. Sensitivity is held as a pending value,
 * selectedNSZDetectorSensitivity, and is only stored when accepted. The brightness and volume
 * handlers share the insideSliderValueChanged flag and read EnableAdminAccess, which
 * getAdminPermissionAsNecessary sets.
 */
using System;
using System.Windows.Forms;
using NLog;
using System.Resources;
using RENTAVIA.Utilities.Miscellaneous;
using CfmShared;
using CfmUI.Containers;
using CfmClient;

namespace CfmUI.Dialogs
{

	public partial class CfmDetailsFormTools : CfmDetailsFormConnected
	{
		/// <summary>
		/// Selects the radio button for the pending sensitivity and enables accept and cancel only
		/// when it differs from the saved setting. For example, saved 1 and pending 2 selects
		/// radioButton3 and enables both buttons. A value outside 0 to 2 selects no button.
		/// </summary>
		private void SetRecogniZeSensitivity()
		{
			switch (selectedNSZDetectorSensitivity)
			{
				case 0: radioButton1.Select(); break;
				case 1: radioButton2.Select(); break;
				case 2: radioButton3.Select(); break;
			}
			bool EnableControls = (CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity != selectedNSZDetectorSensitivity);
			acceptRecogniZeSettings.Enabled = EnableControls;
			cancelRecogniZeSettings.Enabled = EnableControls;
		}

		private void timerMetricsRefresh_Tick(object sender, EventArgs e)
		{
			RefreshMetrics();
		}

		/// <summary>
		/// Rewrites column 1 of each list item from the metrics object stored in its Tag. Items
		/// whose Tag is neither type keep their text. The timer tick calls this.
		/// </summary>
		private void RefreshMetrics()
		{
			CfmShared.Monitoring.CfmSystemMetricsElement sme;
			CfmShared.Monitoring.CfmPerformanceCounter pc;
			foreach (ListViewItem i in listViewMetrics.Items)
			{
				if (i.Tag is CfmShared.Monitoring.CfmSystemMetricsElement)
				{
					sme = (CfmShared.Monitoring.CfmSystemMetricsElement)i.Tag;
					i.SubItems[1].Text = sme.GetLocalizedValue();
				}
				if (i.Tag is CfmShared.Monitoring.CfmPerformanceCounter)
				{
					pc = (CfmShared.Monitoring.CfmPerformanceCounter)i.Tag;
					i.SubItems[1].Text = pc.GetLocalizedValue();
				}
				
			}
		}

		/// <summary>
		/// Resets both monitoring categories; the list shows the new values on the next refresh.
		/// </summary>
		private void buttonResetMetrice_Click(object sender, EventArgs e)
		{
			CfmShared.Monitoring.CfmPerformanceCategory.ResetCategory();
			CfmShared.Monitoring.CfmSystemMetricsCategory.ResetCategory();
		}

		/// <summary>
		/// Cancels a drag from the full list once the selected list already holds two or more
		/// items.
		/// </summary>
		private void listViewFull_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (listViewSelected.Items.Count >= 2)
			{
				e.Action = DragAction.Cancel;
			}
		}

		/// <summary>
		/// After a drop into either list, the display field settings are rebuilt from the lists and
		/// the controller is told the display changed.
		/// </summary>
		private void listViewFull_DragDrop(object sender, DragEventArgs e)
		{
			SetUserDisplayFieldSettings();
			if (stateController != null)
			{
				stateController.SetSettingsDisplayChange();
			}
		}

		private void listViewSelected_DragDrop(object sender, DragEventArgs e)
		{
			SetUserDisplayFieldSettings();
			if (stateController != null)
			{
				stateController.SetSettingsDisplayChange();
			}
		}

		private void buttonDisplayEnableInsight_CheckedChanged(object sender, EventArgs e)
		{
			if (stateController != null)
			{
				stateController.SetSettingsInsightChange(buttonDisplayEnableInsight.Checked);
			}
		}

		/// <summary>
		/// Acts only when the sender is a CheckBox and a controller exists; it logs the new blinded
		/// aEEG state and forwards it.
		/// </summary>
		private void checkBoxBlindaEEGDisplay_CheckedChanged(object sender, EventArgs e)
		{
			if (stateController != null && sender is CheckBox)
			{
				var currentState = checkBoxBlindaEEGDisplay.Checked;

				if (currentState)
				{
					log.Info("aEEG blinded display mode [ENABLED]");
				}
				else
				{
					log.Info("aEEG blinded display mode [DISABLED]");
				}

				checkBoxBlindaEEGDisplay.Checked = currentState;
				
				stateController.SetSettingsBlindaEEGDisplayChange(currentState);
			}
		}

		private void buttonDisplayPatientIdentity_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RENTAVIA.WinForms.VistaButton.VistaCheckButton)
			{
				RENTAVIA.WinForms.VistaButton.VistaCheckButton cb = (RENTAVIA.WinForms.VistaButton.VistaCheckButton)sender;
				if ((cb != null) && (stateController != null))
				{
					// The shared setting is written before the controller is notified, so the
					// notification sees the new value.
					CfmShared.SharedSettings.CommonUserSettings.PatientIdentity = cb.Checked;
					stateController.SetSettingsPatientIdentityChange();
				}
			}
		}

		/// <summary>
		/// Loads the defaults, then applies them the same way a drop does.
		/// </summary>
		private void cfmDetailsFormActionButton1_Click(object sender, EventArgs e)
		{
			LoadDefaultDisplaySettings();
			SetUserDisplayFieldSettings();
			if (stateController != null)
			{
				stateController.SetSettingsDisplayChange();
			}
		}

		private void buttonStudyHistory_Click(object sender, EventArgs e)
		{
			// transition to the wizard page.
			CfmPopupTabSessionHistory hpage = new CfmPopupTabSessionHistory(listOfStudiesActive.Items, listOfStudiesActive.SelectedItems);
			CfmWizard wiz = new CfmWizard(new CfmBaseTab[] { hpage });

			// hide any pending detail windows.
			this.Hide();
			// The main frame curtains stay down and this form stays hidden until the wizard
			// closes; both are undone below whatever the result.
			stateController.Data.MainFrameControl.CurtiansDown();

			// turn on multiple selection
			bool oldEnableMultipleSelectionState = buttonEnableMultipleSelectionFiles.Checked;
			// Turns multiple selection on and runs its click handler so the file list reacts to
			// the new state.
			buttonEnableMultipleSelectionFiles.Checked = true;
			buttonEnableMultipleSelection_Click(this, System.EventArgs.Empty);


			// show the wizard
			DialogResult result = wiz.ShowDialog(stateController.Data.MainFrameControl.ParentForm);
			// Only a cancelled wizard restores the earlier multiple-selection state; any other
			// result leaves it on.
			if (result == DialogResult.Cancel)
			{
				// restore selection state.
				buttonEnableMultipleSelectionFiles.Checked = oldEnableMultipleSelectionState;
				buttonEnableMultipleSelection_Click(this, EventArgs.Empty);
			}
			stateController.Data.MainFrameControl.CurtiansUp();
			this.Show();
		}

		private void sliderContrast_ValueChanged(object sender, EventArgs e)
		{
			if (stateController != null)
			{
				stateController.SetSettingsHistogramContrastChange(sliderContrast.Value);
			}
		}

		private void listOfStudiesActive_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The history button is usable only while at least one study is selected.
			if (listOfStudiesActive.SelectedItems.Count > 0)
			{
				buttonStudyHistory.Enabled = true;
			}
			else
			{
				buttonStudyHistory.Enabled = false;
			}
			UpdateFileActivePageBottomButtons();
		}

		private void listOfStudiesTrash_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateFileTrashPageBottomButtons();
		}

		private void archivistQueue_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateArchiveQueuePageBottomButtons();
		}

		private void editbuttonCfmStandardMarker_KeyPress(object sender, KeyPressEventArgs e)
		{
			var eb = sender as RENTAVIA.WinForms.VistaButton.EditVistaButton;
			if (eb == null)
			{
				return;
			}
			// limit cfm std marker length.

			if (eb.EditBoxText.Length >= Properties.Settings.Default.MarkerName_MaximumLength)
			{
				// only accept characters that are not just sending movement type functionality.
				if (!Char.IsControl(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			UpdateAcceptCancelButtons();
		}

		private void RecogniZeSensitivityChanged(object sender, EventArgs e)
		{
			// Maps the checked button's Tag "0", "1" or "2" to the pending sensitivity. Uncheck
			// events and other tags leave it unchanged, and only a real change refreshes the
			// controls.
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked)
			{
				int si = selectedNSZDetectorSensitivity;
				switch (rb.Tag.ToString())
				{
					case "0": si = 0; break;
					case "1": si = 1; break;
					case "2": si = 2; break;
				}
				if (si != selectedNSZDetectorSensitivity)
				{
					selectedNSZDetectorSensitivity = si;
					SetRecogniZeSensitivity();
				}
			}
		}

		private void acceptRecogniZeSettings_Click(object sender, EventArgs e)
		{
			// set active recognizer, configuration and cancel
			bool ClearData = stateController.ApplyRecognizeSettings(selectedNSZDetectorSensitivity);
			SetRecogniZeSensitivity();
			if (ClearData)
			{
				stateController.Data.MainFrameControl.CloseDetailsWindow();
			}
		}

		private void cancelRecogniZeSettings_Click(object sender, EventArgs e)
		{
			// just set back to current with no recalculation.
			selectedNSZDetectorSensitivity = CfmShared.SharedSettings.CommonUserSettings.NSZDetectorSensitivity;
			SetRecogniZeSensitivity();
		}

		private void sliderBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (insideSliderValueChanged)
			{
				return;
			}

			// Admins store the slider value. For others, the flag is raised before the slider is
			// snapped back, so the ValueChanged this triggers returns at once. For example, a
			// non-admin dragging from 50 to 80 sees 50 restored.
			if (EnableAdminAccess)
			{
				CfmShared.SharedSettings.CommonUserSettings.DisplayBrightness = sliderBrightness.Value;
			}
			else
			{
				insideSliderValueChanged = true;
				sliderBrightness.Value = CfmShared.SharedSettings.CommonUserSettings.DisplayBrightness;
			}

			// The saved value is applied in both branches; the byte cast keeps only its low eight
			// bits.
			SetBrightness((byte)CfmShared.SharedSettings.CommonUserSettings.DisplayBrightness);
			
			insideSliderValueChanged = false;
		}


		private static void SetBrightness(byte targetBrightness)
		{
			WMI.SetBrightness(targetBrightness);
		}

		private void buttonMute_Click(object sender, EventArgs e)
		{
			// Tries the application audio id first and falls back to the system id when that
			// returns null; if both return null nothing happens.
			string id = mmID_obm;
			bool? audioMuted = WMI.GetApplicationMute(id);
			if (audioMuted == null)
			{
				id = mmID_system;
				audioMuted = WMI.GetApplicationMute(id);
			}

			if (audioMuted != null)
			{
				if (EnableAdminAccess)
				{
					WMI.SetApplicationMute(id, audioMuted == true ? false : true);
				}

				// Mute is read again after the toggle, so the image shows the actual state even
				// when a non-admin click changed nothing.
				audioMuted = WMI.GetApplicationMute(id);
				RefreshMuteImage(audioMuted == true);
			}
		}

		private void sliderVolume_ValueChanged(object sender, EventArgs e)
		{
			if (insideSliderValueChanged)
			{
				return;
			}

			// Uses the same id fallback as mute. Admins set the volume from the slider; others
			// have the slider reset to the current volume, truncated to an int.
			string id = mmID_obm;
			float? audioVolume = WMI.GetApplicationVolume(id);
			if (audioVolume == null)
			{
				id = mmID_system;
				audioVolume = WMI.GetApplicationVolume(id);
			}
			if (audioVolume != null)
			{
				if (EnableAdminAccess)
				{
					WMI.SetApplicationVolume(id, sliderVolume.Value);
				}
				else
				{
					insideSliderValueChanged = true;
					sliderVolume.Value = (int)audioVolume.Value;
				}
			}
			// Cleared on every path, so a skipped fallback cannot leave the handler blocked.
			insideSliderValueChanged = false;
		}

		private bool getAdminPermissionAsNecessary()
		{
			if (!EnableAdminAccess)
			{
				var pc = CfmShared.SharedSettings.CommonUserSettings.AdminOverridePassword;
				// An empty override password grants access without a prompt. Otherwise the unlock
				// dialog must return exactly the stored password. Once granted, access stays on
				// and no further prompt appears; a failed attempt prompts again on the next call.
				if (pc == string.Empty)
				{
					EnableAdminAccess = true;
				}else
				{
					//prompt for admin password and see if it matches, if so, grant EnableAdminAccess
					var f = new CfmUnlockForm();
					f.Certificate = pc;
					f.SetupMode = true;
					f.ShowDialog();
					if (f.Password == pc)
					{
						EnableAdminAccess = true;
					}
				}
			}
			return EnableAdminAccess;
		}

		private void sliderBrightness_Click(object sender, EventArgs e)
		{
			// A refusal disables both sliders, not just the clicked one.
			if (!getAdminPermissionAsNecessary())
			{
				sliderBrightness.Enabled = false;
				sliderVolume.Enabled = false;
			}
		}

		private void sliderVolume_Click(object sender, EventArgs e)
		{
			if (!getAdminPermissionAsNecessary())
			{
				sliderBrightness.Enabled = false;
				sliderVolume.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal; the base class then
			// finishes the job.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
