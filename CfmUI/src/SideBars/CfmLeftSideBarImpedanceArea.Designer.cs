namespace CfmUI.SideBars
{
    partial class CfmLeftSideBarImpedanceArea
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

        private void InitializePanelPage(RENTAVIA.WinForms.MultiPanel.MultiPanePage page, bool border)
        {
            page.Border = border;
            page.BorderColor = System.Drawing.Color.Gray;
            page.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            page.BorderWidth = 1;
            page.Caption = false;
            page.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            page.CaptionHeight = 24;
            page.CaptionText = "Panel Caption";
            page.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            page.CaptionTextColor = System.Drawing.Color.Black;
            page.ColorCaptionGradientBegin = System.Drawing.Color.White;
            page.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            page.ColorGradientBegin = System.Drawing.Color.Transparent;
            page.ColorGradientEnd = System.Drawing.Color.Transparent;
            page.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            page.ImageInCaption = null;
            page.ImageShow = false;
        }

        private void InitializeTaskButton(CfmUI.CustomControls.CfmTaskButton button, string name, string tag,
            System.Drawing.Size imageSize)
        {
            button.BackColor = System.Drawing.Color.Transparent;
            button.BackColorBaseline = System.Drawing.Color.SteelBlue;
            button.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            button.ForeColor = System.Drawing.Color.White;
            button.ImageSize = imageSize;
            button.Name = name;
            button.PressedButtonHoldDelay = 550;
            button.Tag = tag;
            button.TextMaximumFontSize = ((byte)(70));
            button.TextMinimumFontSize = ((byte)(2));
            button.UseVisualStyleBackColor = true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLeftSideBarImpedanceArea));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.barContainer = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.tabImpedanceCollapsed = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelThresholds = new System.Windows.Forms.TableLayoutPanel();
            this.labelAmberThreshold = new System.Windows.Forms.Label();
            this.labelRedThreshold = new System.Windows.Forms.Label();
            this.buttonAmberThreshold = new System.Windows.Forms.Button();
            this.buttonRedThreshold = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.impedanceIndicator = new CfmUI.CustomControls.CfmImpedanceIndicator();
            this.tabIbiExpanded = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tabImpedanceExpanded = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tabIbiCollapsed = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tabEegCollapsed = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.pictureBoxEegSmoothingMode = new System.Windows.Forms.PictureBox();
            this.pictureBoxApplyNotchFilter = new System.Windows.Forms.PictureBox();
            this.eegCollapsedSelectorSpeed = new CfmUI.CustomControls.CfmTaskButton();
            this.eegCollapsedSelectorAmplitude = new CfmUI.CustomControls.CfmTaskButton();
            this.tabEegExpandedSpeed = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.groupBoxSpeed = new RENTAVIA.WinForms.Grouper.Grouper();
            this.Speed60 = new CfmUI.CustomControls.CfmTaskButton();
            this.Speed30 = new CfmUI.CustomControls.CfmTaskButton();
            this.Speed15 = new CfmUI.CustomControls.CfmTaskButton();
            this.eegExpandedSpeedSelectorSpeed = new CfmUI.CustomControls.CfmTaskButton();
            this.eegExpandedSpeedSelectorAmplitude = new CfmUI.CustomControls.CfmTaskButton();
            this.tabEegExpandedAmplitude = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.groupBoxAmplitude = new RENTAVIA.WinForms.Grouper.Grouper();
            this.Value4 = new CfmUI.CustomControls.CfmTaskButton();
            this.Value3 = new CfmUI.CustomControls.CfmTaskButton();
            this.Value2 = new CfmUI.CustomControls.CfmTaskButton();
            this.Value1 = new CfmUI.CustomControls.CfmTaskButton();
            this.Value0 = new CfmUI.CustomControls.CfmTaskButton();
            this.eegExpandedAmplitudeSelectorSpeed = new CfmUI.CustomControls.CfmTaskButton();
            this.eegExpandedAmplitudeSelectorAmplitude = new CfmUI.CustomControls.CfmTaskButton();
            this.barContainer.SuspendLayout();
            this.tabImpedanceCollapsed.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelThresholds.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabEegCollapsed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEegSmoothingMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplyNotchFilter)).BeginInit();
            this.tabEegExpandedSpeed.SuspendLayout();
            this.groupBoxSpeed.SuspendLayout();
            this.tabEegExpandedAmplitude.SuspendLayout();
            this.groupBoxAmplitude.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 10000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // barContainer
            // 
            resources.ApplyResources(this.barContainer, "barContainer");
            this.barContainer.Controls.Add(this.tabImpedanceCollapsed);
            this.barContainer.Controls.Add(this.tabIbiExpanded);
            this.barContainer.Controls.Add(this.tabImpedanceExpanded);
            this.barContainer.Controls.Add(this.tabIbiCollapsed);
            this.barContainer.Controls.Add(this.tabEegCollapsed);
            this.barContainer.Controls.Add(this.tabEegExpandedSpeed);
            this.barContainer.Controls.Add(this.tabEegExpandedAmplitude);
            this.barContainer.Name = "barContainer";
            this.barContainer.SelectedIndex = 0;
            this.barContainer.SelectedPage = this.tabImpedanceCollapsed;
            this.barContainer.SelectedTab = this.tabImpedanceCollapsed;
            // 
            // tabImpedanceCollapsed
            // 
            this.tabImpedanceCollapsed.BackColor = System.Drawing.Color.Transparent;
            this.InitializePanelPage(this.tabImpedanceCollapsed, true);
            this.tabImpedanceCollapsed.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabImpedanceCollapsed, "tabImpedanceCollapsed");
            this.tabImpedanceCollapsed.Name = "tabImpedanceCollapsed";
            this.tabImpedanceCollapsed.TextAntialias = true;
            this.tabImpedanceCollapsed.SizeChanged += new System.EventHandler(this.tabImpedanceCollapsed_SizeChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelThresholds, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanelThresholds
            // 
            resources.ApplyResources(this.tableLayoutPanelThresholds, "tableLayoutPanelThresholds");
            this.tableLayoutPanelThresholds.Controls.Add(this.labelAmberThreshold, 1, 0);
            this.tableLayoutPanelThresholds.Controls.Add(this.labelRedThreshold, 1, 1);
            this.tableLayoutPanelThresholds.Controls.Add(this.buttonAmberThreshold, 0, 0);
            this.tableLayoutPanelThresholds.Controls.Add(this.buttonRedThreshold, 0, 1);
            this.tableLayoutPanelThresholds.Name = "tableLayoutPanelThresholds";
            // 
            // labelAmberThreshold
            // 
            resources.ApplyResources(this.labelAmberThreshold, "labelAmberThreshold");
            this.labelAmberThreshold.Name = "labelAmberThreshold";
            // 
            // labelRedThreshold
            // 
            resources.ApplyResources(this.labelRedThreshold, "labelRedThreshold");
            this.labelRedThreshold.Name = "labelRedThreshold";
            // 
            // buttonAmberThreshold
            // 
            this.buttonAmberThreshold.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.buttonAmberThreshold, "buttonAmberThreshold");
            this.buttonAmberThreshold.Name = "buttonAmberThreshold";
            this.buttonAmberThreshold.UseVisualStyleBackColor = false;
            // 
            // buttonRedThreshold
            // 
            this.buttonRedThreshold.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.buttonRedThreshold, "buttonRedThreshold");
            this.buttonRedThreshold.Name = "buttonRedThreshold";
            this.buttonRedThreshold.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.impedanceIndicator, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // impedanceIndicator
            // 
            this.impedanceIndicator.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.impedanceIndicator, "impedanceIndicator");
            this.impedanceIndicator.ElectrodeConfiguration = CfmUI.CustomControls.CfmImpedanceIndicator.ECfmElectrodeConfiguration.Lead5;
            this.impedanceIndicator.ElectrodeView = CfmUI.CustomControls.CfmImpedanceIndicator.ECfmElectrodeView.Hidden;
            this.impedanceIndicator.ImpedanceIndicatorLevel = CfmUI.CustomControls.CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown;
            this.impedanceIndicator.Name = "impedanceIndicator";
            // 
            // tabIbiExpanded
            // 
            this.InitializePanelPage(this.tabIbiExpanded, true);
            resources.ApplyResources(this.tabIbiExpanded, "tabIbiExpanded");
            this.tabIbiExpanded.Name = "tabIbiExpanded";
            this.tabIbiExpanded.TextAntialias = true;
            // 
            // tabImpedanceExpanded
            // 
            this.tabImpedanceExpanded.BackColor = System.Drawing.Color.Transparent;
            this.InitializePanelPage(this.tabImpedanceExpanded, false);
            resources.ApplyResources(this.tabImpedanceExpanded, "tabImpedanceExpanded");
            this.tabImpedanceExpanded.Name = "tabImpedanceExpanded";
            this.tabImpedanceExpanded.TextAntialias = true;
            // 
            // tabIbiCollapsed
            // 
            this.tabIbiCollapsed.BackColor = System.Drawing.Color.Transparent;
            this.InitializePanelPage(this.tabIbiCollapsed, true);
            resources.ApplyResources(this.tabIbiCollapsed, "tabIbiCollapsed");
            this.tabIbiCollapsed.Name = "tabIbiCollapsed";
            this.tabIbiCollapsed.TextAntialias = true;
            // 
            // tabEegCollapsed
            // 
            this.tabEegCollapsed.BackColor = System.Drawing.Color.Transparent;
            this.InitializePanelPage(this.tabEegCollapsed, true);
            this.tabEegCollapsed.Controls.Add(this.pictureBoxEegSmoothingMode);
            this.tabEegCollapsed.Controls.Add(this.pictureBoxApplyNotchFilter);
            this.tabEegCollapsed.Controls.Add(this.eegCollapsedSelectorSpeed);
            this.tabEegCollapsed.Controls.Add(this.eegCollapsedSelectorAmplitude);
            resources.ApplyResources(this.tabEegCollapsed, "tabEegCollapsed");
            this.tabEegCollapsed.Name = "tabEegCollapsed";
            this.tabEegCollapsed.TextAntialias = true;
            // 
            // pictureBoxEegSmoothingMode
            // 
            this.pictureBoxEegSmoothingMode.Image = CfmUI.Properties.Resources.eeg_smoothing_mode_none;
            this.pictureBoxEegSmoothingMode.InitialImage = null;
            resources.ApplyResources(this.pictureBoxEegSmoothingMode, "pictureBoxEegSmoothingMode");
            this.pictureBoxEegSmoothingMode.Name = "pictureBoxEegSmoothingMode";
            this.pictureBoxEegSmoothingMode.TabStop = false;
            this.pictureBoxEegSmoothingMode.Click += new System.EventHandler(this.pictureBoxEegSmoothingMode_Click);
            this.pictureBoxEegSmoothingMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEegSmoothingMode_MouseDown);
            this.pictureBoxEegSmoothingMode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEegSmoothingMode_MouseUp);
            // 
            // pictureBoxApplyNotchFilter
            // 
            this.pictureBoxApplyNotchFilter.Image = CfmUI.Properties.Resources.apply_notch_filter_disabled;
            this.pictureBoxApplyNotchFilter.InitialImage = null;
            resources.ApplyResources(this.pictureBoxApplyNotchFilter, "pictureBoxApplyNotchFilter");
            this.pictureBoxApplyNotchFilter.Name = "pictureBoxApplyNotchFilter";
            this.pictureBoxApplyNotchFilter.TabStop = false;
            this.pictureBoxApplyNotchFilter.Click += new System.EventHandler(this.pictureBoxApplyNotchFilter_Click);
            this.pictureBoxApplyNotchFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxApplyNotchFilter_MouseDown);
            this.pictureBoxApplyNotchFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxApplyNotchFilter_MouseUp);
            // 
            // eegCollapsedSelectorSpeed
            // 
            resources.ApplyResources(this.eegCollapsedSelectorSpeed, "eegCollapsedSelectorSpeed");
            this.InitializeTaskButton(this.eegCollapsedSelectorSpeed, "eegCollapsedSelectorSpeed", "tabEegExpandedSpeed", new System.Drawing.Size(38, 28));
            this.eegCollapsedSelectorSpeed.Image = CfmUI.Properties.Resources.eegarea_selector_speed;
            this.eegCollapsedSelectorSpeed.CheckedChanged += new System.EventHandler(this.eegSelector_FromCollapsed);
            // 
            // eegCollapsedSelectorAmplitude
            // 
            resources.ApplyResources(this.eegCollapsedSelectorAmplitude, "eegCollapsedSelectorAmplitude");
            this.InitializeTaskButton(this.eegCollapsedSelectorAmplitude, "eegCollapsedSelectorAmplitude", "tabEegExpandedAmplitude", new System.Drawing.Size(38, 28));
            this.eegCollapsedSelectorAmplitude.Image = CfmUI.Properties.Resources.eegarea_selector_amplitude;
            this.eegCollapsedSelectorAmplitude.CheckedChanged += new System.EventHandler(this.eegSelector_FromCollapsed);
            // 
            // tabEegExpandedSpeed
            // 
            this.tabEegExpandedSpeed.BackColor = System.Drawing.Color.Transparent;
            this.InitializePanelPage(this.tabEegExpandedSpeed, true);
            this.tabEegExpandedSpeed.Controls.Add(this.groupBoxSpeed);
            this.tabEegExpandedSpeed.Controls.Add(this.eegExpandedSpeedSelectorSpeed);
            this.tabEegExpandedSpeed.Controls.Add(this.eegExpandedSpeedSelectorAmplitude);
            resources.ApplyResources(this.tabEegExpandedSpeed, "tabEegExpandedSpeed");
            this.tabEegExpandedSpeed.Name = "tabEegExpandedSpeed";
            this.tabEegExpandedSpeed.TextAntialias = true;
            // 
            // groupBoxSpeed
            // 
            resources.ApplyResources(this.groupBoxSpeed, "groupBoxSpeed");
            this.groupBoxSpeed.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxSpeed.BackgroundGradientColor = System.Drawing.Color.SlateGray;
            this.groupBoxSpeed.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.Vertical;
            this.groupBoxSpeed.BorderColor = System.Drawing.Color.SlateGray;
            this.groupBoxSpeed.BorderThickness = 1F;
            this.groupBoxSpeed.Controls.Add(this.Speed60);
            this.groupBoxSpeed.Controls.Add(this.Speed30);
            this.groupBoxSpeed.Controls.Add(this.Speed15);
            this.groupBoxSpeed.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxSpeed.GroupImage = null;
            this.groupBoxSpeed.GroupTitle = "mm/s";
            this.groupBoxSpeed.Name = "groupBoxSpeed";
            this.groupBoxSpeed.PaintGroupBox = true;
            this.groupBoxSpeed.RoundCorners = 4;
            this.groupBoxSpeed.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxSpeed.ShadowControl = true;
            this.groupBoxSpeed.ShadowThickness = 2;
            this.groupBoxSpeed.TabStop = false;
            // 
            // Speed60
            // 
            resources.ApplyResources(this.Speed60, "Speed60");
            this.InitializeTaskButton(this.Speed60, "Speed60", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Speed60.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Speed60.CheckedChanged += new System.EventHandler(this.Speed_CheckedChanged);
            // 
            // Speed30
            // 
            resources.ApplyResources(this.Speed30, "Speed30");
            this.InitializeTaskButton(this.Speed30, "Speed30", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Speed30.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Speed30.Checked = true;
            this.Speed30.TabStop = true;
            this.Speed30.CheckedChanged += new System.EventHandler(this.Speed_CheckedChanged);
            // 
            // Speed15
            // 
            resources.ApplyResources(this.Speed15, "Speed15");
            this.InitializeTaskButton(this.Speed15, "Speed15", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Speed15.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Speed15.CheckedChanged += new System.EventHandler(this.Speed_CheckedChanged);
            // 
            // eegExpandedSpeedSelectorSpeed
            // 
            resources.ApplyResources(this.eegExpandedSpeedSelectorSpeed, "eegExpandedSpeedSelectorSpeed");
            this.InitializeTaskButton(this.eegExpandedSpeedSelectorSpeed, "eegExpandedSpeedSelectorSpeed", "tabEegExpandedSpeed", new System.Drawing.Size(38, 28));
            this.eegExpandedSpeedSelectorSpeed.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.eegExpandedSpeedSelectorSpeed.Checked = true;
            this.eegExpandedSpeedSelectorSpeed.Image = CfmUI.Properties.Resources.eegarea_selector_speed;
            this.eegExpandedSpeedSelectorSpeed.TabStop = true;
            this.eegExpandedSpeedSelectorSpeed.CheckedChanged += new System.EventHandler(this.eegSelector_CheckedChangedReset);
            // 
            // eegExpandedSpeedSelectorAmplitude
            // 
            resources.ApplyResources(this.eegExpandedSpeedSelectorAmplitude, "eegExpandedSpeedSelectorAmplitude");
            this.InitializeTaskButton(this.eegExpandedSpeedSelectorAmplitude, "eegExpandedSpeedSelectorAmplitude", "tabEegExpandedAmplitude", new System.Drawing.Size(38, 28));
            this.eegExpandedSpeedSelectorAmplitude.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.eegExpandedSpeedSelectorAmplitude.Image = CfmUI.Properties.Resources.eegarea_selector_amplitude;
            this.eegExpandedSpeedSelectorAmplitude.UseVisualStyleBackColor = false;
            this.eegExpandedSpeedSelectorAmplitude.CheckedChanged += new System.EventHandler(this.eegSelector_CheckedChangedSwitch);
            // 
            // tabEegExpandedAmplitude
            // 
            this.tabEegExpandedAmplitude.BackColor = System.Drawing.Color.Transparent;
            this.InitializePanelPage(this.tabEegExpandedAmplitude, true);
            this.tabEegExpandedAmplitude.Controls.Add(this.groupBoxAmplitude);
            this.tabEegExpandedAmplitude.Controls.Add(this.eegExpandedAmplitudeSelectorSpeed);
            this.tabEegExpandedAmplitude.Controls.Add(this.eegExpandedAmplitudeSelectorAmplitude);
            resources.ApplyResources(this.tabEegExpandedAmplitude, "tabEegExpandedAmplitude");
            this.tabEegExpandedAmplitude.Name = "tabEegExpandedAmplitude";
            this.tabEegExpandedAmplitude.TextAntialias = true;
            // 
            // groupBoxAmplitude
            // 
            resources.ApplyResources(this.groupBoxAmplitude, "groupBoxAmplitude");
            this.groupBoxAmplitude.BackgroundColor = System.Drawing.Color.White;
            this.groupBoxAmplitude.BackgroundGradientColor = System.Drawing.Color.SlateGray;
            this.groupBoxAmplitude.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.Vertical;
            this.groupBoxAmplitude.BorderColor = System.Drawing.Color.SlateGray;
            this.groupBoxAmplitude.BorderThickness = 1F;
            this.groupBoxAmplitude.Controls.Add(this.Value4);
            this.groupBoxAmplitude.Controls.Add(this.Value3);
            this.groupBoxAmplitude.Controls.Add(this.Value2);
            this.groupBoxAmplitude.Controls.Add(this.Value1);
            this.groupBoxAmplitude.Controls.Add(this.Value0);
            this.groupBoxAmplitude.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxAmplitude.ForeColor = System.Drawing.Color.Navy;
            this.groupBoxAmplitude.GroupImage = null;
            this.groupBoxAmplitude.GroupTitle = "µVolts";
            this.groupBoxAmplitude.Name = "groupBoxAmplitude";
            this.groupBoxAmplitude.PaintGroupBox = true;
            this.groupBoxAmplitude.RoundCorners = 4;
            this.groupBoxAmplitude.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxAmplitude.ShadowControl = true;
            this.groupBoxAmplitude.ShadowThickness = 2;
            this.groupBoxAmplitude.TabStop = false;
            this.groupBoxAmplitude.Click += new System.EventHandler(this.groupBoxAmplitude_Click);
            this.groupBoxAmplitude.MouseDown += new System.Windows.Forms.MouseEventHandler(this.groupBoxAmplitude_MouseDown);
            // 
            // Value4
            // 
            resources.ApplyResources(this.Value4, "Value4");
            this.InitializeTaskButton(this.Value4, "Value4", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Value4.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Value4.CheckedChanged += new System.EventHandler(this.Amplitude_CheckedChanged);
            // 
            // Value3
            // 
            resources.ApplyResources(this.Value3, "Value3");
            this.InitializeTaskButton(this.Value3, "Value3", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Value3.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Value3.CheckedChanged += new System.EventHandler(this.Amplitude_CheckedChanged);
            // 
            // Value2
            // 
            resources.ApplyResources(this.Value2, "Value2");
            this.InitializeTaskButton(this.Value2, "Value2", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Value2.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Value2.CheckedChanged += new System.EventHandler(this.Amplitude_CheckedChanged);
            // 
            // Value1
            // 
            resources.ApplyResources(this.Value1, "Value1");
            this.InitializeTaskButton(this.Value1, "Value1", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Value1.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Value1.Checked = true;
            this.Value1.TabStop = true;
            this.Value1.CheckedChanged += new System.EventHandler(this.Amplitude_CheckedChanged);
            // 
            // Value0
            // 
            resources.ApplyResources(this.Value0, "Value0");
            this.InitializeTaskButton(this.Value0, "Value0", "tabEegExpandedAmplitude", new System.Drawing.Size(32, 32));
            this.Value0.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.Value0.CheckedChanged += new System.EventHandler(this.Amplitude_CheckedChanged);
            // 
            // eegExpandedAmplitudeSelectorSpeed
            // 
            resources.ApplyResources(this.eegExpandedAmplitudeSelectorSpeed, "eegExpandedAmplitudeSelectorSpeed");
            this.InitializeTaskButton(this.eegExpandedAmplitudeSelectorSpeed, "eegExpandedAmplitudeSelectorSpeed", "tabEegExpandedSpeed", new System.Drawing.Size(38, 28));
            this.eegExpandedAmplitudeSelectorSpeed.BackColorOverlayPressed = System.Drawing.Color.FromArgb(40, 79, 208);
            this.eegExpandedAmplitudeSelectorSpeed.Image = CfmUI.Properties.Resources.eegarea_selector_speed;
            this.eegExpandedAmplitudeSelectorSpeed.CheckedChanged += new System.EventHandler(this.eegSelector_CheckedChangedSwitch);
            // 
            // eegExpandedAmplitudeSelectorAmplitude
            // 
            resources.ApplyResources(this.eegExpandedAmplitudeSelectorAmplitude, "eegExpandedAmplitudeSelectorAmplitude");
            this.InitializeTaskButton(this.eegExpandedAmplitudeSelectorAmplitude, "eegExpandedAmplitudeSelectorAmplitude", "tabEegExpandedAmplitude", new System.Drawing.Size(38, 28));
            this.eegExpandedAmplitudeSelectorAmplitude.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.eegExpandedAmplitudeSelectorAmplitude.Checked = true;
            this.eegExpandedAmplitudeSelectorAmplitude.Image = CfmUI.Properties.Resources.eegarea_selector_amplitude;
            this.eegExpandedAmplitudeSelectorAmplitude.ImageSizePressed = new System.Drawing.Size(38, 38);
            this.eegExpandedAmplitudeSelectorAmplitude.TabStop = true;
            this.eegExpandedAmplitudeSelectorAmplitude.CheckedChanged += new System.EventHandler(this.eegSelector_CheckedChangedReset);
            // 
            // CfmLeftSideBarImpedanceArea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.barContainer);
            this.Name = "CfmLeftSideBarImpedanceArea";
            resources.ApplyResources(this, "$this");
            this.barContainer.ResumeLayout(false);
            this.tabImpedanceCollapsed.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelThresholds.ResumeLayout(false);
            this.tableLayoutPanelThresholds.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabEegCollapsed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEegSmoothingMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplyNotchFilter)).EndInit();
            this.tabEegExpandedSpeed.ResumeLayout(false);
            this.groupBoxSpeed.ResumeLayout(false);
            this.tabEegExpandedAmplitude.ResumeLayout(false);
            this.groupBoxAmplitude.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RENTAVIA.WinForms.MultiPanel.MultiPaneControl barContainer;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabImpedanceCollapsed;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabImpedanceExpanded;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabIbiCollapsed;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabIbiExpanded;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabEegCollapsed;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabEegExpandedSpeed;
        private RENTAVIA.WinForms.MultiPanel.MultiPanePage tabEegExpandedAmplitude;
        private CfmUI.CustomControls.CfmTaskButton eegCollapsedSelectorSpeed;
        private CfmUI.CustomControls.CfmTaskButton eegCollapsedSelectorAmplitude;
        private CfmUI.CustomControls.CfmTaskButton eegExpandedAmplitudeSelectorSpeed;
        private CfmUI.CustomControls.CfmTaskButton eegExpandedAmplitudeSelectorAmplitude;
        private CfmUI.CustomControls.CfmTaskButton eegExpandedSpeedSelectorSpeed;
        private CfmUI.CustomControls.CfmTaskButton eegExpandedSpeedSelectorAmplitude;
        private RENTAVIA.WinForms.Grouper.Grouper groupBoxSpeed;
        private RENTAVIA.WinForms.Grouper.Grouper groupBoxAmplitude;
        private CfmUI.CustomControls.CfmTaskButton Value3;
        private CfmUI.CustomControls.CfmTaskButton Value2;
        private CfmUI.CustomControls.CfmTaskButton Value1;
        private CfmUI.CustomControls.CfmTaskButton Value0;
        private CfmUI.CustomControls.CfmTaskButton Value4;
        private CfmUI.CustomControls.CfmTaskButton Speed60;
        private CfmUI.CustomControls.CfmTaskButton Speed30;
        private CfmUI.CustomControls.CfmTaskButton Speed15;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelThresholds;
        private System.Windows.Forms.Label labelAmberThreshold;
        private System.Windows.Forms.Label labelRedThreshold;
        private System.Windows.Forms.Button buttonAmberThreshold;
        private System.Windows.Forms.Button buttonRedThreshold;
        private CfmUI.CustomControls.CfmImpedanceIndicator impedanceIndicator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBoxEegSmoothingMode;
        private System.Windows.Forms.PictureBox pictureBoxApplyNotchFilter;
    }
}
