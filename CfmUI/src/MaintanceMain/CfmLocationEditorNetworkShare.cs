/*
 * Edits a network share location. The constructor copies the root path, port and read-only flag
 * from the element into the controls, and the browse button fills in the path from a folder
 * dialog. ValidateEntry checks the path, and StoreToMemory writes the controls back through
 * CommonLocalSettings, using the fill method chosen by the specialization kept at construction.
 * Each editable control, the checkbox included, reports edits through
 * DoEditableFields_ModifiedChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using CfmShared;
using System.ServiceProcess;
using System.Reflection;
using CfmUI.Properties;
using CfmUI.MaintanceMain;

using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;
using CfmShared.Environment;

namespace CfmUI.MaintanceMain
{
	public partial class CfmLocationEditorNetworkShare : CfmLocationEditorWithDescriptions
	{
		public CfmLocationEditorNetworkShare()
		{
			InitializeComponent();
		}

		public CfmLocationEditorNetworkShare(ICfmLocationConfigurationElement element,
											ECfmEditableListItemState initialState,
											ECfmEditorSpecialization specialization,
											CfmLocationEditor.LocationItemStateChangedNotifier itemStateChangedNotifier)
			: base(element, initialState, specialization, itemStateChangedNotifier)
		{
			InitializeComponent();

			rootPath.Text = element.RootPath;
			port.Text = element.Port.ToString();
			isReadonly.Checked = element.IsReadonly;
			this.specialization = specialization;
		}

		public override void StoreToMemory()
		{
			// Archive elements are filled with the application context and no active flag, name or
			// port. Regular elements get their current IsActive, Name and Port passed back
			// unchanged. The read-only port box is never read here.
			if (this.specialization == ECfmEditorSpecialization.ArchiveElement)
			{
				CommonLocalSettings.FillNetworkShareArchiveLocation(CfmApplicationContextAccessor.Instance.Context,
																	Element,
																	isReadonly.Checked,
																	rootPath.Text,
																	clientDescription.Text,
																	description.Text);
			}
			else
			{
				CommonLocalSettings.FillNetworkShare(Element,
													 isReadonly.Checked,
													 Element.IsActive,
													 Element.Name,
													 Element.Port,
													 rootPath.Text,
													 clientDescription.Text,
													 description.Text);
			}
		}

		private void buttonBrowseForPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = CreateNetworkFolderBrowser(Resources.LocationSettingEditorSelectNetworkSharePath);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					rootPath.Text = dlg.SelectedPath;
				}
				catch
				{
					rootPath.Text = string.Empty;
				}
				// Marking the box modified makes the pick count as an edit through the designer's
				// ModifiedChanged wiring, even when the catch has emptied it.
				rootPath.Modified = true;
			}
		}

		protected static FolderBrowserDialog CreateNetworkFolderBrowser(string dialogDescription)
		{
			FolderBrowserDialog fb = new FolderBrowserDialog();
			fb.ShowNewFolderButton = false;
			fb.Description = dialogDescription;
			System.Type type = fb.GetType();
			// Sets a non-public FolderBrowserDialog field, found by name through reflection, to a
			// fixed value before the dialog is shown.
			FieldInfo fi = type.GetField("rootFolder", BindingFlags.NonPublic | BindingFlags.Instance);
			fi.SetValue(fb, 18);

			return fb;
		}
 
		public override bool ValidateEntry()
		{
			// A path must be rooted: \\host\share or C:\data pass, while dir\sub fails. Only
			// active elements must also exist on disk. Any exception leaves result false and gives
			// the malformed-path reason.
			bool result = false;
			
			try
			{
				result = System.IO.Path.IsPathRooted(rootPath.Text);
				if (!result)
				{
					ValidationFailureReason = Resources.LocationEditorErrorPathIsNotRooted;
				}
				else if (Element.IsActive)
				{
				    result = Directory.Exists(rootPath.Text);
					if (!result)
					{
						ValidationFailureReason = Resources.LocationEditorPathDoesNotExist;
					}
				}
			}
			catch
			{
				ValidationFailureReason = Resources.LocationEditorErrorPathIsMalformed;
			}

			if (!result)
			{
				ItemState = ECfmEditableListItemState.Error;
				NotifyItemStateChanged();
			}

			return result;
		}

		private void clientDescription_ModifiedChanged(object sender, EventArgs e)
		{
			DoEditableFields_ModifiedChanged(sender, e);
		}

		private void isReadonly_CheckedChanged(object sender, EventArgs e)
		{
			DoEditableFields_ModifiedChanged(sender, e);
		}
	}
}
