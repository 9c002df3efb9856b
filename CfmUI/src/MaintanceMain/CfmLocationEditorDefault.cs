/*
 * Location editor whose only editable data are the two inherited description boxes; its designer
 * makes those boxes editable and routes their ModifiedChanged events to the shared change handler,
 * and saving is left to the base class.
 */
using System;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;
using System.Windows.Forms;
using CfmShared;
using System.ServiceProcess;
using CfmUI.Properties;
using CfmUI.MaintanceMain;
using NLog;

namespace CfmUI.MaintanceMain
{
	public partial class CfmLocationEditorDefault : CfmLocationEditorWithDescriptions
	{
		public CfmLocationEditorDefault()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Always builds a regular element editor, since no specialization can be passed in.
		/// </summary>
		public CfmLocationEditorDefault(ICfmLocationConfigurationElement element,
										ECfmEditableListItemState initialState,
										CfmLocationEditor.LocationItemStateChangedNotifier itemStateChangedNotifier)
			: base(element, initialState, ECfmEditorSpecialization.RegularElement, itemStateChangedNotifier)
		{
			InitializeComponent();
		}

		private void Modified_Changed(object sender, EventArgs e)
		{
			DoEditableFields_ModifiedChanged(sender, e);
		}

		public override void StoreToMemory()
		{
			base.StoreToMemory();
		}
	}
}
