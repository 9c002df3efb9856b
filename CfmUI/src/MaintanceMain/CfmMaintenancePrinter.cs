/*
 * Maintenance page control for choosing which printer the application uses. It either follows the
 * system default printer or binds one of the configured printers to a USB, network or other port.
 * OnLoad keeps only configured printers whose drivers are installed and fills the printer and
 * connection-type lists; OnControlSelected then loads the saved choice into the controls. The
 * change handlers mark the page dirty and call UpdateButtons, which gates Accept, Cancel and the
 * test page on that flag. Accept writes the port binding through CfmPrinterHelper and saves the
 * printer name to user settings, while Cancel reloads the saved state.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using CfmShared.Environment;
using ZalrorioWinApiHelpers.PrinterSupport;
using CfmUI.Dialogs;
using CfmUI.Properties;
using NLog;
using SharedSettings = CfmShared.SharedSettings;

namespace CfmUI.MaintanceMain
{
    public class CfmMaintenancePrinter : UserControl
    {
        /// <summary>
        /// Splits each configured entry into printer name and protocol, so "X,PCL6" yields the name
        /// "X" and the protocol "PCL6" after trimming.
        /// </summary>
        private const char printerNameAndProtocolSeperator = ',';
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Indicates whether setting the page printer is modified.
        /// </summary>
        private bool printerPageDirty;
        /// <summary>
        /// Item type of the printer combo box: the box displays ToString (the protocol label) while
        /// the code reads Name to find and bind the printer.
        /// </summary>
        private class PrinterNameAndProtocol
        {
            public string Name { get; set; }
            public string Protocol { get; set; }

            public PrinterNameAndProtocol(string name, string protocol)
            {
                this.Name = name;
                this.Protocol = protocol;
            }

            /// <summary>
            /// Matches the protocol case-insensitively against three known values and returns the
            /// localized label; any other protocol yields an empty string, so that entry appears
            /// blank in the list.
            /// </summary>
            public override string ToString()
            {
                string protocolWithLocalLanguage = string.Empty;

                if (string.Compare(this.Protocol, "PCL5", true) == 0)
                {
                    protocolWithLocalLanguage = CfmUI.Properties.Resources.PrinterPrototocol_PCL5;
                }
                else if (string.Compare(this.Protocol, "PCL6", true) == 0)
                {
                    protocolWithLocalLanguage = CfmUI.Properties.Resources.PrinterPrototocol_PCL6;
                }
                else if (string.Compare(this.Protocol, "PostScript", true) == 0)
                {
                    protocolWithLocalLanguage = CfmUI.Properties.Resources.PrinterPrototocol_PostScript;
                }

                return protocolWithLocalLanguage;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Read once in the constructor; decides whether the on-screen keyboard appears while the
        /// port box is in use.
        /// </summary>
        private bool touchScreenKeyboard = true;
        /// <summary>
        /// Filled only in OnLoad, in configuration order, and holds only entries whose printer
        /// driver is installed.
        /// </summary>
        private List<PrinterNameAndProtocol> preinstalledPrinterList = new List<PrinterNameAndProtocol>();

        #region Initilization

        /// <summary>
        /// Constructor.
        /// </summary>
        public CfmMaintenancePrinter()
        {
            this.InitializeComponent();
            this.touchScreenKeyboard = SharedSettings.CommonGlobalSettings.TouchScreenKeyboard;
        }

        #endregion

        #region Overriden Virtual Methods

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            //Load printer configuration informatioin from application configuartion file to list preinstalledPrinterList.
            StringCollection printerNameAndProtocols = SharedSettings.CommonGlobalSettings.PreinstalledGenericPrinters;
            string[] splitItems;
            foreach (string printerNameAndProtocol in printerNameAndProtocols)
            {
                //Load one line information..
                splitItems = printerNameAndProtocol.Split(new char[] { CfmMaintenancePrinter.printerNameAndProtocolSeperator }, System.StringSplitOptions.RemoveEmptyEntries);
                // Entries that do not split into exactly two non-empty parts are skipped without
                // logging; "A,B,C" gives three parts and ",PCL5" gives one, because empty parts
                // are removed.
                if (splitItems.Length == 2)
                {
                    //Remove space
                    splitItems[0] = splitItems[0].Trim();
                    splitItems[1] = splitItems[1].Trim();

                    //Check whether printer driver is installed
                    if (!IsPrinterInstalled(splitItems[0]))
                    {
                        log.Warn("Printer driver '{0}' is not installed.", splitItems[0]);
                        continue;
                    }
                    else
                    {
                        //Add to preinstalled printer list of "Generic printers" page.
                        this.preinstalledPrinterList.Add(new PrinterNameAndProtocol(splitItems[0], splitItems[1]));
                    }

                }
            }

            // LoadPrinterSettings searches the items of the printer combo box, so the saved
            // printer can be found only after this list has been filled.
            this.PopulatePrinterProtocolComboBox();
            this.PopulatePrinterConnectionTypeComboBox();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Triggers when the usercontrol getting selected.
        /// </summary>
        /// <param name="maintenanceContext">The current maintenance context.</param>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            // Reloads the saved setting on each selection, which discards unsaved edits and leaves
            // the page clean.
            this.LoadPrinterSettings();
        }

        /// <summary>
        /// Handles buttonPrinterPageAccept's Click event to accept printer configuration and save it to application configuration file.
        /// </summary>
        private void buttonPrinterPageAccept_Click(object sender, System.EventArgs e)
        {
            // An empty saved name is how LoadPrinterSettings recognises the "use default printer"
            // choice.
            if (this.checkBoxUseDefaultPrinter.Checked)
            {
                this.SavePrinterSettings(string.Empty);
                return;
            }

            PrinterNameAndProtocol printerNameAndProtocol = this.comboBoxPrinterProtocol.SelectedItem as PrinterNameAndProtocol;
            // With no printer chosen, Accept does nothing and shows no message.
            if(printerNameAndProtocol == null)
            {
                return;
            }

            //Apply setting to Windows native printer settings.
            string printerPortName = this.comboBoxPrinterPort.Text;
            if (string.IsNullOrEmpty(printerPortName))
            {
                return;
            }

            // Failures return from inside the try, and the finally block shows the error message
            // only when this flag was cleared; an exception thrown by the helpers passes through
            // with the flag still true, so no message appears.
            bool configSucceeded = true;
            try
            {
                string printerName = printerNameAndProtocol.Name;
                //If proper port does not exist, create it when connection type is "Network".
                if (this.GetPortConnectionType() == CfmPrinterHelper.PortConnectionType.Network &&
                    this.comboBoxPrinterPort.FindStringExact(printerPortName) == -1)
                {
                    //Add new port
                    if (!CfmPrinterHelper.AddTcpIPPort(printerPortName, printerPortName))
                    {
                        configSucceeded = false;
                        return;
                    }
                }
                //Bind printer to new port.
                if (!CfmPrinterHelper.SetPrinterPort(printerName, printerPortName))
                {
                    configSucceeded = false;
                    return;
                }

                // Adding the new port to the list means a second Accept with the same text finds
                // it and does not try to create the port again.
                if (this.comboBoxPrinterPort.FindStringExact(printerPortName) == -1)
                {
                    this.comboBoxPrinterPort.Items.Add(printerPortName);
                }

                //Save to application configuration.
                this.SavePrinterSettings(printerName);
            }
            finally
            {
                if(!configSucceeded)
                {
                    CfmMessageBox.Show(this.ParentForm.Text, CfmUI.Properties.Resources.Printer_ConnectionConfigFailed, MessageBoxButtons.OK, MessageBoxIcon.Error, this.ParentForm);
                }
            }
        }

        /// <summary>
        /// Handles buttonCancel's Click event;
        /// </summary>
        private void buttonPrinterPageCancel_Click(object sender, System.EventArgs e)
        {
            this.LoadPrinterSettings();
        }

        /// <summary>
        /// Handles buttonPrintTestPage's Click event.
        /// </summary>
        private void buttonPrintTestPage_Click(object sender, System.EventArgs e)
        {
            // Prints to the saved printer rather than the current selection; the button is
            // disabled while edits are unsaved, so the two agree, and with the default-printer
            // choice (empty name) nothing is printed.
            string selectedPrinterName = SharedSettings.CommonUserSettings.DefaultPrinterName;
            if(string.IsNullOrEmpty(selectedPrinterName))
            {
                return;
            }

            CfmPrinterHelper helper = new CfmPrinterHelper();
            helper.PrintTestPage(selectedPrinterName);
        }

        private void checkBoxUseDefaultPrinter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBoxUseDefaultPrinter.Checked)
            {
                // Clearing these selections fires their own change handlers; clearing the
                // connection type empties and disables the port list.
                comboBoxPrinterProtocol.SelectedIndex = -1;
                comboBoxPrinterConnectionType.SelectedIndex = -1;
                comboBoxPrinterPort.Text = string.Empty;
            }

            comboBoxPrinterProtocol.Enabled = !checkBoxUseDefaultPrinter.Checked;
            comboBoxPrinterConnectionType.Enabled = !checkBoxUseDefaultPrinter.Checked;
            comboBoxPrinterPort.Enabled = !checkBoxUseDefaultPrinter.Checked;

            this.printerPageDirty = true;
            this.UpdateButtons();
        }

        private void comboBoxPrinterProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PrinterNameAndProtocol printerNameAndProtocol = this.comboBoxPrinterProtocol.SelectedItem as PrinterNameAndProtocol;
            if (printerNameAndProtocol != null)
            {
                // Looks up the printer's current port in Windows and preselects the matching
                // connection type and port.
                this.UpdateSelectedItemOfPrinterConnectionTypeAndPort(printerNameAndProtocol.Name);
            }

            this.printerPageDirty = true;
            this.UpdateButtons();
        }

        private void comboBoxPrinterConnectionType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any change of connection type refills the port list and clears the chosen port.
            this.PopulatePrinterPortComboBox();

            this.printerPageDirty = true;
            this.UpdateButtons();
        }

        private void comboBoxPrinterPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.printerPageDirty = true;
            this.UpdateButtons();
        }

        private void comboBoxPrinterPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.printerPageDirty = true;
            this.UpdateButtons();
        }

        private void comboBoxPrinterPort_Click(object sender, System.EventArgs e)
        {
            // Shows the keyboard only when the drop-down is closed, so opening the list does not
            // also open the keyboard; Leave hides it again.
            if (!this.comboBoxPrinterPort.DroppedDown && this.touchScreenKeyboard)
            {
                this.cfmKeyboard.Visible = true;
            }
        }

        private void comboBoxPrinterPort_TextUpdate(object sender, System.EventArgs e)
        {
            this.printerPageDirty = true;
            this.UpdateButtons();
        }

        private void comboBoxPrinterPort_Leave(object sender, System.EventArgs e)
        {
            if (this.touchScreenKeyboard)
            {
                this.cfmKeyboard.Visible = false;
            }
        }

        #endregion

        #region Private Methods

        private void PopulatePrinterProtocolComboBox()
        {
            this.comboBoxPrinterProtocol.Items.Clear();

            foreach(PrinterNameAndProtocol nameAndProtocol in this.preinstalledPrinterList)
            {
                comboBoxPrinterProtocol.Items.Add(nameAndProtocol);
            }
        }

        /// <summary>
        /// Adds content to the ComboBox mapping the T1 port connection types to their names.
        /// </summary>
        private void PopulatePrinterConnectionTypeComboBox()
        {
            // GetPortConnectionType and SetComboBoxSelectedIndex treat an item index as the enum's
            // numeric value, so items must land at indexes equal to their values, which holds only
            // while skipped members do not come before listed ones.
            comboBoxPrinterConnectionType.Items.Clear();

            System.Array enumValues = System.Enum.GetValues(typeof(CfmPrinterHelper.PortConnectionType));
            string printerPortConnectionType;
            foreach (CfmPrinterHelper.PortConnectionType type in enumValues)
            {
                // Values with no case in the switch keep an empty label and are not added.
                if (type == CfmPrinterHelper.PortConnectionType.Unknown)
                {
                    continue;
                }

                printerPortConnectionType = string.Empty;

                switch (type)
                {
                    case CfmPrinterHelper.PortConnectionType.Network:
                        printerPortConnectionType = Resources.PrinterConnection_Network;
                        break;
                    case CfmPrinterHelper.PortConnectionType.Usb:
                        printerPortConnectionType = Resources.PrinterConnection_Usb;
                        break;
                    case CfmPrinterHelper.PortConnectionType.All:
                        printerPortConnectionType = Resources.PrinterConnection_All;
                        break;
                }

                if (!string.IsNullOrEmpty(printerPortConnectionType))
                {
                    comboBoxPrinterConnectionType.Items.Add(printerPortConnectionType);
                }
            }

        }

        /// <summary>
        /// Update the contens of PrinterPort ComboBox based on the current network type.
        /// </summary>
        private void PopulatePrinterPortComboBox()
        {
            this.comboBoxPrinterPort.Items.Clear();

            CfmPrinterHelper.PortConnectionType selectedConnectionType = GetPortConnectionType();
            if (selectedConnectionType != CfmPrinterHelper.PortConnectionType.Unknown)
            {
                string[] portList = CfmPrinterHelper.GetPrinterPortList(selectedConnectionType);
                this.comboBoxPrinterPort.Items.AddRange(portList);

                // Only Network allows typing a new port; other types restrict the choice to
                // existing ports.
                this.comboBoxPrinterPort.DropDownStyle = (selectedConnectionType == CfmPrinterHelper.PortConnectionType.Network) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;

                this.comboBoxPrinterPort.Enabled = true;
            }
            else
            {
                this.comboBoxPrinterPort.Enabled = false;
            }

            // The selection is cleared after each refill, and ImeMode is disabled so port text is
            // typed directly rather than through an input method.
            this.comboBoxPrinterPort.SelectedIndex = -1;

            this.comboBoxPrinterPort.ImeMode = ImeMode.Disable;
        }

        private CfmPrinterHelper.PortConnectionType GetPortConnectionType()
        {
            // No selection gives -1, which maps to Unknown unless the enum defines a member with
            // that value.
            int selectedType = this.comboBoxPrinterConnectionType.SelectedIndex;
            if (System.Enum.IsDefined(typeof(CfmPrinterHelper.PortConnectionType), selectedType))
            {
                return (CfmPrinterHelper.PortConnectionType)selectedType;
            }

            return CfmPrinterHelper.PortConnectionType.Unknown;
        }

        private void SetComboBoxSelectedIndex(CfmPrinterHelper.PortConnectionType type)
        {
            // A type whose numeric value has no matching item clears the selection instead of
            // setting an out-of-range index, which would throw.
            if ((int)type >= this.comboBoxPrinterConnectionType.Items.Count)
            {
                this.comboBoxPrinterConnectionType.SelectedIndex = -1;
                return;
            }

            this.comboBoxPrinterConnectionType.SelectedIndex = (int)type;
        }

        /// <summary>
        /// Update state of buttons.
        /// </summary>
        private void UpdateButtons()
        {
            //Apply button and text box
            bool isCurrentPageAcceptable = true;
            // With the default printer chosen the page is always acceptable; otherwise printer,
            // connection type and port text must all be set.
            if (!this.checkBoxUseDefaultPrinter.Checked)
            {
                if (this.comboBoxPrinterProtocol.SelectedItem == null
                    || this.comboBoxPrinterConnectionType.SelectedIndex == -1
                    || string.IsNullOrEmpty(this.comboBoxPrinterPort.Text ))
                {
                    isCurrentPageAcceptable = false;
                }
            }
            this.buttonPrinterPageAccept.Enabled = this.printerPageDirty && isCurrentPageAcceptable;
            this.buttonPrinterPageCancel.Enabled = this.printerPageDirty;

            //Test button
            this.buttonPrintTestPage.Enabled = !this.printerPageDirty && !this.checkBoxUseDefaultPrinter.Checked;
        }

        private void LoadPrinterSettings()
        {
            // Display factory default printer if printer name in user.config is empty.
            PrinterSettings defaultPrinterSetting = new PrinterSettings();

            bool isDefaultPrinterAvailable = !string.IsNullOrEmpty(defaultPrinterSetting.PrinterName);
            this.checkBoxUseDefaultPrinter.Enabled = isDefaultPrinterAvailable;

            string configDefaultPrinterName = SharedSettings.CommonUserSettings.DefaultPrinterName;

            if (string.IsNullOrEmpty(configDefaultPrinterName))
            {
                // With nothing saved, the checkbox is ticked only if a system default exists;
                // otherwise all fields start empty.
                checkBoxUseDefaultPrinter.Checked = isDefaultPrinterAvailable;
                this.comboBoxPrinterProtocol.SelectedIndex = -1;
                this.comboBoxPrinterConnectionType.SelectedIndex = -1;
                this.comboBoxPrinterPort.Text = string.Empty;
            }
            else
            {
                checkBoxUseDefaultPrinter.Checked = false;
                //Find the printer configuration of configed printer in preinstalled printer list.
                int printerIndex = -1;
                // Case-insensitive search; if the saved printer is not in the list the index stays
                // -1 and no printer is selected, but its port is still looked up below.
                for (int index = 0; index < this.comboBoxPrinterProtocol.Items.Count; index++)
                {
                    PrinterNameAndProtocol printerNameAndProtocol = this.comboBoxPrinterProtocol.Items[index] as PrinterNameAndProtocol;
                    if (printerNameAndProtocol != null &&
                        string.Compare(configDefaultPrinterName, printerNameAndProtocol.Name, true) == 0)
                    {
                        printerIndex = index;
                        break;
                    }
                }

                // Setting the index fires the printer selection handler, which performs the same
                // port lookup; the explicit call below also covers the not-found case.
                this.comboBoxPrinterProtocol.SelectedIndex = printerIndex;

                this.UpdateSelectedItemOfPrinterConnectionTypeAndPort(configDefaultPrinterName);
            }

            // Setting the controls above fires handlers that mark the page dirty, so the flag is
            // reset last to show the freshly loaded state as clean.
            this.printerPageDirty = false;
            this.UpdateButtons();
        }

        private void UpdateSelectedItemOfPrinterConnectionTypeAndPort(string printerName)
        {
            // The connection type is set before the port because changing the type refills the
            // port list; the port is selected only if its name appears in that refilled list.
            CfmPrinterHelper.PrinterSettings printerSettings = CfmPrinterHelper.GetPrinterSettings(printerName);
            if (printerSettings != null)
            {
                CfmPrinterHelper.PortConnectionType portConnectionType = CfmPrinterHelper.GetPortConnectionType(printerSettings.PortName);
                this.SetComboBoxSelectedIndex(portConnectionType);
                this.comboBoxPrinterPort.SelectedItem = printerSettings.PortName;
            }
            else
            {
                // An unknown printer clears both fields, so Accept stays disabled until they are
                // filled in again.
                this.comboBoxPrinterConnectionType.SelectedIndex = -1;
                this.comboBoxPrinterPort.Text = string.Empty;
            }
        }

        /// <summary>
        /// Writes only the name to user settings; an empty string stores the default-printer
        /// choice.
        /// </summary>
        private void SavePrinterSettings(string printerName)
        {
            //Update maintanence.config
            SharedSettings.CommonUserSettings.DefaultPrinterName = printerName;

            //Update page state
            this.printerPageDirty = false;
            this.UpdateButtons();
        }

        private bool IsPrinterInstalled(string printerName)
        {
            // Case-insensitive match against the names Windows reports as installed.
            foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
            {
                if (string.Compare(installedPrinter, printerName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void comboBoxPrinterPort_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base control disposes its child
            // controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenancePrinter));
            this.checkBoxUseDefaultPrinter = new System.Windows.Forms.CheckBox();
            this.comboBoxPrinterConnectionType = new System.Windows.Forms.ComboBox();
            this.comboBoxPrinterPort = new System.Windows.Forms.ComboBox();
            this.groupBoxPrinterConfiguration = new System.Windows.Forms.GroupBox();
            this.groupBoxPrinterSetup = new System.Windows.Forms.GroupBox();
            this.comboBoxPrinterProtocol = new System.Windows.Forms.ComboBox();
            this.cfmKeyboard = new CfmUI.CustomControls.CfmKeyboard();
            this.buttonPrinterPageCancel = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonPrintTestPage = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonPrinterPageAccept = new CfmUI.CustomControls.CfmMaintanceUIButton();
            System.Windows.Forms.Label labelPrinterConnectionType = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPrinterPort = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPrinterProtocol = new System.Windows.Forms.Label();
            this.groupBoxPrinterConfiguration.SuspendLayout();
            this.groupBoxPrinterSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPrinterConnectionType
            // 
            labelPrinterConnectionType.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelPrinterConnectionType, "labelPrinterConnectionType");
            labelPrinterConnectionType.Name = "labelPrinterConnectionType";
            // 
            // labelPrinterPort
            // 
            labelPrinterPort.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelPrinterPort, "labelPrinterPort");
            labelPrinterPort.Name = "labelPrinterPort";
            // 
            // labelPrinterProtocol
            // 
            labelPrinterProtocol.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(labelPrinterProtocol, "labelPrinterProtocol");
            labelPrinterProtocol.Name = "labelPrinterProtocol";
            // 
            // checkBoxUseDefaultPrinter
            // 
            this.checkBoxUseDefaultPrinter.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxUseDefaultPrinter.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.checkBoxUseDefaultPrinter, "checkBoxUseDefaultPrinter");
            this.checkBoxUseDefaultPrinter.Name = "checkBoxUseDefaultPrinter";
            this.checkBoxUseDefaultPrinter.UseVisualStyleBackColor = false;
            this.checkBoxUseDefaultPrinter.CheckedChanged += new System.EventHandler(this.checkBoxUseDefaultPrinter_CheckedChanged);
            // 
            // comboBoxPrinterConnectionType
            // 
            resources.ApplyResources(this.comboBoxPrinterConnectionType, "comboBoxPrinterConnectionType");
            this.comboBoxPrinterConnectionType.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxPrinterConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinterConnectionType.FormattingEnabled = true;
            this.comboBoxPrinterConnectionType.Name = "comboBoxPrinterConnectionType";
            this.comboBoxPrinterConnectionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinterConnectionType_SelectedIndexChanged);
            // 
            // comboBoxPrinterPort
            // 
            resources.ApplyResources(this.comboBoxPrinterPort, "comboBoxPrinterPort");
            this.comboBoxPrinterPort.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxPrinterPort.DropDownWidth = 374;
            this.comboBoxPrinterPort.FormattingEnabled = true;
            this.comboBoxPrinterPort.Name = "comboBoxPrinterPort";
            this.comboBoxPrinterPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinterPort_SelectedIndexChanged);
            this.comboBoxPrinterPort.TextUpdate += new System.EventHandler(this.comboBoxPrinterPort_TextUpdate);
            this.comboBoxPrinterPort.Click += new System.EventHandler(this.comboBoxPrinterPort_Click);
            this.comboBoxPrinterPort.Enter += new System.EventHandler(this.comboBoxPrinterPort_Enter);
            this.comboBoxPrinterPort.Leave += new System.EventHandler(this.comboBoxPrinterPort_Leave);
            this.comboBoxPrinterPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxPrinterPort_KeyPress);
            // 
            // groupBoxPrinterConfiguration
            // 
            resources.ApplyResources(this.groupBoxPrinterConfiguration, "groupBoxPrinterConfiguration");
            this.groupBoxPrinterConfiguration.Controls.Add(this.groupBoxPrinterSetup);
            this.groupBoxPrinterConfiguration.Controls.Add(this.checkBoxUseDefaultPrinter);
            this.groupBoxPrinterConfiguration.Name = "groupBoxPrinterConfiguration";
            this.groupBoxPrinterConfiguration.TabStop = false;
            // 
            // groupBoxPrinterSetup
            // 
            this.groupBoxPrinterSetup.Controls.Add(labelPrinterProtocol);
            this.groupBoxPrinterSetup.Controls.Add(labelPrinterPort);
            this.groupBoxPrinterSetup.Controls.Add(this.comboBoxPrinterPort);
            this.groupBoxPrinterSetup.Controls.Add(this.comboBoxPrinterProtocol);
            this.groupBoxPrinterSetup.Controls.Add(labelPrinterConnectionType);
            this.groupBoxPrinterSetup.Controls.Add(this.comboBoxPrinterConnectionType);
            resources.ApplyResources(this.groupBoxPrinterSetup, "groupBoxPrinterSetup");
            this.groupBoxPrinterSetup.Name = "groupBoxPrinterSetup";
            this.groupBoxPrinterSetup.TabStop = false;
            // 
            // comboBoxPrinterProtocol
            // 
            resources.ApplyResources(this.comboBoxPrinterProtocol, "comboBoxPrinterProtocol");
            this.comboBoxPrinterProtocol.BackColor = System.Drawing.Color.LightGray;
            this.comboBoxPrinterProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinterProtocol.FormattingEnabled = true;
            this.comboBoxPrinterProtocol.Name = "comboBoxPrinterProtocol";
            this.comboBoxPrinterProtocol.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinterProtocol_SelectedIndexChanged);
            // 
            // cfmKeyboard
            // 
            resources.ApplyResources(this.cfmKeyboard, "cfmKeyboard");
            this.cfmKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.cfmKeyboard.KeyBackColor = System.Drawing.Color.SlateGray;
            this.cfmKeyboard.KeyForeColor = System.Drawing.Color.White;
            this.cfmKeyboard.Name = "cfmKeyboard";
            // 
            // buttonPrinterPageCancel
            // 
            this.buttonPrinterPageCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrinterPageCancel.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonPrinterPageCancel.BackColorOverlay = System.Drawing.Color.White;
            this.buttonPrinterPageCancel.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonPrinterPageCancel.FlatAppearance.BorderSize = 0;
            this.buttonPrinterPageCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPrinterPageCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrinterPageCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonPrinterPageCancel, "buttonPrinterPageCancel");
            this.buttonPrinterPageCancel.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonPrinterPageCancel.Name = "buttonPrinterPageCancel";
            this.buttonPrinterPageCancel.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonPrinterPageCancel.TextMaximumFontSize = ((byte)(70));
            this.buttonPrinterPageCancel.TextMinimumFontSize = ((byte)(2));
            this.buttonPrinterPageCancel.UseVisualStyleBackColor = true;
            this.buttonPrinterPageCancel.Click += new System.EventHandler(this.buttonPrinterPageCancel_Click);
            // 
            // buttonPrintTestPage
            // 
            this.buttonPrintTestPage.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrintTestPage.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonPrintTestPage.BackColorOverlay = System.Drawing.Color.White;
            this.buttonPrintTestPage.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonPrintTestPage.FlatAppearance.BorderSize = 0;
            this.buttonPrintTestPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPrintTestPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrintTestPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonPrintTestPage, "buttonPrintTestPage");
            this.buttonPrintTestPage.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonPrintTestPage.Name = "buttonPrintTestPage";
            this.buttonPrintTestPage.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonPrintTestPage.TextMaximumFontSize = ((byte)(70));
            this.buttonPrintTestPage.TextMinimumFontSize = ((byte)(2));
            this.buttonPrintTestPage.UseVisualStyleBackColor = true;
            this.buttonPrintTestPage.Click += new System.EventHandler(this.buttonPrintTestPage_Click);
            // 
            // buttonPrinterPageAccept
            // 
            this.buttonPrinterPageAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrinterPageAccept.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonPrinterPageAccept.BackColorOverlay = System.Drawing.Color.White;
            this.buttonPrinterPageAccept.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonPrinterPageAccept.FlatAppearance.BorderSize = 0;
            this.buttonPrinterPageAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPrinterPageAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrinterPageAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonPrinterPageAccept, "buttonPrinterPageAccept");
            this.buttonPrinterPageAccept.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonPrinterPageAccept.Name = "buttonPrinterPageAccept";
            this.buttonPrinterPageAccept.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonPrinterPageAccept.TextMaximumFontSize = ((byte)(70));
            this.buttonPrinterPageAccept.TextMinimumFontSize = ((byte)(2));
            this.buttonPrinterPageAccept.UseVisualStyleBackColor = true;
            this.buttonPrinterPageAccept.Click += new System.EventHandler(this.buttonPrinterPageAccept_Click);
            // 
            // CfmMaintenancePrinter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxPrinterConfiguration);
            this.Controls.Add(this.cfmKeyboard);
            this.Controls.Add(this.buttonPrinterPageCancel);
            this.Controls.Add(this.buttonPrintTestPage);
            this.Controls.Add(this.buttonPrinterPageAccept);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenancePrinter";
            this.groupBoxPrinterConfiguration.ResumeLayout(false);
            this.groupBoxPrinterSetup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shown only while the port box is in use and the touch-screen keyboard setting is on.
        /// </summary>
        private CfmUI.CustomControls.CfmKeyboard cfmKeyboard;
        private System.Windows.Forms.CheckBox checkBoxUseDefaultPrinter;
        private System.Windows.Forms.ComboBox comboBoxPrinterConnectionType;
        private System.Windows.Forms.ComboBox comboBoxPrinterPort;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonPrinterPageCancel;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonPrintTestPage;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonPrinterPageAccept;
        private System.Windows.Forms.GroupBox groupBoxPrinterConfiguration;
        /// <summary>
        /// Holds PrinterNameAndProtocol items, so each entry shows its protocol label while
        /// selection works by printer name.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxPrinterProtocol;
        private System.Windows.Forms.GroupBox groupBoxPrinterSetup;
    }
}
