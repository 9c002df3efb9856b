/*
 * Edits a USB location whose only editable data are the two descriptions, which its designer makes
 * editable and wires to Modified_Changed. StoreToMemory passes them, together with the current
 * application context, to the archive or regular CommonLocalSettings fill method chosen by the
 * specialization kept at construction.
 */
using System;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;
using CfmShared.Environment;
using System.Windows.Forms;
using CfmShared;
using System.ServiceProcess;
using CfmUI.Properties;
using CfmUI.MaintanceMain;
using NLog;

namespace CfmUI.MaintanceMain
{
	public partial class CfmLocationEditorUSB : CfmLocationEditorWithDescriptions
	{
		public CfmLocationEditorUSB()
		{
			InitializeComponent();
		}

		public CfmLocationEditorUSB(ICfmLocationConfigurationElement element,
							      ECfmEditableListItemState initialState,
								  ECfmEditorSpecialization specialization,
							      CfmLocationEditor.LocationItemStateChangedNotifier
								  itemStateChangedNotifier) :
								  base(	
									element, initialState, specialization,
									itemStateChangedNotifier)
		{
			InitializeComponent();
			this.specialization = specialization;
		}

		public override void StoreToMemory()
		{
			// The archive call takes no active flag, whereas the regular one passes the element's
			// current IsActive back unchanged.
			if (specialization == ECfmEditorSpecialization.ArchiveElement)
			{
				CommonLocalSettings.FillUSBArchiveLocation(CfmApplicationContextAccessor.Instance.Context,
														   Element,
														   clientDescription.Text,
														   description.Text);
			}
			else
			{
				CommonLocalSettings.FillUSBLocation(CfmApplicationContextAccessor.Instance.Context,
													Element,
													Element.IsActive,
													clientDescription.Text,
													description.Text);
			}
		}

		private void Modified_Changed(object sender, EventArgs e)
		{
			DoEditableFields_ModifiedChanged(sender, e);
		}
	}
}
