/*
 * Edits a server location given by host address and port. The constructor loads the client
 * description, address and port from the element and keeps the application context, which
 * ValidateEntry uses to look up the base port. StoreToMemory writes the controls back with a port
 * parsed by PortMember2Integer, choosing the archive or regular fill method by specialization.
 */
using System;
using System.ComponentModel;
using CfmShared;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;
using CfmShared.Environment;
using System.ServiceProcess;
using CfmUI.Properties;
using CfmUI.MaintanceMain;
using System.Windows.Forms;
using NLog;

using RENTAVIA.Win32.ShellLib;

namespace CfmUI.MaintanceMain
{
	public partial class CfmLocationEditorServer : CfmLocationEditor
	{
		ECfmApplicationContext context;
		private static Logger log = LogManager.GetCurrentClassLogger();

		public CfmLocationEditorServer()
		{
			InitializeComponent();
		}

		public CfmLocationEditorServer(ICfmLocationConfigurationElement element,
									   ECfmEditableListItemState initialState,
									   ECfmEditorSpecialization specialization,
									   CfmLocationEditor.LocationItemStateChangedNotifier itemStateChangedNotifier,
									   ECfmApplicationContext maintenanceLocationsContext)
			: base(element, initialState, specialization, itemStateChangedNotifier)
		{
			InitializeComponent();

			clientDescription.Text = element.ClientDescription;
			address.Text = element.Address;
			port.Text = element.Port.ToString();
			port.NumericText = true;
			this.specialization = specialization;
			this.context = maintenanceLocationsContext;
		}

		public override void StoreToMemory()
		{
			if (this.specialization == ECfmEditorSpecialization.ArchiveElement)
			{
				CommonLocalSettings.FillServerArchiveLocation(Element,
															  address.Text,
															  PortMember2Integer(),
															  clientDescription.Text);
			}
			else
			{
				CommonLocalSettings.FillServerLocation(Element,
													   Element.IsActive,
													   Element.Name,
													   address.Text,
													   PortMember2Integer(),
													   clientDescription.Text);
			}
		}

		private void buttonBrowseForPath_Click(object sender, EventArgs e)
		{
			ShellBrowseForFolderDialog dlg = new ShellBrowseForFolderDialog();
			dlg.RootType = ShellBrowseForFolderDialog.RootTypeOptions.SpecialLocation;
			dlg.RootSpecialFolder = ShellApi.CSIDL.CSIDL_NETWORK;
			dlg.DetailsFlags = ShellBrowseForFolderDialog.BrowseInfoFlag.BrowseForComputer | ShellBrowseForFolderDialog.BrowseInfoFlag.NoNewFolderButton | ShellBrowseForFolderDialog.BrowseInfoFlag.NewDialogStyle | ShellBrowseForFolderDialog.BrowseInfoFlag.StatusText;
			// The dialog is parented to this control. The chosen computer's display name becomes
			// the address and is marked modified, so it counts as an edit.
			dlg.hwndOwner = Handle;
			dlg.Title = Resources.LocationSettingEditorSelectComputer;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				address.Text = dlg.DisplayName;
				address.Modified = true;
			}
		}

		/// <summary>
		/// Returns 0 when the port text is not an integer, for example when it is empty, contains
		/// letters or overflows, and logs the error with the address. A bad port is therefore
		/// stored as 0.
		/// </summary>
		private int PortMember2Integer()
		{
			int value = 0;
			try
			{
				value = int.Parse(port.Text);
			}
			catch (Exception myException)
			{
				log.ErrorException(String.Format("Error parsing port for server {0}", address.Text), myException);
			}
			return value;
		}

		public override bool ValidateEntry()
		{
			int portNumber = PortMember2Integer();
			int basePort = CommonLocalSettings.GetBasePortForConfiguration(context);

			// Ports from basePort through basePort + 999 inclusive form the configuration's own
			// range. With a base port of 8000, both 8000 and 8999 fall in it and 9000 does not.
			bool usingPortRange = ((portNumber >= basePort) && (portNumber <= basePort + 999));
			
			bool isValid = false;
			UriHostNameType type = Uri.CheckHostName(address.Text);
			// The checks run in order and the first failure sets the reason: an invalid host name,
			// then a local address combined with an in-range port, then an empty port, then a port
			// outside 1024 to 65535. The local test matches "localhost" exactly but the machine
			// name in any case.
			if (type == UriHostNameType.Unknown)
			{
				ValidationFailureReason = Resources.LocationEditorErrorInvalidAddress;
			}
			else if (usingPortRange &&
					 (address.Text == "localhost" || address.Text.ToUpper() == Environment.MachineName.ToUpper()))
			{
				ValidationFailureReason = Resources.LocationEditorErrorLocalHostAddress;
			}
			else if (port.Text == string.Empty)
			{
				ValidationFailureReason = Resources.LocationEditorErrorEmptyPort;
			}
			else
			{
				try
				{
					// A failed parse yields 0, so non-numeric port text ends up with the port
					// error.
					if ((portNumber > 1023) && (portNumber <= 65535))
					{
						isValid = true;
					}
					else
					{
						ValidationFailureReason = Resources.LocationEditorErrorPortError;
					}
				}
				catch
				{
					ValidationFailureReason = Resources.LocationEditorErrorPortError;
				}
			}

			if (!isValid)
			{
				ItemState = ECfmEditableListItemState.Error;
				NotifyItemStateChanged();
			}

			return isValid;
		}

		private void clientDescription_ModifiedChanged(object sender, EventArgs e)
		{
			DoEditableFields_ModifiedChanged(sender, e);
		}
	}
}
