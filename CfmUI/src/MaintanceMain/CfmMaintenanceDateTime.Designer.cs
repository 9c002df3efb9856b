namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceDateTime
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.PictureBox pictureBoxDateTime;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceDateTime));
            this.multiPaneControlDateTime = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.pageDate = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.datePicker = new ZalrorioUIControls.DateTimePicker.DatePicker();
            this.buttonAcceptDate = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonCancelDate = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.pageTime = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.timePicker = new ZalrorioUIControls.DateTimePicker.TimePicker();
            this.buttonCancelTime = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAcceptTime = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.pageTimeZone = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonCancelTimeZone = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonAcceptTimeZone = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.listBoxTimeZone = new System.Windows.Forms.ListBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.labelTimeZone = new CfmUI.CustomControls.CfmMaintanceUILabel();
            this.labelTime = new CfmUI.CustomControls.CfmMaintanceUILabel();
            this.labelDate = new CfmUI.CustomControls.CfmMaintanceUILabel();
            this.buttonChangeTimeZone = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.buttonChangeTime = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.buttonChangeDate = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            pictureBoxDateTime = new System.Windows.Forms.PictureBox();
            CfmUI.CustomControls.CfmMaintanceUILabel labelTimeZoneLabel = new CfmUI.CustomControls.CfmMaintanceUILabel();
            CfmUI.CustomControls.CfmMaintanceUILabel labelTimeLabel = new CfmUI.CustomControls.CfmMaintanceUILabel();
            CfmUI.CustomControls.CfmMaintanceUILabel labelDateLabel = new CfmUI.CustomControls.CfmMaintanceUILabel();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDateTime)).BeginInit();
            this.multiPaneControlDateTime.SuspendLayout();
            this.pageDate.SuspendLayout();
            this.pageTime.SuspendLayout();
            this.pageTimeZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxDateTime
            // 
            pictureBoxDateTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(pictureBoxDateTime, "pictureBoxDateTime");
            pictureBoxDateTime.Name = "pictureBoxDateTime";
            pictureBoxDateTime.TabStop = false;
            // 
            // labelTimeZoneLabel
            // 
            labelTimeZoneLabel.BackColor = System.Drawing.Color.Transparent;
            labelTimeZoneLabel.FitTextToSize = false;
            resources.ApplyResources(labelTimeZoneLabel, "labelTimeZoneLabel");
            labelTimeZoneLabel.ForeColor = System.Drawing.Color.Black;
            labelTimeZoneLabel.Image = null;
            labelTimeZoneLabel.Name = "labelTimeZoneLabel";
            // 
            // labelTimeLabel
            // 
            labelTimeLabel.BackColor = System.Drawing.Color.Transparent;
            labelTimeLabel.FitTextToSize = false;
            resources.ApplyResources(labelTimeLabel, "labelTimeLabel");
            labelTimeLabel.ForeColor = System.Drawing.Color.Black;
            labelTimeLabel.Image = null;
            labelTimeLabel.Name = "labelTimeLabel";
            // 
            // labelDateLabel
            // 
            labelDateLabel.BackColor = System.Drawing.Color.Transparent;
            labelDateLabel.FitTextToSize = false;
            resources.ApplyResources(labelDateLabel, "labelDateLabel");
            labelDateLabel.ForeColor = System.Drawing.Color.Black;
            labelDateLabel.Image = null;
            labelDateLabel.Name = "labelDateLabel";
            // 
            // multiPaneControlDateTime
            // 
            resources.ApplyResources(this.multiPaneControlDateTime, "multiPaneControlDateTime");
            this.multiPaneControlDateTime.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControlDateTime.Controls.Add(this.pageDate);
            this.multiPaneControlDateTime.Controls.Add(this.pageTime);
            this.multiPaneControlDateTime.Controls.Add(this.pageTimeZone);
            this.multiPaneControlDateTime.ForeColor = System.Drawing.Color.Black;
            this.multiPaneControlDateTime.Name = "multiPaneControlDateTime";
            this.multiPaneControlDateTime.SelectedIndex = 0;
            this.multiPaneControlDateTime.SelectedPage = this.pageDate;
            this.multiPaneControlDateTime.SelectedTab = this.pageDate;
            // 
            // pageDate
            // 
            this.pageDate.Border = false;
            this.pageDate.BorderColor = System.Drawing.Color.Gray;
            this.pageDate.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            this.pageDate.BorderWidth = 1;
            this.pageDate.Caption = false;
            this.pageDate.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDate.CaptionHeight = 24;
            this.pageDate.CaptionText = "Panel Caption";
            this.pageDate.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDate.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDate.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDate.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.pageDate.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageDate.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageDate.Controls.Add(this.datePicker);
            this.pageDate.Controls.Add(this.buttonAcceptDate);
            this.pageDate.Controls.Add(this.buttonCancelDate);
            resources.ApplyResources(this.pageDate, "pageDate");
            this.pageDate.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pageDate.ImageInCaption = null;
            this.pageDate.ImageShow = false;
            this.pageDate.Name = "pageDate";
            this.pageDate.TextAntialias = true;
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            this.datePicker.BackColor = System.Drawing.Color.LightGray;
            this.datePicker.BackgroundColor = System.Drawing.Color.Empty;
            this.datePicker.BorderColor = System.Drawing.Color.Transparent;
            this.datePicker.DayButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePicker.DayButtonForeColor = System.Drawing.Color.White;
            this.datePicker.ForeColor = System.Drawing.Color.Black;
            this.datePicker.GridLineColor = System.Drawing.Color.Transparent;
            this.datePicker.MinimumSize = new System.Drawing.Size(0, 0);
            this.datePicker.Name = "datePicker";
            this.datePicker.SelectedDate = null;
            this.datePicker.WeekdayRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePicker.YearMonthButtonBackColor = System.Drawing.Color.LightSlateGray;
            this.datePicker.SelectedDateChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs>(this.datePicker_SelectedDateChanged);
            // 
            // buttonAcceptDate
            // 
            resources.ApplyResources(this.buttonAcceptDate, "buttonAcceptDate");
            this.buttonAcceptDate.BackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDate.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAcceptDate.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAcceptDate.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonAcceptDate.FlatAppearance.BorderSize = 0;
            this.buttonAcceptDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptDate.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAcceptDate.Name = "buttonAcceptDate";
            this.buttonAcceptDate.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonAcceptDate.TextMaximumFontSize = ((byte)(70));
            this.buttonAcceptDate.TextMinimumFontSize = ((byte)(2));
            this.buttonAcceptDate.UseVisualStyleBackColor = true;
            this.buttonAcceptDate.Click += new System.EventHandler(this.buttonAcceptDate_Click);
            // 
            // buttonCancelDate
            // 
            resources.ApplyResources(this.buttonCancelDate, "buttonCancelDate");
            this.buttonCancelDate.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDate.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCancelDate.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCancelDate.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonCancelDate.FlatAppearance.BorderSize = 0;
            this.buttonCancelDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelDate.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCancelDate.Name = "buttonCancelDate";
            this.buttonCancelDate.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonCancelDate.TextMaximumFontSize = ((byte)(70));
            this.buttonCancelDate.TextMinimumFontSize = ((byte)(2));
            this.buttonCancelDate.UseVisualStyleBackColor = true;
            this.buttonCancelDate.Click += new System.EventHandler(this.buttonCancelDate_Click);
            // 
            // pageTime
            // 
            this.pageTime.Border = false;
            this.pageTime.BorderColor = System.Drawing.Color.Gray;
            this.pageTime.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            this.pageTime.BorderWidth = 1;
            this.pageTime.Caption = false;
            this.pageTime.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageTime.CaptionHeight = 24;
            this.pageTime.CaptionText = "Panel Caption";
            this.pageTime.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageTime.CaptionTextColor = System.Drawing.Color.Black;
            this.pageTime.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageTime.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.pageTime.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageTime.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageTime.Controls.Add(this.timePicker);
            this.pageTime.Controls.Add(this.buttonCancelTime);
            this.pageTime.Controls.Add(this.buttonAcceptTime);
            resources.ApplyResources(this.pageTime, "pageTime");
            this.pageTime.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pageTime.ImageInCaption = null;
            this.pageTime.ImageShow = false;
            this.pageTime.Name = "pageTime";
            this.pageTime.TextAntialias = true;
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            this.timePicker.BackColor = System.Drawing.Color.Transparent;
            this.timePicker.ForeColor = System.Drawing.Color.Black;
            this.timePicker.MinimumSize = new System.Drawing.Size(0, 0);
            this.timePicker.Name = "timePicker";
            this.timePicker.SelectedTime = new System.DateTime(2009, 5, 20, 0, 0, 0, 0);
            this.timePicker.SelectedTimeChanged += new System.EventHandler<ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs>(this.timePicker_SelectedTimeChanged);
            // 
            // buttonCancelTime
            // 
            resources.ApplyResources(this.buttonCancelTime, "buttonCancelTime");
            this.buttonCancelTime.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTime.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCancelTime.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCancelTime.BackColorOverlayPressed = System.Drawing.Color.DimGray;
            this.buttonCancelTime.FlatAppearance.BorderSize = 0;
            this.buttonCancelTime.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTime.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCancelTime.Name = "buttonCancelTime";
            this.buttonCancelTime.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonCancelTime.TextMaximumFontSize = ((byte)(70));
            this.buttonCancelTime.TextMinimumFontSize = ((byte)(2));
            this.buttonCancelTime.UseVisualStyleBackColor = true;
            this.buttonCancelTime.Click += new System.EventHandler(this.buttonCancelTime_Click);
            // 
            // buttonAcceptTime
            // 
            resources.ApplyResources(this.buttonAcceptTime, "buttonAcceptTime");
            this.buttonAcceptTime.BackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTime.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAcceptTime.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAcceptTime.BackColorOverlayPressed = System.Drawing.Color.DimGray;
            this.buttonAcceptTime.FlatAppearance.BorderSize = 0;
            this.buttonAcceptTime.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTime.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAcceptTime.Name = "buttonAcceptTime";
            this.buttonAcceptTime.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonAcceptTime.TextMaximumFontSize = ((byte)(70));
            this.buttonAcceptTime.TextMinimumFontSize = ((byte)(2));
            this.buttonAcceptTime.UseVisualStyleBackColor = true;
            this.buttonAcceptTime.Click += new System.EventHandler(this.buttonAcceptTime_Click);
            // 
            // pageTimeZone
            // 
            this.pageTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.pageTimeZone.Border = true;
            this.pageTimeZone.BorderColor = System.Drawing.Color.Gray;
            this.pageTimeZone.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            this.pageTimeZone.BorderWidth = 1;
            this.pageTimeZone.Caption = false;
            this.pageTimeZone.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageTimeZone.CaptionHeight = 24;
            this.pageTimeZone.CaptionText = "Panel Caption";
            this.pageTimeZone.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageTimeZone.CaptionTextColor = System.Drawing.Color.Black;
            this.pageTimeZone.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageTimeZone.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.pageTimeZone.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageTimeZone.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageTimeZone.Controls.Add(this.buttonCancelTimeZone);
            this.pageTimeZone.Controls.Add(this.buttonAcceptTimeZone);
            this.pageTimeZone.Controls.Add(this.listBoxTimeZone);
            resources.ApplyResources(this.pageTimeZone, "pageTimeZone");
            this.pageTimeZone.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pageTimeZone.ImageInCaption = null;
            this.pageTimeZone.ImageShow = false;
            this.pageTimeZone.Name = "pageTimeZone";
            this.pageTimeZone.TextAntialias = true;
            // 
            // buttonCancelTimeZone
            // 
            resources.ApplyResources(this.buttonCancelTimeZone, "buttonCancelTimeZone");
            this.buttonCancelTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTimeZone.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCancelTimeZone.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCancelTimeZone.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonCancelTimeZone.FlatAppearance.BorderSize = 0;
            this.buttonCancelTimeZone.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTimeZone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTimeZone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancelTimeZone.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCancelTimeZone.Name = "buttonCancelTimeZone";
            this.buttonCancelTimeZone.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonCancelTimeZone.TextMaximumFontSize = ((byte)(70));
            this.buttonCancelTimeZone.TextMinimumFontSize = ((byte)(2));
            this.buttonCancelTimeZone.UseVisualStyleBackColor = true;
            this.buttonCancelTimeZone.Click += new System.EventHandler(this.buttonCancelTimeZone_Click);
            // 
            // buttonAcceptTimeZone
            // 
            resources.ApplyResources(this.buttonAcceptTimeZone, "buttonAcceptTimeZone");
            this.buttonAcceptTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTimeZone.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAcceptTimeZone.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAcceptTimeZone.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonAcceptTimeZone.FlatAppearance.BorderSize = 0;
            this.buttonAcceptTimeZone.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTimeZone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTimeZone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAcceptTimeZone.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAcceptTimeZone.Name = "buttonAcceptTimeZone";
            this.buttonAcceptTimeZone.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonAcceptTimeZone.TextMaximumFontSize = ((byte)(70));
            this.buttonAcceptTimeZone.TextMinimumFontSize = ((byte)(2));
            this.buttonAcceptTimeZone.UseVisualStyleBackColor = true;
            this.buttonAcceptTimeZone.Click += new System.EventHandler(this.buttonAcceptTimeZone_Click);
            // 
            // listBoxTimeZone
            // 
            resources.ApplyResources(this.listBoxTimeZone, "listBoxTimeZone");
            this.listBoxTimeZone.BackColor = System.Drawing.Color.GhostWhite;
            this.listBoxTimeZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTimeZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxTimeZone.ForeColor = System.Drawing.Color.Black;
            this.listBoxTimeZone.FormattingEnabled = true;
            this.listBoxTimeZone.Name = "listBoxTimeZone";
            this.listBoxTimeZone.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxTimeZone_DrawItem);
            this.listBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.listBoxTimeZone_SelectedIndexChanged);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.labelTimeZone.FitTextToSize = false;
            resources.ApplyResources(this.labelTimeZone, "labelTimeZone");
            this.labelTimeZone.ForeColor = System.Drawing.Color.Black;
            this.labelTimeZone.Image = null;
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelTime
            // 
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.FitTextToSize = false;
            resources.ApplyResources(this.labelTime, "labelTime");
            this.labelTime.ForeColor = System.Drawing.Color.Black;
            this.labelTime.Image = null;
            this.labelTime.Name = "labelTime";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelDate
            // 
            this.labelDate.BackColor = System.Drawing.Color.Transparent;
            this.labelDate.FitTextToSize = false;
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.ForeColor = System.Drawing.Color.Black;
            this.labelDate.Image = null;
            this.labelDate.Name = "labelDate";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // buttonChangeTimeZone
            // 
            resources.ApplyResources(this.buttonChangeTimeZone, "buttonChangeTimeZone");
            this.buttonChangeTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTimeZone.BackColorBaseline = System.Drawing.Color.White;
            this.buttonChangeTimeZone.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.buttonChangeTimeZone.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.buttonChangeTimeZone.CanDisableForUsers = true;
            this.buttonChangeTimeZone.FlatAppearance.BorderSize = 0;
            this.buttonChangeTimeZone.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTimeZone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTimeZone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTimeZone.Name = "buttonChangeTimeZone";
            this.buttonChangeTimeZone.RightsDisplayOrder = 2;
            this.buttonChangeTimeZone.Tag = this.pageTimeZone;
            this.buttonChangeTimeZone.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonChangeTimeZone.TextMaximumFontSize = ((byte)(70));
            this.buttonChangeTimeZone.TextMinimumFontSize = ((byte)(2));
            this.buttonChangeTimeZone.UseVisualStyleBackColor = true;
            this.buttonChangeTimeZone.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonChangeTime
            // 
            resources.ApplyResources(this.buttonChangeTime, "buttonChangeTime");
            this.buttonChangeTime.BackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTime.BackColorBaseline = System.Drawing.Color.White;
            this.buttonChangeTime.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.buttonChangeTime.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.buttonChangeTime.CanDisableForUsers = true;
            this.buttonChangeTime.FlatAppearance.BorderSize = 0;
            this.buttonChangeTime.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeTime.Name = "buttonChangeTime";
            this.buttonChangeTime.RightsDisplayOrder = 1;
            this.buttonChangeTime.Tag = this.pageTime;
            this.buttonChangeTime.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonChangeTime.TextMaximumFontSize = ((byte)(70));
            this.buttonChangeTime.TextMinimumFontSize = ((byte)(2));
            this.buttonChangeTime.UseVisualStyleBackColor = true;
            this.buttonChangeTime.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonChangeDate
            // 
            resources.ApplyResources(this.buttonChangeDate, "buttonChangeDate");
            this.buttonChangeDate.BackColor = System.Drawing.Color.Transparent;
            this.buttonChangeDate.BackColorBaseline = System.Drawing.Color.White;
            this.buttonChangeDate.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.buttonChangeDate.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.buttonChangeDate.CanDisableForUsers = true;
            this.buttonChangeDate.Checked = true;
            this.buttonChangeDate.FlatAppearance.BorderSize = 0;
            this.buttonChangeDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonChangeDate.Name = "buttonChangeDate";
            this.buttonChangeDate.RightsDisplayOrder = 0;
            this.buttonChangeDate.TabStop = true;
            this.buttonChangeDate.Tag = this.pageDate;
            this.buttonChangeDate.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonChangeDate.TextMaximumFontSize = ((byte)(70));
            this.buttonChangeDate.TextMinimumFontSize = ((byte)(2));
            this.buttonChangeDate.UseVisualStyleBackColor = true;
            this.buttonChangeDate.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // CfmMaintenanceDateTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(pictureBoxDateTime);
            this.Controls.Add(this.multiPaneControlDateTime);
            this.Controls.Add(this.labelTimeZone);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(labelTimeZoneLabel);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(labelTimeLabel);
            this.Controls.Add(labelDateLabel);
            this.Controls.Add(this.buttonChangeTimeZone);
            this.Controls.Add(this.buttonChangeTime);
            this.Controls.Add(this.buttonChangeDate);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceDateTime";
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDateTime)).EndInit();
            this.multiPaneControlDateTime.ResumeLayout(false);
            this.pageDate.ResumeLayout(false);
            this.pageTime.ResumeLayout(false);
            this.pageTimeZone.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlDateTime;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDate;
        private ZalrorioUIControls.DateTimePicker.DatePicker datePicker;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAcceptDate;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonCancelDate;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageTime;
        private ZalrorioUIControls.DateTimePicker.TimePicker timePicker;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonCancelTime;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAcceptTime;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageTimeZone;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonCancelTimeZone;
        private CfmUI.CustomControls.CfmMaintanceUIButton buttonAcceptTimeZone;
        private System.Windows.Forms.ListBox listBoxTimeZone;
        private CfmUI.CustomControls.CfmMaintanceUILabel labelTimeZone;
        private CfmUI.CustomControls.CfmMaintanceUILabel labelTime;
        private CfmUI.CustomControls.CfmMaintanceUILabel labelDate;
        private CfmUI.CustomControls.CfmMaintanceUITabButton buttonChangeTimeZone;
        private CfmUI.CustomControls.CfmMaintanceUITabButton buttonChangeTime;
        private CfmUI.CustomControls.CfmMaintanceUITabButton buttonChangeDate;
        private System.Windows.Forms.Timer timer;
    }
}
