/*
 * Base editor for locations that carry a client description and a description. It loads both from
 * Element into text boxes, which its designer leaves read-only, and copies them back on
 * StoreToMemory. Subclasses enable the boxes and may replace the save.
 */
using System.ComponentModel;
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
	public partial class CfmLocationEditorWithDescriptions : CfmLocationEditor
	{
		public CfmLocationEditorWithDescriptions()
		{
			InitializeComponent();
		}

		public CfmLocationEditorWithDescriptions(ICfmLocationConfigurationElement element,
												 ECfmEditableListItemState initialState,
												 ECfmEditorSpecialization specialization,
												 LocationItemStateChangedNotifier itemStateChangedNotifier)
			: base(element, initialState, specialization, itemStateChangedNotifier)
		{
			InitializeComponent();
			
			// This runs after InitializeComponent so the boxes already exist. The parameterless
			// constructor loads nothing.
			clientDescription.Text = Element.ClientDescription;
			description.Text = Element.Description;
		}

		public override void StoreToMemory()
		{
			Element.ClientDescription = clientDescription.Text;
			Element.Description = description.Text;
		}
	}
}
