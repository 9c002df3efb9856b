using System.Windows.Forms;
using RENTAVIA.WinForms.MultiPanel;

namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceDiagnostics
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceDiagnostics));
            this.multiPaneControlDiagnostics = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.pageDiagnosticsViewlog = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.labelWait = new System.Windows.Forms.Label();
            this.waitingBarLoad = new RENTAVIA.WinForms.WaitingBar.WaitingBar();
            this.labelLogDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.pageDiagnosticsSelectlog = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.datePickerSelectlog = new ZalrorioUIControls.DateTimePicker.DatePicker();
            this.labelLogName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pageDiagnosticsCopylogs = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.datePickerEndlog = new ZalrorioUIControls.DateTimePicker.DatePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.datePickerStartlog = new ZalrorioUIControls.DateTimePicker.DatePicker();
            this.buttonDiagnosticsCopy = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.listViewUSB = new System.Windows.Forms.ListView();
            this.columnHeaderDrive = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVolume = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSpace = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cfmStatus = new CfmUI.MaintanceMain.CfmMaintenanceStatus();
            this.backgroundWorkerCopy = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerLoad = new System.ComponentModel.BackgroundWorker();
            this.tabButtonDiagnosticsCopylog = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.tabButtonDiagnosticsSelectlog = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.tabButtonDiagnosticsViewlog = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.multiPaneControlDiagnostics.SuspendLayout();
            this.pageDiagnosticsViewlog.SuspendLayout();
            this.pageDiagnosticsSelectlog.SuspendLayout();
            this.pageDiagnosticsCopylogs.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // multiPaneControlDiagnostics
            // 
            resources.ApplyResources(this.multiPaneControlDiagnostics, "multiPaneControlDiagnostics");
            this.multiPaneControlDiagnostics.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControlDiagnostics.Controls.Add(this.pageDiagnosticsViewlog);
            this.multiPaneControlDiagnostics.Controls.Add(this.pageDiagnosticsSelectlog);
            this.multiPaneControlDiagnostics.Controls.Add(this.pageDiagnosticsCopylogs);
            this.multiPaneControlDiagnostics.Name = "multiPaneControlDiagnostics";
            this.multiPaneControlDiagnostics.SelectedIndex = 2;
            this.multiPaneControlDiagnostics.SelectedPage = this.pageDiagnosticsCopylogs;
            this.multiPaneControlDiagnostics.SelectedTab = this.pageDiagnosticsCopylogs;
            // 
            // pageDiagnosticsViewlog
            // 
            this.pageDiagnosticsViewlog.BackColor = System.Drawing.Color.Transparent;
            this.pageDiagnosticsViewlog.Border = false;
            this.pageDiagnosticsViewlog.BorderColor = System.Drawing.Color.Gray;
            this.pageDiagnosticsViewlog.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.pageDiagnosticsViewlog.BorderWidth = 1;
            this.pageDiagnosticsViewlog.Caption = false;
            this.pageDiagnosticsViewlog.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDiagnosticsViewlog.CaptionHeight = 24;
            this.pageDiagnosticsViewlog.CaptionText = "Panel Caption";
            this.pageDiagnosticsViewlog.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDiagnosticsViewlog.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDiagnosticsViewlog.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDiagnosticsViewlog.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.pageDiagnosticsViewlog.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageDiagnosticsViewlog.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageDiagnosticsViewlog.Controls.Add(this.labelWait);
            this.pageDiagnosticsViewlog.Controls.Add(this.waitingBarLoad);
            this.pageDiagnosticsViewlog.Controls.Add(this.labelLogDate);
            this.pageDiagnosticsViewlog.Controls.Add(this.label4);
            this.pageDiagnosticsViewlog.Controls.Add(this.textBoxLog);
            this.pageDiagnosticsViewlog.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pageDiagnosticsViewlog.ImageInCaption = null;
            this.pageDiagnosticsViewlog.ImageShow = false;
            this.pageDiagnosticsViewlog.Name = "pageDiagnosticsViewlog";
            resources.ApplyResources(this.pageDiagnosticsViewlog, "pageDiagnosticsViewlog");
            this.pageDiagnosticsViewlog.TextAntialias = true;
            // 
            // labelWait
            // 
            resources.ApplyResources(this.labelWait, "labelWait");
            this.labelWait.ForeColor = System.Drawing.Color.Black;
            this.labelWait.Name = "labelWait";
            // 
            // waitingBarLoad
            // 
            resources.ApplyResources(this.waitingBarLoad, "waitingBarLoad");
            this.waitingBarLoad.BackColor = System.Drawing.Color.White;
            this.waitingBarLoad.GradientColor1 = System.Drawing.Color.White;
            this.waitingBarLoad.GradientColor2 = System.Drawing.Color.DimGray;
            this.waitingBarLoad.Interval = 20;
            this.waitingBarLoad.Name = "waitingBarLoad";
            this.waitingBarLoad.ScrollWAY = RENTAVIA.WinForms.WaitingBar.WaitingBar.SCROLLGRADIENTALIGN.Left;
            this.waitingBarLoad.Speed = 4;
            // 
            // labelLogDate
            // 
            this.labelLogDate.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.labelLogDate, "labelLogDate");
            this.labelLogDate.Name = "labelLogDate";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxLog
            // 
            resources.ApplyResources(this.textBoxLog, "textBoxLog");
            this.textBoxLog.BackColor = System.Drawing.Color.GhostWhite;
            this.textBoxLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLog.ForeColor = System.Drawing.Color.Black;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            // 
            // pageDiagnosticsSelectlog
            // 
            this.pageDiagnosticsSelectlog.Border = false;
            this.pageDiagnosticsSelectlog.BorderColor = System.Drawing.Color.Gray;
            this.pageDiagnosticsSelectlog.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.pageDiagnosticsSelectlog.BorderWidth = 1;
            this.pageDiagnosticsSelectlog.Caption = false;
            this.pageDiagnosticsSelectlog.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDiagnosticsSelectlog.CaptionHeight = 24;
            this.pageDiagnosticsSelectlog.CaptionText = "Panel Caption";
            this.pageDiagnosticsSelectlog.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDiagnosticsSelectlog.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDiagnosticsSelectlog.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDiagnosticsSelectlog.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.pageDiagnosticsSelectlog.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageDiagnosticsSelectlog.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageDiagnosticsSelectlog.Controls.Add(this.datePickerSelectlog);
            this.pageDiagnosticsSelectlog.Controls.Add(this.labelLogName);
            this.pageDiagnosticsSelectlog.Controls.Add(this.label6);
            this.pageDiagnosticsSelectlog.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pageDiagnosticsSelectlog.ImageInCaption = null;
            this.pageDiagnosticsSelectlog.ImageShow = false;
            this.pageDiagnosticsSelectlog.Name = "pageDiagnosticsSelectlog";
            resources.ApplyResources(this.pageDiagnosticsSelectlog, "pageDiagnosticsSelectlog");
            this.pageDiagnosticsSelectlog.TextAntialias = true;
            // 
            // datePickerSelectlog
            // 
            resources.ApplyResources(this.datePickerSelectlog, "datePickerSelectlog");
            this.datePickerSelectlog.BackColor = System.Drawing.Color.DarkGray;
            this.datePickerSelectlog.BackgroundColor = System.Drawing.Color.Empty;
            this.datePickerSelectlog.BorderColor = System.Drawing.Color.Transparent;
            this.datePickerSelectlog.DayButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePickerSelectlog.DayButtonForeColor = System.Drawing.Color.White;
            this.datePickerSelectlog.GridLineColor = System.Drawing.Color.Transparent;
            this.datePickerSelectlog.Name = "datePickerSelectlog";
            this.datePickerSelectlog.SelectedDate = null;
            this.datePickerSelectlog.SelectedDateChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(this.datePickerSelectlog_SelectedDateChanged);
            this.datePickerSelectlog.WeekdayRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePickerSelectlog.YearMonthButtonBackColor = System.Drawing.Color.LightSlateGray;
            // 
            // labelLogName
            // 
            this.labelLogName.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.labelLogName, "labelLogName");
            this.labelLogName.Name = "labelLogName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pageDiagnosticsCopylogs
            // 
            this.pageDiagnosticsCopylogs.Border = false;
            this.pageDiagnosticsCopylogs.BorderColor = System.Drawing.Color.Gray;
            this.pageDiagnosticsCopylogs.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.pageDiagnosticsCopylogs.BorderWidth = 1;
            this.pageDiagnosticsCopylogs.Caption = false;
            this.pageDiagnosticsCopylogs.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDiagnosticsCopylogs.CaptionHeight = 24;
            this.pageDiagnosticsCopylogs.CaptionText = "Panel Caption";
            this.pageDiagnosticsCopylogs.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDiagnosticsCopylogs.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDiagnosticsCopylogs.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDiagnosticsCopylogs.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.pageDiagnosticsCopylogs.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageDiagnosticsCopylogs.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageDiagnosticsCopylogs.Controls.Add(this.tableLayoutPanel1);
            this.pageDiagnosticsCopylogs.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pageDiagnosticsCopylogs.ImageInCaption = null;
            this.pageDiagnosticsCopylogs.ImageShow = false;
            this.pageDiagnosticsCopylogs.Name = "pageDiagnosticsCopylogs";
            resources.ApplyResources(this.pageDiagnosticsCopylogs, "pageDiagnosticsCopylogs");
            this.pageDiagnosticsCopylogs.TextAntialias = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.datePickerEndlog, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.datePickerStartlog, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDiagnosticsCopy, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.listViewUSB, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cfmStatus, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // datePickerEndlog
            // 
            resources.ApplyResources(this.datePickerEndlog, "datePickerEndlog");
            this.datePickerEndlog.BackColor = System.Drawing.Color.DarkGray;
            this.datePickerEndlog.BackgroundColor = System.Drawing.Color.Empty;
            this.datePickerEndlog.BorderColor = System.Drawing.Color.Transparent;
            this.datePickerEndlog.DayButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePickerEndlog.DayButtonForeColor = System.Drawing.Color.White;
            this.datePickerEndlog.GridLineColor = System.Drawing.Color.Transparent;
            this.datePickerEndlog.Name = "datePickerEndlog";
            this.datePickerEndlog.SelectedDate = null;
            this.datePickerEndlog.SelectedDateChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(this.datePickerEndlog_SelectedDateChanged);
            this.datePickerEndlog.WeekdayRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePickerEndlog.YearMonthButtonBackColor = System.Drawing.Color.LightSlateGray;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // datePickerStartlog
            // 
            resources.ApplyResources(this.datePickerStartlog, "datePickerStartlog");
            this.datePickerStartlog.BackColor = System.Drawing.Color.DarkGray;
            this.datePickerStartlog.BackgroundColor = System.Drawing.Color.Empty;
            this.datePickerStartlog.BorderColor = System.Drawing.Color.Transparent;
            this.datePickerStartlog.DayButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePickerStartlog.DayButtonForeColor = System.Drawing.Color.White;
            this.datePickerStartlog.GridLineColor = System.Drawing.Color.Transparent;
            this.datePickerStartlog.Name = "datePickerStartlog";
            this.datePickerStartlog.SelectedDate = null;
            this.datePickerStartlog.SelectedDateChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(this.datePickerStartlog_SelectedDateChanged);
            this.datePickerStartlog.WeekdayRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePickerStartlog.YearMonthButtonBackColor = System.Drawing.Color.LightSlateGray;
            // 
            // buttonDiagnosticsCopy
            // 
            this.buttonDiagnosticsCopy.BackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnosticsCopy.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonDiagnosticsCopy.BackColorOverlay = System.Drawing.Color.White;
            this.buttonDiagnosticsCopy.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonDiagnosticsCopy, "buttonDiagnosticsCopy");
            this.buttonDiagnosticsCopy.FlatAppearance.BorderSize = 0;
            this.buttonDiagnosticsCopy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnosticsCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnosticsCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnosticsCopy.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonDiagnosticsCopy.Name = "buttonDiagnosticsCopy";
            this.buttonDiagnosticsCopy.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonDiagnosticsCopy.TextMaximumFontSize = ((byte)(70));
            this.buttonDiagnosticsCopy.TextMinimumFontSize = ((byte)(2));
            this.buttonDiagnosticsCopy.UseVisualStyleBackColor = true;
            this.buttonDiagnosticsCopy.Click += new System.EventHandler(this.buttonDiagnosticsCopy_Click);
            // 
            // listViewUSB
            // 
            this.listViewUSB.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewUSB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewUSB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDrive,
            this.columnHeaderVolume,
            this.columnHeaderSpace});
            resources.ApplyResources(this.listViewUSB, "listViewUSB");
            this.listViewUSB.FullRowSelect = true;
            this.listViewUSB.GridLines = true;
            this.listViewUSB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewUSB.HideSelection = false;
            this.listViewUSB.MultiSelect = false;
            this.listViewUSB.Name = "listViewUSB";
            this.tableLayoutPanel1.SetRowSpan(this.listViewUSB, 2);
            this.listViewUSB.SmallImageList = this.imageList1;
            this.listViewUSB.UseCompatibleStateImageBehavior = false;
            this.listViewUSB.View = System.Windows.Forms.View.Details;
            this.listViewUSB.SelectedIndexChanged += new System.EventHandler(this.listViewUSB_SelectedIndexChanged);
            // 
            // columnHeaderDrive
            // 
            resources.ApplyResources(this.columnHeaderDrive, "columnHeaderDrive");
            // 
            // columnHeaderVolume
            // 
            resources.ApplyResources(this.columnHeaderVolume, "columnHeaderVolume");
            // 
            // columnHeaderSpace
            // 
            resources.ApplyResources(this.columnHeaderSpace, "columnHeaderSpace");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cfmStatus
            // 
            this.cfmStatus.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources(this.cfmStatus, "cfmStatus");
            this.cfmStatus.Name = "cfmStatus";
            // 
            // backgroundWorkerCopy
            // 
            this.backgroundWorkerCopy.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCopy_DoWork);
            this.backgroundWorkerCopy.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCopy_RunWorkerCompleted);
            // 
            // backgroundWorkerLoad
            // 
            this.backgroundWorkerLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoad_DoWork);
            this.backgroundWorkerLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoad_RunWorkerCompleted);
            // 
            // tabButtonDiagnosticsCopylog
            // 
            resources.ApplyResources(this.tabButtonDiagnosticsCopylog, "tabButtonDiagnosticsCopylog");
            this.tabButtonDiagnosticsCopylog.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsCopylog.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonDiagnosticsCopylog.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonDiagnosticsCopylog.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonDiagnosticsCopylog.CanDisableForUsers = true;
            this.tabButtonDiagnosticsCopylog.FlatAppearance.BorderSize = 0;
            this.tabButtonDiagnosticsCopylog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsCopylog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsCopylog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsCopylog.Name = "tabButtonDiagnosticsCopylog";
            this.tabButtonDiagnosticsCopylog.RightsDisplayOrder = 2;
            this.tabButtonDiagnosticsCopylog.Tag = this.pageDiagnosticsCopylogs;
            this.tabButtonDiagnosticsCopylog.TextMaximumFontSize = ((byte)(70));
            this.tabButtonDiagnosticsCopylog.TextMinimumFontSize = ((byte)(2));
            this.tabButtonDiagnosticsCopylog.UseVisualStyleBackColor = true;
            this.tabButtonDiagnosticsCopylog.CheckedChanged += new System.EventHandler(this.diagnosticsPageTabButton_CheckedChanged);
            // 
            // tabButtonDiagnosticsSelectlog
            // 
            resources.ApplyResources(this.tabButtonDiagnosticsSelectlog, "tabButtonDiagnosticsSelectlog");
            this.tabButtonDiagnosticsSelectlog.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsSelectlog.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonDiagnosticsSelectlog.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonDiagnosticsSelectlog.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonDiagnosticsSelectlog.CanDisableForUsers = true;
            this.tabButtonDiagnosticsSelectlog.FlatAppearance.BorderSize = 0;
            this.tabButtonDiagnosticsSelectlog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsSelectlog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsSelectlog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsSelectlog.Name = "tabButtonDiagnosticsSelectlog";
            this.tabButtonDiagnosticsSelectlog.RightsDisplayOrder = 1;
            this.tabButtonDiagnosticsSelectlog.Tag = this.pageDiagnosticsSelectlog;
            this.tabButtonDiagnosticsSelectlog.TextMaximumFontSize = ((byte)(70));
            this.tabButtonDiagnosticsSelectlog.TextMinimumFontSize = ((byte)(2));
            this.tabButtonDiagnosticsSelectlog.UseVisualStyleBackColor = true;
            this.tabButtonDiagnosticsSelectlog.CheckedChanged += new System.EventHandler(this.diagnosticsPageTabButton_CheckedChanged);
            // 
            // tabButtonDiagnosticsViewlog
            // 
            resources.ApplyResources(this.tabButtonDiagnosticsViewlog, "tabButtonDiagnosticsViewlog");
            this.tabButtonDiagnosticsViewlog.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsViewlog.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonDiagnosticsViewlog.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonDiagnosticsViewlog.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonDiagnosticsViewlog.CanDisableForUsers = true;
            this.tabButtonDiagnosticsViewlog.Checked = true;
            this.tabButtonDiagnosticsViewlog.FlatAppearance.BorderSize = 0;
            this.tabButtonDiagnosticsViewlog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsViewlog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsViewlog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonDiagnosticsViewlog.Name = "tabButtonDiagnosticsViewlog";
            this.tabButtonDiagnosticsViewlog.RightsDisplayOrder = 0;
            this.tabButtonDiagnosticsViewlog.TabStop = true;
            this.tabButtonDiagnosticsViewlog.Tag = this.pageDiagnosticsViewlog;
            this.tabButtonDiagnosticsViewlog.TextMaximumFontSize = ((byte)(70));
            this.tabButtonDiagnosticsViewlog.TextMinimumFontSize = ((byte)(2));
            this.tabButtonDiagnosticsViewlog.UseVisualStyleBackColor = true;
            this.tabButtonDiagnosticsViewlog.CheckedChanged += new System.EventHandler(this.diagnosticsPageTabButton_CheckedChanged);
            // 
            // CfmMaintenanceDiagnostics
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabButtonDiagnosticsCopylog);
            this.Controls.Add(this.multiPaneControlDiagnostics);
            this.Controls.Add(this.tabButtonDiagnosticsSelectlog);
            this.Controls.Add(this.tabButtonDiagnosticsViewlog);
            this.DoubleBuffered = true;
            this.Name = "CfmMaintenanceDiagnostics";
            resources.ApplyResources(this, "$this");
            this.multiPaneControlDiagnostics.ResumeLayout(false);
            this.pageDiagnosticsViewlog.ResumeLayout(false);
            this.pageDiagnosticsViewlog.PerformLayout();
            this.pageDiagnosticsSelectlog.ResumeLayout(false);
            this.pageDiagnosticsCopylogs.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private CustomControls.CfmMaintanceUITabButton tabButtonDiagnosticsCopylog;
        private CustomControls.CfmMaintanceUITabButton tabButtonDiagnosticsSelectlog;
        private CustomControls.CfmMaintanceUITabButton tabButtonDiagnosticsViewlog;
        private System.Windows.Forms.ImageList imageList1;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlDiagnostics;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDiagnosticsViewlog;
        private System.Windows.Forms.Label labelLogDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxLog;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDiagnosticsSelectlog;
        private ZalrorioUIControls.DateTimePicker.DatePicker datePickerSelectlog;
        private System.Windows.Forms.Label labelLogName;
        private System.Windows.Forms.Label label6;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDiagnosticsCopylogs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private ZalrorioUIControls.DateTimePicker.DatePicker datePickerEndlog;
        private System.Windows.Forms.Label label5;
        private ZalrorioUIControls.DateTimePicker.DatePicker datePickerStartlog;
        private CustomControls.CfmMaintanceUIButton buttonDiagnosticsCopy;
        private System.Windows.Forms.ListView listViewUSB;
        private System.Windows.Forms.ColumnHeader columnHeaderDrive;
        private System.Windows.Forms.ColumnHeader columnHeaderVolume;
        private System.Windows.Forms.ColumnHeader columnHeaderSpace;
        private MaintanceMain.CfmMaintenanceStatus cfmStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCopy;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoad;
        private RENTAVIA.WinForms.WaitingBar.WaitingBar waitingBarLoad;
        private System.Windows.Forms.Label labelWait;
    }
}
