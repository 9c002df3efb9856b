/*
 * Lists snapshot envelopes in a report tab and prints the ones the user selects, each as its own
 * print job, on the paper size, orientation and de-identify choice picked in the tab. One
 * PrintDocument is shared by every job. For each snapshot, PrintSnapshot sets that document's
 * name, asks snapshotHelper to lay out pages for the printable area, then calls Print. Print
 * raises BeginPrint, PrintPage and EndPrint, which walk nextPageToPrint through the helper's
 * pages. The printer, orientation, paper size and de-identify choice come from user settings, and
 * all but the printer are saved back when the tab's handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using ZalrorioWinApiHelpers.PrinterSupport;

using CfmUI.DataModel;
using CfmUI.CustomControls;

namespace CfmUI.Dialogs
{
    public partial class CfmReportTabPrintSnapshot : CfmReportTab
    {
        /// <summary>
        /// Wraps a printer's PaperSize so the combo box shows readable text. Its equality lets an
        /// item match a plain PaperSize, such as one restored from settings.
        /// </summary>
        private class CfmPaperSize : PaperSize
        {
            public CfmPaperSize(PaperSize copy)
            {
                this.PaperName = copy.PaperName;
                this.Width = copy.Width;
                this.Height = copy.Height;
                this.RawKind = copy.RawKind;
            }
            public override string ToString()
            {
                // Width and Height are in hundredths of an inch, so a size of 850 by 1100 shows as
                // "name (8.5'' X 11'')".
                return string.Format("{0} ({1}'' X {2}'')", PaperName, Width / 100.0f, Height / 100.0f);
            }
            /// <summary>
            /// Ignores PaperName, so a size restored from settings matches on RawKind, Width and
            /// Height even if the printer names it differently.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (((obj == null) || (!(obj is PaperSize))))
                {
                    return false;
                }

                PaperSize other = (PaperSize)obj;

                if (((other != null) &&
                    (this.RawKind == other.RawKind) &&
                    (this.Width == other.Width) &&
                    (this.Height == other.Height)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Stays null when the parameterless constructor is used, and PopulateListView then leaves
        /// the list empty.
        /// </summary>
        private List<CfmDiscreteStreamElementEnvelopeSnapshot> snapshotList = null;
        /// <summary>
        /// Margins are in hundredths of an inch in the order left, right, top, bottom: 0.75 inch at
        /// the sides and 1 inch at the top and bottom.
        /// </summary>
        private Margins pageMargins = new Margins(75, 75, 100, 100);
        /// <summary>
        /// Reused for every job: PreparePrinting loads one snapshot, and the PrintPage handler then
        /// reads that snapshot's pages.
        /// </summary>
        private CfmSnapshotHelper snapshotHelper = new CfmSnapshotHelper();
        /// <summary>
        /// Set to 0 by BeginPrint and to -1 by EndPrint, so a PrintPage raised outside a job prints
        /// nothing.
        /// </summary>
        private int nextPageToPrint = 0;


        public CfmReportTabPrintSnapshot()
        {
            InitializeComponent();
        }
        internal CfmReportTabPrintSnapshot(List<CfmDiscreteStreamElementEnvelopeSnapshot> snapshots)
        {
            InitializeComponent();
            snapshotList = snapshots;

            // If the saved name matches no installed printer, or is empty, the document keeps the
            // printer it started with.
            string defaultPrinterName = CfmShared.SharedSettings.CommonUserSettings.DefaultPrinterName;
            if (!string.IsNullOrEmpty(defaultPrinterName))
            {
                foreach (string printerName in PrinterSettings.InstalledPrinters)
                {
                    // The match ignores case, and the installed printer's own spelling is the one
                    // that gets assigned.
                    if (string.Compare(printerName, defaultPrinterName, true) == 0)
                    {
                        printDocument.PrinterSettings.PrinterName = printerName;
                        break;
                    }
                }
            }

            // Saving on handle destruction keeps the choices however the tab is closed.
            this.HandleDestroyed += new EventHandler(Tab_HandleDestroyed);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.listView.View = View.Details;

            this.columnHeaderDate.Width = this.listView.Width / 2;
            this.columnHeaderDescription.Width = this.listView.Width / 2;

            // The order matters: index 0 is the 'waiting' image and index 1 the 'done' image used
            // by buttonPrint_Click.
            this.imageList.Images.Add(Properties.Resources.snapshot_print);
            this.imageList.Images.Add(Properties.Resources.success_16x16);

            this.listView.StateImageList = this.imageList;

            // The list runs first, and it selects every item, so the later UpdatePrintButtonStatus
            // call enables Print whenever there are snapshots.
            PopulateListView();
            PopulateComboBoxes();

            buttonPortrait.Checked = Properties.Settings.Default.SnapshotPrint_Portrait;
            buttonLandscape.Checked = (!Properties.Settings.Default.SnapshotPrint_Portrait);

            checkBoxDeidentify.Checked = Properties.Settings.Default.SnapshotPrint_Deidentify;

            UpdatePrintButtonStatus();
        }

        private void UpdatePrintButtonStatus()
        {
            if (this.listView.SelectedItems.Count < 1)
            {
                this.buttonPrint.Enabled = false;
            }
            else
            {
                this.buttonPrint.Enabled = true;
            }
        }

        private void Tab_HandleDestroyed(object sender, EventArgs e)
        {
            SaveUserSettings();
        }

        private void SaveUserSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;

            settings.SnapshotPrint_Portrait = this.buttonPortrait.Checked;
            settings.SnapshotPrint_Deidentify = this.checkBoxDeidentify.Checked;
            // The paper size is saved only when a combo item is selected. It is stored as a plain
            // PaperSize, and RawKind is set afterwards because the constructor takes only name,
            // width and height.
            CfmPaperSize cfmPaperSize = this.comboBoxPaperSize.SelectedItem as CfmPaperSize;
            if (cfmPaperSize != null)
            {
                settings.SnapshotPrint_PaperSize = new PaperSize(cfmPaperSize.PaperName, cfmPaperSize.Width, cfmPaperSize.Height);
                settings.SnapshotPrint_PaperSize.RawKind = cfmPaperSize.RawKind;
            }

            settings.Save();
        }

        private void PopulateComboBoxes()
        {
            // Only the sizes of the printer chosen in the constructor are offered.
            foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
            {
                this.comboBoxPaperSize.Items.Add(new CfmPaperSize(paperSize));
            }

            // Selecting by value depends on CfmPaperSize.Equals matching the saved or default size
            // to one of the new items.
            this.comboBoxPaperSize.SelectedItem = (Properties.Settings.Default.SnapshotPrint_PaperSize != null ?
                Properties.Settings.Default.SnapshotPrint_PaperSize : printDocument.PrinterSettings.DefaultPageSettings.PaperSize);
        }

        private void PopulateListView()
        {
            this.listView.Items.Clear();

            if (snapshotList == null)
            {
                return;
            }

            foreach (CfmDiscreteStreamElementEnvelopeSnapshot snapshotEnvelope in snapshotList)
            {
                DateTime localStartTime = snapshotEnvelope.Data.TimeInterval.Start.ToLocalTime();
                string formattedTime = string.Format("{0} {1}", localStartTime.ToShortDateString(), localStartTime.ToShortTimeString());
                ListViewItem item = new ListViewItem();
                item.Text = formattedTime;
                item.SubItems.Add(snapshotEnvelope.Data.Description);
                // No state image until printing reaches this item.
                item.StateImageIndex = -1;
                // The envelope travels in Tag so the print loop can get it back from the selected
                // item.
                item.Tag = snapshotEnvelope;
                item.Selected = true;
                this.listView.Items.Add(item);
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            string printerName = this.printDocument.PrinterSettings.PrinterName;

            // With no printer name there is nothing to print to, so the click does nothing.
            if (string.IsNullOrEmpty(printerName))
            {
                return;
            }

            // These settings go on DefaultPageSettings because PrintSnapshot reads its Bounds and
            // Margins to size the layout for every job.
            PageSettings sharedPageSettings = this.printDocument.DefaultPageSettings;
            sharedPageSettings.Margins = this.pageMargins;
            sharedPageSettings.PaperSize = (PaperSize)this.comboBoxPaperSize.SelectedItem;
            sharedPageSettings.Landscape = this.buttonLandscape.Checked;

            // Both buttons stay disabled during the loop so it cannot be started again or the tab
            // closed while jobs are being sent.
            this.buttonPrint.Enabled = false;
            this.okOrCancelButton.Enabled = false;

            // prepare the UI
            this.progressBar.Minimum = 0;
            this.progressBar.Maximum = this.listView.SelectedItems.Count;
            this.progressBar.Step = 1;
            // The bar starts one step in, so with 3 selected items it reads 1 of 3 before the
            // first job.
            this.progressBar.Value = 1;
            this.progressBar.Visible = true;

            bool didFailToPrint = false;

            System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems = this.listView.SelectedItems;

            for (int i = 0; i < selectedItems.Count; ++i)
            {
                CfmDiscreteStreamElementEnvelopeSnapshot snapshotEnvelope = selectedItems[i].Tag as CfmDiscreteStreamElementEnvelopeSnapshot;
                if (snapshotEnvelope != null)
                {
                    // show a 'waiting' image
                    selectedItems[i].StateImageIndex = 0;
                    // Lets the 'waiting' image paint before the blocking Print call.
                    Application.DoEvents();
                    // A failed job does not stop the loop; the remaining snapshots are still
                    // printed.
                    if (!PrintSnapshot(snapshotEnvelope))
                    {
                        didFailToPrint = true;
                    }
                    // show a 'done' image
                    selectedItems[i].StateImageIndex = 1;
                }
                this.progressBar.PerformStep();
            }

            this.buttonPrint.Enabled = true;
            this.okOrCancelButton.Enabled = true;

            string errorMessage = string.Empty;
            // The printer is checked once, after all jobs. An offline printer gives the offline
            // text; otherwise any status text from GetPrinterStatus is used.
            if (!CfmPrinterHelper.IsPrinterOnline(printerName))
            {
                errorMessage = Properties.Resources.PrinterStatus_Offline;
            }
            else
            {
                errorMessage = GetPrinterStatus(printerName);
            }

            // A failed job with no status to report still shows a message, using the offline text.
            if (didFailToPrint && string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = Properties.Resources.PrinterStatus_Offline;
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                CfmMessageBox.Show(this.ParentForm.Text, errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
            }
        }

        /// <summary>
        /// Gets a translated message for the printer's status.
        /// </summary>
        private string GetPrinterStatus(string printerName)
        {
            string message = string.Empty;

            // Returns an empty string when no settings come back or the status is not one of the
            // cases below, so no message box is shown.
            CfmPrinterHelper.PrinterSettings printerSettings = CfmPrinterHelper.GetPrinterSettings(printerName);
            if (printerSettings != null)
            {
                log.Trace(string.Format("printer status {0}", printerSettings.Status));
                switch (printerSettings.Status)
                {
                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.Error:
                        message = Properties.Resources.PrinterStatus_Error;
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.Offline:
                        message = Properties.Resources.PrinterStatus_Offline;
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.OutOfPaper:
                        message = Properties.Resources.PrinterStatus_NoPaper;
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.Paused:
                        message = Properties.Resources.PrinterStatus_Paused;
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.PaperJam:
                        message = Properties.Resources.PrinterStatus_PaperJam;
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.OutputBinFull:
                        message = "The printer output bin is full.";
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.DoorOpen:
                        message = "The printer door is open";
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.OutOfMemory:
                        message = "The printer is out of memory";
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.NotAvailable:
                        message = Properties.Resources.PrinterStatus_NotAvailable;
                        break;

                    case CfmPrinterHelper.PrinterSettings.PrinterStatus.NoToner:
                        message = Properties.Resources.PrinterStatus_NoToner;
                        break;
                }
            }

            return message;
        }

        private bool PrintSnapshot(CfmDiscreteStreamElementEnvelopeSnapshot snapshotEnvelope)
        {
            bool result = false;

            // Nothing to print counts as success, so the caller shows no error for such an item.
            if ((snapshotEnvelope == null) || (snapshotEnvelope.Data == null))
            {
                return true;
            }

            // set document name
            DateTime localStartTime = snapshotEnvelope.Data.TimeInterval.Start.ToLocalTime();
            // Built the same way as the list text, with " - description" added when there is one.
            string documentName = string.Format("{0} {1}", localStartTime.ToShortDateString(), localStartTime.ToShortTimeString());
            string description = snapshotEnvelope.Data.Description;
            if (!string.IsNullOrEmpty(description))
            {
                documentName = documentName + " - " + description;
            }
            this.printDocument.DocumentName = documentName;

            // set page settings
            Rectangle printingArea = this.printDocument.DefaultPageSettings.Bounds;
            Margins cfmPageMargins = this.printDocument.DefaultPageSettings.Margins;
            int pageWidth = printingArea.Width - cfmPageMargins.Left - cfmPageMargins.Right;
            int pageHeight = printingArea.Height - cfmPageMargins.Top - cfmPageMargins.Bottom;
            // The rectangle starts at 0,0 because OriginAtMargins is set on printDocument, so page
            // graphics begin at the top-left margin corner.
            Rectangle pageBounds = new Rectangle(0, 0, pageWidth, pageHeight);

            // initialize printing (Mono has no printer measurement graphics; a bitmap's measures the same in display units)
            Graphics measurementGraphics;
            try { measurementGraphics = this.printDocument.PrinterSettings.CreateMeasurementGraphics(); }
            catch (NotImplementedException) { measurementGraphics = Graphics.FromImage(new Bitmap(1, 1)); }
            // Must run before Print, because the PrintPage handler takes its page count and
            // content from the helper.
            snapshotHelper.PreparePrinting(measurementGraphics,
                pageBounds,
                snapshotEnvelope.Data.SnapshotData,
                documentName,
                this.checkBoxDeidentify.Checked);

            // begin printing
            try
            {
                // Raises BeginPrint, the PrintPage calls and EndPrint for this snapshot. Any
                // exception is swallowed and leaves the result false, which the caller turns into
                // a message.
                printDocument.Print();
                result = true;
            }
            catch
            {
            }

            return result;
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            nextPageToPrint = 0;
        }

        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            nextPageToPrint = -1;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Guards against a call outside a job (-1) and against a snapshot with no pages.
            if ((nextPageToPrint < 0) || (nextPageToPrint >= snapshotHelper.GetPrintingPageCount()))
            {
                e.HasMorePages = false;
                return;
            }

            snapshotHelper.PrintPage(e.Graphics, nextPageToPrint);
            ++nextPageToPrint;

            // With 3 pages, pages 0, 1 and 2 print, and after page 2 the counter reaches 3, so
            // HasMorePages becomes false and the job ends.
            e.HasMorePages = (nextPageToPrint < snapshotHelper.GetPrintingPageCount());
        }

        private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Runs for each change, so deselecting the last item disables Print.
            UpdatePrintButtonStatus();
        }

        #region IContainer lifetime management members
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns imageList.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// This method is required for autogenerated code to support the CF framework.
        /// The content of the method may be modified ONLY by using the VS.NET
        /// forms designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmReportTabPrintSnapshot));
            this.buttonPrint = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();
            this.buttonPortrait = new CfmUI.CustomControls.CfmDetailsFormRadioButton();
            this.buttonLandscape = new CfmUI.CustomControls.CfmDetailsFormRadioButton();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.checkBoxDeidentify = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            System.Windows.Forms.Label labelPaperSize = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelOrientation = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPortrait = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelLandscape = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.buttonPrint);
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonPrint, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.progressBar);
            this.contentPanel.Controls.Add(this.checkBoxDeidentify);
            this.contentPanel.Controls.Add(this.listView);
            this.contentPanel.Controls.Add(this.buttonLandscape);
            this.contentPanel.Controls.Add(this.buttonPortrait);
            this.contentPanel.Controls.Add(this.comboBoxPaperSize);
            this.contentPanel.Controls.Add(labelLandscape);
            this.contentPanel.Controls.Add(labelPortrait);
            this.contentPanel.Controls.Add(label1);
            this.contentPanel.Controls.Add(labelOrientation);
            this.contentPanel.Controls.Add(labelPaperSize);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            // 
            // labelPaperSize
            // 
            resources.ApplyResources(labelPaperSize, "labelPaperSize");
            labelPaperSize.Name = "labelPaperSize";
            // 
            // labelOrientation
            // 
            resources.ApplyResources(labelOrientation, "labelOrientation");
            labelOrientation.Name = "labelOrientation";
            // 
            // labelPortrait
            // 
            resources.ApplyResources(labelPortrait, "labelPortrait");
            labelPortrait.Name = "labelPortrait";
            // 
            // labelLandscape
            // 
            resources.ApplyResources(labelLandscape, "labelLandscape");
            labelLandscape.Name = "labelLandscape";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // columnHeaderDate
            // 
            resources.ApplyResources(this.columnHeaderDate, "columnHeaderDate");
            // 
            // columnHeaderDescription
            // 
            resources.ApplyResources(this.columnHeaderDescription, "columnHeaderDescription");
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonPrint.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonPrint.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            this.buttonPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.TextMaximumFontSize = ((byte)(70));
            this.buttonPrint.TextMinimumFontSize = ((byte)(2));
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // comboBoxPaperSize
            // 
            this.comboBoxPaperSize.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.comboBoxPaperSize, "comboBoxPaperSize");
            this.comboBoxPaperSize.FormattingEnabled = true;
            this.comboBoxPaperSize.Name = "comboBoxPaperSize";
            // 
            // buttonPortrait
            // 
            resources.ApplyResources(this.buttonPortrait, "buttonPortrait");
            this.buttonPortrait.BackColor = System.Drawing.Color.Transparent;
            this.buttonPortrait.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonPortrait.BackColorOverlay = System.Drawing.Color.White;
            this.buttonPortrait.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonPortrait.Checked = true;
            this.buttonPortrait.FlatAppearance.BorderSize = 0;
            this.buttonPortrait.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonPortrait.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPortrait.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPortrait.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonPortrait.Image = global::CfmUI.Properties.Resources.print_orientation_portrait;
            this.buttonPortrait.ImageSize = new System.Drawing.Size(48, 48);
            this.buttonPortrait.ImageSizePressed = new System.Drawing.Size(96, 96);
            this.buttonPortrait.Name = "buttonPortrait";
            this.buttonPortrait.TabStop = true;
            this.buttonPortrait.TextMaximumFontSize = ((byte)(70));
            this.buttonPortrait.TextMinimumFontSize = ((byte)(2));
            this.buttonPortrait.UseVisualStyleBackColor = true;
            // 
            // buttonLandscape
            // 
            resources.ApplyResources(this.buttonLandscape, "buttonLandscape");
            this.buttonLandscape.BackColor = System.Drawing.Color.Transparent;
            this.buttonLandscape.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonLandscape.BackColorOverlay = System.Drawing.Color.White;
            this.buttonLandscape.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonLandscape.FlatAppearance.BorderSize = 0;
            this.buttonLandscape.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonLandscape.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLandscape.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLandscape.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonLandscape.Image = global::CfmUI.Properties.Resources.print_orientation_landscape;
            this.buttonLandscape.ImageSize = new System.Drawing.Size(48, 48);
            this.buttonLandscape.ImageSizePressed = new System.Drawing.Size(48, 48);
            this.buttonLandscape.Name = "buttonLandscape";
            this.buttonLandscape.TextMaximumFontSize = ((byte)(70));
            this.buttonLandscape.TextMinimumFontSize = ((byte)(2));
            this.buttonLandscape.UseVisualStyleBackColor = true;
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderDescription});
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            // 
            // checkBoxDeidentify
            // 
            this.checkBoxDeidentify.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxDeidentify, "checkBoxDeidentify");
            this.checkBoxDeidentify.Name = "checkBoxDeidentify";
            this.checkBoxDeidentify.UseVisualStyleBackColor = false;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // printDocument
            // 
            this.printDocument.OriginAtMargins = true;
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            this.printDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_EndPrint);
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Header = this.headerLabel.Text;
			this.Name = "CfmReportTabPrintSnapshot";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private CfmRecordingWizardButton buttonPrint;
        private System.Windows.Forms.ComboBox comboBoxPaperSize;
        private CfmDetailsFormRadioButton buttonLandscape;
        private CfmDetailsFormRadioButton buttonPortrait;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.CheckBox checkBoxDeidentify;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Shared by every print job. Its DefaultPageSettings carry the tab's choices, and its
        /// PrintPage, BeginPrint and EndPrint handlers drive the page walk.
        /// </summary>
        private PrintDocument printDocument;

        #endregion
    }
}
