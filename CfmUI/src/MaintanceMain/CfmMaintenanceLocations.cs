/*
 * Provides a maintenance screen with two pages, switched by two tab buttons: one edits the
 * configured storage locations, the other prepares a USB drive for archiving or for import and
 * export. On the edit page each configuration element gets an editor control, held by an
 * ItemWrapper in a checked list, and the selected item's editor is hosted in a placeholder panel.
 * Accept validates every editor, stores them, removes deleted elements from the configuration
 * section, saves it and rebuilds the list. A USB drive monitor refills the drive list, and each
 * drive selection checks the CfmArchive and CfmShare folders at the drive root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalrorioUIControls.DriveMonitor;
using ZalrorioUIControls.Keyboard;
using NLog;
using RENTAVIA.WinForms.MultiPanel;

using CfmShared.Environment;
using CfmShared.LocationConfiguration;
using CfmShared.SharedSettings;

using CfmUI.Properties;

namespace CfmUI.MaintanceMain {
    /// <summary>
    /// The USB monitor is started in the constructor and stopped in Dispose, so the drive list is
    /// live for the control's whole lifetime. The locations list stays empty until the first
    /// OnControlSelected call loads the configuration.
    /// </summary>
    public class CfmMaintenanceLocations : UserControl {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set in OnControlSelected before PopulateForm runs, so every editor built afterwards
        /// receives the current context. The configuration section itself is loaded with
        /// CfmApplicationContextAccessor's context, not with this field.
        /// </summary>
        private ECfmApplicationContext context;
        /// <summary>
        /// Set to true before the load runs, so the configuration is loaded once however often the
        /// control is selected.
        /// </summary>
        private bool controlIsInitialized;

        /// <summary>
        /// Its UsbDrives array supplies the drive list, and its change event can arrive at any time
        /// after Start.
        /// </summary>
        private UsbDriveMonitor usbMonitor = new UsbDriveMonitor();
        /// <summary>
        /// During InitializeComponent, tabButtonEdit.Checked is set before its handler is attached,
        /// so the lookup never runs while this map is still null. A button missing from the map
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<CfmUI.CustomControls.CfmMaintanceUITabButton, MultiPanePage> buttonToPage;

        /// <summary>
        /// Null until the first OnControlSelected. PopulateForm replaces this reference on every
        /// rebuild, and the add buttons pass it to CommonLocalSettings when creating new elements.
        /// </summary>
        private ICfmLocationsConfiguration configSection;

        private IContainer components;
        private MultiPaneControl multiPane;
        private MultiPanePage multiPanePageEdit;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonTools;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonEdit;
        private TableLayoutPanel tableLayoutEdit;
        /// <summary>
        /// Every item is an ItemWrapper. A check box shows the element's IsActive, and
        /// Indeterminate marks entries that cannot be toggled.
        /// </summary>
        private CheckedListBox listBoxLocations;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonRemove;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAddNetworkShare;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAddServer;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAccept;
        /// <summary>
        /// Hosts at most one editor at a time, the one for the selected list item.
        /// </summary>
        private Panel panelEditPlaceholder;
        private Panel panelBase;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelMainButtons;
        private Panel panelWarning;
        private Label labelWarning;
        private Panel panelActionButtons;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonCancel;
        private OnscreenKeyboard onscreenKeyboard1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel1;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonPrepareForArchiving;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonPrepareForImportExport;
        private Label labelToolsInstruction;
        private Label labelInstructionsForArchive;
        private Label labelInstructionsForImportExport;
        private MultiPanePage multiPanePageTools;
        /// <summary>
        /// Holds the objects from the monitor's UsbDrives, which the tools handlers cast to
        /// DriveInfo.
        /// </summary>
        private ListBox listBoxDrives;
        /// <summary>
        /// Shows the check image only while the drive has a CfmArchive folder; its twin below does
        /// the same for CfmShare.
        /// </summary>
        private PictureBox forArchivingIndicator;
        private PictureBox forImportExportIndicator;

        public CfmMaintenanceLocations() {
            this.InitializeComponent();

            // Built after InitializeComponent, because the buttons and pages must exist first.
            // Each tab button needs an entry here for tabButton_CheckedChanged to find its page.
            this.buttonToPage = new Dictionary<CustomControls.CfmMaintanceUITabButton, MultiPanePage>() { { this.tabButtonEdit, this.multiPanePageEdit }, { this.tabButtonTools, this.multiPanePageTools } };

            // The handler is attached before Start so no change is missed, and the list is filled
            // once for the drives already present.
            this.usbMonitor.UsbDeviceListChanged += this.usbMonitor_UsbDeviceListChanged;
            this.usbMonitor.Start();
            this.PopulateDrivesList();
        }

        /// <summary>
        /// Rebuilds the whole drive list, so after any plug or unplug the selection returns to the
        /// first drive.
        /// </summary>
        private void usbMonitor_UsbDeviceListChanged(object sender, EventArgs e) {
            this.PopulateDrivesList();
        }

        /// <summary>
        /// The configuration is loaded only on the first selection. Later calls only update the
        /// keyboard visibility for the new context.
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext) {
            // Stored before PopulateForm so the editors it creates receive the new context.
            this.context = maintenanceContext;
            if (!this.controlIsInitialized) {
                this.controlIsInitialized = true;
                this.PopulateForm();
                this.PopulateDrivesList();
            }

            switch (maintenanceContext) {
                case ECfmApplicationContext.Bedside:
                    // Bedside and Viewer follow the shared TouchScreenKeyboard setting.
                    this.onscreenKeyboard1.Visible = CommonGlobalSettings.TouchScreenKeyboard;
                    break;
                case ECfmApplicationContext.Viewer:
                    this.onscreenKeyboard1.Visible = CommonGlobalSettings.TouchScreenKeyboard;
                    break;
                default:
                    // Contexts other than Bedside and Viewer always show the on-screen keyboard.
                    this.onscreenKeyboard1.Visible = true;
                    break;
            }
        }

        private void tabButton_CheckedChanged(object sender, EventArgs e) {
            // The cast relies on this handler being attached only to tab buttons;
            // InitializeComponent wires it to both.
            CfmUI.CustomControls.CfmMaintanceUITabButton sent = (CfmUI.CustomControls.CfmMaintanceUITabButton) sender;
            if (sent.Checked) {
                // Only the button being checked switches the page. The one being unchecked raises
                // the same event and is ignored.
                this.multiPane.SelectedPage = this.buttonToPage[(CfmUI.CustomControls.CfmMaintanceUITabButton) sender];
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        /// <summary>
        /// Called from the constructor, from the first OnControlSelected and from every monitor
        /// change event. It clears and refills the list, so repeated calls with the same drives
        /// give the same list.
        /// </summary>
        private void PopulateDrivesList() {
            // Clearing first keeps a drive from being listed twice across repeated calls.
            this.listBoxDrives.Items.Clear();

            // With no drives, nothing is selected and the drives selection handler may not run, so
            // the buttons are disabled here directly.
            if (this.usbMonitor.UsbDrives == null || this.usbMonitor.UsbDrives.Length == 0) {
                this.labelToolsInstruction.Visible = true;
                this.buttonPrepareForArchiving.Enabled = false;
                this.labelInstructionsForArchive.Visible = false;
                this.buttonPrepareForImportExport.Enabled = false;
                this.labelInstructionsForImportExport.Visible = false;
                this.forArchivingIndicator.Visible = false;
                this.forImportExportIndicator.Visible = false;
            } else {
                // Items are later cast back to DriveInfo, so UsbDrives must hold DriveInfo
                // objects. Selecting index 0 runs both checks for the first drive.
                this.listBoxDrives.Items.AddRange(this.usbMonitor.UsbDrives);
                this.labelToolsInstruction.Visible = false;
                if (this.listBoxDrives.Items.Count >= 1) {
                    this.listBoxDrives.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Callers must empty listBoxLocations first, as Accept and Cancel do; the first call
        /// relies on the list being empty after InitializeComponent. Every element gets a new
        /// editor in the Stable state, so values held only by earlier editors are dropped.
        /// </summary>
        private void PopulateForm() {
            // Each call replaces the configSection reference with the result, so Accept and Cancel
            // always work on the section loaded by the last rebuild.
            this.configSection = CommonLocalSettings.InstantiateLocationsConfiguration(CfmApplicationContextAccessor.Instance.Context);
            CfmLocationEditor editor;
            foreach (ICfmLocationConfigurationElement current in this.configSection.Locations) {
                editor = this.CreateLocationEditor(current, ECfmEditableListItemState.Stable);
                this.listBoxLocations.Items.Add(new ItemWrapper(editor));
                // Non-removable locations are Indeterminate and can't be toggled, except the plain
                // USB location, which shows IsActive. Removable locations show IsActive.
                if (!editor.Element.IsRemovable) {
                    // For example, a non-removable USB location that is not an archive destination
                    // and has IsActive false is shown unchecked and stays clickable, while a
                    // non-removable archive destination is Indeterminate whatever its IsActive.
                    if (editor.Element.LocationType == ECfmLocationType.USBLocation && !editor.Element.IsArchiveDestination) {
                        // New items start Unchecked, and checking one raises ItemCheck. On the
                        // first call that handler is not attached yet, but on rebuilds from Accept
                        // or Cancel it is, so the editor's SetActive receives the element's own
                        // IsActive value.
                        this.listBoxLocations.SetItemChecked(this.listBoxLocations.Items.Count - 1, editor.Element.IsActive);
                    } else {
                        this.listBoxLocations.SetItemCheckState(this.listBoxLocations.Items.Count - 1, CheckState.Indeterminate);
                    }
                } else if (editor.Element.IsActive && editor.Element.IsRemovable) {
                    this.listBoxLocations.SetItemChecked(this.listBoxLocations.Items.Count - 1, true);
                } else if (!editor.Element.IsActive && editor.Element.IsRemovable) {
                    this.listBoxLocations.SetItemChecked(this.listBoxLocations.Items.Count - 1, false);
                }
            }

            // Removing each handler before adding it keeps it from being attached twice, because
            // Accept and Cancel call this method again after clearing the list.
            this.listBoxLocations.ItemCheck -= this.ItemCheck;
            this.listBoxLocations.ItemCheck += this.ItemCheck;
            this.listBoxLocations.SelectedIndexChanged -= this.SelectedIndexChanged;
            this.listBoxLocations.SelectedIndexChanged += this.SelectedIndexChanged;
            // This assumes the configuration yields at least one location; index 0 on an empty
            // list throws. The list was just cleared, so the selection changes from -1 and the
            // first editor is hosted.
            this.listBoxLocations.SelectedIndex = 0;
        }

        #region Locations List

        private void SelectedIndexChanged(object sender, EventArgs e) {
            // The previous editor is only detached, not disposed. Its ItemWrapper keeps it, so it
            // can be hosted again with its unsaved edits.
            if (this.panelEditPlaceholder.Controls.Count != 0) {
                this.panelEditPlaceholder.Controls[0].Parent = null;
                this.panelEditPlaceholder.Controls.Clear();
            }

            // The index is -1 after Clear or after the last item is removed. The placeholder then
            // stays empty, and buttonRemove and the warning keep their previous state.
            if (this.listBoxLocations.SelectedIndex != -1) {
                CfmLocationEditor editor = ((ItemWrapper) this.listBoxLocations.SelectedItem).Editor;
                editor.Parent = this.panelEditPlaceholder;
                this.panelEditPlaceholder.Controls.Add(editor);
                editor.Dock = DockStyle.Fill;

                // Built-in locations can't be removed, so the button follows the selected element.
                this.buttonRemove.Enabled = editor.Element.IsRemovable;

                // A null reason also ends up empty, because Label.Text returns an empty string
                // after null is assigned, so the label is hidden. Any other text, including a
                // single space, shows it.
                this.labelWarning.Text = editor.ValidationFailureReason;
                if (this.labelWarning.Text == string.Empty) {
                    this.labelWarning.Visible = false;
                } else {
                    this.labelWarning.Visible = true;
                }
            }
        }

        private CfmLocationEditor CreateLocationEditor(ICfmLocationConfigurationElement current, ECfmEditableListItemState initialState) {
            CfmLocationEditor editor = null;

            // The branches cover every mix of IsRemovable, IsArchiveDestination, LocationType and
            // IsHosted, so null is never returned. Order matters: a non-removable archive
            // destination gets the archive editor even when it is a USB location.
            if (!current.IsRemovable && current.LocationType != ECfmLocationType.USBLocation && !current.IsArchiveDestination) {
                // Every editor gets ItemStateChangedNotifier as its change callback, which is how
                // edits enable Accept and Cancel. Only the archive and server editors also receive
                // the context field.
                editor = new CfmLocationEditorDefault(current, initialState, this.ItemStateChangedNotifier);
            } else if (!current.IsRemovable && current.IsArchiveDestination) {
                editor = new CfmLocationEditorArchive(current, initialState, this.ItemStateChangedNotifier, this.context);
            } else if (!current.IsRemovable && !current.IsArchiveDestination && current.LocationType == ECfmLocationType.USBLocation) {
                editor = new CfmLocationEditorUSB(current, initialState, ECfmEditorSpecialization.RegularElement, this.ItemStateChangedNotifier);
            } else if (current.IsRemovable && !current.IsHosted) {
                // For removable elements only IsHosted decides: not hosted gives the server editor
                // and hosted gives the network share editor. LocationType is not consulted here.
                editor = new CfmLocationEditorServer(current, initialState, ECfmEditorSpecialization.RegularElement, this.ItemStateChangedNotifier, this.context);
            } else if (current.IsRemovable && current.IsHosted) {
                editor = new CfmLocationEditorNetworkShare(current, initialState, ECfmEditorSpecialization.RegularElement, this.ItemStateChangedNotifier);
            }

            return editor;
        }

        /// <summary>
        /// Refresh redraws the list text, because NameInList can change while editing.
        /// </summary>
        private void ItemStateChangedNotifier() {
            this.listBoxLocations.Refresh();

            // Any change an editor reports makes the pending edits acceptable or revertible.
            this.buttonAccept.Enabled = this.buttonCancel.Enabled = true;
        }

        /// <summary>
        /// Indeterminate items are locked: a click on one is turned back into Indeterminate and
        /// never reaches the editor. An Indeterminate new value only comes from SetItemCheckState,
        /// and it is not passed to SetActive.
        /// </summary>
        private void ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
            if (e.CurrentValue == System.Windows.Forms.CheckState.Indeterminate) {
                e.NewValue = System.Windows.Forms.CheckState.Indeterminate;
                return;
            }

            // e.Index is the item being toggled, which need not be the selected one, so the editor
            // is looked up by index and not taken from the placeholder.
            CfmLocationEditor editor = ((ItemWrapper) this.listBoxLocations.Items[e.Index]).Editor;
            if (e.NewValue != System.Windows.Forms.CheckState.Indeterminate) {
                editor.SetActive(e.NewValue == System.Windows.Forms.CheckState.Checked);
            }
        }

        private void buttonAccept_Click(object sender, EventArgs e) {
            int index = -1;
            // The loop runs backwards with no break, so every editor is validated and refreshes
            // its own failure reason, and index ends on the lowest failing entry. For example, if
            // entries 1 and 3 fail, index is 1.
            for (int i = this.listBoxLocations.Items.Count - 1; i >= 0; i--) {
                ItemWrapper current = (ItemWrapper) this.listBoxLocations.Items[i];
                if (!current.Editor.ValidateEntry()) {
                    index = i;
                }
            }

            if (index != -1) {
                this.listBoxLocations.Refresh();
                // Setting SelectedIndex to its current value raises no event, so the handler is
                // called directly to show the new warning text.
                if (this.listBoxLocations.SelectedIndex != index) {
                    this.listBoxLocations.SelectedIndex = index;
                    return;
                }
                this.SelectedIndexChanged(this, EventArgs.Empty);
                return;
            }

            // Only reached when every editor validated, so a failed Accept leaves all element
            // objects as they were.
            foreach (ItemWrapper current in this.listBoxLocations.Items) {
                current.Editor.StoreToMemory();
            }

            // Elements missing from the list were taken out with Remove. They are collected first
            // because removing from Locations while enumerating it would throw.
            List<ICfmLocationConfigurationElement> locationsToBeRemoved = new List<ICfmLocationConfigurationElement>();
            foreach (ICfmLocationConfigurationElement current in this.configSection.Locations) {
                // ListContains compares by reference, so only the element objects that the editors
                // hold count as still present.
                if (!this.ListContains(current)) {
                    locationsToBeRemoved.Add(current);
                }
            }

            foreach (ICfmLocationConfigurationElement current in locationsToBeRemoved) {
                this.configSection.Locations.Remove(current);
            }

            // After saving, the list is rebuilt from the saved configuration, so every editor
            // starts again in the Stable state.
            this.configSection.Save();
            // Cleared here because PopulateForm adds items without clearing.
            this.listBoxLocations.Items.Clear();
            this.PopulateForm();

            // Set after PopulateForm so the rebuild, which can raise ItemCheck through the
            // attached handler, leaves both buttons disabled.
            this.buttonAccept.Enabled = this.buttonCancel.Enabled = false;
        }

        /// <summary>
        /// Returns on the first match. On an empty list it returns false, which would mark every
        /// configured element for removal.
        /// </summary>
        private bool ListContains(ICfmLocationConfigurationElement element) {
            foreach (ItemWrapper current in this.listBoxLocations.Items) {
                if (current.Editor.Element == element) {
                    return true;
                }
            }
            return false;
        }

        private void buttonAddServer_Click(object sender, EventArgs e) {
            // Uses configSection, so it relies on PopulateForm having run at least once.
            ICfmLocationConfigurationElement newElement = CommonLocalSettings.CreateServerLocation(this.configSection);
            this.AfterNewLocationCreated(newElement);
        }

        private void buttonAddNetworkShare_Click(object sender, EventArgs e) {
            ICfmLocationConfigurationElement newElement = CommonLocalSettings.CreateNetworkShareLocation(this.configSection);
            this.AfterNewLocationCreated(newElement);
        }

        /// <summary>
        /// The new editor starts in the New state. The item is not Indeterminate, so the check
        /// below passes through ItemCheck to the editor.
        /// </summary>
        private void AfterNewLocationCreated(ICfmLocationConfigurationElement newElement) {
            CfmLocationEditor newEditor = this.CreateLocationEditor(newElement, ECfmEditableListItemState.New);
            this.listBoxLocations.Items.Add(new ItemWrapper(newEditor));
            // Selecting the last index hosts the new editor in the placeholder through
            // SelectedIndexChanged.
            this.listBoxLocations.SelectedIndex = this.listBoxLocations.Items.Count - 1;
            // Checking the new item raises ItemCheck, which calls SetActive(true) on its editor.
            this.listBoxLocations.SetItemCheckState(this.listBoxLocations.Items.Count - 1, CheckState.Checked);

            this.buttonAccept.Enabled = this.buttonCancel.Enabled = true;
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            // Values held only by editors are dropped with the old editors, because PopulateForm
            // builds new ones from the reloaded section.
            this.listBoxLocations.Items.Clear();
            this.PopulateForm();

            this.buttonAccept.Enabled = this.buttonCancel.Enabled = false;
        }

        private void buttonRemove_Click(object sender, EventArgs e) {
            if (this.listBoxLocations.SelectedIndex != -1) {
                int i = this.listBoxLocations.SelectedIndex;
                ItemWrapper current = (ItemWrapper) this.listBoxLocations.SelectedItem;
                // Checked here as well as through buttonRemove.Enabled, so a non-removable element
                // is never taken out of the list.
                if (current.Editor.Element.IsRemovable) {
                    this.listBoxLocations.Items.Remove(current);
                    // The same position stays selected, or the new last item if the last one was
                    // removed. For example, removing index 2 of 3 selects index 1, and emptying
                    // the list sets -1, which clears the selection. The element stays in
                    // configSection until Accept, so Cancel brings it back.
                    this.listBoxLocations.SelectedIndex = i >= this.listBoxLocations.Items.Count ? this.listBoxLocations.Items.Count - 1 : i;
                }
            }

            // Enabled even when nothing was removed, for example with no selection or with a
            // built-in element selected.
            this.buttonAccept.Enabled = this.buttonCancel.Enabled = true;
        }

        /// <summary>
        /// The only link between a list item and its editor. Accept, ItemCheck, ListContains and
        /// SelectedIndexChanged all reach the element through the Editor field.
        /// </summary>
        private class ItemWrapper {
            public readonly CfmLocationEditor Editor;

            public ItemWrapper(CfmLocationEditor editor) {
                this.Editor = editor;
            }

            /// <summary>
            /// CheckedListBox shows this text for each item.
            /// </summary>
            public override string ToString() {
                return this.Editor.NameInList;
            }
        }

        #endregion

        #region Tools

        private void listBoxDrives_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedIndex is -1 when the list has been cleared or nothing is picked, and both
            // checks then show the no-drive text.
            if (this.listBoxDrives.SelectedIndex == -1) {
                this.labelToolsInstruction.Visible = true;
                this.CheckArchiving(null);
                this.CheckImportExport(null);
            } else {
                this.labelToolsInstruction.Visible = false;
                // Items come from the monitor's UsbDrives and are cast back to DriveInfo here.
                System.IO.DriveInfo selectedDrive = (System.IO.DriveInfo) this.listBoxDrives.SelectedItem;
                this.CheckArchiving(selectedDrive);
                this.CheckImportExport(selectedDrive);
            }
        }

        /// <summary>
        /// The button is enabled once any check runs. The label is hidden only when the drive has
        /// neither CfmShare nor CfmArchive. The indicator shows only when CfmShare exists, which is
        /// tested before CfmArchive.
        /// </summary>
        private void CheckImportExport(System.IO.DriveInfo selectedDrive) {
            // hasValueOnImportExport becomes true only when the drive has neither folder.
            // isEmptyFromImportExport becomes false only when CfmShare exists.
            bool hasValueOnImportExport = false;
            bool isEmptyFromImportExport = true;

            this.buttonPrepareForImportExport.Enabled = true;
            if (selectedDrive == null) {
                // With no drive the label shows the no-drive text and the indicator stays hidden.
                this.labelInstructionsForImportExport.Text = Resources.LocationToolsNoDriveSelected;
            } else if (System.IO.Directory.Exists(System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmShare"))) {
                this.labelInstructionsForImportExport.Text = Resources.LocationToolsImportExportExists;
                isEmptyFromImportExport = false;
            } else if (System.IO.Directory.Exists(System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmArchive"))) {
                this.labelInstructionsForImportExport.Text = Resources.LocationToolsThereIsArchiveDirectory;
            } else {
                hasValueOnImportExport = true;
            }

            this.labelInstructionsForImportExport.Visible = !hasValueOnImportExport;
            this.forImportExportIndicator.Visible = !isEmptyFromImportExport;
        }

        /// <summary>
        /// This mirrors CheckImportExport with the roles swapped: CfmArchive is tested before
        /// CfmShare.
        /// </summary>
        private void CheckArchiving(System.IO.DriveInfo selectedDrive) {
            bool isEmptyFromArchiving = true;
            bool hasValueOnArchiving = false;

            this.buttonPrepareForArchiving.Enabled = true;
            if (selectedDrive == null) {
                this.labelInstructionsForArchive.Text = Resources.LocationToolsNoDriveSelected;
            } else if (System.IO.Directory.Exists(System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmArchive"))) {
                this.labelInstructionsForArchive.Text = Resources.LocationToolsArchivingExists;
                isEmptyFromArchiving = false;
            } else if (System.IO.Directory.Exists(System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmShare"))) {
                this.labelInstructionsForArchive.Text = Resources.LocationToolsThereIsImportExportDirectory;
            } else {
                // A drive with neither folder hides both the label and the indicator, leaving only
                // the enabled button.
                hasValueOnArchiving = true;
            }

            this.labelInstructionsForArchive.Visible = !hasValueOnArchiving;
            this.forArchivingIndicator.Visible = !isEmptyFromArchiving;
        }

        /// <summary>
        /// The drive is meant to hold one role. CfmShare is renamed to _CfmShare instead of
        /// deleted, and an earlier _CfmArchive is renamed back so its contents return.
        /// </summary>
        private void buttonPrepareForArchiving_Click(object sender, EventArgs e) {
            // SelectedItem is null when no drive is selected. Reading RootDirectory then throws
            // inside the try, and the error text is shown.
            System.IO.DriveInfo selectedDrive = (System.IO.DriveInfo) this.listBoxDrives.SelectedItem;
            try {
                // All four paths sit directly under the drive root. The names with a leading
                // underscore hold a folder put aside while the other role is active.
                string pathToArchiveDir = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmArchive");
                string pathToArchiveDirReserve = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "_CfmArchive");

                string pathToShareDir = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmShare");
                string pathToShareDirReserve = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "_CfmShare");

                if (System.IO.Directory.Exists(pathToShareDir)) {
                    // i need to move it
                    try {
                        // Directory.Move throws when _CfmShare already exists. The error is
                        // ignored, so both folders can remain.
                        System.IO.Directory.Move(pathToShareDir, pathToShareDirReserve);
                    } catch {
                        // well i tried :(
                    }
                }

                // When CfmArchive already exists nothing is moved or created, so an existing
                // _CfmArchive stays where it is.
                if (!System.IO.Directory.Exists(pathToArchiveDir)) {
                    if (System.IO.Directory.Exists(pathToArchiveDirReserve)) {
                        // restore from cache
                        try {
                            System.IO.Directory.Move(pathToArchiveDirReserve, pathToArchiveDir);
                        } catch {
                            // nothing to do about it
                        }
                    } else {
                        // Failures of the two moves are swallowed, so the outer catch handles
                        // errors from CreateDirectory and from reading the drive root.
                        System.IO.Directory.CreateDirectory(pathToArchiveDir);
                    }
                }

                // Both checks run so every label and indicator match the folders after the change.
                // For example, once CfmShare has been moved aside, CheckImportExport finds only
                // CfmArchive, shows the archive-folder text and hides its indicator.
                this.CheckArchiving(selectedDrive);
                this.CheckImportExport(selectedDrive);
            } catch {
                this.labelInstructionsForArchive.Text = Resources.LocationToolsErrorCreatingArchiveDirectory;
                this.labelInstructionsForArchive.Visible = true;
            }
        }

        /// <summary>
        /// This mirrors buttonPrepareForArchiving_Click with CfmShare and CfmArchive swapped.
        /// </summary>
        private void buttonPrepareForImportExport_Click(object sender, EventArgs e) {
            System.IO.DriveInfo selectedDrive = (System.IO.DriveInfo) this.listBoxDrives.SelectedItem;
            try {
                string pathToArchiveDir = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmArchive");
                string pathToArchiveDirReserve = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "_CfmArchive");

                string pathToShareDir = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "CfmShare");
                string pathToShareDirReserve = System.IO.Path.Combine(selectedDrive.RootDirectory.FullName, "_CfmShare");

                if (System.IO.Directory.Exists(pathToArchiveDir)) {
                    // i need to move it
                    try {
                        System.IO.Directory.Move(pathToArchiveDir, pathToArchiveDirReserve);
                    } catch {
                        // well i tried :(
                    }
                }

                if (!System.IO.Directory.Exists(pathToShareDir)) {
                    if (System.IO.Directory.Exists(pathToShareDirReserve)) {
                        // restore from cache
                        try {
                            System.IO.Directory.Move(pathToShareDirReserve, pathToShareDir);
                        } catch {
                            // nothing to do about it
                        }
                    } else {
                        System.IO.Directory.CreateDirectory(pathToShareDir);
                    }
                }

                // After a successful run CheckArchiving finds only CfmShare, so it shows the text
                // that an import/export folder is present and hides its indicator.
                this.CheckArchiving(selectedDrive);
                this.CheckImportExport(selectedDrive);
            } catch {
                this.labelInstructionsForArchive.Text = Resources.LocationToolsErrorCreatingArchiveDirectory;
                this.labelInstructionsForArchive.Visible = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The monitor is unsubscribed before it is stopped, so it no longer calls into this
        /// control while the control is being disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.usbMonitor != null) {
                this.usbMonitor.UsbDeviceListChanged -= this.usbMonitor_UsbDeviceListChanged;
                this.usbMonitor.Stop();
            }
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: two tab buttons above a MultiPaneControl with an edit page and
        /// a tools page. Layout and texts come from the resource file through ApplyResources, with
        /// layout suspended during the build and resumed in one pass at the end. The ItemCheck and
        /// SelectedIndexChanged handlers of listBoxLocations are not attached here; PopulateForm
        /// attaches them.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CfmMaintenanceLocations));
            this.multiPanePageTools = new MultiPanePage();
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonPrepareForImportExport = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonPrepareForArchiving = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.labelToolsInstruction = new Label();
            this.labelInstructionsForArchive = new Label();
            this.labelInstructionsForImportExport = new Label();
            this.listBoxDrives = new ListBox();
            this.forArchivingIndicator = new PictureBox();
            this.forImportExportIndicator = new PictureBox();
            this.multiPane = new MultiPaneControl();
            this.multiPanePageEdit = new MultiPanePage();
            this.tableLayoutEdit = new TableLayoutPanel();
            this.panelBase = new Panel();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.panelMainButtons = new Panel();
            this.buttonCancel = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAccept = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.panelWarning = new Panel();
            this.labelWarning = new Label();
            this.panelActionButtons = new Panel();
            this.buttonRemove = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAddNetworkShare = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAddServer = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.groupBox1 = new GroupBox();
            this.listBoxLocations = new CheckedListBox();
            this.groupBox2 = new GroupBox();
            this.panelEditPlaceholder = new Panel();
            this.onscreenKeyboard1 = new OnscreenKeyboard();
            this.tabButtonTools = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.tabButtonEdit = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.multiPanePageTools.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) this.forArchivingIndicator).BeginInit();
            ((ISupportInitialize) this.forImportExportIndicator).BeginInit();
            this.multiPane.SuspendLayout();
            this.multiPanePageEdit.SuspendLayout();
            this.tableLayoutEdit.SuspendLayout();
            this.panelBase.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panelMainButtons.SuspendLayout();
            this.panelWarning.SuspendLayout();
            this.panelActionButtons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // multiPanePageTools
            // 
            this.multiPanePageTools.Border = true;
            this.multiPanePageTools.BorderColor = Color.Gray;
            this.multiPanePageTools.BorderStyleEx = default(RENTAVIA.WinForms.PanelEx.BorderStyle);
            this.multiPanePageTools.BorderWidth = 1;
            this.multiPanePageTools.Caption = false;
            this.multiPanePageTools.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageTools.CaptionHeight = 24;
            this.multiPanePageTools.CaptionText = "Panel Caption";
            this.multiPanePageTools.CaptionTextAlignment = StringAlignment.Near;
            this.multiPanePageTools.CaptionTextColor = Color.Black;
            this.multiPanePageTools.ColorCaptionGradientBegin = Color.Transparent;
            this.multiPanePageTools.ColorCaptionGradientEnd = Color.Transparent;
            this.multiPanePageTools.ColorGradientBegin = Color.Transparent;
            this.multiPanePageTools.ColorGradientEnd = Color.Transparent;
            this.multiPanePageTools.Controls.Add(this.groupBox3);
            this.multiPanePageTools.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.multiPanePageTools.ImageInCaption = null;
            this.multiPanePageTools.ImageShow = false;
            this.multiPanePageTools.Name = "multiPanePageTools";
            resources.ApplyResources(this.multiPanePageTools, "multiPanePageTools");
            this.multiPanePageTools.TextAntialias = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonPrepareForImportExport, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonPrepareForArchiving, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelToolsInstruction, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelInstructionsForArchive, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelInstructionsForImportExport, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.listBoxDrives, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.forArchivingIndicator, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.forImportExportIndicator, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonPrepareForImportExport
            // 
            this.buttonPrepareForImportExport.BackColor = Color.Transparent;
            this.buttonPrepareForImportExport.BackColorBaseline = Color.Silver;
            this.buttonPrepareForImportExport.BackColorOverlay = Color.White;
            this.buttonPrepareForImportExport.BackColorOverlayPressed = Color.DarkGray;
            resources.ApplyResources(this.buttonPrepareForImportExport, "buttonPrepareForImportExport");
            this.buttonPrepareForImportExport.FlatAppearance.BorderSize = 0;
            this.buttonPrepareForImportExport.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonPrepareForImportExport.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonPrepareForImportExport.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonPrepareForImportExport.ForeColorPressed = Color.Black;
            this.buttonPrepareForImportExport.Name = "buttonPrepareForImportExport";
            this.buttonPrepareForImportExport.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonPrepareForImportExport.TextMaximumFontSize = 70;
            this.buttonPrepareForImportExport.TextMinimumFontSize = 2;
            this.buttonPrepareForImportExport.UseVisualStyleBackColor = true;
            this.buttonPrepareForImportExport.Click += this.buttonPrepareForImportExport_Click;
            // 
            // buttonPrepareForArchiving
            // 
            this.buttonPrepareForArchiving.BackColor = Color.Transparent;
            this.buttonPrepareForArchiving.BackColorBaseline = Color.Silver;
            this.buttonPrepareForArchiving.BackColorOverlay = Color.White;
            this.buttonPrepareForArchiving.BackColorOverlayPressed = Color.DarkGray;
            resources.ApplyResources(this.buttonPrepareForArchiving, "buttonPrepareForArchiving");
            this.buttonPrepareForArchiving.FlatAppearance.BorderSize = 0;
            this.buttonPrepareForArchiving.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonPrepareForArchiving.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonPrepareForArchiving.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonPrepareForArchiving.ForeColorPressed = Color.Black;
            this.buttonPrepareForArchiving.Name = "buttonPrepareForArchiving";
            this.buttonPrepareForArchiving.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonPrepareForArchiving.TextMaximumFontSize = 70;
            this.buttonPrepareForArchiving.TextMinimumFontSize = 2;
            this.buttonPrepareForArchiving.UseVisualStyleBackColor = true;
            this.buttonPrepareForArchiving.Click += this.buttonPrepareForArchiving_Click;
            // 
            // labelToolsInstruction
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelToolsInstruction, 4);
            resources.ApplyResources(this.labelToolsInstruction, "labelToolsInstruction");
            this.labelToolsInstruction.ForeColor = Color.White;
            this.labelToolsInstruction.Name = "labelToolsInstruction";
            // 
            // labelInstructionsForArchive
            // 
            resources.ApplyResources(this.labelInstructionsForArchive, "labelInstructionsForArchive");
            this.labelInstructionsForArchive.ForeColor = Color.White;
            this.labelInstructionsForArchive.Name = "labelInstructionsForArchive";
            // 
            // labelInstructionsForImportExport
            // 
            resources.ApplyResources(this.labelInstructionsForImportExport, "labelInstructionsForImportExport");
            this.labelInstructionsForImportExport.ForeColor = Color.White;
            this.labelInstructionsForImportExport.Name = "labelInstructionsForImportExport";
            // 
            // listBoxDrives
            // 
            resources.ApplyResources(this.listBoxDrives, "listBoxDrives");
            this.listBoxDrives.FormattingEnabled = true;
            this.listBoxDrives.Name = "listBoxDrives";
            this.tableLayoutPanel1.SetRowSpan(this.listBoxDrives, 2);
            this.listBoxDrives.SelectedIndexChanged += this.listBoxDrives_SelectedIndexChanged;
            // 
            // forArchivingIndicator
            // 
            this.forArchivingIndicator.ErrorImage = null;
            this.forArchivingIndicator.Image = Resources.check_16x16;
            this.forArchivingIndicator.InitialImage = null;
            resources.ApplyResources(this.forArchivingIndicator, "forArchivingIndicator");
            this.forArchivingIndicator.Name = "forArchivingIndicator";
            this.forArchivingIndicator.TabStop = false;
            // 
            // forImportExportIndicator
            // 
            this.forImportExportIndicator.ErrorImage = null;
            this.forImportExportIndicator.Image = Resources.check_16x16;
            this.forImportExportIndicator.InitialImage = null;
            resources.ApplyResources(this.forImportExportIndicator, "forImportExportIndicator");
            this.forImportExportIndicator.Name = "forImportExportIndicator";
            this.forImportExportIndicator.TabStop = false;
            // 
            // multiPane
            // 
            resources.ApplyResources(this.multiPane, "multiPane");
            this.multiPane.BackColor = Color.Transparent;
            this.multiPane.Controls.Add(this.multiPanePageEdit);
            this.multiPane.Controls.Add(this.multiPanePageTools);
            this.multiPane.Name = "multiPane";
            this.multiPane.SelectedIndex = 0;
            this.multiPane.SelectedPage = this.multiPanePageEdit;
            this.multiPane.SelectedTab = this.multiPanePageEdit;
            // 
            // multiPanePageEdit
            // 
            this.multiPanePageEdit.Border = true;
            this.multiPanePageEdit.BorderColor = Color.Gray;
            this.multiPanePageEdit.BorderStyleEx = default(RENTAVIA.WinForms.PanelEx.BorderStyle);
            this.multiPanePageEdit.BorderWidth = 1;
            this.multiPanePageEdit.Caption = false;
            this.multiPanePageEdit.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePageEdit.CaptionHeight = 24;
            this.multiPanePageEdit.CaptionText = "Panel Caption";
            this.multiPanePageEdit.CaptionTextAlignment = StringAlignment.Near;
            this.multiPanePageEdit.CaptionTextColor = Color.Black;
            this.multiPanePageEdit.ColorCaptionGradientBegin = Color.Transparent;
            this.multiPanePageEdit.ColorCaptionGradientEnd = Color.Transparent;
            this.multiPanePageEdit.ColorGradientBegin = Color.Transparent;
            this.multiPanePageEdit.ColorGradientEnd = Color.Transparent;
            this.multiPanePageEdit.Controls.Add(this.tableLayoutEdit);
            this.multiPanePageEdit.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.multiPanePageEdit.ImageInCaption = null;
            this.multiPanePageEdit.ImageShow = false;
            this.multiPanePageEdit.Name = "multiPanePageEdit";
            resources.ApplyResources(this.multiPanePageEdit, "multiPanePageEdit");
            this.multiPanePageEdit.TextAntialias = true;
            // 
            // tableLayoutEdit
            // 
            resources.ApplyResources(this.tableLayoutEdit, "tableLayoutEdit");
            this.tableLayoutEdit.Controls.Add(this.panelBase, 0, 0);
            this.tableLayoutEdit.Controls.Add(this.onscreenKeyboard1, 0, 1);
            this.tableLayoutEdit.Name = "tableLayoutEdit";
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.panelBase, "panelBase");
            this.panelBase.Name = "panelBase";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panelMainButtons, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelWarning, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelActionButtons, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBox2, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panelMainButtons
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panelMainButtons, 3);
            this.panelMainButtons.Controls.Add(this.buttonCancel);
            this.panelMainButtons.Controls.Add(this.buttonAccept);
            resources.ApplyResources(this.panelMainButtons, "panelMainButtons");
            this.panelMainButtons.Name = "panelMainButtons";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = Color.Transparent;
            this.buttonCancel.BackColorBaseline = Color.Silver;
            this.buttonCancel.BackColorOverlay = Color.White;
            this.buttonCancel.BackColorOverlayPressed = Color.DarkGray;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonCancel.ForeColorPressed = Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonCancel.TextMaximumFontSize = 70;
            this.buttonCancel.TextMinimumFontSize = 2;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += this.buttonCancel_Click;
            // 
            // buttonAccept
            // 
            resources.ApplyResources(this.buttonAccept, "buttonAccept");
            this.buttonAccept.BackColor = Color.Transparent;
            this.buttonAccept.BackColorBaseline = Color.Silver;
            this.buttonAccept.BackColorOverlay = Color.White;
            this.buttonAccept.BackColorOverlayPressed = Color.DarkGray;
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonAccept.ForeColorPressed = Color.Black;
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonAccept.TextMaximumFontSize = 70;
            this.buttonAccept.TextMinimumFontSize = 2;
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += this.buttonAccept_Click;
            // 
            // panelWarning
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panelWarning, 3);
            this.panelWarning.Controls.Add(this.labelWarning);
            resources.ApplyResources(this.panelWarning, "panelWarning");
            this.panelWarning.Name = "panelWarning";
            // 
            // labelWarning
            // 
            this.labelWarning.BackColor = Color.Red;
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.ForeColor = Color.White;
            this.labelWarning.Name = "labelWarning";
            // 
            // panelActionButtons
            // 
            this.panelActionButtons.Controls.Add(this.buttonRemove);
            this.panelActionButtons.Controls.Add(this.buttonAddNetworkShare);
            this.panelActionButtons.Controls.Add(this.buttonAddServer);
            resources.ApplyResources(this.panelActionButtons, "panelActionButtons");
            this.panelActionButtons.Name = "panelActionButtons";
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackColor = Color.Transparent;
            this.buttonRemove.BackColorBaseline = Color.Silver;
            this.buttonRemove.BackColorOverlay = Color.White;
            this.buttonRemove.BackColorOverlayPressed = Color.DarkGray;
            this.buttonRemove.FlatAppearance.BorderSize = 0;
            this.buttonRemove.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonRemove.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonRemove.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.ForeColorPressed = Color.Black;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonRemove.TextMaximumFontSize = 70;
            this.buttonRemove.TextMinimumFontSize = 2;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += this.buttonRemove_Click;
            // 
            // buttonAddNetworkShare
            // 
            this.buttonAddNetworkShare.BackColor = Color.Transparent;
            this.buttonAddNetworkShare.BackColorBaseline = Color.Silver;
            this.buttonAddNetworkShare.BackColorOverlay = Color.White;
            this.buttonAddNetworkShare.BackColorOverlayPressed = Color.DarkGray;
            this.buttonAddNetworkShare.FlatAppearance.BorderSize = 0;
            this.buttonAddNetworkShare.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonAddNetworkShare.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonAddNetworkShare.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.buttonAddNetworkShare, "buttonAddNetworkShare");
            this.buttonAddNetworkShare.ForeColorPressed = Color.Black;
            this.buttonAddNetworkShare.Name = "buttonAddNetworkShare";
            this.buttonAddNetworkShare.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonAddNetworkShare.TextMaximumFontSize = 70;
            this.buttonAddNetworkShare.TextMinimumFontSize = 2;
            this.buttonAddNetworkShare.UseVisualStyleBackColor = true;
            this.buttonAddNetworkShare.Click += this.buttonAddNetworkShare_Click;
            // 
            // buttonAddServer
            // 
            this.buttonAddServer.BackColor = Color.Transparent;
            this.buttonAddServer.BackColorBaseline = Color.Silver;
            this.buttonAddServer.BackColorOverlay = Color.White;
            this.buttonAddServer.BackColorOverlayPressed = Color.DarkGray;
            this.buttonAddServer.FlatAppearance.BorderSize = 0;
            this.buttonAddServer.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.buttonAddServer.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonAddServer.FlatAppearance.MouseOverBackColor = Color.Transparent;
            resources.ApplyResources(this.buttonAddServer, "buttonAddServer");
            this.buttonAddServer.ForeColorPressed = Color.Black;
            this.buttonAddServer.Name = "buttonAddServer";
            this.buttonAddServer.TextFillingFactor = new SizeF(0.8f, 0.5f);
            this.buttonAddServer.TextMaximumFontSize = 70;
            this.buttonAddServer.TextMinimumFontSize = 2;
            this.buttonAddServer.UseVisualStyleBackColor = true;
            this.buttonAddServer.Click += this.buttonAddServer_Click;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxLocations);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // listBoxLocations
            // 
            resources.ApplyResources(this.listBoxLocations, "listBoxLocations");
            this.listBoxLocations.BackColor = SystemColors.Window;
            this.listBoxLocations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxLocations.FormattingEnabled = true;
            this.listBoxLocations.Name = "listBoxLocations";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelEditPlaceholder);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panelEditPlaceholder
            // 
            resources.ApplyResources(this.panelEditPlaceholder, "panelEditPlaceholder");
            this.panelEditPlaceholder.Name = "panelEditPlaceholder";
            // 
            // onscreenKeyboard1
            // 
            resources.ApplyResources(this.onscreenKeyboard1, "onscreenKeyboard1");
            this.onscreenKeyboard1.KeyBackColor = Color.SlateGray;
            this.onscreenKeyboard1.KeyForeColor = Color.White;
            this.onscreenKeyboard1.Name = "onscreenKeyboard1";
            // 
            // tabButtonTools
            // 
            resources.ApplyResources(this.tabButtonTools, "tabButtonTools");
            this.tabButtonTools.BackColor = Color.Transparent;
            this.tabButtonTools.BackColorBaseline = Color.White;
            this.tabButtonTools.BackColorOverlay = Color.BurlyWood;
            this.tabButtonTools.BackColorOverlayPressed = Color.Sienna;
            this.tabButtonTools.CanDisableForUsers = true;
            this.tabButtonTools.FlatAppearance.BorderSize = 0;
            this.tabButtonTools.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.tabButtonTools.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.tabButtonTools.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.tabButtonTools.Name = "tabButtonTools";
            this.tabButtonTools.RightsDisplayOrder = 1;
            this.tabButtonTools.Tag = this.multiPanePageTools;
            this.tabButtonTools.TextMaximumFontSize = 70;
            this.tabButtonTools.TextMinimumFontSize = 2;
            this.tabButtonTools.UseVisualStyleBackColor = true;
            this.tabButtonTools.CheckedChanged += this.tabButton_CheckedChanged;
            // 
            // tabButtonEdit
            // 
            resources.ApplyResources(this.tabButtonEdit, "tabButtonEdit");
            this.tabButtonEdit.BackColor = Color.Transparent;
            this.tabButtonEdit.BackColorBaseline = Color.White;
            this.tabButtonEdit.BackColorOverlay = Color.BurlyWood;
            this.tabButtonEdit.BackColorOverlayPressed = Color.Sienna;
            this.tabButtonEdit.CanDisableForUsers = true;
            this.tabButtonEdit.Checked = true;
            this.tabButtonEdit.FlatAppearance.BorderSize = 0;
            this.tabButtonEdit.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.tabButtonEdit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.tabButtonEdit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.tabButtonEdit.Name = "tabButtonEdit";
            this.tabButtonEdit.RightsDisplayOrder = 0;
            this.tabButtonEdit.TabStop = true;
            this.tabButtonEdit.Tag = this.multiPanePageEdit;
            this.tabButtonEdit.TextMaximumFontSize = 70;
            this.tabButtonEdit.TextMinimumFontSize = 2;
            this.tabButtonEdit.UseVisualStyleBackColor = true;
            this.tabButtonEdit.CheckedChanged += this.tabButton_CheckedChanged;
            // 
            // CfmMaintenanceLocations
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tabButtonTools);
            this.Controls.Add(this.tabButtonEdit);
            this.Controls.Add(this.multiPane);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceLocations";
            this.multiPanePageTools.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize) this.forArchivingIndicator).EndInit();
            ((ISupportInitialize) this.forImportExportIndicator).EndInit();
            this.multiPane.ResumeLayout(false);
            this.multiPanePageEdit.ResumeLayout(false);
            this.tableLayoutEdit.ResumeLayout(false);
            this.panelBase.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelMainButtons.ResumeLayout(false);
            this.panelWarning.ResumeLayout(false);
            this.panelActionButtons.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
