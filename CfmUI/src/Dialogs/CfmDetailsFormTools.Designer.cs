#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NLog;

using RENTAVIA.Utilities;
using RENTAVIA.WinForms;

using CfmUI.Containers;
using CfmUI.Properties;
using CfmUI.CustomControls;

#endregion

namespace CfmUI.Dialogs
{
    public partial class CfmDetailsFormTools : CfmDetailsFormConnected
    {
        /// <summary>
        /// Builds the tools dialog's panes under suspended layout. Marker buttons carry Tags "1" to
        /// "12", sensitivity radios "0" to "2", and the metrics timer starts ticking every 5000 ms
        /// immediately.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmDetailsFormTools));
            this.btnSettings3 = new CustomControls.CfmDetailsMainTabButton();
            this.btnSettings2 = new CustomControls.CfmDetailsMainTabButton();
            this.btnSettings1 = new CustomControls.CfmDetailsMainTabButton();
            this.multiPaneControlSettings = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnSettings2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.groupVolume = new System.Windows.Forms.GroupBox();
            this.buttonMute = new System.Windows.Forms.PictureBox();
            this.sliderVolume = new RENTAVIA.WinForms.ColorSlider.ColorSlider();
            this.groupBrightness = new System.Windows.Forms.GroupBox();
            this.sliderBrightness = new RENTAVIA.WinForms.ColorSlider.ColorSlider();
            this.checkBoxBlindaEEGDisplay = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonDisplayPatientIdentity = new RENTAVIA.WinForms.VistaButton.VistaCheckButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDisplayEnableInsight = new RENTAVIA.WinForms.VistaButton.VistaCheckButton();
            this.sliderContrast = new RENTAVIA.WinForms.ColorSlider.ColorSlider();
            this.listViewSelected = new RENTAVIA.WinForms.DragNDropList.DragNDropListView();
            this.columnHeaderSelected = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listViewFull = new RENTAVIA.WinForms.DragNDropList.DragNDropListView();
            this.columnHeaderFull = new System.Windows.Forms.ColumnHeader();
            this.cfmDetailsFormActionButton1 = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.panelbtnSettings3 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.labelTrialIBIInfo = new System.Windows.Forms.Label();
            this.pictureBoxTrialIBIActive = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelTrialBPCInfo = new System.Windows.Forms.Label();
            this.pictureBoxTrialBPCActive = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBoxTrialRecogniZeActive = new System.Windows.Forms.PictureBox();
            this.labelTrialRecogniZeInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.cancelRecogniZeSettings = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.acceptRecogniZeSettings = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.panelbtnSettings1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonAccept = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonCancel = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonDefaults = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.tablelayoutStandardMarkers = new System.Windows.Forms.TableLayoutPanel();
            this.editbuttonCfmStandardMarker9 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker10 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker11 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker12 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker5 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker6 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker7 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker8 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker4 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker2 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker1 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.editbuttonCfmStandardMarker3 = new RENTAVIA.WinForms.VistaButton.EditVistaButton();
            this.btnFiles3 = new CustomControls.CfmDetailsMainTabButton();
            this.btnFiles1 = new CustomControls.CfmDetailsMainTabButton();
            this.btnFiles2 = new CustomControls.CfmDetailsMainTabButton();
            this.multiPaneControlFiles = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnFiles1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.locationStatistics = new CfmLocationStatistics();
            this.panelbtnFiles2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonImportStudies = new CustomControls.CfmDetailsFormActionButton();
            this.buttonExportStudies = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonAddToArchivistQueue = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.buttonTrashStudy = new CustomControls.CfmDetailsFormActionButton();
            this.listOfStudiesActive = new CfmListOfStudiesContainer();
            this.panelbtnFiles3 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonDeleteStudy = new CustomControls.CfmDetailsFormActionButton();
            this.buttonRestoreStudy = new CustomControls.CfmDetailsFormActionButton();
            this.listOfStudiesTrash = new CfmListOfStudiesContainer();
            this.buttonEnableMultipleSelectionFiles = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.btnArchiving1 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.btnArchiving4 = new CfmUI.CustomControls.CfmDetailsMainTabButton();
            this.multiPaneControlArchiving = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnArchiving1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.archiveDestinationLocationInfo = new CfmLocationStatistics();
            this.panelbtnArchiving4 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.archivistQueue = new CfmListOfStudiesContainer();
            this.archivingBottomPanel = new System.Windows.Forms.Panel();
            this.buttonRemoveFromArchivistQueue = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.panelbtnArchiving3 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmArchivistProgress = new CfmArchiverStatistics();
            this.panelbtnArchiving2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.archiveContent = new CfmListOfStudiesContainer();
            this.buttonResetMetrice = new CustomControls.CfmDetailsFormActionButton();
            this.btnArchiving3 = new CustomControls.CfmDetailsMainTabButton();
            this.btnArchiving2 = new CustomControls.CfmDetailsMainTabButton();
            this.buttonEnableMultipleSelectionArchive = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonConfigSessionFilterFiles = new CustomControls.CfmDetailsFormActionButton();
            this.buttonEnableSessionFilterFiles = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonEnableSessionFilterArchiving = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonConfigSessionFilterArchiving = new CustomControls.CfmDetailsFormActionButton();
            this.buttonShutdown = new CustomControls.CfmDetailsFormActionButton();
            this.buttonRestart = new CustomControls.CfmDetailsFormActionButton();
            this.buttonExit = new CustomControls.CfmDetailsFormActionButton();
            this.multiPaneControlSystem = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelbtnSystem1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCloseSessionSuggestion = new System.Windows.Forms.Label();
            this.panelbtnSystem2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.listViewMetrics = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.metricsBottomPanel = new System.Windows.Forms.Panel();
            this.btnSystem1 = new CustomControls.CfmDetailsMainTabButton();
            this.btnSystem2 = new CustomControls.CfmDetailsMainTabButton();
            this.timerMetricsRefresh = new System.Windows.Forms.Timer(this.components);
            this.buttonStudyHistory = new CustomControls.CfmDetailsFormActionButton();
            this.panelbtnMenu1.SuspendLayout();
            this.panelbtnMenu2.SuspendLayout();
            this.panelbtnMenu3.SuspendLayout();
            this.panelbtnMenu4.SuspendLayout();
            this.multiPaneControlMenu.SuspendLayout();
            this.multiPaneControlSettings.SuspendLayout();
            this.panelbtnSettings2.SuspendLayout();
            this.groupVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMute)).BeginInit();
            this.groupBrightness.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelbtnSettings3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialIBIActive)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialBPCActive)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialRecogniZeActive)).BeginInit();
            this.panelbtnSettings1.SuspendLayout();
            this.tablelayoutStandardMarkers.SuspendLayout();
            this.multiPaneControlFiles.SuspendLayout();
            this.panelbtnFiles1.SuspendLayout();
            this.panelbtnFiles2.SuspendLayout();
            this.panelbtnFiles3.SuspendLayout();
            this.multiPaneControlArchiving.SuspendLayout();
            this.panelbtnArchiving1.SuspendLayout();
            this.panelbtnArchiving4.SuspendLayout();
            this.archivingBottomPanel.SuspendLayout();
            this.panelbtnArchiving3.SuspendLayout();
            this.panelbtnArchiving2.SuspendLayout();
            this.multiPaneControlSystem.SuspendLayout();
            this.panelbtnSystem1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelbtnSystem2.SuspendLayout();
            this.metricsBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMenu4
            // 
            this.btnMenu4.FlatAppearance.BorderSize = 0;
            this.btnMenu4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu4, "btnMenu4");
            // 
            // btnMenu3
            // 
            this.btnMenu3.FlatAppearance.BorderSize = 0;
            this.btnMenu3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu3, "btnMenu3");
            // 
            // btnMenu1
            // 
            this.btnMenu1.FlatAppearance.BorderSize = 0;
            this.btnMenu1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu1, "btnMenu1");
            // 
            // btnMenu2
            // 
            this.btnMenu2.FlatAppearance.BorderSize = 0;
            this.btnMenu2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnMenu2, "btnMenu2");
            // 
            // panelbtnMenu1
            // 
            this.panelbtnMenu1.Caption = true;
            this.panelbtnMenu1.CaptionHeight = 40;
            this.panelbtnMenu1.CaptionText = "";
            this.panelbtnMenu1.CaptionTextAlignment = System.Drawing.StringAlignment.Center;
            this.panelbtnMenu1.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnMenu1.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu1.Controls.Add(this.buttonStudyHistory);
            this.panelbtnMenu1.Controls.Add(this.buttonEnableSessionFilterFiles);
            this.panelbtnMenu1.Controls.Add(this.buttonConfigSessionFilterFiles);
            this.panelbtnMenu1.Controls.Add(this.buttonEnableMultipleSelectionFiles);
            this.panelbtnMenu1.Controls.Add(this.multiPaneControlFiles);
            this.panelbtnMenu1.Controls.Add(this.btnFiles3);
            this.panelbtnMenu1.Controls.Add(this.btnFiles1);
            this.panelbtnMenu1.Controls.Add(this.btnFiles2);
            this.panelbtnMenu1.ImageSize = new System.Drawing.Size(28, 28);
            resources.ApplyResources(this.panelbtnMenu1, "panelbtnMenu1");
            // 
            // panelbtnMenu2
            // 
            this.panelbtnMenu2.Caption = true;
            this.panelbtnMenu2.CaptionHeight = 40;
            this.panelbtnMenu2.CaptionText = "";
            this.panelbtnMenu2.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnMenu2.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu2.Controls.Add(this.btnSettings3);
            this.panelbtnMenu2.Controls.Add(this.btnSettings1);
            this.panelbtnMenu2.Controls.Add(this.btnSettings2);
            this.panelbtnMenu2.Controls.Add(this.multiPaneControlSettings);
            resources.ApplyResources(this.panelbtnMenu2, "panelbtnMenu2");
            // 
            // panelbtnMenu3
            // 
            this.panelbtnMenu3.Caption = true;
            this.panelbtnMenu3.CaptionHeight = 40;
            this.panelbtnMenu3.CaptionText = "";
            this.panelbtnMenu3.CaptionTextAlignment = System.Drawing.StringAlignment.Center;
            this.panelbtnMenu3.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnMenu3.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu3.Controls.Add(this.btnSystem1);
            this.panelbtnMenu3.Controls.Add(this.btnSystem2);
            this.panelbtnMenu3.Controls.Add(this.multiPaneControlSystem);
            this.panelbtnMenu3.ImageSize = new System.Drawing.Size(30, 30);
            resources.ApplyResources(this.panelbtnMenu3, "panelbtnMenu3");
            // 
            // panelbtnMenu4
            // 
            this.panelbtnMenu4.BackColor = System.Drawing.Color.Transparent;
            this.panelbtnMenu4.Caption = true;
            this.panelbtnMenu4.CaptionHeight = 40;
            this.panelbtnMenu4.CaptionText = "";
            this.panelbtnMenu4.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnMenu4.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnMenu4.Controls.Add(this.buttonConfigSessionFilterArchiving);
            this.panelbtnMenu4.Controls.Add(this.buttonEnableSessionFilterArchiving);
            this.panelbtnMenu4.Controls.Add(this.buttonEnableMultipleSelectionArchive);
            this.panelbtnMenu4.Controls.Add(this.multiPaneControlArchiving);
            this.panelbtnMenu4.Controls.Add(this.btnArchiving2);
            this.panelbtnMenu4.Controls.Add(this.btnArchiving3);
            this.panelbtnMenu4.Controls.Add(this.btnArchiving1);
            this.panelbtnMenu4.Controls.Add(this.btnArchiving4);
            resources.ApplyResources(this.panelbtnMenu4, "panelbtnMenu4");
            resources.ApplyResources(this.datePicker, "datePicker");
            resources.ApplyResources(this.timePicker, "timePicker");
            // 
            // multiPaneControlMenu
            // 
            resources.ApplyResources(this.multiPaneControlMenu, "multiPaneControlMenu");
            this.multiPaneControlMenu.SelectedIndex = 1;
            this.multiPaneControlMenu.SelectedPage = this.panelbtnMenu2;
            this.multiPaneControlMenu.SelectedTab = this.panelbtnMenu2;
            // 
            // btnSettings3
            // 
            resources.ApplyResources(this.btnSettings3, "btnSettings3");
            this.btnSettings3.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings3.BackColorBaseline = System.Drawing.Color.White;
            this.btnSettings3.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnSettings3.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnSettings3.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnSettings3.FlatAppearance.BorderSize = 0;
            this.btnSettings3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSettings3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings3.Name = "btnSettings3";
            this.btnSettings3.TabStop = true;
            this.btnSettings3.TextMaximumFontSize = ((byte)(70));
            this.btnSettings3.TextMinimumFontSize = ((byte)(2));
            this.btnSettings3.UseVisualStyleBackColor = true;
            this.btnSettings3.Click += new System.EventHandler(this.SettingsCheckedChanged);
            this.btnSettings3.CheckedChanged += new System.EventHandler(this.SettingsCheckedChanged);
            // 
            // btnSettings2
            // 
            resources.ApplyResources(this.btnSettings2, "btnSettings2");
            this.btnSettings2.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings2.BackColorBaseline = System.Drawing.Color.White;
            this.btnSettings2.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnSettings2.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnSettings2.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnSettings2.FlatAppearance.BorderSize = 0;
            this.btnSettings2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSettings2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings2.Name = "btnSettings2";
            this.btnSettings2.TabStop = true;
            this.btnSettings2.TextMaximumFontSize = ((byte)(70));
            this.btnSettings2.TextMinimumFontSize = ((byte)(2));
            this.btnSettings2.UseVisualStyleBackColor = true;
            this.btnSettings2.Click += new System.EventHandler(this.SettingsCheckedChanged);
            this.btnSettings2.CheckedChanged += new System.EventHandler(this.SettingsCheckedChanged);
            // 
            // btnSettings1
            // 
            resources.ApplyResources(this.btnSettings1, "btnSettings1");
            this.btnSettings1.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings1.BackColorBaseline = System.Drawing.Color.White;
            this.btnSettings1.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnSettings1.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnSettings1.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnSettings1.FlatAppearance.BorderSize = 0;
            this.btnSettings1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSettings1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings1.Name = "btnSettings1";
            this.btnSettings1.TabStop = true;
            this.btnSettings1.TextMaximumFontSize = ((byte)(70));
            this.btnSettings1.TextMinimumFontSize = ((byte)(2));
            this.btnSettings1.UseVisualStyleBackColor = true;
            this.btnSettings1.Click += new System.EventHandler(this.SettingsCheckedChanged);
            this.btnSettings1.CheckedChanged += new System.EventHandler(this.SettingsCheckedChanged);
            // 
            // multiPaneControlSettings
            // 
            resources.ApplyResources(this.multiPaneControlSettings, "multiPaneControlSettings");
            this.multiPaneControlSettings.BackColor = System.Drawing.Color.DarkGray;
            this.multiPaneControlSettings.Controls.Add(this.panelbtnSettings2);
            this.multiPaneControlSettings.Controls.Add(this.panelbtnSettings3);
            this.multiPaneControlSettings.Controls.Add(this.panelbtnSettings1);
            this.multiPaneControlSettings.Name = "multiPaneControlSettings";
            this.multiPaneControlSettings.SelectedIndex = 0;
            this.multiPaneControlSettings.SelectedPage = this.panelbtnSettings2;
            this.multiPaneControlSettings.SelectedTab = this.panelbtnSettings2;
            // 
            // panelbtnSettings2
            // 
            this.panelbtnSettings2.Border = false;
            this.panelbtnSettings2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnSettings2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnSettings2.BorderWidth = 1;
            this.panelbtnSettings2.Caption = false;
            this.panelbtnSettings2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnSettings2.CaptionHeight = 24;
            this.panelbtnSettings2.CaptionText = "";
            this.panelbtnSettings2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnSettings2.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnSettings2.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSettings2.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSettings2.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnSettings2.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnSettings2.Controls.Add(this.groupVolume);
            this.panelbtnSettings2.Controls.Add(this.groupBrightness);
            this.panelbtnSettings2.Controls.Add(this.checkBoxBlindaEEGDisplay);
            this.panelbtnSettings2.Controls.Add(this.groupBox2);
            this.panelbtnSettings2.Controls.Add(this.groupBox1);
            this.panelbtnSettings2.Controls.Add(this.listViewSelected);
            this.panelbtnSettings2.Controls.Add(this.listViewFull);
            this.panelbtnSettings2.Controls.Add(this.cfmDetailsFormActionButton1);
            resources.ApplyResources(this.panelbtnSettings2, "panelbtnSettings2");
            this.panelbtnSettings2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnSettings2.ImageInCaption = null;
            this.panelbtnSettings2.ImageShow = false;
            this.panelbtnSettings2.Name = "panelbtnSettings2";
            this.panelbtnSettings2.TextAntialias = true;
            // 
            // groupVolume
            // 
            this.groupVolume.Controls.Add(this.buttonMute);
            this.groupVolume.Controls.Add(this.sliderVolume);
            resources.ApplyResources(this.groupVolume, "groupVolume");
            this.groupVolume.Name = "groupVolume";
            this.groupVolume.TabStop = false;
            // 
            // buttonMute
            // 
            this.buttonMute.Image = global::CfmUI.Properties.Resources.soundon;
            this.buttonMute.InitialImage = global::CfmUI.Properties.Resources.warning_48X48;
            resources.ApplyResources(this.buttonMute, "buttonMute");
            this.buttonMute.Name = "buttonMute";
            this.buttonMute.TabStop = false;
            this.buttonMute.Click += new System.EventHandler(this.buttonMute_Click);
            // 
            // sliderVolume
            // 
            this.sliderVolume.BackColor = System.Drawing.Color.Transparent;
            this.sliderVolume.BarInnerColor = System.Drawing.Color.Silver;
            this.sliderVolume.BarOuterColor = System.Drawing.Color.White;
            this.sliderVolume.BarPenColor = System.Drawing.Color.Gray;
            this.sliderVolume.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderVolume.ElapsedInnerColor = System.Drawing.Color.Black;
            this.sliderVolume.ElapsedOuterColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.sliderVolume, "sliderVolume");
            this.sliderVolume.Name = "sliderVolume";
            this.sliderVolume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sliderVolume.ThumbSize = 40;
            this.sliderVolume.ValueChanged += new System.EventHandler(this.sliderVolume_ValueChanged);
            this.sliderVolume.Click += new System.EventHandler(this.sliderVolume_Click);
            // 
            // groupBrightness
            // 
            this.groupBrightness.Controls.Add(this.sliderBrightness);
            resources.ApplyResources(this.groupBrightness, "groupBrightness");
            this.groupBrightness.Name = "groupBrightness";
            this.groupBrightness.TabStop = false;
            // 
            // sliderBrightness
            // 
            this.sliderBrightness.BackColor = System.Drawing.Color.Transparent;
            this.sliderBrightness.BarInnerColor = System.Drawing.Color.Silver;
            this.sliderBrightness.BarOuterColor = System.Drawing.Color.White;
            this.sliderBrightness.BarPenColor = System.Drawing.Color.Gray;
            this.sliderBrightness.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderBrightness.ElapsedInnerColor = System.Drawing.Color.Black;
            this.sliderBrightness.ElapsedOuterColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.sliderBrightness, "sliderBrightness");
            this.sliderBrightness.Maximum = 90;
            this.sliderBrightness.Minimum = 20;
            this.sliderBrightness.Name = "sliderBrightness";
            this.sliderBrightness.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sliderBrightness.ThumbSize = 40;
            this.sliderBrightness.Value = 55;
            this.sliderBrightness.ValueChanged += new System.EventHandler(this.sliderBrightness_ValueChanged);
            this.sliderBrightness.Click += new System.EventHandler(this.sliderBrightness_Click);
            // 
            // checkBoxBlindaEEGDisplay
            // 
            this.checkBoxBlindaEEGDisplay.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxBlindaEEGDisplay.FlatAppearance.BorderSize = 0;
            this.checkBoxBlindaEEGDisplay.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.checkBoxBlindaEEGDisplay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.checkBoxBlindaEEGDisplay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.checkBoxBlindaEEGDisplay, "checkBoxBlindaEEGDisplay");
            this.checkBoxBlindaEEGDisplay.Name = "checkBoxBlindaEEGDisplay";
            this.checkBoxBlindaEEGDisplay.UseVisualStyleBackColor = true;
            this.checkBoxBlindaEEGDisplay.CheckedChanged += new System.EventHandler(this.checkBoxBlindaEEGDisplay_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonDisplayPatientIdentity);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonDisplayPatientIdentity
            // 
            resources.ApplyResources(this.buttonDisplayPatientIdentity, "buttonDisplayPatientIdentity");
            this.buttonDisplayPatientIdentity.BackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayPatientIdentity.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonDisplayPatientIdentity.BackColorOverlay = System.Drawing.Color.White;
            this.buttonDisplayPatientIdentity.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonDisplayPatientIdentity.FlatAppearance.BorderSize = 0;
            this.buttonDisplayPatientIdentity.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayPatientIdentity.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayPatientIdentity.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayPatientIdentity.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonDisplayPatientIdentity.Image = global::CfmUI.Properties.Resources.cross_deselected;
            this.buttonDisplayPatientIdentity.ImagePressed = global::CfmUI.Properties.Resources.checkmark_selected;
            this.buttonDisplayPatientIdentity.Name = "buttonDisplayPatientIdentity";
            this.buttonDisplayPatientIdentity.TextMaximumFontSize = ((byte)(70));
            this.buttonDisplayPatientIdentity.TextMinimumFontSize = ((byte)(2));
            this.buttonDisplayPatientIdentity.UseVisualStyleBackColor = true;
            this.buttonDisplayPatientIdentity.Click += new System.EventHandler(this.buttonDisplayPatientIdentity_CheckedChanged);
            this.buttonDisplayPatientIdentity.CheckedChanged += new System.EventHandler(this.buttonDisplayPatientIdentity_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonDisplayEnableInsight);
            this.groupBox1.Controls.Add(this.sliderContrast);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonDisplayEnableInsight
            // 
            resources.ApplyResources(this.buttonDisplayEnableInsight, "buttonDisplayEnableInsight");
            this.buttonDisplayEnableInsight.BackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayEnableInsight.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonDisplayEnableInsight.BackColorOverlay = System.Drawing.Color.White;
            this.buttonDisplayEnableInsight.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonDisplayEnableInsight.FlatAppearance.BorderSize = 0;
            this.buttonDisplayEnableInsight.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayEnableInsight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayEnableInsight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDisplayEnableInsight.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonDisplayEnableInsight.Image = global::CfmUI.Properties.Resources.cross_deselected;
            this.buttonDisplayEnableInsight.ImagePressed = global::CfmUI.Properties.Resources.checkmark_selected;
            this.buttonDisplayEnableInsight.Name = "buttonDisplayEnableInsight";
            this.buttonDisplayEnableInsight.TextMaximumFontSize = ((byte)(70));
            this.buttonDisplayEnableInsight.TextMinimumFontSize = ((byte)(2));
            this.buttonDisplayEnableInsight.UseVisualStyleBackColor = true;
            this.buttonDisplayEnableInsight.CheckedChanged += new System.EventHandler(this.buttonDisplayEnableInsight_CheckedChanged);
            // 
            // sliderContrast
            // 
            this.sliderContrast.BackColor = System.Drawing.Color.Transparent;
            this.sliderContrast.BarInnerColor = System.Drawing.Color.Silver;
            this.sliderContrast.BarOuterColor = System.Drawing.Color.White;
            this.sliderContrast.BarPenColor = System.Drawing.Color.Gray;
            this.sliderContrast.BorderRoundRectSize = new System.Drawing.Size(4, 4);
            this.sliderContrast.ElapsedInnerColor = System.Drawing.Color.Black;
            this.sliderContrast.ElapsedOuterColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.sliderContrast, "sliderContrast");
            this.sliderContrast.Maximum = 26;
            this.sliderContrast.Minimum = -26;
            this.sliderContrast.Name = "sliderContrast";
            this.sliderContrast.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sliderContrast.ThumbSize = 40;
            this.sliderContrast.Value = 0;
            this.sliderContrast.ValueChanged += new System.EventHandler(this.sliderContrast_ValueChanged);
            // 
            // listViewSelected
            // 
            this.listViewSelected.AllowDrop = true;
            this.listViewSelected.AllowReorder = true;
            this.listViewSelected.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSelected});
            this.listViewSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.listViewSelected, "listViewSelected");
            this.listViewSelected.FullRowSelect = true;
            this.listViewSelected.GridLines = true;
            this.listViewSelected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSelected.LineColor = System.Drawing.Color.SlateGray;
            this.listViewSelected.MultiSelect = false;
            this.listViewSelected.Name = "listViewSelected";
            this.listViewSelected.SmallImageList = this.imageList1;
            this.listViewSelected.UseCompatibleStateImageBehavior = false;
            this.listViewSelected.View = System.Windows.Forms.View.Details;
            this.listViewSelected.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewSelected_DragDrop);
            // 
            // columnHeaderSelected
            // 
            resources.ApplyResources(this.columnHeaderSelected, "columnHeaderSelected");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listViewFull
            // 
            this.listViewFull.AllowDrop = true;
            this.listViewFull.AllowReorder = true;
            this.listViewFull.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewFull.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewFull.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFull});
            this.listViewFull.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.listViewFull, "listViewFull");
            this.listViewFull.FullRowSelect = true;
            this.listViewFull.GridLines = true;
            this.listViewFull.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFull.LineColor = System.Drawing.Color.SlateGray;
            this.listViewFull.MultiSelect = false;
            this.listViewFull.Name = "listViewFull";
            this.listViewFull.SmallImageList = this.imageList1;
            this.listViewFull.UseCompatibleStateImageBehavior = false;
            this.listViewFull.View = System.Windows.Forms.View.Details;
            this.listViewFull.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.listViewFull_QueryContinueDrag);
            this.listViewFull.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFull_DragDrop);
            // 
            // columnHeaderFull
            // 
            resources.ApplyResources(this.columnHeaderFull, "columnHeaderFull");
            // 
            // cfmDetailsFormActionButton1
            // 
            this.cfmDetailsFormActionButton1.BackColor = System.Drawing.Color.Transparent;
            this.cfmDetailsFormActionButton1.BackColorBaseline = System.Drawing.Color.Silver;
            this.cfmDetailsFormActionButton1.BackColorOverlay = System.Drawing.Color.White;
            this.cfmDetailsFormActionButton1.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.cfmDetailsFormActionButton1.FlatAppearance.BorderSize = 0;
            this.cfmDetailsFormActionButton1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cfmDetailsFormActionButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cfmDetailsFormActionButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cfmDetailsFormActionButton1, "cfmDetailsFormActionButton1");
            this.cfmDetailsFormActionButton1.ForeColorPressed = System.Drawing.Color.Black;
            this.cfmDetailsFormActionButton1.Name = "cfmDetailsFormActionButton1";
            this.cfmDetailsFormActionButton1.TextMaximumFontSize = ((byte)(70));
            this.cfmDetailsFormActionButton1.TextMinimumFontSize = ((byte)(2));
            this.cfmDetailsFormActionButton1.UseVisualStyleBackColor = true;
            this.cfmDetailsFormActionButton1.Click += new System.EventHandler(this.cfmDetailsFormActionButton1_Click);
            // 
            // panelbtnSettings3
            // 
            this.panelbtnSettings3.Border = false;
            this.panelbtnSettings3.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnSettings3.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnSettings3.BorderWidth = 1;
            this.panelbtnSettings3.Caption = false;
            this.panelbtnSettings3.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnSettings3.CaptionHeight = 24;
            this.panelbtnSettings3.CaptionText = "";
            this.panelbtnSettings3.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnSettings3.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnSettings3.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSettings3.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSettings3.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSettings3.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSettings3.Controls.Add(this.groupBox5);
            this.panelbtnSettings3.Controls.Add(this.groupBox4);
            this.panelbtnSettings3.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.panelbtnSettings3, "panelbtnSettings3");
            this.panelbtnSettings3.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnSettings3.ImageInCaption = null;
            this.panelbtnSettings3.ImageShow = false;
            this.panelbtnSettings3.Name = "panelbtnSettings3";
            this.panelbtnSettings3.TextAntialias = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labelTrialIBIInfo);
            this.groupBox5.Controls.Add(this.pictureBoxTrialIBIActive);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // labelTrialIBIInfo
            // 
            resources.ApplyResources(this.labelTrialIBIInfo, "labelTrialIBIInfo");
            this.labelTrialIBIInfo.Name = "labelTrialIBIInfo";
            // 
            // pictureBoxTrialIBIActive
            // 
            this.pictureBoxTrialIBIActive.BackgroundImage = global::CfmUI.Properties.Resources.IBI_Logo_Trial;
            resources.ApplyResources(this.pictureBoxTrialIBIActive, "pictureBoxTrialIBIActive");
            this.pictureBoxTrialIBIActive.Name = "pictureBoxTrialIBIActive";
            this.pictureBoxTrialIBIActive.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelTrialBPCInfo);
            this.groupBox4.Controls.Add(this.pictureBoxTrialBPCActive);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // labelTrialBPCInfo
            // 
            resources.ApplyResources(this.labelTrialBPCInfo, "labelTrialBPCInfo");
            this.labelTrialBPCInfo.Name = "labelTrialBPCInfo";
            // 
            // pictureBoxTrialBPCActive
            // 
            this.pictureBoxTrialBPCActive.BackgroundImage = global::CfmUI.Properties.Resources.BPC_Logo_Trial;
            resources.ApplyResources(this.pictureBoxTrialBPCActive, "pictureBoxTrialBPCActive");
            this.pictureBoxTrialBPCActive.Name = "pictureBoxTrialBPCActive";
            this.pictureBoxTrialBPCActive.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBoxTrialRecogniZeActive);
            this.groupBox3.Controls.Add(this.labelTrialRecogniZeInfo);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.radioButton3);
            this.groupBox3.Controls.Add(this.radioButton2);
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.cancelRecogniZeSettings);
            this.groupBox3.Controls.Add(this.acceptRecogniZeSettings);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // pictureBoxTrialRecogniZeActive
            // 
            this.pictureBoxTrialRecogniZeActive.BackgroundImage = global::CfmUI.Properties.Resources.RecogniZe_Logo_Trial;
            resources.ApplyResources(this.pictureBoxTrialRecogniZeActive, "pictureBoxTrialRecogniZeActive");
            this.pictureBoxTrialRecogniZeActive.Name = "pictureBoxTrialRecogniZeActive";
            this.pictureBoxTrialRecogniZeActive.TabStop = false;
            // 
            // labelTrialRecogniZeInfo
            // 
            resources.ApplyResources(this.labelTrialRecogniZeInfo, "labelTrialRecogniZeInfo");
            this.labelTrialRecogniZeInfo.Name = "labelTrialRecogniZeInfo";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "2";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.RecogniZeSensitivityChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.Tag = "1";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.RecogniZeSensitivityChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "0";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.RecogniZeSensitivityChanged);
            // 
            // cancelRecogniZeSettings
            // 
            this.cancelRecogniZeSettings.BackColor = System.Drawing.Color.Transparent;
            this.cancelRecogniZeSettings.BackColorBaseline = System.Drawing.Color.Silver;
            this.cancelRecogniZeSettings.BackColorOverlay = System.Drawing.Color.White;
            this.cancelRecogniZeSettings.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.cancelRecogniZeSettings.FlatAppearance.BorderSize = 0;
            this.cancelRecogniZeSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cancelRecogniZeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cancelRecogniZeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cancelRecogniZeSettings, "cancelRecogniZeSettings");
            this.cancelRecogniZeSettings.ForeColorPressed = System.Drawing.Color.Black;
            this.cancelRecogniZeSettings.Name = "cancelRecogniZeSettings";
            this.cancelRecogniZeSettings.TextMaximumFontSize = ((byte)(70));
            this.cancelRecogniZeSettings.TextMinimumFontSize = ((byte)(2));
            this.cancelRecogniZeSettings.UseVisualStyleBackColor = true;
            this.cancelRecogniZeSettings.Click += new System.EventHandler(this.cancelRecogniZeSettings_Click);
            // 
            // acceptRecogniZeSettings
            // 
            this.acceptRecogniZeSettings.BackColor = System.Drawing.Color.Transparent;
            this.acceptRecogniZeSettings.BackColorBaseline = System.Drawing.Color.Silver;
            this.acceptRecogniZeSettings.BackColorOverlay = System.Drawing.Color.White;
            this.acceptRecogniZeSettings.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.acceptRecogniZeSettings.FlatAppearance.BorderSize = 0;
            this.acceptRecogniZeSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.acceptRecogniZeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.acceptRecogniZeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.acceptRecogniZeSettings, "acceptRecogniZeSettings");
            this.acceptRecogniZeSettings.ForeColorPressed = System.Drawing.Color.Black;
            this.acceptRecogniZeSettings.Name = "acceptRecogniZeSettings";
            this.acceptRecogniZeSettings.TextMaximumFontSize = ((byte)(70));
            this.acceptRecogniZeSettings.TextMinimumFontSize = ((byte)(2));
            this.acceptRecogniZeSettings.UseVisualStyleBackColor = true;
            this.acceptRecogniZeSettings.Click += new System.EventHandler(this.acceptRecogniZeSettings_Click);
            // 
            // panelbtnSettings1
            // 
            this.panelbtnSettings1.Border = false;
            this.panelbtnSettings1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnSettings1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnSettings1.BorderWidth = 1;
            this.panelbtnSettings1.Caption = false;
            this.panelbtnSettings1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnSettings1.CaptionHeight = 24;
            this.panelbtnSettings1.CaptionText = "Panel";
            this.panelbtnSettings1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnSettings1.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnSettings1.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSettings1.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSettings1.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSettings1.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSettings1.Controls.Add(this.buttonAccept);
            this.panelbtnSettings1.Controls.Add(this.buttonCancel);
            this.panelbtnSettings1.Controls.Add(this.buttonDefaults);
            this.panelbtnSettings1.Controls.Add(this.tablelayoutStandardMarkers);
            resources.ApplyResources(this.panelbtnSettings1, "panelbtnSettings1");
            this.panelbtnSettings1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnSettings1.ImageInCaption = null;
            this.panelbtnSettings1.ImageShow = false;
            this.panelbtnSettings1.Name = "panelbtnSettings1";
            this.panelbtnSettings1.TextAntialias = true;
            this.panelbtnSettings1.Click += new System.EventHandler(this.HideMarkerLabels);
            // 
            // buttonAccept
            // 
            resources.ApplyResources(this.buttonAccept, "buttonAccept");
            this.buttonAccept.BackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAccept.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAccept.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonAccept.FlatAppearance.BorderSize = 0;
            this.buttonAccept.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAccept.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.TextMaximumFontSize = ((byte)(70));
            this.buttonAccept.TextMinimumFontSize = ((byte)(2));
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonCancel.BackColorOverlay = System.Drawing.Color.White;
            this.buttonCancel.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TextMaximumFontSize = ((byte)(70));
            this.buttonCancel.TextMinimumFontSize = ((byte)(2));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDefaults
            // 
            resources.ApplyResources(this.buttonDefaults, "buttonDefaults");
            this.buttonDefaults.BackColor = System.Drawing.Color.Transparent;
            this.buttonDefaults.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonDefaults.BackColorOverlay = System.Drawing.Color.White;
            this.buttonDefaults.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonDefaults.FlatAppearance.BorderSize = 0;
            this.buttonDefaults.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDefaults.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDefaults.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDefaults.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonDefaults.Name = "buttonDefaults";
            this.buttonDefaults.TextMaximumFontSize = ((byte)(70));
            this.buttonDefaults.TextMinimumFontSize = ((byte)(2));
            this.buttonDefaults.UseVisualStyleBackColor = true;
            this.buttonDefaults.Click += new System.EventHandler(this.buttonDefaults_Click);
            // 
            // tablelayoutStandardMarkers
            // 
            resources.ApplyResources(this.tablelayoutStandardMarkers, "tablelayoutStandardMarkers");
            this.tablelayoutStandardMarkers.BackColor = System.Drawing.Color.DarkGray;
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker9, 0, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker10, 1, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker11, 2, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker12, 3, 2);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker5, 0, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker6, 1, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker7, 2, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker8, 3, 1);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker4, 3, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker2, 1, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker1, 0, 0);
            this.tablelayoutStandardMarkers.Controls.Add(this.editbuttonCfmStandardMarker3, 2, 0);
            this.tablelayoutStandardMarkers.Name = "tablelayoutStandardMarkers";
            this.tablelayoutStandardMarkers.Click += new System.EventHandler(this.HideMarkerLabels);
            // 
            // editbuttonCfmStandardMarker9
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker9, "editbuttonCfmStandardMarker9");
            this.editbuttonCfmStandardMarker9.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker9.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker9.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker9.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker9.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker9.ButtonText = "Care";
            this.editbuttonCfmStandardMarker9.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker9.CornerRadius = 4;
            this.editbuttonCfmStandardMarker9.Name = "editbuttonCfmStandardMarker9";
            this.editbuttonCfmStandardMarker9.Tag = "9";
            this.editbuttonCfmStandardMarker9.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker10
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker10, "editbuttonCfmStandardMarker10");
            this.editbuttonCfmStandardMarker10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker10.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker10.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker10.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker10.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker10.ButtonText = "X-ray";
            this.editbuttonCfmStandardMarker10.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker10.CornerRadius = 4;
            this.editbuttonCfmStandardMarker10.Name = "editbuttonCfmStandardMarker10";
            this.editbuttonCfmStandardMarker10.Tag = "10";
            this.editbuttonCfmStandardMarker10.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker11
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker11, "editbuttonCfmStandardMarker11");
            this.editbuttonCfmStandardMarker11.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker11.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker11.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker11.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker11.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker11.ButtonText = "Ultrasound";
            this.editbuttonCfmStandardMarker11.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker11.CornerRadius = 4;
            this.editbuttonCfmStandardMarker11.Name = "editbuttonCfmStandardMarker11";
            this.editbuttonCfmStandardMarker11.Tag = "11";
            this.editbuttonCfmStandardMarker11.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker12
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker12, "editbuttonCfmStandardMarker12");
            this.editbuttonCfmStandardMarker12.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker12.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker12.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker12.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker12.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker12.ButtonText = "Electrodes";
            this.editbuttonCfmStandardMarker12.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker12.CornerRadius = 4;
            this.editbuttonCfmStandardMarker12.Name = "editbuttonCfmStandardMarker12";
            this.editbuttonCfmStandardMarker12.Tag = "12";
            this.editbuttonCfmStandardMarker12.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker5
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker5, "editbuttonCfmStandardMarker5");
            this.editbuttonCfmStandardMarker5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker5.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker5.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker5.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker5.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker5.ButtonText = "Turned";
            this.editbuttonCfmStandardMarker5.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker5.CornerRadius = 4;
            this.editbuttonCfmStandardMarker5.Name = "editbuttonCfmStandardMarker5";
            this.editbuttonCfmStandardMarker5.Tag = "5";
            this.editbuttonCfmStandardMarker5.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker6
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker6, "editbuttonCfmStandardMarker6");
            this.editbuttonCfmStandardMarker6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker6.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker6.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker6.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker6.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker6.ButtonText = "Sleeping";
            this.editbuttonCfmStandardMarker6.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker6.CornerRadius = 4;
            this.editbuttonCfmStandardMarker6.Name = "editbuttonCfmStandardMarker6";
            this.editbuttonCfmStandardMarker6.Tag = "6";
            this.editbuttonCfmStandardMarker6.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker7
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker7, "editbuttonCfmStandardMarker7");
            this.editbuttonCfmStandardMarker7.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker7.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker7.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker7.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker7.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker7.ButtonText = "? Seizure";
            this.editbuttonCfmStandardMarker7.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker7.CornerRadius = 4;
            this.editbuttonCfmStandardMarker7.Name = "editbuttonCfmStandardMarker7";
            this.editbuttonCfmStandardMarker7.Tag = "7";
            this.editbuttonCfmStandardMarker7.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker8
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker8, "editbuttonCfmStandardMarker8");
            this.editbuttonCfmStandardMarker8.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker8.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker8.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker8.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker8.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker8.ButtonText = "Apnea";
            this.editbuttonCfmStandardMarker8.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker8.CornerRadius = 4;
            this.editbuttonCfmStandardMarker8.Name = "editbuttonCfmStandardMarker8";
            this.editbuttonCfmStandardMarker8.Tag = "8";
            this.editbuttonCfmStandardMarker8.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker4
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker4, "editbuttonCfmStandardMarker4");
            this.editbuttonCfmStandardMarker4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker4.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker4.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker4.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker4.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker4.ButtonText = "Procedure";
            this.editbuttonCfmStandardMarker4.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker4.CornerRadius = 4;
            this.editbuttonCfmStandardMarker4.Name = "editbuttonCfmStandardMarker4";
            this.editbuttonCfmStandardMarker4.Tag = "4";
            this.editbuttonCfmStandardMarker4.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker2
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker2, "editbuttonCfmStandardMarker2");
            this.editbuttonCfmStandardMarker2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker2.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker2.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker2.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker2.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker2.ButtonText = "Medication";
            this.editbuttonCfmStandardMarker2.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker2.CornerRadius = 4;
            this.editbuttonCfmStandardMarker2.Name = "editbuttonCfmStandardMarker2";
            this.editbuttonCfmStandardMarker2.Tag = "2";
            this.editbuttonCfmStandardMarker2.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker1
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker1, "editbuttonCfmStandardMarker1");
            this.editbuttonCfmStandardMarker1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker1.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker1.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker1.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker1.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker1.ButtonText = "Seizure";
            this.editbuttonCfmStandardMarker1.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker1.CornerRadius = 4;
            this.editbuttonCfmStandardMarker1.Name = "editbuttonCfmStandardMarker1";
            this.editbuttonCfmStandardMarker1.Tag = "1";
            this.editbuttonCfmStandardMarker1.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // editbuttonCfmStandardMarker3
            // 
            resources.ApplyResources(this.editbuttonCfmStandardMarker3, "editbuttonCfmStandardMarker3");
            this.editbuttonCfmStandardMarker3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.editbuttonCfmStandardMarker3.BackColor = System.Drawing.Color.DarkGray;
            this.editbuttonCfmStandardMarker3.BackColorBaseline = System.Drawing.Color.LightSteelBlue;
            this.editbuttonCfmStandardMarker3.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(192)))), ((int)(((byte)(240)))));
            this.editbuttonCfmStandardMarker3.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(38)))), ((int)(((byte)(102)))));
            this.editbuttonCfmStandardMarker3.ButtonText = "Exam";
            this.editbuttonCfmStandardMarker3.ButtonTextEx = null;
            this.editbuttonCfmStandardMarker3.CornerRadius = 4;
            this.editbuttonCfmStandardMarker3.Name = "editbuttonCfmStandardMarker3";
            this.editbuttonCfmStandardMarker3.Tag = "3";
            this.editbuttonCfmStandardMarker3.Click += new System.EventHandler(this.editbuttonCfmStandardMarker_Click);
            this.editbuttonCfmStandardMarker3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editbuttonCfmStandardMarker_KeyPress);
            // 
            // btnFiles3
            // 
            resources.ApplyResources(this.btnFiles3, "btnFiles3");
            this.btnFiles3.BackColor = System.Drawing.Color.Transparent;
            this.btnFiles3.BackColorBaseline = System.Drawing.Color.White;
            this.btnFiles3.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnFiles3.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnFiles3.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnFiles3.FlatAppearance.BorderSize = 0;
            this.btnFiles3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnFiles3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFiles3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFiles3.Name = "btnFiles3";
            this.btnFiles3.TabStop = true;
            this.btnFiles3.TextMaximumFontSize = ((byte)(70));
            this.btnFiles3.TextMinimumFontSize = ((byte)(2));
            this.btnFiles3.UseVisualStyleBackColor = true;
            this.btnFiles3.CheckedChanged += new System.EventHandler(this.FilesCheckedChanged);
            // 
            // btnFiles1
            // 
            resources.ApplyResources(this.btnFiles1, "btnFiles1");
            this.btnFiles1.BackColor = System.Drawing.Color.Transparent;
            this.btnFiles1.BackColorBaseline = System.Drawing.Color.White;
            this.btnFiles1.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnFiles1.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnFiles1.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnFiles1.FlatAppearance.BorderSize = 0;
            this.btnFiles1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnFiles1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFiles1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFiles1.Name = "btnFiles1";
            this.btnFiles1.TabStop = true;
            this.btnFiles1.TextMaximumFontSize = ((byte)(70));
            this.btnFiles1.TextMinimumFontSize = ((byte)(2));
            this.btnFiles1.UseVisualStyleBackColor = true;
            this.btnFiles1.CheckedChanged += new System.EventHandler(this.FilesCheckedChanged);
            // 
            // btnFiles2
            // 
            resources.ApplyResources(this.btnFiles2, "btnFiles2");
            this.btnFiles2.BackColor = System.Drawing.Color.Transparent;
            this.btnFiles2.BackColorBaseline = System.Drawing.Color.White;
            this.btnFiles2.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnFiles2.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnFiles2.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnFiles2.FlatAppearance.BorderSize = 0;
            this.btnFiles2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnFiles2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFiles2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFiles2.Name = "btnFiles2";
            this.btnFiles2.TabStop = true;
            this.btnFiles2.TextMaximumFontSize = ((byte)(70));
            this.btnFiles2.TextMinimumFontSize = ((byte)(2));
            this.btnFiles2.UseVisualStyleBackColor = true;
            this.btnFiles2.CheckedChanged += new System.EventHandler(this.FilesCheckedChanged);
            // 
            // multiPaneControlFiles
            // 
            resources.ApplyResources(this.multiPaneControlFiles, "multiPaneControlFiles");
            this.multiPaneControlFiles.BackColor = System.Drawing.Color.DarkGray;
            this.multiPaneControlFiles.Controls.Add(this.panelbtnFiles1);
            this.multiPaneControlFiles.Controls.Add(this.panelbtnFiles2);
            this.multiPaneControlFiles.Controls.Add(this.panelbtnFiles3);
            this.multiPaneControlFiles.Name = "multiPaneControlFiles";
            this.multiPaneControlFiles.SelectedIndex = 0;
            this.multiPaneControlFiles.SelectedPage = this.panelbtnFiles1;
            this.multiPaneControlFiles.SelectedTab = this.panelbtnFiles1;
            // 
            // panelbtnFiles1
            // 
            this.panelbtnFiles1.Border = false;
            this.panelbtnFiles1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnFiles1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnFiles1.BorderWidth = 1;
            this.panelbtnFiles1.Caption = false;
            this.panelbtnFiles1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnFiles1.CaptionHeight = 24;
            this.panelbtnFiles1.CaptionText = "";
            this.panelbtnFiles1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnFiles1.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnFiles1.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnFiles1.ColorCaptionGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnFiles1.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnFiles1.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnFiles1.Controls.Add(this.locationStatistics);
            resources.ApplyResources(this.panelbtnFiles1, "panelbtnFiles1");
            this.panelbtnFiles1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnFiles1.ImageInCaption = null;
            this.panelbtnFiles1.ImageShow = false;
            this.panelbtnFiles1.Name = "panelbtnFiles1";
            this.panelbtnFiles1.TextAntialias = true;
            // 
            // locationStatistics
            // 
            resources.ApplyResources(this.locationStatistics, "locationStatistics");
            this.locationStatistics.BackColor = System.Drawing.Color.DarkGray;
            this.locationStatistics.LocationAddressAndPort = "";
            this.locationStatistics.Name = "locationStatistics";
            // 
            // panelbtnFiles2
            // 
            this.panelbtnFiles2.Border = false;
            this.panelbtnFiles2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnFiles2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnFiles2.BorderWidth = 1;
            this.panelbtnFiles2.Caption = false;
            this.panelbtnFiles2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnFiles2.CaptionHeight = 24;
            this.panelbtnFiles2.CaptionText = "";
            this.panelbtnFiles2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnFiles2.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnFiles2.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnFiles2.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnFiles2.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnFiles2.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnFiles2.Controls.Add(this.buttonImportStudies);
            this.panelbtnFiles2.Controls.Add(this.buttonExportStudies);
            this.panelbtnFiles2.Controls.Add(this.buttonAddToArchivistQueue);
            this.panelbtnFiles2.Controls.Add(this.buttonTrashStudy);
            this.panelbtnFiles2.Controls.Add(this.listOfStudiesActive);
            resources.ApplyResources(this.panelbtnFiles2, "panelbtnFiles2");
            this.panelbtnFiles2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnFiles2.ImageInCaption = null;
            this.panelbtnFiles2.ImageShow = false;
            this.panelbtnFiles2.Name = "panelbtnFiles2";
            this.panelbtnFiles2.TextAntialias = true;
            // 
            // buttonImportStudies
            // 
            resources.ApplyResources(this.buttonImportStudies, "buttonImportStudies");
            this.buttonImportStudies.BackColor = System.Drawing.Color.Transparent;
            this.buttonImportStudies.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonImportStudies.BackColorOverlay = System.Drawing.Color.White;
            this.buttonImportStudies.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonImportStudies.FlatAppearance.BorderSize = 0;
            this.buttonImportStudies.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonImportStudies.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonImportStudies.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonImportStudies.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonImportStudies.Name = "buttonImportStudies";
            this.buttonImportStudies.TextMaximumFontSize = ((byte)(70));
            this.buttonImportStudies.TextMinimumFontSize = ((byte)(2));
            this.buttonImportStudies.UseVisualStyleBackColor = true;
            this.buttonImportStudies.Click += new System.EventHandler(this.buttonImportStudies_Click);
            // 
            // buttonExportStudies
            // 
            resources.ApplyResources(this.buttonExportStudies, "buttonExportStudies");
            this.buttonExportStudies.BackColor = System.Drawing.Color.Transparent;
            this.buttonExportStudies.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonExportStudies.BackColorOverlay = System.Drawing.Color.White;
            this.buttonExportStudies.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonExportStudies.FlatAppearance.BorderSize = 0;
            this.buttonExportStudies.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonExportStudies.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExportStudies.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExportStudies.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonExportStudies.Name = "buttonExportStudies";
            this.buttonExportStudies.TextMaximumFontSize = ((byte)(70));
            this.buttonExportStudies.TextMinimumFontSize = ((byte)(2));
            this.buttonExportStudies.UseVisualStyleBackColor = true;
            this.buttonExportStudies.Click += new System.EventHandler(this.buttonExportStudies_Click);
            // 
            // buttonAddToArchivistQueue
            // 
            resources.ApplyResources(this.buttonAddToArchivistQueue, "buttonAddToArchivistQueue");
            this.buttonAddToArchivistQueue.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddToArchivistQueue.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonAddToArchivistQueue.BackColorOverlay = System.Drawing.Color.White;
            this.buttonAddToArchivistQueue.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonAddToArchivistQueue.FlatAppearance.BorderSize = 0;
            this.buttonAddToArchivistQueue.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonAddToArchivistQueue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonAddToArchivistQueue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonAddToArchivistQueue.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonAddToArchivistQueue.Name = "buttonAddToArchivistQueue";
            this.buttonAddToArchivistQueue.TextMaximumFontSize = ((byte)(70));
            this.buttonAddToArchivistQueue.TextMinimumFontSize = ((byte)(2));
            this.buttonAddToArchivistQueue.UseVisualStyleBackColor = true;
            this.buttonAddToArchivistQueue.Click += new System.EventHandler(this.buttonAddToArchivistQueue_Click);
            // 
            // buttonTrashStudy
            // 
            resources.ApplyResources(this.buttonTrashStudy, "buttonTrashStudy");
            this.buttonTrashStudy.BackColor = System.Drawing.Color.Transparent;
            this.buttonTrashStudy.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonTrashStudy.BackColorOverlay = System.Drawing.Color.White;
            this.buttonTrashStudy.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonTrashStudy.FlatAppearance.BorderSize = 0;
            this.buttonTrashStudy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonTrashStudy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonTrashStudy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonTrashStudy.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonTrashStudy.Name = "buttonTrashStudy";
            this.buttonTrashStudy.TextMaximumFontSize = ((byte)(70));
            this.buttonTrashStudy.TextMinimumFontSize = ((byte)(2));
            this.buttonTrashStudy.UseVisualStyleBackColor = true;
            this.buttonTrashStudy.Click += new System.EventHandler(this.buttonTrashStudy_Click);
            // 
            // listOfStudiesActive
            // 
            resources.ApplyResources(this.listOfStudiesActive, "listOfStudiesActive");
            this.listOfStudiesActive.BackColor = System.Drawing.Color.GhostWhite;
            this.listOfStudiesActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listOfStudiesActive.InfoPanelHeight = 36;
            this.listOfStudiesActive.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.listOfStudiesActive.MinHeightForActiveInfoPanel = 450;
            this.listOfStudiesActive.MultiSelect = false;
            this.listOfStudiesActive.Name = "listOfStudiesActive";
            this.listOfStudiesActive.SessionFilterEnabled = false;
            this.listOfStudiesActive.SessionFilterName = null;
            this.listOfStudiesActive.ShowArchivingState = true;
            this.listOfStudiesActive.ShowButtonConfigSessionFilter = false;
            this.listOfStudiesActive.ShowButtonEnableSessionFilter = false;
            this.listOfStudiesActive.SortedColumn = -1;
            this.listOfStudiesActive.Sorting = System.Windows.Forms.SortOrder.None;
            this.listOfStudiesActive.SelectedIndexChanged += new System.EventHandler(this.listOfStudiesActive_SelectedIndexChanged);
            // 
            // panelbtnFiles3
            // 
            this.panelbtnFiles3.Border = false;
            this.panelbtnFiles3.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnFiles3.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnFiles3.BorderWidth = 1;
            this.panelbtnFiles3.Caption = false;
            this.panelbtnFiles3.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnFiles3.CaptionHeight = 24;
            this.panelbtnFiles3.CaptionText = "Panel";
            this.panelbtnFiles3.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnFiles3.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnFiles3.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnFiles3.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnFiles3.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnFiles3.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnFiles3.Controls.Add(this.buttonDeleteStudy);
            this.panelbtnFiles3.Controls.Add(this.buttonRestoreStudy);
            this.panelbtnFiles3.Controls.Add(this.listOfStudiesTrash);
            resources.ApplyResources(this.panelbtnFiles3, "panelbtnFiles3");
            this.panelbtnFiles3.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnFiles3.ImageInCaption = null;
            this.panelbtnFiles3.ImageShow = false;
            this.panelbtnFiles3.Name = "panelbtnFiles3";
            this.panelbtnFiles3.TextAntialias = true;
            // 
            // buttonDeleteStudy
            // 
            resources.ApplyResources(this.buttonDeleteStudy, "buttonDeleteStudy");
            this.buttonDeleteStudy.BackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteStudy.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonDeleteStudy.BackColorOverlay = System.Drawing.Color.White;
            this.buttonDeleteStudy.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonDeleteStudy.FlatAppearance.BorderSize = 0;
            this.buttonDeleteStudy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteStudy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteStudy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteStudy.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonDeleteStudy.Name = "buttonDeleteStudy";
            this.buttonDeleteStudy.TextMaximumFontSize = ((byte)(70));
            this.buttonDeleteStudy.TextMinimumFontSize = ((byte)(2));
            this.buttonDeleteStudy.UseVisualStyleBackColor = true;
            this.buttonDeleteStudy.Click += new System.EventHandler(this.buttonDeleteStudy_Click);
            // 
            // buttonRestoreStudy
            // 
            resources.ApplyResources(this.buttonRestoreStudy, "buttonRestoreStudy");
            this.buttonRestoreStudy.BackColor = System.Drawing.Color.Transparent;
            this.buttonRestoreStudy.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonRestoreStudy.BackColorOverlay = System.Drawing.Color.White;
            this.buttonRestoreStudy.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonRestoreStudy.FlatAppearance.BorderSize = 0;
            this.buttonRestoreStudy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonRestoreStudy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonRestoreStudy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonRestoreStudy.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonRestoreStudy.Name = "buttonRestoreStudy";
            this.buttonRestoreStudy.TextMaximumFontSize = ((byte)(70));
            this.buttonRestoreStudy.TextMinimumFontSize = ((byte)(2));
            this.buttonRestoreStudy.UseVisualStyleBackColor = true;
            this.buttonRestoreStudy.Click += new System.EventHandler(this.buttonRestoreStudy_Click);
            // 
            // listOfStudiesTrash
            // 
            resources.ApplyResources(this.listOfStudiesTrash, "listOfStudiesTrash");
            this.listOfStudiesTrash.BackColor = System.Drawing.Color.GhostWhite;
            this.listOfStudiesTrash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listOfStudiesTrash.InfoPanelHeight = 36;
            this.listOfStudiesTrash.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.listOfStudiesTrash.MinHeightForActiveInfoPanel = 450;
            this.listOfStudiesTrash.MultiSelect = false;
            this.listOfStudiesTrash.Name = "listOfStudiesTrash";
            this.listOfStudiesTrash.SessionFilterEnabled = false;
            this.listOfStudiesTrash.SessionFilterName = null;
            this.listOfStudiesTrash.ShowArchivingState = false;
            this.listOfStudiesTrash.ShowButtonConfigSessionFilter = false;
            this.listOfStudiesTrash.ShowButtonEnableSessionFilter = false;
            this.listOfStudiesTrash.SortedColumn = -1;
            this.listOfStudiesTrash.Sorting = System.Windows.Forms.SortOrder.None;
            this.listOfStudiesTrash.SelectedIndexChanged += new System.EventHandler(this.listOfStudiesTrash_SelectedIndexChanged);
            // 
            // buttonEnableMultipleSelectionFiles
            // 
            resources.ApplyResources(this.buttonEnableMultipleSelectionFiles, "buttonEnableMultipleSelectionFiles");
            this.buttonEnableMultipleSelectionFiles.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionFiles.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableMultipleSelectionFiles.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableMultipleSelectionFiles.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableMultipleSelectionFiles.FlatAppearance.BorderSize = 0;
            this.buttonEnableMultipleSelectionFiles.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionFiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionFiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionFiles.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableMultipleSelectionFiles.Image = global::CfmUI.Properties.Resources.single_selection;
            this.buttonEnableMultipleSelectionFiles.ImagePressed = global::CfmUI.Properties.Resources.multiple_selection;
            this.buttonEnableMultipleSelectionFiles.ImageSize = new System.Drawing.Size(72, 32);
            this.buttonEnableMultipleSelectionFiles.ImageSizePressed = new System.Drawing.Size(72, 32);
            this.buttonEnableMultipleSelectionFiles.Name = "buttonEnableMultipleSelectionFiles";
            this.buttonEnableMultipleSelectionFiles.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableMultipleSelectionFiles.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableMultipleSelectionFiles.UseVisualStyleBackColor = true;
            this.buttonEnableMultipleSelectionFiles.Click += new System.EventHandler(this.buttonEnableMultipleSelection_Click);
            // 
            // btnArchiving1
            // 
            resources.ApplyResources(this.btnArchiving1, "btnArchiving1");
            this.btnArchiving1.BackColor = System.Drawing.Color.Transparent;
            this.btnArchiving1.BackColorBaseline = System.Drawing.Color.White;
            this.btnArchiving1.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnArchiving1.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnArchiving1.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnArchiving1.FlatAppearance.BorderSize = 0;
            this.btnArchiving1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving1.Name = "btnArchiving1";
            this.btnArchiving1.TabStop = true;
            this.btnArchiving1.TextMaximumFontSize = ((byte)(70));
            this.btnArchiving1.TextMinimumFontSize = ((byte)(2));
            this.btnArchiving1.UseVisualStyleBackColor = true;
            this.btnArchiving1.CheckedChanged += new System.EventHandler(this.ArchivingCheckedChanged);
            // 
            // btnArchiving4
            // 
            resources.ApplyResources(this.btnArchiving4, "btnArchiving4");
            this.btnArchiving4.BackColor = System.Drawing.Color.Transparent;
            this.btnArchiving4.BackColorBaseline = System.Drawing.Color.White;
            this.btnArchiving4.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnArchiving4.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnArchiving4.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnArchiving4.FlatAppearance.BorderSize = 0;
            this.btnArchiving4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving4.Name = "btnArchiving4";
            this.btnArchiving4.TabStop = true;
            this.btnArchiving4.TextMaximumFontSize = ((byte)(70));
            this.btnArchiving4.TextMinimumFontSize = ((byte)(2));
            this.btnArchiving4.UseVisualStyleBackColor = true;
            this.btnArchiving4.CheckedChanged += new System.EventHandler(this.ArchivingCheckedChanged);
            // 
            // multiPaneControlArchiving
            // 
            resources.ApplyResources(this.multiPaneControlArchiving, "multiPaneControlArchiving");
            this.multiPaneControlArchiving.BackColor = System.Drawing.Color.DarkGray;
            this.multiPaneControlArchiving.Controls.Add(this.panelbtnArchiving1);
            this.multiPaneControlArchiving.Controls.Add(this.panelbtnArchiving4);
            this.multiPaneControlArchiving.Controls.Add(this.panelbtnArchiving3);
            this.multiPaneControlArchiving.Controls.Add(this.panelbtnArchiving2);
            this.multiPaneControlArchiving.Name = "multiPaneControlArchiving";
            this.multiPaneControlArchiving.SelectedIndex = 3;
            this.multiPaneControlArchiving.SelectedPage = this.panelbtnArchiving2;
            this.multiPaneControlArchiving.SelectedTab = this.panelbtnArchiving2;
            // 
            // panelbtnArchiving1
            // 
            this.panelbtnArchiving1.Border = false;
            this.panelbtnArchiving1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnArchiving1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnArchiving1.BorderWidth = 1;
            this.panelbtnArchiving1.Caption = false;
            this.panelbtnArchiving1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnArchiving1.CaptionHeight = 24;
            this.panelbtnArchiving1.CaptionText = "";
            this.panelbtnArchiving1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnArchiving1.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnArchiving1.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnArchiving1.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnArchiving1.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnArchiving1.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnArchiving1.Controls.Add(this.archiveDestinationLocationInfo);
            resources.ApplyResources(this.panelbtnArchiving1, "panelbtnArchiving1");
            this.panelbtnArchiving1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnArchiving1.ImageInCaption = null;
            this.panelbtnArchiving1.ImageShow = false;
            this.panelbtnArchiving1.Name = "panelbtnArchiving1";
            this.panelbtnArchiving1.TextAntialias = true;
            // 
            // archiveDestinationLocationInfo
            // 
            resources.ApplyResources(this.archiveDestinationLocationInfo, "archiveDestinationLocationInfo");
            this.archiveDestinationLocationInfo.BackColor = System.Drawing.Color.DarkGray;
            this.archiveDestinationLocationInfo.LocationAddressAndPort = "";
            this.archiveDestinationLocationInfo.Name = "archiveDestinationLocationInfo";
            // 
            // panelbtnArchiving4
            // 
            this.panelbtnArchiving4.Border = false;
            this.panelbtnArchiving4.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnArchiving4.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnArchiving4.BorderWidth = 1;
            this.panelbtnArchiving4.Caption = false;
            this.panelbtnArchiving4.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnArchiving4.CaptionHeight = 24;
            this.panelbtnArchiving4.CaptionText = "Panel";
            this.panelbtnArchiving4.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnArchiving4.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnArchiving4.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnArchiving4.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnArchiving4.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnArchiving4.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnArchiving4.Controls.Add(this.archivistQueue);
            this.panelbtnArchiving4.Controls.Add(this.archivingBottomPanel);
            resources.ApplyResources(this.panelbtnArchiving4, "panelbtnArchiving4");
            this.panelbtnArchiving4.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnArchiving4.ImageInCaption = null;
            this.panelbtnArchiving4.ImageShow = false;
            this.panelbtnArchiving4.Name = "panelbtnArchiving4";
            this.panelbtnArchiving4.TextAntialias = true;
            // 
            // archivistQueue
            // 
            resources.ApplyResources(this.archivistQueue, "archivistQueue");
            this.archivistQueue.BackColor = System.Drawing.Color.GhostWhite;
            this.archivistQueue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.archivistQueue.InfoPanelHeight = 36;
            this.archivistQueue.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.archivistQueue.MinHeightForActiveInfoPanel = 450;
            this.archivistQueue.MultiSelect = false;
            this.archivistQueue.Name = "archivistQueue";
            this.archivistQueue.SessionFilterEnabled = false;
            this.archivistQueue.SessionFilterName = null;
            this.archivistQueue.ShowArchivingState = true;
            this.archivistQueue.ShowButtonConfigSessionFilter = false;
            this.archivistQueue.ShowButtonEnableSessionFilter = false;
            this.archivistQueue.SortedColumn = -1;
            this.archivistQueue.Sorting = System.Windows.Forms.SortOrder.None;
            this.archivistQueue.SelectedIndexChanged += new System.EventHandler(this.archivistQueue_SelectedIndexChanged);
            // 
            // archivingBottomPanel
            // 
            resources.ApplyResources(this.archivingBottomPanel, "archivingBottomPanel");
            this.archivingBottomPanel.Controls.Add(this.buttonRemoveFromArchivistQueue);
            this.archivingBottomPanel.Name = "archivingBottomPanel";
            // 
            // buttonRemoveFromArchivistQueue
            // 
            resources.ApplyResources(this.buttonRemoveFromArchivistQueue, "buttonRemoveFromArchivistQueue");
            this.buttonRemoveFromArchivistQueue.BackColor = System.Drawing.Color.Transparent;
            this.buttonRemoveFromArchivistQueue.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonRemoveFromArchivistQueue.BackColorOverlay = System.Drawing.Color.White;
            this.buttonRemoveFromArchivistQueue.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonRemoveFromArchivistQueue.FlatAppearance.BorderSize = 0;
            this.buttonRemoveFromArchivistQueue.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonRemoveFromArchivistQueue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonRemoveFromArchivistQueue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonRemoveFromArchivistQueue.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonRemoveFromArchivistQueue.Name = "buttonRemoveFromArchivistQueue";
            this.buttonRemoveFromArchivistQueue.TextMaximumFontSize = ((byte)(70));
            this.buttonRemoveFromArchivistQueue.TextMinimumFontSize = ((byte)(2));
            this.buttonRemoveFromArchivistQueue.UseVisualStyleBackColor = true;
            this.buttonRemoveFromArchivistQueue.Click += new System.EventHandler(this.buttonRemoveFromArchivistQueue_Click);
            // 
            // panelbtnArchiving3
            // 
            this.panelbtnArchiving3.Border = false;
            this.panelbtnArchiving3.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnArchiving3.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnArchiving3.BorderWidth = 1;
            this.panelbtnArchiving3.Caption = false;
            this.panelbtnArchiving3.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnArchiving3.CaptionHeight = 24;
            this.panelbtnArchiving3.CaptionText = "Panel Caption";
            this.panelbtnArchiving3.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnArchiving3.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnArchiving3.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelbtnArchiving3.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnArchiving3.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnArchiving3.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnArchiving3.Controls.Add(this.cfmArchivistProgress);
            resources.ApplyResources(this.panelbtnArchiving3, "panelbtnArchiving3");
            this.panelbtnArchiving3.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnArchiving3.ImageInCaption = null;
            this.panelbtnArchiving3.ImageShow = false;
            this.panelbtnArchiving3.Name = "panelbtnArchiving3";
            this.panelbtnArchiving3.TextAntialias = true;
            // 
            // cfmArchivistProgress
            // 
            resources.ApplyResources(this.cfmArchivistProgress, "cfmArchivistProgress");
            this.cfmArchivistProgress.Name = "cfmArchivistProgress";
            // 
            // panelbtnArchiving2
            // 
            this.panelbtnArchiving2.Border = false;
            this.panelbtnArchiving2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnArchiving2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnArchiving2.BorderWidth = 1;
            this.panelbtnArchiving2.Caption = false;
            this.panelbtnArchiving2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnArchiving2.CaptionHeight = 24;
            this.panelbtnArchiving2.CaptionText = "Panel Caption";
            this.panelbtnArchiving2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnArchiving2.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnArchiving2.ColorCaptionGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnArchiving2.ColorCaptionGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnArchiving2.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnArchiving2.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnArchiving2.Controls.Add(this.archiveContent);
            resources.ApplyResources(this.panelbtnArchiving2, "panelbtnArchiving2");
            this.panelbtnArchiving2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnArchiving2.ImageInCaption = null;
            this.panelbtnArchiving2.ImageShow = false;
            this.panelbtnArchiving2.Name = "panelbtnArchiving2";
            this.panelbtnArchiving2.TextAntialias = true;
            // 
            // archiveContent
            // 
            resources.ApplyResources(this.archiveContent, "archiveContent");
            this.archiveContent.BackColor = System.Drawing.Color.GhostWhite;
            this.archiveContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.archiveContent.InfoPanelHeight = 37;
            this.archiveContent.ItemImageMode = CfmUI.CustomControls.ECfmListOfStudiesItemImageMode.ConnectionState;
            this.archiveContent.MinHeightForActiveInfoPanel = 450;
            this.archiveContent.MultiSelect = false;
            this.archiveContent.Name = "archiveContent";
            this.archiveContent.SessionFilterEnabled = false;
            this.archiveContent.SessionFilterName = null;
            this.archiveContent.ShowArchivingState = true;
            this.archiveContent.ShowButtonConfigSessionFilter = false;
            this.archiveContent.ShowButtonEnableSessionFilter = false;
            this.archiveContent.SortedColumn = -1;
            this.archiveContent.Sorting = System.Windows.Forms.SortOrder.None;
            // 
            // buttonResetMetrice
            // 
            this.buttonResetMetrice.BackColor = System.Drawing.Color.Transparent;
            this.buttonResetMetrice.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonResetMetrice.BackColorOverlay = System.Drawing.Color.White;
            this.buttonResetMetrice.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonResetMetrice.FlatAppearance.BorderSize = 0;
            this.buttonResetMetrice.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonResetMetrice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonResetMetrice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonResetMetrice, "buttonResetMetrice");
            this.buttonResetMetrice.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonResetMetrice.Name = "buttonResetMetrice";
            this.buttonResetMetrice.TextMaximumFontSize = ((byte)(70));
            this.buttonResetMetrice.TextMinimumFontSize = ((byte)(2));
            this.buttonResetMetrice.UseVisualStyleBackColor = true;
            this.buttonResetMetrice.Click += new System.EventHandler(this.buttonResetMetrice_Click);
            // 
            // btnArchiving3
            // 
            resources.ApplyResources(this.btnArchiving3, "btnArchiving3");
            this.btnArchiving3.BackColor = System.Drawing.Color.Transparent;
            this.btnArchiving3.BackColorBaseline = System.Drawing.Color.White;
            this.btnArchiving3.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnArchiving3.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnArchiving3.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnArchiving3.FlatAppearance.BorderSize = 0;
            this.btnArchiving3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving3.Name = "btnArchiving3";
            this.btnArchiving3.TabStop = true;
            this.btnArchiving3.TextMaximumFontSize = ((byte)(70));
            this.btnArchiving3.TextMinimumFontSize = ((byte)(2));
            this.btnArchiving3.UseVisualStyleBackColor = true;
            this.btnArchiving3.CheckedChanged += new System.EventHandler(this.ArchivingCheckedChanged);
            // 
            // btnArchiving2
            // 
            resources.ApplyResources(this.btnArchiving2, "btnArchiving2");
            this.btnArchiving2.BackColor = System.Drawing.Color.Transparent;
            this.btnArchiving2.BackColorBaseline = System.Drawing.Color.White;
            this.btnArchiving2.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnArchiving2.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnArchiving2.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnArchiving2.FlatAppearance.BorderSize = 0;
            this.btnArchiving2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnArchiving2.Name = "btnArchiving2";
            this.btnArchiving2.TabStop = true;
            this.btnArchiving2.TextMaximumFontSize = ((byte)(70));
            this.btnArchiving2.TextMinimumFontSize = ((byte)(2));
            this.btnArchiving2.UseVisualStyleBackColor = true;
            this.btnArchiving2.CheckedChanged += new System.EventHandler(this.ArchivingCheckedChanged);
            // 
            // buttonEnableMultipleSelectionArchive
            // 
            resources.ApplyResources(this.buttonEnableMultipleSelectionArchive, "buttonEnableMultipleSelectionArchive");
            this.buttonEnableMultipleSelectionArchive.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionArchive.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableMultipleSelectionArchive.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableMultipleSelectionArchive.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableMultipleSelectionArchive.FlatAppearance.BorderSize = 0;
            this.buttonEnableMultipleSelectionArchive.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionArchive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionArchive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableMultipleSelectionArchive.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableMultipleSelectionArchive.Image = global::CfmUI.Properties.Resources.single_selection;
            this.buttonEnableMultipleSelectionArchive.ImagePressed = global::CfmUI.Properties.Resources.multiple_selection;
            this.buttonEnableMultipleSelectionArchive.ImageSize = new System.Drawing.Size(72, 32);
            this.buttonEnableMultipleSelectionArchive.ImageSizePressed = new System.Drawing.Size(72, 32);
            this.buttonEnableMultipleSelectionArchive.Name = "buttonEnableMultipleSelectionArchive";
            this.buttonEnableMultipleSelectionArchive.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableMultipleSelectionArchive.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableMultipleSelectionArchive.UseVisualStyleBackColor = true;
            this.buttonEnableMultipleSelectionArchive.Click += new System.EventHandler(this.buttonEnableMultipleSelection_Click);
            // 
            // buttonConfigSessionFilterFiles
            // 
            resources.ApplyResources(this.buttonConfigSessionFilterFiles, "buttonConfigSessionFilterFiles");
            this.buttonConfigSessionFilterFiles.BackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterFiles.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonConfigSessionFilterFiles.BackColorOverlay = System.Drawing.Color.White;
            this.buttonConfigSessionFilterFiles.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonConfigSessionFilterFiles.FlatAppearance.BorderSize = 0;
            this.buttonConfigSessionFilterFiles.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterFiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterFiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterFiles.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonConfigSessionFilterFiles.Image = global::CfmUI.Properties.Resources.session_filter_setup;
            this.buttonConfigSessionFilterFiles.Name = "buttonConfigSessionFilterFiles";
            this.buttonConfigSessionFilterFiles.TextMaximumFontSize = ((byte)(70));
            this.buttonConfigSessionFilterFiles.TextMinimumFontSize = ((byte)(2));
            this.buttonConfigSessionFilterFiles.UseVisualStyleBackColor = true;
            this.buttonConfigSessionFilterFiles.Click += new System.EventHandler(this.buttonConfigSessionFilterFiles_Click);
            // 
            // buttonEnableSessionFilterFiles
            // 
            resources.ApplyResources(this.buttonEnableSessionFilterFiles, "buttonEnableSessionFilterFiles");
            this.buttonEnableSessionFilterFiles.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterFiles.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableSessionFilterFiles.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableSessionFilterFiles.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableSessionFilterFiles.FlatAppearance.BorderSize = 0;
            this.buttonEnableSessionFilterFiles.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterFiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterFiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterFiles.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableSessionFilterFiles.Image = global::CfmUI.Properties.Resources.session_filter_disabled;
            this.buttonEnableSessionFilterFiles.ImagePressed = global::CfmUI.Properties.Resources.session_filter_enabled;
            this.buttonEnableSessionFilterFiles.Name = "buttonEnableSessionFilterFiles";
            this.buttonEnableSessionFilterFiles.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableSessionFilterFiles.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableSessionFilterFiles.UseVisualStyleBackColor = true;
            this.buttonEnableSessionFilterFiles.Click += new System.EventHandler(this.buttonEnableSessionFilter_Click);
            // 
            // buttonEnableSessionFilterArchiving
            // 
            resources.ApplyResources(this.buttonEnableSessionFilterArchiving, "buttonEnableSessionFilterArchiving");
            this.buttonEnableSessionFilterArchiving.BackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterArchiving.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonEnableSessionFilterArchiving.BackColorOverlay = System.Drawing.Color.White;
            this.buttonEnableSessionFilterArchiving.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonEnableSessionFilterArchiving.FlatAppearance.BorderSize = 0;
            this.buttonEnableSessionFilterArchiving.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterArchiving.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterArchiving.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEnableSessionFilterArchiving.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonEnableSessionFilterArchiving.Image = global::CfmUI.Properties.Resources.session_filter_disabled;
            this.buttonEnableSessionFilterArchiving.ImagePressed = global::CfmUI.Properties.Resources.session_filter_enabled;
            this.buttonEnableSessionFilterArchiving.Name = "buttonEnableSessionFilterArchiving";
            this.buttonEnableSessionFilterArchiving.TextMaximumFontSize = ((byte)(70));
            this.buttonEnableSessionFilterArchiving.TextMinimumFontSize = ((byte)(2));
            this.buttonEnableSessionFilterArchiving.UseVisualStyleBackColor = true;
            this.buttonEnableSessionFilterArchiving.Click += new System.EventHandler(this.buttonEnableSessionFilter_Click);
            // 
            // buttonConfigSessionFilterArchiving
            // 
            resources.ApplyResources(this.buttonConfigSessionFilterArchiving, "buttonConfigSessionFilterArchiving");
            this.buttonConfigSessionFilterArchiving.BackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterArchiving.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonConfigSessionFilterArchiving.BackColorOverlay = System.Drawing.Color.White;
            this.buttonConfigSessionFilterArchiving.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonConfigSessionFilterArchiving.FlatAppearance.BorderSize = 0;
            this.buttonConfigSessionFilterArchiving.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterArchiving.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterArchiving.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonConfigSessionFilterArchiving.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonConfigSessionFilterArchiving.Image = global::CfmUI.Properties.Resources.session_filter_setup;
            this.buttonConfigSessionFilterArchiving.Name = "buttonConfigSessionFilterArchiving";
            this.buttonConfigSessionFilterArchiving.TextMaximumFontSize = ((byte)(70));
            this.buttonConfigSessionFilterArchiving.TextMinimumFontSize = ((byte)(2));
            this.buttonConfigSessionFilterArchiving.UseVisualStyleBackColor = true;
            this.buttonConfigSessionFilterArchiving.Click += new System.EventHandler(this.buttonConfigSessionFilterArchiving_Click);
            // 
            // buttonShutdown
            // 
            this.buttonShutdown.BackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonShutdown.BackColorOverlay = System.Drawing.Color.White;
            this.buttonShutdown.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonShutdown, "buttonShutdown");
            this.buttonShutdown.FlatAppearance.BorderSize = 0;
            this.buttonShutdown.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonShutdown.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonShutdown.Name = "buttonShutdown";
            this.buttonShutdown.TextMaximumFontSize = ((byte)(70));
            this.buttonShutdown.TextMinimumFontSize = ((byte)(2));
            this.buttonShutdown.UseVisualStyleBackColor = true;
            // 
            // buttonRestart
            // 
            this.buttonRestart.BackColor = System.Drawing.Color.Transparent;
            this.buttonRestart.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonRestart.BackColorOverlay = System.Drawing.Color.White;
            this.buttonRestart.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonRestart, "buttonRestart");
            this.buttonRestart.FlatAppearance.BorderSize = 0;
            this.buttonRestart.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonRestart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonRestart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonRestart.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.TextMaximumFontSize = ((byte)(70));
            this.buttonRestart.TextMinimumFontSize = ((byte)(2));
            this.buttonRestart.UseVisualStyleBackColor = true;
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.Transparent;
            this.buttonExit.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonExit.BackColorOverlay = System.Drawing.Color.White;
            this.buttonExit.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.FlatAppearance.BorderSize = 0;
            this.buttonExit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExit.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.TextMaximumFontSize = ((byte)(70));
            this.buttonExit.TextMinimumFontSize = ((byte)(2));
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.exitToMaintenance_Click);
            // 
            // multiPaneControlSystem
            // 
            resources.ApplyResources(this.multiPaneControlSystem, "multiPaneControlSystem");
            this.multiPaneControlSystem.BackColor = System.Drawing.Color.Transparent;
            this.multiPaneControlSystem.Controls.Add(this.panelbtnSystem1);
            this.multiPaneControlSystem.Controls.Add(this.panelbtnSystem2);
            this.multiPaneControlSystem.Name = "multiPaneControlSystem";
            this.multiPaneControlSystem.SelectedIndex = 0;
            this.multiPaneControlSystem.SelectedPage = this.panelbtnSystem1;
            this.multiPaneControlSystem.SelectedTab = this.panelbtnSystem1;
            // 
            // panelbtnSystem1
            // 
            this.panelbtnSystem1.Border = false;
            this.panelbtnSystem1.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnSystem1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnSystem1.BorderWidth = 1;
            this.panelbtnSystem1.Caption = false;
            this.panelbtnSystem1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnSystem1.CaptionHeight = 24;
            this.panelbtnSystem1.CaptionText = "";
            this.panelbtnSystem1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnSystem1.CaptionTextColor = System.Drawing.Color.Transparent;
            this.panelbtnSystem1.ColorCaptionGradientBegin = System.Drawing.Color.Silver;
            this.panelbtnSystem1.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.panelbtnSystem1.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.panelbtnSystem1.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.panelbtnSystem1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelbtnSystem1, "panelbtnSystem1");
            this.panelbtnSystem1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnSystem1.ImageInCaption = null;
            this.panelbtnSystem1.ImageShow = false;
            this.panelbtnSystem1.Name = "panelbtnSystem1";
            this.panelbtnSystem1.TextAntialias = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.DarkGray;
            this.tableLayoutPanel1.Controls.Add(this.buttonShutdown, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonExit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonRestart, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelCloseSessionSuggestion, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelCloseSessionSuggestion
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelCloseSessionSuggestion, 3);
            resources.ApplyResources(this.labelCloseSessionSuggestion, "labelCloseSessionSuggestion");
            this.labelCloseSessionSuggestion.Name = "labelCloseSessionSuggestion";
            // 
            // panelbtnSystem2
            // 
            this.panelbtnSystem2.Border = false;
            this.panelbtnSystem2.BorderColor = System.Drawing.Color.Gray;
            this.panelbtnSystem2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.None;
            this.panelbtnSystem2.BorderWidth = 1;
            this.panelbtnSystem2.Caption = false;
            this.panelbtnSystem2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelbtnSystem2.CaptionHeight = 24;
            this.panelbtnSystem2.CaptionText = "";
            this.panelbtnSystem2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelbtnSystem2.CaptionTextColor = System.Drawing.Color.Black;
            this.panelbtnSystem2.ColorCaptionGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSystem2.ColorCaptionGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSystem2.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.panelbtnSystem2.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.panelbtnSystem2.Controls.Add(this.listViewMetrics);
            this.panelbtnSystem2.Controls.Add(this.metricsBottomPanel);
            resources.ApplyResources(this.panelbtnSystem2, "panelbtnSystem2");
            this.panelbtnSystem2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.panelbtnSystem2.ImageInCaption = null;
            this.panelbtnSystem2.ImageShow = false;
            this.panelbtnSystem2.Name = "panelbtnSystem2";
            this.panelbtnSystem2.TextAntialias = true;
            // 
            // listViewMetrics
            // 
            resources.ApplyResources(this.listViewMetrics, "listViewMetrics");
            this.listViewMetrics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMetrics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewMetrics.FullRowSelect = true;
            this.listViewMetrics.GridLines = true;
            this.listViewMetrics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMetrics.HideSelection = false;
            this.listViewMetrics.Name = "listViewMetrics";
            this.listViewMetrics.UseCompatibleStateImageBehavior = false;
            this.listViewMetrics.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // metricsBottomPanel
            // 
            resources.ApplyResources(this.metricsBottomPanel, "metricsBottomPanel");
            this.metricsBottomPanel.BackColor = System.Drawing.Color.DarkGray;
            this.metricsBottomPanel.Controls.Add(this.buttonResetMetrice);
            this.metricsBottomPanel.Name = "metricsBottomPanel";
            // 
            // btnSystem1
            // 
            resources.ApplyResources(this.btnSystem1, "btnSystem1");
            this.btnSystem1.BackColor = System.Drawing.Color.Transparent;
            this.btnSystem1.BackColorBaseline = System.Drawing.Color.White;
            this.btnSystem1.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnSystem1.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnSystem1.Checked = true;
            this.btnSystem1.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnSystem1.FlatAppearance.BorderSize = 0;
            this.btnSystem1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSystem1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSystem1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSystem1.Name = "btnSystem1";
            this.btnSystem1.TabStop = true;
            this.btnSystem1.TextMaximumFontSize = ((byte)(70));
            this.btnSystem1.TextMinimumFontSize = ((byte)(2));
            this.btnSystem1.UseVisualStyleBackColor = true;
            this.btnSystem1.CheckedChanged += new System.EventHandler(this.SystemCheckedChanged);
            // 
            // btnSystem2
            // 
            resources.ApplyResources(this.btnSystem2, "btnSystem2");
            this.btnSystem2.BackColor = System.Drawing.Color.Transparent;
            this.btnSystem2.BackColorBaseline = System.Drawing.Color.White;
            this.btnSystem2.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.btnSystem2.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.btnSystem2.DisabledColorDesaturateLevel = ((byte)(220));
            this.btnSystem2.FlatAppearance.BorderSize = 0;
            this.btnSystem2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSystem2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSystem2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSystem2.Name = "btnSystem2";
            this.btnSystem2.TextMaximumFontSize = ((byte)(70));
            this.btnSystem2.TextMinimumFontSize = ((byte)(2));
            this.btnSystem2.UseVisualStyleBackColor = true;
            this.btnSystem2.CheckedChanged += new System.EventHandler(this.SystemCheckedChanged);
            // 
            // timerMetricsRefresh
            // 
            this.timerMetricsRefresh.Enabled = true;
            this.timerMetricsRefresh.Interval = 5000;
            this.timerMetricsRefresh.Tick += new System.EventHandler(this.timerMetricsRefresh_Tick);
            // 
            // buttonStudyHistory
            // 
            resources.ApplyResources(this.buttonStudyHistory, "buttonStudyHistory");
            this.buttonStudyHistory.BackColor = System.Drawing.Color.Transparent;
            this.buttonStudyHistory.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonStudyHistory.BackColorOverlay = System.Drawing.Color.White;
            this.buttonStudyHistory.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonStudyHistory.FlatAppearance.BorderSize = 0;
            this.buttonStudyHistory.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonStudyHistory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonStudyHistory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonStudyHistory.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonStudyHistory.Image = global::CfmUI.Properties.Resources.view_study_history;
            this.buttonStudyHistory.Name = "buttonStudyHistory";
            this.buttonStudyHistory.TextMaximumFontSize = ((byte)(70));
            this.buttonStudyHistory.TextMinimumFontSize = ((byte)(2));
            this.buttonStudyHistory.UseVisualStyleBackColor = true;
            this.buttonStudyHistory.Click += new System.EventHandler(this.buttonStudyHistory_Click);
            // 
            // CfmDetailsFormTools
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.GhostWhite;
            resources.ApplyResources(this, "$this");
            this.DoubleBuffered = true;
            this.Name = "CfmDetailsFormTools";
            this.Click += new System.EventHandler(this.HideMarkerLabels);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CfmDetailsFormTools_FormClosing);
            this.panelbtnMenu1.ResumeLayout(false);
            this.panelbtnMenu2.ResumeLayout(false);
            this.panelbtnMenu3.ResumeLayout(false);
            this.panelbtnMenu4.ResumeLayout(false);
            this.multiPaneControlMenu.ResumeLayout(false);
            this.multiPaneControlSettings.ResumeLayout(false);
            this.panelbtnSettings2.ResumeLayout(false);
            this.groupVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonMute)).EndInit();
            this.groupBrightness.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelbtnSettings3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialIBIActive)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialBPCActive)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrialRecogniZeActive)).EndInit();
            this.panelbtnSettings1.ResumeLayout(false);
            this.tablelayoutStandardMarkers.ResumeLayout(false);
            this.multiPaneControlFiles.ResumeLayout(false);
            this.panelbtnFiles1.ResumeLayout(false);
            this.panelbtnFiles2.ResumeLayout(false);
            this.panelbtnFiles3.ResumeLayout(false);
            this.multiPaneControlArchiving.ResumeLayout(false);
            this.panelbtnArchiving1.ResumeLayout(false);
            this.panelbtnArchiving4.ResumeLayout(false);
            this.archivingBottomPanel.ResumeLayout(false);
            this.panelbtnArchiving3.ResumeLayout(false);
            this.panelbtnArchiving2.ResumeLayout(false);
            this.multiPaneControlSystem.ResumeLayout(false);
            this.panelbtnSystem1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelbtnSystem2.ResumeLayout(false);
            this.metricsBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
