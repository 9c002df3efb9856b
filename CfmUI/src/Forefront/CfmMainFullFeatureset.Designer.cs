namespace CfmUI.Forefront
{
    partial class CfmMainFullFeatureset
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// UI Tablelayout
        /// </summary>        
        public System.Windows.Forms.TableLayoutPanel tablelayoutMain;
        public CfmUI.Graphs.CfmGraphMarkers containersMarkersBarTop;
        public CfmUI.Containers.CfmCfmArea containersCfmArea;
        public CfmUI.Containers.CfmImpedanceArea containersImpedanceArea;
        public CfmUI.Graphs.CfmGraphTime containersTimeBarTop;

        public CfmUI.SideBars.CfmSideBar sidebarCfmAreaRight;
        public CfmUI.CustomControls.CfmTaskButton buttonCfmAreaSingleSelector;
        public CfmUI.CustomControls.CfmTaskButton buttonCfmAreaBilateralSelector;

        public CfmUI.SideBars.CfmSideBar sidebarCfmImpedanceAreaRight;
        public CfmUI.CustomControls.CfmTaskButton buttonImpedanceAreaSelector;
        public CfmUI.CustomControls.CfmTaskButton buttonEegAreaSelector;
        public CfmUI.CustomControls.CfmTaskButton buttonIbiAreaSelector;
        public CfmUI.SideBars.CfmLeftSideBarImpedanceArea sidebarLeftImpedanceArea;

        public System.Windows.Forms.Panel panelDetailsFormRefMax;

        private System.Windows.Forms.Panel panelTimeCursor;
        private System.Windows.Forms.Label labelTimeCursor;

        private System.Windows.Forms.Panel taskBarPlaceholderBack;
        protected System.Windows.Forms.Panel TaskBarPlaceholder;

        private System.Windows.Forms.Panel statusBarPlaceholderBack;
        protected System.Windows.Forms.Panel StatusBarPlaceholder;

        private System.Windows.Forms.Panel panelCfmAreaLeftSide;
        private CfmUI.SideBars.CfmSideBar sideBarCfmAreaLeft;
        public CfmUI.CustomControls.CfmDetailsFormCheckButton buttonScoringView;
        public CfmUI.CustomControls.CfmDetailsFormCheckButton buttonScoringMark;

        private System.Windows.Forms.Panel navigationBarPlaceholderBack;
        protected System.Windows.Forms.Panel NavigationBarPlaceholder;
        public CfmUI.CustomControls.CfmTaskButton buttonRecogniZeIndicator;
        public CfmUI.CustomControls.CfmTaskButton buttonBPCIndicator;
        private System.Windows.Forms.Button buttonCompactScoringDisplay;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMainFullFeatureset));
            this.tablelayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.sidebarLeftImpedanceArea = new CfmUI.SideBars.CfmLeftSideBarImpedanceArea();
            this.containersMarkersBarTop = new CfmUI.Graphs.CfmGraphMarkers();
            this.containersCfmArea = new CfmUI.Containers.CfmCfmArea();
            this.containersImpedanceArea = new CfmUI.Containers.CfmImpedanceArea();
            this.containersTimeBarTop = new CfmUI.Graphs.CfmGraphTime();
            this.sidebarCfmImpedanceAreaRight = new CfmUI.SideBars.CfmSideBar();
            this.buttonImpedanceAreaSelector = new CfmUI.CustomControls.CfmTaskButton();
            this.buttonEegAreaSelector = new CfmUI.CustomControls.CfmTaskButton();
            this.buttonIbiAreaSelector = new CfmUI.CustomControls.CfmTaskButton();
            this.sidebarCfmAreaRight = new CfmUI.SideBars.CfmSideBar();
            this.buttonCfmAreaSingleSelector = new CfmUI.CustomControls.CfmTaskButton();
            this.buttonCfmAreaBilateralSelector = new CfmUI.CustomControls.CfmTaskButton();
            this.panelDetailsFormRefMax = new System.Windows.Forms.Panel();
            this.statusBarPlaceholderBack = new System.Windows.Forms.Panel();
            this.StatusBarPlaceholder = new System.Windows.Forms.Panel();
            this.taskBarPlaceholderBack = new System.Windows.Forms.Panel();
            this.TaskBarPlaceholder = new System.Windows.Forms.Panel();
            this.panelCfmAreaLeftSide = new System.Windows.Forms.Panel();
            this.buttonCompactScoringDisplay = new System.Windows.Forms.Button();
            this.sideBarCfmAreaLeft = new CfmUI.SideBars.CfmSideBar();
            this.buttonScoringView = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonScoringMark = new CfmUI.CustomControls.CfmDetailsFormCheckButton();
            this.buttonRecogniZeIndicator = new CfmUI.CustomControls.CfmTaskButton();
            this.buttonBPCIndicator = new CfmUI.CustomControls.CfmTaskButton();
            this.panelTimeCursor = new System.Windows.Forms.Panel();
            this.labelTimeCursor = new System.Windows.Forms.Label();
            this.navigationBarPlaceholderBack = new System.Windows.Forms.Panel();
            this.NavigationBarPlaceholder = new System.Windows.Forms.Panel();
            this.tablelayoutMain.SuspendLayout();
            this.sidebarCfmImpedanceAreaRight.SuspendLayout();
            this.sidebarCfmAreaRight.SuspendLayout();
            this.statusBarPlaceholderBack.SuspendLayout();
            this.taskBarPlaceholderBack.SuspendLayout();
            this.panelCfmAreaLeftSide.SuspendLayout();
            this.sideBarCfmAreaLeft.SuspendLayout();
            this.panelTimeCursor.SuspendLayout();
            this.navigationBarPlaceholderBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablelayoutMain
            // 
            this.tablelayoutMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tablelayoutMain, "tablelayoutMain");
            this.tablelayoutMain.Controls.Add(this.sidebarLeftImpedanceArea, 0, 5);
            this.tablelayoutMain.Controls.Add(this.containersMarkersBarTop, 1, 1);
            this.tablelayoutMain.Controls.Add(this.containersCfmArea, 1, 3);
            this.tablelayoutMain.Controls.Add(this.containersImpedanceArea, 1, 5);
            this.tablelayoutMain.Controls.Add(this.containersTimeBarTop, 1, 2);
            this.tablelayoutMain.Controls.Add(this.sidebarCfmImpedanceAreaRight, 2, 5);
            this.tablelayoutMain.Controls.Add(this.sidebarCfmAreaRight, 2, 3);
            this.tablelayoutMain.Controls.Add(this.panelDetailsFormRefMax, 0, 1);
            this.tablelayoutMain.Controls.Add(this.statusBarPlaceholderBack, 0, 0);
            this.tablelayoutMain.Controls.Add(this.taskBarPlaceholderBack, 0, 6);
            this.tablelayoutMain.Controls.Add(this.panelCfmAreaLeftSide, 0, 3);
            this.tablelayoutMain.Controls.Add(this.navigationBarPlaceholderBack, 0, 4);
            this.tablelayoutMain.Name = "tablelayoutMain";
            // 
            // sidebarLeftImpedanceArea
            // 
            resources.ApplyResources(this.sidebarLeftImpedanceArea, "sidebarLeftImpedanceArea");
            this.sidebarLeftImpedanceArea.BackColor = System.Drawing.Color.Transparent;
            this.sidebarLeftImpedanceArea.Name = "sidebarLeftImpedanceArea";
            this.sidebarLeftImpedanceArea.OverallImpedanceIndicatorLevel = CfmUI.CustomControls.CfmImpedanceIndicator.ECfmImpedanceIndicatorLevel.Unknown;
            this.tablelayoutMain.SetRowSpan(this.sidebarLeftImpedanceArea, 1);
            this.sidebarLeftImpedanceArea.StateController = null;
            // 
            // containersMarkersBarTop
            // 
            this.containersMarkersBarTop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.containersMarkersBarTop, "containersMarkersBarTop");
            this.containersMarkersBarTop.ItemImage = null;
            this.containersMarkersBarTop.LocationSpecific = CfmUI.Graphs.CfmDrivenLocationSpecific.Upper;
            this.containersMarkersBarTop.Name = "containersMarkersBarTop";
            this.containersMarkersBarTop.StateController = null;
            // 
            // containersCfmArea
            // 
            resources.ApplyResources(this.containersCfmArea, "containersCfmArea");
            this.containersCfmArea.BackColor = System.Drawing.Color.Transparent;
            this.containersCfmArea.Name = "containersCfmArea";
            this.containersCfmArea.StateController = null;
            // 
            // containersImpedanceArea
            // 
            this.containersImpedanceArea.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.containersImpedanceArea, "containersImpedanceArea");
            this.containersImpedanceArea.Name = "containersImpedanceArea";
            this.containersImpedanceArea.StateController = null;
            // 
            // containersTimeBarTop
            // 
            resources.ApplyResources(this.containersTimeBarTop, "containersTimeBarTop");
            this.containersTimeBarTop.ItemImage = null;
            this.containersTimeBarTop.LocationSpecific = CfmUI.Graphs.CfmDrivenLocationSpecific.Upper;
            this.containersTimeBarTop.Name = "containersTimeBarTop";
            this.containersTimeBarTop.StateController = null;
            // 
            // sidebarCfmImpedanceAreaRight
            // 
            this.sidebarCfmImpedanceAreaRight.Controls.Add(this.buttonImpedanceAreaSelector);
            this.sidebarCfmImpedanceAreaRight.Controls.Add(this.buttonEegAreaSelector);
            this.sidebarCfmImpedanceAreaRight.Controls.Add(this.buttonIbiAreaSelector);
            resources.ApplyResources(this.sidebarCfmImpedanceAreaRight, "sidebarCfmImpedanceAreaRight");
            this.sidebarCfmImpedanceAreaRight.Name = "sidebarCfmImpedanceAreaRight";
            // 
            // buttonImpedanceAreaSelector
            // 
            resources.ApplyResources(this.buttonImpedanceAreaSelector, "buttonImpedanceAreaSelector");
            this.buttonImpedanceAreaSelector.BackColor = System.Drawing.Color.Transparent;
            this.buttonImpedanceAreaSelector.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonImpedanceAreaSelector.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonImpedanceAreaSelector.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonImpedanceAreaSelector.Checked = true;
            this.buttonImpedanceAreaSelector.FlatAppearance.BorderSize = 0;
            this.buttonImpedanceAreaSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonImpedanceAreaSelector.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonImpedanceAreaSelector.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonImpedanceAreaSelector.Image = global::CfmUI.Properties.Resources.cfmarea_selector_imp;
            this.buttonImpedanceAreaSelector.ImageSize = new System.Drawing.Size(30, 30);
            this.buttonImpedanceAreaSelector.Name = "buttonImpedanceAreaSelector";
            this.buttonImpedanceAreaSelector.PressedButtonHoldDelay = 550;
            this.buttonImpedanceAreaSelector.TabStop = true;
            this.buttonImpedanceAreaSelector.Tag = "0-0";
            this.buttonImpedanceAreaSelector.TextMaximumFontSize = ((byte)(70));
            this.buttonImpedanceAreaSelector.TextMinimumFontSize = ((byte)(2));
            this.buttonImpedanceAreaSelector.UseVisualStyleBackColor = true;
            this.buttonImpedanceAreaSelector.CheckedChanged += new System.EventHandler(this.impedanceAreaImpedanceSelector_CheckedChanged);
            // 
            // buttonEegAreaSelector
            // 
            resources.ApplyResources(this.buttonEegAreaSelector, "buttonEegAreaSelector");
            this.buttonEegAreaSelector.BackColor = System.Drawing.Color.Transparent;
            this.buttonEegAreaSelector.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonEegAreaSelector.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonEegAreaSelector.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonEegAreaSelector.FlatAppearance.BorderSize = 0;
            this.buttonEegAreaSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonEegAreaSelector.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonEegAreaSelector.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonEegAreaSelector.Image = global::CfmUI.Properties.Resources.cfmarea_selector_eeg;
            this.buttonEegAreaSelector.ImageSize = new System.Drawing.Size(30, 30);
            this.buttonEegAreaSelector.Name = "buttonEegAreaSelector";
            this.buttonEegAreaSelector.PressedButtonHoldDelay = 550;
            this.buttonEegAreaSelector.Tag = "1";
            this.buttonEegAreaSelector.TextMaximumFontSize = ((byte)(70));
            this.buttonEegAreaSelector.TextMinimumFontSize = ((byte)(2));
            this.buttonEegAreaSelector.UseVisualStyleBackColor = true;
            this.buttonEegAreaSelector.CheckedChanged += new System.EventHandler(this.impedanceAreaImpedanceSelector_CheckedChanged);
            // 
            // buttonIbiAreaSelector
            // 
            resources.ApplyResources(this.buttonIbiAreaSelector, "buttonIbiAreaSelector");
            this.buttonIbiAreaSelector.BackColor = System.Drawing.Color.Transparent;
            this.buttonIbiAreaSelector.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonIbiAreaSelector.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonIbiAreaSelector.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonIbiAreaSelector.FlatAppearance.BorderSize = 0;
            this.buttonIbiAreaSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonIbiAreaSelector.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonIbiAreaSelector.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonIbiAreaSelector.Image = global::CfmUI.Properties.Resources.cfmarea_selector_ibi;
            this.buttonIbiAreaSelector.ImageSize = new System.Drawing.Size(30, 30);
            this.buttonIbiAreaSelector.Name = "buttonIbiAreaSelector";
            this.buttonIbiAreaSelector.PressedButtonHoldDelay = 550;
            this.buttonIbiAreaSelector.Tag = "0-1";
            this.buttonIbiAreaSelector.TextMaximumFontSize = ((byte)(70));
            this.buttonIbiAreaSelector.TextMinimumFontSize = ((byte)(2));
            this.buttonIbiAreaSelector.UseVisualStyleBackColor = true;
            this.buttonIbiAreaSelector.CheckedChanged += new System.EventHandler(this.impedanceAreaImpedanceSelector_CheckedChanged);
            // 
            // sidebarCfmAreaRight
            // 
            this.sidebarCfmAreaRight.Controls.Add(this.buttonCfmAreaSingleSelector);
            this.sidebarCfmAreaRight.Controls.Add(this.buttonCfmAreaBilateralSelector);
            resources.ApplyResources(this.sidebarCfmAreaRight, "sidebarCfmAreaRight");
            this.sidebarCfmAreaRight.Name = "sidebarCfmAreaRight";
            // 
            // buttonCfmAreaSingleSelector
            // 
            resources.ApplyResources(this.buttonCfmAreaSingleSelector, "buttonCfmAreaSingleSelector");
            this.buttonCfmAreaSingleSelector.BackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaSingleSelector.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonCfmAreaSingleSelector.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonCfmAreaSingleSelector.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonCfmAreaSingleSelector.Checked = true;
            this.buttonCfmAreaSingleSelector.FlatAppearance.BorderSize = 0;
            this.buttonCfmAreaSingleSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaSingleSelector.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaSingleSelector.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaSingleSelector.Image = global::CfmUI.Properties.Resources.cfmarea_selector_standard;
            this.buttonCfmAreaSingleSelector.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonCfmAreaSingleSelector.Name = "buttonCfmAreaSingleSelector";
            this.buttonCfmAreaSingleSelector.PressedButtonHoldDelay = 550;
            this.buttonCfmAreaSingleSelector.TabStop = true;
            this.buttonCfmAreaSingleSelector.Tag = "0";
            this.buttonCfmAreaSingleSelector.TextMaximumFontSize = ((byte)(70));
            this.buttonCfmAreaSingleSelector.TextMinimumFontSize = ((byte)(2));
            this.buttonCfmAreaSingleSelector.UseVisualStyleBackColor = true;
            this.buttonCfmAreaSingleSelector.CheckedChanged += new System.EventHandler(this.cfmBilateralSelector_CheckedChanged);
            // 
            // buttonCfmAreaBilateralSelector
            // 
            resources.ApplyResources(this.buttonCfmAreaBilateralSelector, "buttonCfmAreaBilateralSelector");
            this.buttonCfmAreaBilateralSelector.BackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaBilateralSelector.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonCfmAreaBilateralSelector.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonCfmAreaBilateralSelector.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonCfmAreaBilateralSelector.FlatAppearance.BorderSize = 0;
            this.buttonCfmAreaBilateralSelector.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaBilateralSelector.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaBilateralSelector.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCfmAreaBilateralSelector.Image = global::CfmUI.Properties.Resources.cfmarea_selector_2channel;
            this.buttonCfmAreaBilateralSelector.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonCfmAreaBilateralSelector.Name = "buttonCfmAreaBilateralSelector";
            this.buttonCfmAreaBilateralSelector.PressedButtonHoldDelay = 550;
            this.buttonCfmAreaBilateralSelector.Tag = "1";
            this.buttonCfmAreaBilateralSelector.TextMaximumFontSize = ((byte)(70));
            this.buttonCfmAreaBilateralSelector.TextMinimumFontSize = ((byte)(2));
            this.buttonCfmAreaBilateralSelector.UseVisualStyleBackColor = true;
            this.buttonCfmAreaBilateralSelector.CheckedChanged += new System.EventHandler(this.cfmBilateralSelector_CheckedChanged);
            // 
            // panelDetailsFormRefMax
            // 
            resources.ApplyResources(this.panelDetailsFormRefMax, "panelDetailsFormRefMax");
            this.panelDetailsFormRefMax.Name = "panelDetailsFormRefMax";
            // 
            // statusBarPlaceholderBack
            // 
            this.tablelayoutMain.SetColumnSpan(this.statusBarPlaceholderBack, 3);
            this.statusBarPlaceholderBack.Controls.Add(this.StatusBarPlaceholder);
            resources.ApplyResources(this.statusBarPlaceholderBack, "statusBarPlaceholderBack");
            this.statusBarPlaceholderBack.Name = "statusBarPlaceholderBack";
            // 
            // StatusBarPlaceholder
            // 
            resources.ApplyResources(this.StatusBarPlaceholder, "StatusBarPlaceholder");
            this.StatusBarPlaceholder.Name = "StatusBarPlaceholder";
            // 
            // taskBarPlaceholderBack
            // 
            this.tablelayoutMain.SetColumnSpan(this.taskBarPlaceholderBack, 3);
            this.taskBarPlaceholderBack.Controls.Add(this.TaskBarPlaceholder);
            resources.ApplyResources(this.taskBarPlaceholderBack, "taskBarPlaceholderBack");
            this.taskBarPlaceholderBack.Name = "taskBarPlaceholderBack";
            // 
            // TaskBarPlaceholder
            // 
            resources.ApplyResources(this.TaskBarPlaceholder, "TaskBarPlaceholder");
            this.TaskBarPlaceholder.Name = "TaskBarPlaceholder";
            // 
            // panelCfmAreaLeftSide
            // 
            this.panelCfmAreaLeftSide.Controls.Add(this.buttonCompactScoringDisplay);
            this.panelCfmAreaLeftSide.Controls.Add(this.sideBarCfmAreaLeft);
            this.panelCfmAreaLeftSide.Controls.Add(this.panelTimeCursor);
            resources.ApplyResources(this.panelCfmAreaLeftSide, "panelCfmAreaLeftSide");
            this.panelCfmAreaLeftSide.Name = "panelCfmAreaLeftSide";
            // 
            // buttonCompactScoringDisplay
            // 
            resources.ApplyResources(this.buttonCompactScoringDisplay, "buttonCompactScoringDisplay");
            this.buttonCompactScoringDisplay.BackgroundImage = global::CfmUI.Properties.Resources.location_selector_selection_available;
            this.buttonCompactScoringDisplay.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCompactScoringDisplay.Name = "buttonCompactScoringDisplay";
            this.buttonCompactScoringDisplay.UseVisualStyleBackColor = true;
            this.buttonCompactScoringDisplay.Click += new System.EventHandler(this.buttonCompactScoringDisplay_Click);
            // 
            // sideBarCfmAreaLeft
            // 
            resources.ApplyResources(this.sideBarCfmAreaLeft, "sideBarCfmAreaLeft");
            this.sideBarCfmAreaLeft.Controls.Add(this.buttonScoringView);
            this.sideBarCfmAreaLeft.Controls.Add(this.buttonScoringMark);
            this.sideBarCfmAreaLeft.Controls.Add(this.buttonRecogniZeIndicator);
            this.sideBarCfmAreaLeft.Controls.Add(this.buttonBPCIndicator);
            this.sideBarCfmAreaLeft.Name = "sideBarCfmAreaLeft";
            // 
            // buttonScoringView
            // 
            resources.ApplyResources(this.buttonScoringView, "buttonScoringView");
            this.buttonScoringView.BackColor = System.Drawing.Color.Transparent;
            this.buttonScoringView.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonScoringView.BackColorOverlay = System.Drawing.Color.White;
            this.buttonScoringView.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonScoringView.FlatAppearance.BorderSize = 0;
            this.buttonScoringView.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringView.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonScoringView.Image = global::CfmUI.Properties.Resources.cfmarea_selector_view_scoring_dimmed;
            this.buttonScoringView.ImagePressed = global::CfmUI.Properties.Resources.cfmarea_selector_view_scoring;
            this.buttonScoringView.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonScoringView.ImageSizePressed = new System.Drawing.Size(32, 32);
            this.buttonScoringView.Name = "buttonScoringView";
            this.buttonScoringView.Tag = "1";
            this.buttonScoringView.TextMaximumFontSize = ((byte)(70));
            this.buttonScoringView.TextMinimumFontSize = ((byte)(2));
            this.buttonScoringView.UseVisualStyleBackColor = true;
            this.buttonScoringView.Click += new System.EventHandler(this.buttonScoringView_Click);
            // 
            // buttonScoringMark
            // 
            resources.ApplyResources(this.buttonScoringMark, "buttonScoringMark");
            this.buttonScoringMark.BackColor = System.Drawing.Color.Transparent;
            this.buttonScoringMark.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonScoringMark.BackColorOverlay = System.Drawing.Color.White;
            this.buttonScoringMark.BackColorOverlayPressed = System.Drawing.Color.Thistle;
            this.buttonScoringMark.FlatAppearance.BorderSize = 0;
            this.buttonScoringMark.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringMark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringMark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonScoringMark.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonScoringMark.Image = global::CfmUI.Properties.Resources.cfmarea_selector_marking_dimmed;
            this.buttonScoringMark.ImagePressed = global::CfmUI.Properties.Resources.cfmarea_selector_marking;
            this.buttonScoringMark.ImageSize = new System.Drawing.Size(32, 32);
            this.buttonScoringMark.ImageSizePressed = new System.Drawing.Size(32, 32);
            this.buttonScoringMark.Name = "buttonScoringMark";
            this.buttonScoringMark.Tag = "1";
            this.buttonScoringMark.TextMaximumFontSize = ((byte)(70));
            this.buttonScoringMark.TextMinimumFontSize = ((byte)(2));
            this.buttonScoringMark.UseVisualStyleBackColor = true;
            this.buttonScoringMark.Click += new System.EventHandler(this.buttonScoringMark_Click);
            // 
            // buttonRecogniZeIndicator
            // 
            resources.ApplyResources(this.buttonRecogniZeIndicator, "buttonRecogniZeIndicator");
            this.buttonRecogniZeIndicator.AutoCheck = false;
            this.buttonRecogniZeIndicator.BackColor = System.Drawing.Color.Transparent;
            this.buttonRecogniZeIndicator.BackColorBaseline = System.Drawing.Color.WhiteSmoke;
            this.buttonRecogniZeIndicator.BackColorGlow = System.Drawing.Color.WhiteSmoke;
            this.buttonRecogniZeIndicator.BackColorHighlight = System.Drawing.Color.WhiteSmoke;
            this.buttonRecogniZeIndicator.BackColorOverlay = System.Drawing.Color.WhiteSmoke;
            this.buttonRecogniZeIndicator.BackColorOverlayPressed = System.Drawing.Color.WhiteSmoke;
            this.buttonRecogniZeIndicator.FlatAppearance.BorderSize = 0;
            this.buttonRecogniZeIndicator.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonRecogniZeIndicator.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonRecogniZeIndicator.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonRecogniZeIndicator.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonRecogniZeIndicator.Image = global::CfmUI.Properties.Resources.RecogniZe_Logo;
            this.buttonRecogniZeIndicator.ImagePressed = global::CfmUI.Properties.Resources.RecogniZe_Logo;
            this.buttonRecogniZeIndicator.Name = "buttonRecogniZeIndicator";
            this.buttonRecogniZeIndicator.Tag = "1";
            this.buttonRecogniZeIndicator.TextMaximumFontSize = ((byte)(70));
            this.buttonRecogniZeIndicator.TextMinimumFontSize = ((byte)(2));
            this.buttonRecogniZeIndicator.UseVisualStyleBackColor = true;
            // 
            // buttonBPCIndicator
            // 
            resources.ApplyResources(this.buttonBPCIndicator, "buttonBPCIndicator");
            this.buttonBPCIndicator.AutoCheck = false;
            this.buttonBPCIndicator.BackColor = System.Drawing.Color.Transparent;
            this.buttonBPCIndicator.BackColorBaseline = System.Drawing.Color.WhiteSmoke;
            this.buttonBPCIndicator.BackColorGlow = System.Drawing.Color.WhiteSmoke;
            this.buttonBPCIndicator.BackColorHighlight = System.Drawing.Color.WhiteSmoke;
            this.buttonBPCIndicator.BackColorOverlay = System.Drawing.Color.WhiteSmoke;
            this.buttonBPCIndicator.BackColorOverlayPressed = System.Drawing.Color.WhiteSmoke;
            this.buttonBPCIndicator.FlatAppearance.BorderSize = 0;
            this.buttonBPCIndicator.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonBPCIndicator.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBPCIndicator.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBPCIndicator.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonBPCIndicator.Image = global::CfmUI.Properties.Resources.BPC_Logo;
            this.buttonBPCIndicator.ImagePressed = global::CfmUI.Properties.Resources.BPC_Logo_Disabled;
            this.buttonBPCIndicator.Name = "buttonBPCIndicator";
            this.buttonBPCIndicator.Tag = "1";
            this.buttonBPCIndicator.TextMaximumFontSize = ((byte)(70));
            this.buttonBPCIndicator.TextMinimumFontSize = ((byte)(2));
            this.buttonBPCIndicator.UseVisualStyleBackColor = true;
            this.buttonBPCIndicator.Click += new System.EventHandler(this.buttonBPCIndicator_Click);
            // 
            // panelTimeCursor
            // 
            resources.ApplyResources(this.panelTimeCursor, "panelTimeCursor");
            this.panelTimeCursor.Controls.Add(this.labelTimeCursor);
            this.panelTimeCursor.Name = "panelTimeCursor";
            this.panelTimeCursor.Tag = "";
            // 
            // labelTimeCursor
            // 
            resources.ApplyResources(this.labelTimeCursor, "labelTimeCursor");
            this.labelTimeCursor.MinimumSize = new System.Drawing.Size(50, 10);
            this.labelTimeCursor.Name = "labelTimeCursor";
            // 
            // navigationBarPlaceholderBack
            // 
            this.tablelayoutMain.SetColumnSpan(this.navigationBarPlaceholderBack, 3);
            this.navigationBarPlaceholderBack.Controls.Add(this.NavigationBarPlaceholder);
            resources.ApplyResources(this.navigationBarPlaceholderBack, "navigationBarPlaceholderBack");
            this.navigationBarPlaceholderBack.Name = "navigationBarPlaceholderBack";
            // 
            // NavigationBarPlaceholder
            // 
            resources.ApplyResources(this.NavigationBarPlaceholder, "NavigationBarPlaceholder");
            this.NavigationBarPlaceholder.Name = "NavigationBarPlaceholder";
            // 
            // CfmMainFullFeatureset
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tablelayoutMain);
            this.Name = "CfmMainFullFeatureset";
            resources.ApplyResources(this, "$this");
            this.tablelayoutMain.ResumeLayout(false);
            this.sidebarCfmImpedanceAreaRight.ResumeLayout(false);
            this.sidebarCfmAreaRight.ResumeLayout(false);
            this.statusBarPlaceholderBack.ResumeLayout(false);
            this.taskBarPlaceholderBack.ResumeLayout(false);
            this.panelCfmAreaLeftSide.ResumeLayout(false);
            this.sideBarCfmAreaLeft.ResumeLayout(false);
            this.panelTimeCursor.ResumeLayout(false);
            this.navigationBarPlaceholderBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
