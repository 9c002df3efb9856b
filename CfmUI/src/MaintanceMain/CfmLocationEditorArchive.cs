/*
 * Shows one kind-specific location editor inside itself and answers for it. The constructor picks
 * that editor from the element, and storing, validating and the failure reason all go to it. State
 * changes travel outward by one path: the inner editor calls this editor's handler, which copies
 * the inner state and raises this editor's own notification.
 */
using System.Windows.Forms;
using CfmShared.Environment;
using CfmShared.LocationConfiguration;

namespace CfmUI.MaintanceMain
{
    /// <summary>
    /// Editor of the archive destination. It holds the editor of the destination's kind (USB
    /// drive, network share or server) in its archive form and passes everything through to it.
    /// </summary>
    public class CfmLocationEditorArchive : CfmLocationEditor
    {
        private readonly CfmLocationEditor destinationEditor;

        public CfmLocationEditorArchive(ICfmLocationConfigurationElement element,
                                        ECfmEditableListItemState initialState,
                                        CfmLocationEditor.LocationItemStateChangedNotifier itemStateChangedNotifier,
                                        ECfmApplicationContext maintenanceLocationsContext)
            : base(element, initialState, ECfmEditorSpecialization.ArchiveElement, itemStateChangedNotifier)
        {
            CfmLocationEditor.LocationItemStateChangedNotifier innerNotifier = DestinationEditor_ItemStateChanged;
            // USB is tested first, so a USB element gets the USB editor even when IsHosted is
            // true. Of the rest, hosted elements get the share editor and all others the server
            // editor, which is the only one given the maintenance context.
            if (element.LocationType == ECfmLocationType.USBLocation)
                destinationEditor = new CfmLocationEditorUSB(element, initialState, ECfmEditorSpecialization.ArchiveElement, innerNotifier);
            else if (element.IsHosted)
                destinationEditor = new CfmLocationEditorNetworkShare(element, initialState, ECfmEditorSpecialization.ArchiveElement, innerNotifier);
            else
                destinationEditor = new CfmLocationEditorServer(element, initialState, ECfmEditorSpecialization.ArchiveElement, innerNotifier, maintenanceLocationsContext);

            destinationEditor.Dock = DockStyle.Fill;
            // The outer control takes the inner editor's designed size, and docking then keeps the
            // two the same size when the outer one is resized.
            Size = destinationEditor.Size;
            Controls.Add(destinationEditor);
        }

        public override void StoreToMemory()
        {
            destinationEditor.StoreToMemory();
        }

        public override bool ValidateEntry()
        {
            return destinationEditor.ValidateEntry();
        }

        public override string ValidationFailureReason
        {
            get { return destinationEditor.ValidationFailureReason; }
        }

        private void DestinationEditor_ItemStateChanged()
        {
            // The state is copied before the notification so the listener already sees the inner
            // editor's new state.
            ItemState = destinationEditor.ItemState;
            NotifyItemStateChanged();
        }
    }
}
