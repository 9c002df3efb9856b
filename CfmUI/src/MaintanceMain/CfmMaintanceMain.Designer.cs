namespace CfmUI.MaintanceMain
{
    partial class CfmMaintanceMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintanceMain));
            this.panelMenu = new RENTAVIA.WinForms.PanelEx.PanelEx();
            this.buttonDetectors = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageDetectors = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tabButtonRecogniZe = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.pageDetectorsRecogniZe = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceDetectors = new CfmUI.MaintanceMain.CfmMaintenanceDetectors();
            this.tabButtonBPC = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.pageDetectorsBPC = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceDetectorsBPC = new CfmUI.MaintanceMain.CfmMaintenanceDetectorsBPC();
            this.tabButtonIBI = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.pageDetectorsIBI = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceDetectorsIBI = new CfmUI.MaintanceMain.CfmMaintenanceDetectorsIBI();
            this.multiPaneControlDetectors = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.buttonHelp = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageHelp = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceHelp = new CfmUI.MaintanceMain.CfmMaintenanceHelp();
            this.buttonDesktop = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageDesktop = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceDesktop = new CfmUI.MaintanceMain.CfmMaintenanceDesktop();
            this.buttonLocations = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageLocations = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceLocations = new CfmUI.MaintanceMain.CfmMaintenanceLocations();
            this.buttonLogin = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageLogin = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceLogin = new CfmUI.MaintanceMain.CfmMaintenanceLogin();
            this.buttonDiagnostics = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageDiagnostics = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceDiagnostics = new CfmUI.MaintanceMain.CfmMaintenanceDiagnostics();
            this.buttonDateTime = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageDateTime = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceDateTime = new CfmUI.MaintanceMain.CfmMaintenanceDateTime();
            this.buttonLanguage = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageLanguage = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceLanguage = new CfmUI.MaintanceMain.CfmMaintenanceLanguage();
            this.buttonUpdate = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageUpdate = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceUpdate = new CfmUI.MaintanceMain.CfmMaintenanceUpdate();
            this.buttonExit = new CfmUI.CustomControls.CfmMaintenanceUIButtonToMonitor();
            this.buttonSettings = new CfmUI.CustomControls.CfmMaintanceUIRadioButton();
            this.pageSettings = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tabButtonThresholds = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.pageSettingsThresholds = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceThresholds = new CfmUI.MaintanceMain.CfmMaintenanceThreshold();
            this.tabButtonSaveRestore = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.pageSettingsSaveRestore = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceSaveRestore = new CfmUI.MaintanceMain.CfmMaintenanceSaveRestore();
            this.tabButtonScreen = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.pageSettingsScreen = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenanceScreen = new CfmUI.MaintanceMain.CfmMaintenanceScreen();
            this.multiPaneControlSettings = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.pageSettingsPrinter = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmMaintenancePrinter = new CfmUI.MaintanceMain.CfmMaintenancePrinter();
            this.tabButtonPrinter = new CfmUI.CustomControls.CfmMaintanceUITabButton();
            this.multiPaneControlMain = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.panelMenu.SuspendLayout();
            this.pageDetectors.SuspendLayout();
            this.pageDetectorsRecogniZe.SuspendLayout();
            this.pageDetectorsBPC.SuspendLayout();
            this.pageDetectorsIBI.SuspendLayout();
            this.multiPaneControlDetectors.SuspendLayout();
            this.pageHelp.SuspendLayout();
            this.pageDesktop.SuspendLayout();
            this.pageLocations.SuspendLayout();
            this.pageLogin.SuspendLayout();
            this.pageDiagnostics.SuspendLayout();
            this.pageDateTime.SuspendLayout();
            this.pageLanguage.SuspendLayout();
            this.pageUpdate.SuspendLayout();
            this.pageSettings.SuspendLayout();
            this.pageSettingsThresholds.SuspendLayout();
            this.pageSettingsSaveRestore.SuspendLayout();
            this.pageSettingsScreen.SuspendLayout();
            this.multiPaneControlSettings.SuspendLayout();
            this.pageSettingsPrinter.SuspendLayout();
            this.multiPaneControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            resources.ApplyResources(this.panelMenu, "panelMenu");
            this.panelMenu.Border = true;
            this.panelMenu.BorderColor = System.Drawing.Color.Gray;
            this.panelMenu.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.panelMenu.BorderWidth = 1;
            this.panelMenu.Caption = false;
            this.panelMenu.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelMenu.CaptionHeight = 24;
            this.panelMenu.CaptionText = "Panel Caption";
            this.panelMenu.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.panelMenu.CaptionTextColor = System.Drawing.Color.Black;
            this.panelMenu.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.panelMenu.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.panelMenu.ColorGradientBegin = System.Drawing.Color.LightGray;
            this.panelMenu.ColorGradientEnd = System.Drawing.Color.Gray;
            this.panelMenu.Controls.Add(this.buttonDetectors);
            this.panelMenu.Controls.Add(this.buttonHelp);
            this.panelMenu.Controls.Add(this.buttonDesktop);
            this.panelMenu.Controls.Add(this.buttonLocations);
            this.panelMenu.Controls.Add(this.buttonLogin);
            this.panelMenu.Controls.Add(this.buttonDiagnostics);
            this.panelMenu.Controls.Add(this.buttonDateTime);
            this.panelMenu.Controls.Add(this.buttonLanguage);
            this.panelMenu.Controls.Add(this.buttonUpdate);
            this.panelMenu.Controls.Add(this.buttonExit);
            this.panelMenu.Controls.Add(this.buttonSettings);
            this.panelMenu.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.panelMenu.ImageInCaption = null;
            this.panelMenu.ImageShow = false;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.TextAntialias = true;
            // 
            // buttonDetectors
            // 
            resources.ApplyResources(this.buttonDetectors, "buttonDetectors");
            this.buttonDetectors.BackColor = System.Drawing.Color.Transparent;
            this.buttonDetectors.CanDisableForUsers = true;
            this.buttonDetectors.FlatAppearance.BorderSize = 0;
            this.buttonDetectors.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDetectors.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDetectors.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDetectors.Name = "buttonDetectors";
            this.buttonDetectors.RightsDisplayOrder = 6;
            this.buttonDetectors.Tag = this.pageDetectors;
            this.buttonDetectors.TextMaximumFontSize = ((byte)(70));
            this.buttonDetectors.TextMinimumFontSize = ((byte)(2));
            this.buttonDetectors.UseVisualStyleBackColor = true;
            this.buttonDetectors.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageDetectors
            // 
            this.pageDetectors.Border = false;
            this.pageDetectors.BorderColor = System.Drawing.Color.DarkGray;
            this.pageDetectors.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageDetectors.BorderWidth = 1;
            this.pageDetectors.Caption = true;
            this.pageDetectors.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDetectors.CaptionHeight = 40;
            this.pageDetectors.CaptionText = "";
            this.pageDetectors.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDetectors.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDetectors.ColorCaptionGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDetectors.ColorCaptionGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDetectors.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDetectors.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDetectors.Controls.Add(this.tabButtonRecogniZe);
            this.pageDetectors.Controls.Add(this.tabButtonBPC);
            this.pageDetectors.Controls.Add(this.tabButtonIBI);
            this.pageDetectors.Controls.Add(this.multiPaneControlDetectors);
            this.pageDetectors.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDetectors.ImageInCaption = null;
            this.pageDetectors.ImageShow = false;
            this.pageDetectors.Name = "pageDetectors";
            resources.ApplyResources(this.pageDetectors, "pageDetectors");
            this.pageDetectors.TextAntialias = true;
            // 
            // tabButtonRecogniZe
            // 
            resources.ApplyResources(this.tabButtonRecogniZe, "tabButtonRecogniZe");
            this.tabButtonRecogniZe.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonRecogniZe.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonRecogniZe.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonRecogniZe.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonRecogniZe.CanDisableForUsers = true;
            this.tabButtonRecogniZe.Checked = true;
            this.tabButtonRecogniZe.FlatAppearance.BorderSize = 0;
            this.tabButtonRecogniZe.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonRecogniZe.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonRecogniZe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonRecogniZe.Name = "tabButtonRecogniZe";
            this.tabButtonRecogniZe.RightsDisplayOrder = 0;
            this.tabButtonRecogniZe.TabStop = true;
            this.tabButtonRecogniZe.Tag = this.pageDetectorsRecogniZe;
            this.tabButtonRecogniZe.TextMaximumFontSize = ((byte)(70));
            this.tabButtonRecogniZe.TextMinimumFontSize = ((byte)(2));
            this.tabButtonRecogniZe.UseVisualStyleBackColor = true;
            this.tabButtonRecogniZe.CheckedChanged += new System.EventHandler(this.detectorsPageTabButton_CheckedChanged);
            // 
            // pageDetectorsRecogniZe
            // 
            this.pageDetectorsRecogniZe.Border = true;
            this.pageDetectorsRecogniZe.BorderColor = System.Drawing.Color.Gray;
            this.pageDetectorsRecogniZe.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageDetectorsRecogniZe.BorderWidth = 1;
            this.pageDetectorsRecogniZe.Caption = false;
            this.pageDetectorsRecogniZe.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDetectorsRecogniZe.CaptionHeight = 24;
            this.pageDetectorsRecogniZe.CaptionText = "Panel Caption";
            this.pageDetectorsRecogniZe.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDetectorsRecogniZe.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDetectorsRecogniZe.ColorCaptionGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDetectorsRecogniZe.ColorCaptionGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDetectorsRecogniZe.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDetectorsRecogniZe.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDetectorsRecogniZe.Controls.Add(this.cfmMaintenanceDetectors);
            this.pageDetectorsRecogniZe.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDetectorsRecogniZe.ImageInCaption = null;
            this.pageDetectorsRecogniZe.ImageShow = false;
            this.pageDetectorsRecogniZe.Name = "pageDetectorsRecogniZe";
            resources.ApplyResources(this.pageDetectorsRecogniZe, "pageDetectorsRecogniZe");
            this.pageDetectorsRecogniZe.TextAntialias = true;
            // 
            // cfmMaintenanceDetectors
            // 
            resources.ApplyResources(this.cfmMaintenanceDetectors, "cfmMaintenanceDetectors");
            this.cfmMaintenanceDetectors.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenanceDetectors.Name = "cfmMaintenanceDetectors";
            // 
            // tabButtonBPC
            // 
            resources.ApplyResources(this.tabButtonBPC, "tabButtonBPC");
            this.tabButtonBPC.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonBPC.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonBPC.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonBPC.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonBPC.CanDisableForUsers = true;
            this.tabButtonBPC.FlatAppearance.BorderSize = 0;
            this.tabButtonBPC.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonBPC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonBPC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonBPC.Name = "tabButtonBPC";
            this.tabButtonBPC.RightsDisplayOrder = 1;
            this.tabButtonBPC.TabStop = true;
            this.tabButtonBPC.Tag = this.pageDetectorsBPC;
            this.tabButtonBPC.TextMaximumFontSize = ((byte)(70));
            this.tabButtonBPC.TextMinimumFontSize = ((byte)(2));
            this.tabButtonBPC.UseVisualStyleBackColor = true;
            this.tabButtonBPC.CheckedChanged += new System.EventHandler(this.detectorsPageTabButton_CheckedChanged);
            // 
            // pageDetectorsBPC
            // 
            this.pageDetectorsBPC.Border = true;
            this.pageDetectorsBPC.BorderColor = System.Drawing.Color.Gray;
            this.pageDetectorsBPC.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageDetectorsBPC.BorderWidth = 1;
            this.pageDetectorsBPC.Caption = false;
            this.pageDetectorsBPC.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDetectorsBPC.CaptionHeight = 24;
            this.pageDetectorsBPC.CaptionText = "Panel Caption";
            this.pageDetectorsBPC.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDetectorsBPC.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDetectorsBPC.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDetectorsBPC.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageDetectorsBPC.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageDetectorsBPC.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageDetectorsBPC.Controls.Add(this.cfmMaintenanceDetectorsBPC);
            this.pageDetectorsBPC.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDetectorsBPC.ImageInCaption = null;
            this.pageDetectorsBPC.ImageShow = false;
            this.pageDetectorsBPC.Name = "pageDetectorsBPC";
            resources.ApplyResources(this.pageDetectorsBPC, "pageDetectorsBPC");
            this.pageDetectorsBPC.TextAntialias = true;
            // 
            // cfmMaintenanceDetectorsBPC
            // 
            resources.ApplyResources(this.cfmMaintenanceDetectorsBPC, "cfmMaintenanceDetectorsBPC");
            this.cfmMaintenanceDetectorsBPC.BackColor = System.Drawing.Color.Transparent;
            this.cfmMaintenanceDetectorsBPC.Name = "cfmMaintenanceDetectorsBPC";
            // 
            // tabButtonIBI
            // 
            resources.ApplyResources(this.tabButtonIBI, "tabButtonIBI");
            this.tabButtonIBI.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonIBI.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonIBI.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonIBI.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonIBI.CanDisableForUsers = true;
            this.tabButtonIBI.FlatAppearance.BorderSize = 0;
            this.tabButtonIBI.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonIBI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonIBI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonIBI.Name = "tabButtonIBI";
            this.tabButtonIBI.RightsDisplayOrder = 1;
            this.tabButtonIBI.TabStop = true;
            this.tabButtonIBI.Tag = this.pageDetectorsIBI;
            this.tabButtonIBI.TextMaximumFontSize = ((byte)(70));
            this.tabButtonIBI.TextMinimumFontSize = ((byte)(2));
            this.tabButtonIBI.UseVisualStyleBackColor = true;
            this.tabButtonIBI.CheckedChanged += new System.EventHandler(this.detectorsPageTabButton_CheckedChanged);
            // 
            // pageDetectorsIBI
            // 
            this.pageDetectorsIBI.Border = true;
            this.pageDetectorsIBI.BorderColor = System.Drawing.Color.Gray;
            this.pageDetectorsIBI.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageDetectorsIBI.BorderWidth = 1;
            this.pageDetectorsIBI.Caption = false;
            this.pageDetectorsIBI.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDetectorsIBI.CaptionHeight = 24;
            this.pageDetectorsIBI.CaptionText = "Panel Caption";
            this.pageDetectorsIBI.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDetectorsIBI.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDetectorsIBI.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDetectorsIBI.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageDetectorsIBI.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.pageDetectorsIBI.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.pageDetectorsIBI.Controls.Add(this.cfmMaintenanceDetectorsIBI);
            this.pageDetectorsIBI.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDetectorsIBI.ImageInCaption = null;
            this.pageDetectorsIBI.ImageShow = false;
            this.pageDetectorsIBI.Name = "pageDetectorsIBI";
            resources.ApplyResources(this.pageDetectorsIBI, "pageDetectorsIBI");
            this.pageDetectorsIBI.TextAntialias = true;
            // 
            // cfmMaintenanceDetectorsIBI
            // 
            resources.ApplyResources(this.cfmMaintenanceDetectorsIBI, "cfmMaintenanceDetectorsIBI");
            this.cfmMaintenanceDetectorsIBI.BackColor = System.Drawing.Color.Transparent;
            this.cfmMaintenanceDetectorsIBI.Name = "cfmMaintenanceDetectorsIBI";
            // 
            // multiPaneControlDetectors
            // 
            resources.ApplyResources(this.multiPaneControlDetectors, "multiPaneControlDetectors");
            this.multiPaneControlDetectors.BackColor = System.Drawing.Color.DarkGray;
            this.multiPaneControlDetectors.Controls.Add(this.pageDetectorsRecogniZe);
            this.multiPaneControlDetectors.Controls.Add(this.pageDetectorsBPC);
            this.multiPaneControlDetectors.Controls.Add(this.pageDetectorsIBI);
            this.multiPaneControlDetectors.Name = "multiPaneControlDetectors";
            this.multiPaneControlDetectors.SelectedIndex = 0;
            this.multiPaneControlDetectors.SelectedPage = this.pageDetectorsRecogniZe;
            this.multiPaneControlDetectors.SelectedTab = this.pageDetectorsRecogniZe;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.CanDisableForUsers = false;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.RightsDisplayOrder = -1;
            this.buttonHelp.Tag = this.pageHelp;
            this.buttonHelp.TextMaximumFontSize = ((byte)(70));
            this.buttonHelp.TextMinimumFontSize = ((byte)(2));
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageHelp
            // 
            this.pageHelp.Border = true;
            this.pageHelp.BorderColor = System.Drawing.Color.Gray;
            this.pageHelp.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageHelp.BorderWidth = 1;
            this.pageHelp.Caption = false;
            this.pageHelp.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageHelp.CaptionHeight = 24;
            this.pageHelp.CaptionText = "Panel Caption";
            this.pageHelp.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageHelp.CaptionTextColor = System.Drawing.Color.Black;
            this.pageHelp.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageHelp.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageHelp.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageHelp.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageHelp.Controls.Add(this.cfmMaintenanceHelp);
            this.pageHelp.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageHelp.ImageInCaption = null;
            this.pageHelp.ImageShow = false;
            this.pageHelp.Name = "pageHelp";
            resources.ApplyResources(this.pageHelp, "pageHelp");
            this.pageHelp.TextAntialias = true;
            // 
            // cfmMaintenanceHelp
            // 
            this.cfmMaintenanceHelp.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.cfmMaintenanceHelp, "cfmMaintenanceHelp");
            this.cfmMaintenanceHelp.Name = "cfmMaintenanceHelp";
            // 
            // buttonDesktop
            // 
            resources.ApplyResources(this.buttonDesktop, "buttonDesktop");
            this.buttonDesktop.BackColor = System.Drawing.Color.Transparent;
            this.buttonDesktop.CanDisableForUsers = true;
            this.buttonDesktop.FlatAppearance.BorderSize = 0;
            this.buttonDesktop.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDesktop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDesktop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDesktop.Name = "buttonDesktop";
            this.buttonDesktop.RightsDisplayOrder = 7;
            this.buttonDesktop.Tag = this.pageDesktop;
            this.buttonDesktop.TextMaximumFontSize = ((byte)(70));
            this.buttonDesktop.TextMinimumFontSize = ((byte)(2));
            this.buttonDesktop.UseVisualStyleBackColor = true;
            this.buttonDesktop.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageDesktop
            // 
            this.pageDesktop.Border = false;
            this.pageDesktop.BorderColor = System.Drawing.Color.Gray;
            this.pageDesktop.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageDesktop.BorderWidth = 1;
            this.pageDesktop.Caption = false;
            this.pageDesktop.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDesktop.CaptionHeight = 24;
            this.pageDesktop.CaptionText = "Panel Caption";
            this.pageDesktop.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDesktop.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDesktop.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDesktop.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageDesktop.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDesktop.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDesktop.Controls.Add(this.cfmMaintenanceDesktop);
            this.pageDesktop.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDesktop.ImageInCaption = null;
            this.pageDesktop.ImageShow = false;
            this.pageDesktop.Name = "pageDesktop";
            resources.ApplyResources(this.pageDesktop, "pageDesktop");
            this.pageDesktop.TextAntialias = true;
            // 
            // cfmMaintenanceDesktop
            // 
            this.cfmMaintenanceDesktop.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.cfmMaintenanceDesktop, "cfmMaintenanceDesktop");
            this.cfmMaintenanceDesktop.Name = "cfmMaintenanceDesktop";
            // 
            // buttonLocations
            // 
            resources.ApplyResources(this.buttonLocations, "buttonLocations");
            this.buttonLocations.BackColor = System.Drawing.Color.Transparent;
            this.buttonLocations.CanDisableForUsers = true;
            this.buttonLocations.FlatAppearance.BorderSize = 0;
            this.buttonLocations.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonLocations.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLocations.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLocations.Name = "buttonLocations";
            this.buttonLocations.RightsDisplayOrder = 5;
            this.buttonLocations.Tag = this.pageLocations;
            this.buttonLocations.TextMaximumFontSize = ((byte)(70));
            this.buttonLocations.TextMinimumFontSize = ((byte)(2));
            this.buttonLocations.UseVisualStyleBackColor = false;
            this.buttonLocations.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageLocations
            // 
            this.pageLocations.Border = true;
            this.pageLocations.BorderColor = System.Drawing.Color.Gray;
            this.pageLocations.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageLocations.BorderWidth = 1;
            this.pageLocations.Caption = true;
            this.pageLocations.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageLocations.CaptionHeight = 40;
            this.pageLocations.CaptionText = "";
            this.pageLocations.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageLocations.CaptionTextColor = System.Drawing.Color.Black;
            this.pageLocations.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageLocations.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageLocations.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageLocations.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageLocations.Controls.Add(this.cfmMaintenanceLocations);
            this.pageLocations.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageLocations.ImageInCaption = null;
            this.pageLocations.ImageShow = false;
            this.pageLocations.Name = "pageLocations";
            resources.ApplyResources(this.pageLocations, "pageLocations");
            this.pageLocations.TextAntialias = true;
            // 
            // cfmMaintenanceLocations
            // 
            this.cfmMaintenanceLocations.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.cfmMaintenanceLocations, "cfmMaintenanceLocations");
            this.cfmMaintenanceLocations.Name = "cfmMaintenanceLocations";
            // 
            // buttonLogin
            // 
            resources.ApplyResources(this.buttonLogin, "buttonLogin");
            this.buttonLogin.BackColor = System.Drawing.Color.Transparent;
            this.buttonLogin.CanDisableForUsers = false;
            this.buttonLogin.FlatAppearance.BorderSize = 0;
            this.buttonLogin.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.RightsDisplayOrder = 8;
            this.buttonLogin.Tag = this.pageLogin;
            this.buttonLogin.TextMaximumFontSize = ((byte)(70));
            this.buttonLogin.TextMinimumFontSize = ((byte)(2));
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageLogin
            // 
            this.pageLogin.Border = true;
            this.pageLogin.BorderColor = System.Drawing.Color.Gray;
            this.pageLogin.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageLogin.BorderWidth = 1;
            this.pageLogin.Caption = true;
            this.pageLogin.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageLogin.CaptionHeight = 40;
            this.pageLogin.CaptionText = "";
            this.pageLogin.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageLogin.CaptionTextColor = System.Drawing.Color.Black;
            this.pageLogin.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageLogin.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageLogin.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageLogin.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageLogin.Controls.Add(this.cfmMaintenanceLogin);
            this.pageLogin.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageLogin.ImageInCaption = null;
            this.pageLogin.ImageShow = false;
            this.pageLogin.Name = "pageLogin";
            resources.ApplyResources(this.pageLogin, "pageLogin");
            this.pageLogin.TextAntialias = true;
            // 
            // cfmMaintenanceLogin
            // 
            this.cfmMaintenanceLogin.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.cfmMaintenanceLogin, "cfmMaintenanceLogin");
            this.cfmMaintenanceLogin.Name = "cfmMaintenanceLogin";
            this.cfmMaintenanceLogin.UserRightsContainer = null;
            // 
            // buttonDiagnostics
            // 
            resources.ApplyResources(this.buttonDiagnostics, "buttonDiagnostics");
            this.buttonDiagnostics.BackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnostics.CanDisableForUsers = true;
            this.buttonDiagnostics.FlatAppearance.BorderSize = 0;
            this.buttonDiagnostics.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnostics.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnostics.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDiagnostics.Name = "buttonDiagnostics";
            this.buttonDiagnostics.RightsDisplayOrder = 4;
            this.buttonDiagnostics.Tag = this.pageDiagnostics;
            this.buttonDiagnostics.TextMaximumFontSize = ((byte)(70));
            this.buttonDiagnostics.TextMinimumFontSize = ((byte)(2));
            this.buttonDiagnostics.UseVisualStyleBackColor = true;
            this.buttonDiagnostics.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageDiagnostics
            // 
            this.pageDiagnostics.Border = true;
            this.pageDiagnostics.BorderColor = System.Drawing.Color.Gray;
            this.pageDiagnostics.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageDiagnostics.BorderWidth = 1;
            this.pageDiagnostics.Caption = true;
            this.pageDiagnostics.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDiagnostics.CaptionHeight = 40;
            this.pageDiagnostics.CaptionText = "";
            this.pageDiagnostics.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDiagnostics.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDiagnostics.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDiagnostics.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageDiagnostics.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDiagnostics.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDiagnostics.Controls.Add(this.cfmMaintenanceDiagnostics);
            this.pageDiagnostics.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDiagnostics.ImageInCaption = null;
            this.pageDiagnostics.ImageShow = false;
            this.pageDiagnostics.Name = "pageDiagnostics";
            resources.ApplyResources(this.pageDiagnostics, "pageDiagnostics");
            this.pageDiagnostics.TextAntialias = true;
            // 
            // cfmMaintenanceDiagnostics
            // 
            resources.ApplyResources(this.cfmMaintenanceDiagnostics, "cfmMaintenanceDiagnostics");
            this.cfmMaintenanceDiagnostics.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenanceDiagnostics.Name = "cfmMaintenanceDiagnostics";
            // 
            // buttonDateTime
            // 
            resources.ApplyResources(this.buttonDateTime, "buttonDateTime");
            this.buttonDateTime.BackColor = System.Drawing.Color.Transparent;
            this.buttonDateTime.CanDisableForUsers = true;
            this.buttonDateTime.FlatAppearance.BorderSize = 0;
            this.buttonDateTime.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDateTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDateTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDateTime.Name = "buttonDateTime";
            this.buttonDateTime.RightsDisplayOrder = 1;
            this.buttonDateTime.Tag = this.pageDateTime;
            this.buttonDateTime.TextMaximumFontSize = ((byte)(70));
            this.buttonDateTime.TextMinimumFontSize = ((byte)(2));
            this.buttonDateTime.UseVisualStyleBackColor = false;
            this.buttonDateTime.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageDateTime
            // 
            this.pageDateTime.Border = false;
            this.pageDateTime.BorderColor = System.Drawing.Color.Gray;
            this.pageDateTime.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageDateTime.BorderWidth = 1;
            this.pageDateTime.Caption = true;
            this.pageDateTime.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageDateTime.CaptionHeight = 40;
            this.pageDateTime.CaptionText = "";
            this.pageDateTime.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageDateTime.CaptionTextColor = System.Drawing.Color.Black;
            this.pageDateTime.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageDateTime.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageDateTime.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageDateTime.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageDateTime.Controls.Add(this.cfmMaintenanceDateTime);
            this.pageDateTime.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageDateTime.ImageInCaption = null;
            this.pageDateTime.ImageShow = false;
            this.pageDateTime.Name = "pageDateTime";
            resources.ApplyResources(this.pageDateTime, "pageDateTime");
            this.pageDateTime.TextAntialias = true;
            // 
            // cfmMaintenanceDateTime
            // 
            this.cfmMaintenanceDateTime.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.cfmMaintenanceDateTime, "cfmMaintenanceDateTime");
            this.cfmMaintenanceDateTime.Name = "cfmMaintenanceDateTime";
            // 
            // buttonLanguage
            // 
            resources.ApplyResources(this.buttonLanguage, "buttonLanguage");
            this.buttonLanguage.BackColor = System.Drawing.Color.Transparent;
            this.buttonLanguage.CanDisableForUsers = true;
            this.buttonLanguage.FlatAppearance.BorderSize = 0;
            this.buttonLanguage.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonLanguage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLanguage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLanguage.Name = "buttonLanguage";
            this.buttonLanguage.RightsDisplayOrder = 0;
            this.buttonLanguage.Tag = this.pageLanguage;
            this.buttonLanguage.TextMaximumFontSize = ((byte)(70));
            this.buttonLanguage.TextMinimumFontSize = ((byte)(2));
            this.buttonLanguage.UseVisualStyleBackColor = false;
            this.buttonLanguage.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageLanguage
            // 
            this.pageLanguage.Border = true;
            this.pageLanguage.BorderColor = System.Drawing.Color.Gray;
            this.pageLanguage.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageLanguage.BorderWidth = 1;
            this.pageLanguage.Caption = false;
            this.pageLanguage.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageLanguage.CaptionHeight = 24;
            this.pageLanguage.CaptionText = "Panel Caption";
            this.pageLanguage.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageLanguage.CaptionTextColor = System.Drawing.Color.Black;
            this.pageLanguage.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageLanguage.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageLanguage.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageLanguage.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageLanguage.Controls.Add(this.cfmMaintenanceLanguage);
            this.pageLanguage.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageLanguage.ImageInCaption = null;
            this.pageLanguage.ImageShow = false;
            this.pageLanguage.Name = "pageLanguage";
            resources.ApplyResources(this.pageLanguage, "pageLanguage");
            this.pageLanguage.TextAntialias = true;
            // 
            // cfmMaintenanceLanguage
            // 
            this.cfmMaintenanceLanguage.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.cfmMaintenanceLanguage, "cfmMaintenanceLanguage");
            this.cfmMaintenanceLanguage.Name = "cfmMaintenanceLanguage";
            // 
            // buttonUpdate
            // 
            resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
            this.buttonUpdate.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.CanDisableForUsers = true;
            this.buttonUpdate.FlatAppearance.BorderSize = 0;
            this.buttonUpdate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.RightsDisplayOrder = 2;
            this.buttonUpdate.Tag = this.pageUpdate;
            this.buttonUpdate.TextMaximumFontSize = ((byte)(70));
            this.buttonUpdate.TextMinimumFontSize = ((byte)(2));
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.CheckedChanged += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageUpdate
            // 
            this.pageUpdate.Border = true;
            this.pageUpdate.BorderColor = System.Drawing.Color.Gray;
            this.pageUpdate.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageUpdate.BorderWidth = 1;
            this.pageUpdate.Caption = false;
            this.pageUpdate.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageUpdate.CaptionHeight = 24;
            this.pageUpdate.CaptionText = "Panel Caption";
            this.pageUpdate.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageUpdate.CaptionTextColor = System.Drawing.Color.Black;
            this.pageUpdate.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageUpdate.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageUpdate.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageUpdate.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageUpdate.Controls.Add(this.cfmMaintenanceUpdate);
            this.pageUpdate.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageUpdate.ImageInCaption = null;
            this.pageUpdate.ImageShow = false;
            this.pageUpdate.Name = "pageUpdate";
            resources.ApplyResources(this.pageUpdate, "pageUpdate");
            this.pageUpdate.TextAntialias = true;
            // 
            // cfmMaintenanceUpdate
            // 
            resources.ApplyResources(this.cfmMaintenanceUpdate, "cfmMaintenanceUpdate");
            this.cfmMaintenanceUpdate.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenanceUpdate.Name = "cfmMaintenanceUpdate";
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.BackColor = System.Drawing.Color.Thistle;
            this.buttonExit.CanDisableForUsers = false;
            this.buttonExit.FlatAppearance.BorderSize = 0;
            this.buttonExit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.RightsDisplayOrder = -1;
            this.buttonExit.Tag = "0";
            this.buttonExit.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonExit.TextMaximumFontSize = ((byte)(70));
            this.buttonExit.TextMinimumFontSize = ((byte)(2));
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonSettings
            // 
            resources.ApplyResources(this.buttonSettings, "buttonSettings");
            this.buttonSettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.CanDisableForUsers = true;
            this.buttonSettings.FlatAppearance.BorderSize = 0;
            this.buttonSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.RightsDisplayOrder = 3;
            this.buttonSettings.Tag = this.pageSettings;
            this.buttonSettings.TextMaximumFontSize = ((byte)(70));
            this.buttonSettings.TextMinimumFontSize = ((byte)(2));
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.menuButton_Checked);
            // 
            // pageSettings
            // 
            this.pageSettings.Border = false;
            this.pageSettings.BorderColor = System.Drawing.Color.DarkGray;
            this.pageSettings.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatT;
            this.pageSettings.BorderWidth = 1;
            this.pageSettings.Caption = true;
            this.pageSettings.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageSettings.CaptionHeight = 40;
            this.pageSettings.CaptionText = "";
            this.pageSettings.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageSettings.CaptionTextColor = System.Drawing.Color.Black;
            this.pageSettings.ColorCaptionGradientBegin = System.Drawing.Color.DarkGray;
            this.pageSettings.ColorCaptionGradientEnd = System.Drawing.Color.DarkGray;
            this.pageSettings.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageSettings.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageSettings.Controls.Add(this.tabButtonThresholds);
            this.pageSettings.Controls.Add(this.tabButtonSaveRestore);
            this.pageSettings.Controls.Add(this.tabButtonScreen);
            this.pageSettings.Controls.Add(this.multiPaneControlSettings);
            this.pageSettings.Controls.Add(this.tabButtonPrinter);
            this.pageSettings.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageSettings.ImageInCaption = null;
            this.pageSettings.ImageShow = false;
            this.pageSettings.Name = "pageSettings";
            resources.ApplyResources(this.pageSettings, "pageSettings");
            this.pageSettings.TextAntialias = true;
            // 
            // tabButtonThresholds
            // 
            resources.ApplyResources(this.tabButtonThresholds, "tabButtonThresholds");
            this.tabButtonThresholds.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonThresholds.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonThresholds.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonThresholds.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonThresholds.CanDisableForUsers = true;
            this.tabButtonThresholds.FlatAppearance.BorderSize = 0;
            this.tabButtonThresholds.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonThresholds.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonThresholds.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonThresholds.Name = "tabButtonThresholds";
            this.tabButtonThresholds.RightsDisplayOrder = 3;
            this.tabButtonThresholds.Tag = this.pageSettingsThresholds;
            this.tabButtonThresholds.TextMaximumFontSize = ((byte)(70));
            this.tabButtonThresholds.TextMinimumFontSize = ((byte)(2));
            this.tabButtonThresholds.UseVisualStyleBackColor = true;
            this.tabButtonThresholds.CheckedChanged += new System.EventHandler(this.settingsPageTabButton_CheckedChanged);
            // 
            // pageSettingsThresholds
            // 
            this.pageSettingsThresholds.BackColor = System.Drawing.Color.DarkGray;
            this.pageSettingsThresholds.Border = true;
            this.pageSettingsThresholds.BorderColor = System.Drawing.Color.Gray;
            this.pageSettingsThresholds.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageSettingsThresholds.BorderWidth = 1;
            this.pageSettingsThresholds.Caption = false;
            this.pageSettingsThresholds.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageSettingsThresholds.CaptionHeight = 24;
            this.pageSettingsThresholds.CaptionText = "Panel Caption";
            this.pageSettingsThresholds.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageSettingsThresholds.CaptionTextColor = System.Drawing.Color.Black;
            this.pageSettingsThresholds.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageSettingsThresholds.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageSettingsThresholds.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageSettingsThresholds.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageSettingsThresholds.Controls.Add(this.cfmMaintenanceThresholds);
            this.pageSettingsThresholds.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageSettingsThresholds.ImageInCaption = null;
            this.pageSettingsThresholds.ImageShow = false;
            this.pageSettingsThresholds.Name = "pageSettingsThresholds";
            resources.ApplyResources(this.pageSettingsThresholds, "pageSettingsThresholds");
            this.pageSettingsThresholds.TextAntialias = true;
            // 
            // cfmMaintenanceThresholds
            // 
            resources.ApplyResources(this.cfmMaintenanceThresholds, "cfmMaintenanceThresholds");
            this.cfmMaintenanceThresholds.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenanceThresholds.Name = "cfmMaintenanceThresholds";
            // 
            // tabButtonSaveRestore
            // 
            resources.ApplyResources(this.tabButtonSaveRestore, "tabButtonSaveRestore");
            this.tabButtonSaveRestore.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonSaveRestore.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonSaveRestore.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonSaveRestore.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonSaveRestore.CanDisableForUsers = true;
            this.tabButtonSaveRestore.FlatAppearance.BorderSize = 0;
            this.tabButtonSaveRestore.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonSaveRestore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonSaveRestore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonSaveRestore.Name = "tabButtonSaveRestore";
            this.tabButtonSaveRestore.RightsDisplayOrder = 1;
            this.tabButtonSaveRestore.Tag = this.pageSettingsSaveRestore;
            this.tabButtonSaveRestore.TextMaximumFontSize = ((byte)(70));
            this.tabButtonSaveRestore.TextMinimumFontSize = ((byte)(2));
            this.tabButtonSaveRestore.UseVisualStyleBackColor = true;
            this.tabButtonSaveRestore.CheckedChanged += new System.EventHandler(this.settingsPageTabButton_CheckedChanged);
            // 
            // pageSettingsSaveRestore
            // 
            this.pageSettingsSaveRestore.BackColor = System.Drawing.Color.DarkGray;
            this.pageSettingsSaveRestore.Border = false;
            this.pageSettingsSaveRestore.BorderColor = System.Drawing.Color.Gray;
            this.pageSettingsSaveRestore.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageSettingsSaveRestore.BorderWidth = 1;
            this.pageSettingsSaveRestore.Caption = false;
            this.pageSettingsSaveRestore.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageSettingsSaveRestore.CaptionHeight = 24;
            this.pageSettingsSaveRestore.CaptionText = "Panel Caption";
            this.pageSettingsSaveRestore.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageSettingsSaveRestore.CaptionTextColor = System.Drawing.Color.Black;
            this.pageSettingsSaveRestore.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageSettingsSaveRestore.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageSettingsSaveRestore.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageSettingsSaveRestore.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageSettingsSaveRestore.Controls.Add(this.cfmMaintenanceSaveRestore);
            this.pageSettingsSaveRestore.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageSettingsSaveRestore.ImageInCaption = null;
            this.pageSettingsSaveRestore.ImageShow = false;
            this.pageSettingsSaveRestore.Name = "pageSettingsSaveRestore";
            resources.ApplyResources(this.pageSettingsSaveRestore, "pageSettingsSaveRestore");
            this.pageSettingsSaveRestore.Tag = "";
            this.pageSettingsSaveRestore.TextAntialias = true;
            // 
            // cfmMaintenanceSaveRestore
            // 
            resources.ApplyResources(this.cfmMaintenanceSaveRestore, "cfmMaintenanceSaveRestore");
            this.cfmMaintenanceSaveRestore.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenanceSaveRestore.Name = "cfmMaintenanceSaveRestore";
            // 
            // tabButtonScreen
            // 
            resources.ApplyResources(this.tabButtonScreen, "tabButtonScreen");
            this.tabButtonScreen.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonScreen.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonScreen.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonScreen.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonScreen.CanDisableForUsers = true;
            this.tabButtonScreen.Checked = true;
            this.tabButtonScreen.FlatAppearance.BorderSize = 0;
            this.tabButtonScreen.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonScreen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonScreen.Name = "tabButtonScreen";
            this.tabButtonScreen.RightsDisplayOrder = 0;
            this.tabButtonScreen.TabStop = true;
            this.tabButtonScreen.Tag = this.pageSettingsScreen;
            this.tabButtonScreen.TextMaximumFontSize = ((byte)(70));
            this.tabButtonScreen.TextMinimumFontSize = ((byte)(2));
            this.tabButtonScreen.UseVisualStyleBackColor = true;
            this.tabButtonScreen.CheckedChanged += new System.EventHandler(this.settingsPageTabButton_CheckedChanged);
            // 
            // pageSettingsScreen
            // 
            this.pageSettingsScreen.BackColor = System.Drawing.Color.DarkGray;
            this.pageSettingsScreen.Border = false;
            this.pageSettingsScreen.BorderColor = System.Drawing.Color.Gray;
            this.pageSettingsScreen.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageSettingsScreen.BorderWidth = 1;
            this.pageSettingsScreen.Caption = false;
            this.pageSettingsScreen.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageSettingsScreen.CaptionHeight = 24;
            this.pageSettingsScreen.CaptionText = "Panel Caption";
            this.pageSettingsScreen.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageSettingsScreen.CaptionTextColor = System.Drawing.Color.Black;
            this.pageSettingsScreen.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageSettingsScreen.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageSettingsScreen.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageSettingsScreen.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageSettingsScreen.Controls.Add(this.cfmMaintenanceScreen);
            this.pageSettingsScreen.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageSettingsScreen.ImageInCaption = null;
            this.pageSettingsScreen.ImageShow = false;
            this.pageSettingsScreen.Name = "pageSettingsScreen";
            resources.ApplyResources(this.pageSettingsScreen, "pageSettingsScreen");
            this.pageSettingsScreen.TextAntialias = true;
            // 
            // cfmMaintenanceScreen
            // 
            resources.ApplyResources(this.cfmMaintenanceScreen, "cfmMaintenanceScreen");
            this.cfmMaintenanceScreen.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenanceScreen.Name = "cfmMaintenanceScreen";
            // 
            // multiPaneControlSettings
            // 
            resources.ApplyResources(this.multiPaneControlSettings, "multiPaneControlSettings");
            this.multiPaneControlSettings.BackColor = System.Drawing.Color.DarkGray;
            this.multiPaneControlSettings.Controls.Add(this.pageSettingsPrinter);
            this.multiPaneControlSettings.Controls.Add(this.pageSettingsScreen);
            this.multiPaneControlSettings.Controls.Add(this.pageSettingsSaveRestore);
            this.multiPaneControlSettings.Controls.Add(this.pageSettingsThresholds);
            this.multiPaneControlSettings.Name = "multiPaneControlSettings";
            this.multiPaneControlSettings.SelectedIndex = 0;
            this.multiPaneControlSettings.SelectedPage = this.pageSettingsPrinter;
            this.multiPaneControlSettings.SelectedTab = this.pageSettingsPrinter;
            // 
            // pageSettingsPrinter
            // 
            this.pageSettingsPrinter.BackColor = System.Drawing.Color.DarkGray;
            this.pageSettingsPrinter.Border = false;
            this.pageSettingsPrinter.BorderColor = System.Drawing.Color.Gray;
            this.pageSettingsPrinter.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.FlatNone;
            this.pageSettingsPrinter.BorderWidth = 1;
            this.pageSettingsPrinter.Caption = false;
            this.pageSettingsPrinter.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pageSettingsPrinter.CaptionHeight = 24;
            this.pageSettingsPrinter.CaptionText = "Panel Caption";
            this.pageSettingsPrinter.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.pageSettingsPrinter.CaptionTextColor = System.Drawing.Color.Black;
            this.pageSettingsPrinter.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.pageSettingsPrinter.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.pageSettingsPrinter.ColorGradientBegin = System.Drawing.Color.DarkGray;
            this.pageSettingsPrinter.ColorGradientEnd = System.Drawing.Color.DarkGray;
            this.pageSettingsPrinter.Controls.Add(this.cfmMaintenancePrinter);
            this.pageSettingsPrinter.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.pageSettingsPrinter.ImageInCaption = null;
            this.pageSettingsPrinter.ImageShow = false;
            this.pageSettingsPrinter.Name = "pageSettingsPrinter";
            resources.ApplyResources(this.pageSettingsPrinter, "pageSettingsPrinter");
            this.pageSettingsPrinter.TextAntialias = true;
            // 
            // cfmMaintenancePrinter
            // 
            resources.ApplyResources(this.cfmMaintenancePrinter, "cfmMaintenancePrinter");
            this.cfmMaintenancePrinter.BackColor = System.Drawing.Color.DarkGray;
            this.cfmMaintenancePrinter.Name = "cfmMaintenancePrinter";
            // 
            // tabButtonPrinter
            // 
            resources.ApplyResources(this.tabButtonPrinter, "tabButtonPrinter");
            this.tabButtonPrinter.BackColor = System.Drawing.Color.Transparent;
            this.tabButtonPrinter.BackColorBaseline = System.Drawing.Color.White;
            this.tabButtonPrinter.BackColorOverlay = System.Drawing.Color.BurlyWood;
            this.tabButtonPrinter.BackColorOverlayPressed = System.Drawing.Color.Sienna;
            this.tabButtonPrinter.CanDisableForUsers = true;
            this.tabButtonPrinter.FlatAppearance.BorderSize = 0;
            this.tabButtonPrinter.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.tabButtonPrinter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.tabButtonPrinter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.tabButtonPrinter.Name = "tabButtonPrinter";
            this.tabButtonPrinter.RightsDisplayOrder = 2;
            this.tabButtonPrinter.Tag = this.pageSettingsPrinter;
            this.tabButtonPrinter.TextMaximumFontSize = ((byte)(70));
            this.tabButtonPrinter.TextMinimumFontSize = ((byte)(2));
            this.tabButtonPrinter.UseVisualStyleBackColor = true;
            this.tabButtonPrinter.CheckedChanged += new System.EventHandler(this.settingsPageTabButton_CheckedChanged);
            // 
            // multiPaneControlMain
            // 
            resources.ApplyResources(this.multiPaneControlMain, "multiPaneControlMain");
            this.multiPaneControlMain.Controls.Add(this.pageLanguage);
            this.multiPaneControlMain.Controls.Add(this.pageSettings);
            this.multiPaneControlMain.Controls.Add(this.pageUpdate);
            this.multiPaneControlMain.Controls.Add(this.pageDetectors);
            this.multiPaneControlMain.Controls.Add(this.pageDateTime);
            this.multiPaneControlMain.Controls.Add(this.pageDiagnostics);
            this.multiPaneControlMain.Controls.Add(this.pageLocations);
            this.multiPaneControlMain.Controls.Add(this.pageLogin);
            this.multiPaneControlMain.Controls.Add(this.pageDesktop);
            this.multiPaneControlMain.Controls.Add(this.pageHelp);
            this.multiPaneControlMain.Name = "multiPaneControlMain";
            this.multiPaneControlMain.SelectedIndex = 9;
            this.multiPaneControlMain.SelectedPage = this.pageHelp;
            this.multiPaneControlMain.SelectedTab = this.pageHelp;
            // 
            // CfmMaintanceMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.multiPaneControlMain);
            this.DoubleBuffered = true;
            this.Name = "CfmMaintanceMain";
            resources.ApplyResources(this, "$this");
            this.panelMenu.ResumeLayout(false);
            this.pageDetectors.ResumeLayout(false);
            this.pageDetectorsRecogniZe.ResumeLayout(false);
            this.pageDetectorsBPC.ResumeLayout(false);
            this.pageDetectorsIBI.ResumeLayout(false);
            this.multiPaneControlDetectors.ResumeLayout(false);
            this.pageHelp.ResumeLayout(false);
            this.pageDesktop.ResumeLayout(false);
            this.pageLocations.ResumeLayout(false);
            this.pageLogin.ResumeLayout(false);
            this.pageDiagnostics.ResumeLayout(false);
            this.pageDateTime.ResumeLayout(false);
            this.pageLanguage.ResumeLayout(false);
            this.pageUpdate.ResumeLayout(false);
            this.pageSettings.ResumeLayout(false);
            this.pageSettingsThresholds.ResumeLayout(false);
            this.pageSettingsSaveRestore.ResumeLayout(false);
            this.pageSettingsScreen.ResumeLayout(false);
            this.multiPaneControlSettings.ResumeLayout(false);
            this.pageSettingsPrinter.ResumeLayout(false);
            this.multiPaneControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlMain;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageLanguage;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDateTime;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageUpdate;
        private RENTAVIA.WinForms.PanelEx.PanelEx panelMenu;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonDateTime;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonLanguage;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonUpdate;
        private CfmUI.CustomControls.CfmMaintenanceUIButtonToMonitor buttonExit;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonSettings;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageSettings;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonPrinter;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlSettings;
        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl multiPaneControlDetectors;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageSettingsPrinter;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageSettingsScreen;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonSaveRestore;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonScreen;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageSettingsSaveRestore;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonDiagnostics;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDiagnostics;
        private CfmMaintenanceDiagnostics cfmMaintenanceDiagnostics;
        private CfmMaintenanceScreen cfmMaintenanceScreen;
        private CfmMaintenanceSaveRestore cfmMaintenanceSaveRestore;
        private CfmMaintenancePrinter cfmMaintenancePrinter;
        private CfmMaintenanceUpdate cfmMaintenanceUpdate;
        private CfmMaintenanceDateTime cfmMaintenanceDateTime;
        private CfmMaintenanceLanguage cfmMaintenanceLanguage;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonDesktop;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonLocations;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonLogin;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageLocations;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageLogin;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDesktop;
        private CfmMaintenanceLocations cfmMaintenanceLocations;
        private CfmMaintenanceLogin cfmMaintenanceLogin;
        private CfmMaintenanceDesktop cfmMaintenanceDesktop;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonHelp;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageHelp;
        private CfmMaintenanceHelp cfmMaintenanceHelp;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageSettingsThresholds;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDetectorsRecogniZe;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDetectorsBPC;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDetectorsIBI;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonThresholds;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonRecogniZe;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonBPC;
        private CfmUI.CustomControls.CfmMaintanceUITabButton tabButtonIBI;
        private CfmMaintenanceThreshold cfmMaintenanceThresholds;
        private CfmUI.CustomControls.CfmMaintanceUIRadioButton buttonDetectors;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage pageDetectors;
        private CfmMaintenanceDetectors cfmMaintenanceDetectors;
        private CfmMaintenanceDetectorsBPC cfmMaintenanceDetectorsBPC;
        private CfmMaintenanceDetectorsIBI cfmMaintenanceDetectorsIBI;
    }
}
