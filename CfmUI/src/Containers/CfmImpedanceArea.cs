/*
 * Builds a tabbed view that hosts impedance, IBI and EEG graphs and connects them to a shared
 * state controller and to snapshot capture. The outer tab control has two pages. One holds a
 * second tab control with single impedance, bilateral impedance and IBI pages, above a time ruler
 * and a marker band; the other holds single and bilateral EEG pages above a navigation bar. The
 * constructor runs InitializeComponent, which creates every child with no controller. Only when
 * StateController is assigned do the graphs receive a controller and this control start listening
 * to the data model's viewport, live-pen and trending events. Snapshot requests name a page
 * through SnapshotTarget, and that page is then measured, checked or drawn onto the caller's
 * bitmap.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.WinForms.MultiPanel;

using CfmShared;
using CfmShared.Data;
using CfmShared.Helpers;
using CfmShared.Streams;

using CfmUI.CustomControls;
using CfmUI.DataModel;
using CfmUI.StateMachine;
using CfmUI.Graphs;

using RENTAVIA.WinForms.PanelEx;

namespace CfmUI.Containers {
    /// <summary>
    /// Serves both as the holder that passes one state controller down to all of its graphs and
    /// bars, and as a snapshot source for the pages named by SnapshotTarget.
    /// </summary>
    public class CfmImpedanceArea : UserControl, ICfmUIStateControllerHolder, CfmUI.DataModel.ICfmSnapshot {
        /// <summary>
        /// Stays null until the StateController setter runs. The event handlers below are attached
        /// to this controller's Data.
        /// </summary>
        private CfmUIStateController stateController;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel eegTableLayout;
        private TableLayoutPanel tableLayoutImpedanceAndIbi;
        private CfmGraphTime timeBarBottom;
        public CfmGraphMarkers cfmMarkersBarBottom;
        /// <summary>
        /// The outer tab control. IsEegActive reads its selected page.
        /// </summary>
        public CfmTabControlWithSnapshot tabControl;
        private CfmControls.CfmVerticalLabel graphTypeEeg;
        private CfmGraphWithVerticalAxesEegSingle cfmGraphWithVerticalAxesEegSingle;
        private TableLayoutPanel tableLayoutBilateralEeg;
        private CfmGraphWithVerticalAxesEegBilateral cfmGraphWithVerticalAxesEegBilateral1;
        private CfmGraphWithVerticalAxesEegBilateral cfmGraphWithVerticalAxesEegBilateral2;
        private CfmControls.CfmVerticalLabel graphTypeEegBilateral;
        public MultiPanePage tabEeg;
        public MultiPanePage tabImpedanceAndIbi;
        /// <summary>
        /// The inner EEG tab control. GetEegGraphConrol reads its selected page to choose which
        /// graph to return.
        /// </summary>
        public CfmTabControlWithSnapshot tabControlAllEeg;
        public MultiPanePage tabEegSingle;
        public MultiPanePage tabEegBilateral;
        private CfmEegNavigationBar eegNavigationBar;
        public CfmTabControlWithSnapshot tabControlImpedanceAndIbi;
        public MultiPanePage tabImpedanceSingle;
        public CfmGraphWithVerticalAxesImpedanceSingle cfmGraphWithVerticalAxesImpedanceSingle;
        private CfmControls.CfmVerticalLabel graphTypeImpedanceSingle;
        public MultiPanePage tabImpedanceBilateral;
        private TableLayoutPanel tableLayoutPanelImpedanceBilatreral;
        public CfmGraphWithVerticalAxesImpedanceBilateral cfmGraphWithVerticalAxesImpedanceBilateral1;
        public CfmGraphWithVerticalAxesImpedanceBilateral cfmGraphWithVerticalAxesImpedanceBilateral2;
        private CfmControls.CfmVerticalLabel graphTypeImpedanceBilateral;
        public MultiPanePage tabIbi;
        private CfmGraphWithVerticalAxesIBI cfmGraphWithVerticalAxesIBI;
        private CfmControls.CfmVerticalLabel graphTypeIbi;

        /// <summary>
        /// Every child graph starts with a null StateController here, so nothing is drawn from the
        /// data model until a controller is assigned.
        /// </summary>
        public CfmImpedanceArea() {
            InitializeComponent();
        }

        #region ICfmUIStateControllerHolder Members

        /// <summary>
        /// A viewport change redraws the impedance and IBI graphs, the time ruler and the marker
        /// band. The EEG graphs are not refreshed here.
        /// </summary>
        private void DataModel_WindowPositionChanged(object sender, CfmSingleParameterEventArgs<int> e) {
            // These six controls are refreshed directly, with no InvokeRequired check, unlike
            // DataModel_TrendingPenPositionChanged.
            cfmGraphWithVerticalAxesImpedanceSingle.Refresh();
            cfmGraphWithVerticalAxesImpedanceBilateral1.Refresh();
            cfmGraphWithVerticalAxesImpedanceBilateral2.Refresh();
            cfmGraphWithVerticalAxesIBI.Refresh();
            timeBarBottom.Refresh();
            cfmMarkersBarBottom.Refresh();
        }

        /// <summary>
        /// A pen with any other StreamId is skipped. The IBI graph is updated only by the trending
        /// handler, never by this one.
        /// </summary>
        void DataModel_LivePenPositionChanged(object sender, CfmSingleParameterEventArgs<CfmStreamLivePen> e) {
            foreach (CfmLivePenData penPosition in e.Parameter) {
                // Only pens from this stream reach the impedance graphs, and all three graphs
                // receive the same pen.
                if (penPosition.StreamId == "CfmProcessingUnitImpedance") {
                    cfmGraphWithVerticalAxesImpedanceSingle.UpdateLivePenPosition(penPosition);
                    cfmGraphWithVerticalAxesImpedanceBilateral2.UpdateLivePenPosition(penPosition);
                    cfmGraphWithVerticalAxesImpedanceBilateral1.UpdateLivePenPosition(penPosition);
                }
            }
        }

        /// <summary>
        /// Converts one trending value into a live pen for the IBI graph. For example, a value of
        /// 12.5 becomes a pen with StreamId "Trending" and value 12.5.
        /// </summary>
        void DataModel_TrendingPenPositionChanged(object sender, CfmSingleParameterEventArgs<double> e) {
            // Events raised off the UI thread are re-posted to it asynchronously, and this same
            // handler runs again there.
            if (this.InvokeRequired) {
                BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<double>>(
                    DataModel_TrendingPenPositionChanged), sender, e);
                return;
            }

            // The stream id "Trending" matches the LivePenStreamId given to the IBI graph in
            // InitializeComponent.
            CfmLivePenData penPosition = new CfmLivePenData("", "Trending", e.Parameter);
            cfmGraphWithVerticalAxesIBI.UpdateLivePenPosition(penPosition);
            
        }

        /// <summary>
        /// The controller must be assigned before this area can show data. The constructor alone
        /// leaves the graphs without one.
        /// </summary>
        public CfmUIStateController StateController {
            get { return stateController; }
            // Null leaves the child controls and event subscriptions unchanged. Each non-null
            // assignment adds another set of handlers.
            set {
                stateController = value;
                if (stateController != null) {
                    //Graph settings..

                    //EEG
                    eegNavigationBar.eegPositionTracker.StateController = stateController;
                    cfmGraphWithVerticalAxesEegSingle.StateController = stateController;
                    cfmGraphWithVerticalAxesEegBilateral1.StateController = stateController;
                    cfmGraphWithVerticalAxesEegBilateral2.StateController = stateController;

                    //Impedance,IBI
                    cfmGraphWithVerticalAxesImpedanceSingle.StateController = stateController;
                    cfmGraphWithVerticalAxesImpedanceBilateral1.StateController = stateController;
                    cfmGraphWithVerticalAxesImpedanceBilateral2.StateController = stateController;
                    cfmGraphWithVerticalAxesIBI.StateController = stateController;

                    //Ticker
                    timeBarBottom.StateController = stateController;

                    //Markers Bar
                    cfmMarkersBarBottom.StateController = stateController;

                    // Subscriptions are made after every child graph has the controller, so the
                    // refreshes these events trigger reach configured graphs.
                    stateController.Data.ViewportPositionChanged+= new EventHandler<CfmSingleParameterEventArgs<int>>(DataModel_WindowPositionChanged);
                    stateController.Data.LivePenPositionChanged += new EventHandler<CfmSingleParameterEventArgs<CfmStreamLivePen>>(DataModel_LivePenPositionChanged);
                    stateController.Data.TrendingPenPositionChanged += new EventHandler<CfmSingleParameterEventArgs<double>>(DataModel_TrendingPenPositionChanged);
                }
            }
        }

        /// <summary>
        /// Returns the inner EegGraph of the chosen wrapper, not the wrapper itself. For example,
        /// with the bilateral EEG page selected, the result is the graph bound to
        /// "LeftCfmHistogram".
        /// </summary>
        public Control GetEegGraphConrol()
        {
            // Any selection other than the single-channel page returns the first bilateral graph.
            if (this.tabControlAllEeg.SelectedTab != this.tabEegSingle) {
                return cfmGraphWithVerticalAxesEegBilateral1.EegGraph;
            } else {
                return cfmGraphWithVerticalAxesEegSingle.EegGraph;
            }
        }

        /// <summary>
        /// Only the outer tab selection counts. Which EEG sub-page is selected makes no difference.
        /// </summary>
        public bool IsEegActive
        {
            get { return tabControl.SelectedTab == tabEeg; }
        }

        #endregion

        #region ICfmSnapshot Members

        /// <summary>
        /// The Graphics object used for the background is disposed before the page is drawn. The
        /// page is then drawn over the fill by CfmSnapshot.SnapshotOfControl.
        /// </summary>
        public void TakeSnapshot(Bitmap canvas, Rectangle targetBounds, Object param) {
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // The whole target rectangle is painted with this control's back colour first, so
                // any area the page does not cover still has a background, even when no page is
                // found.
                using (Brush background = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(background, targetBounds);
                }
            }

            Control target = GetSnapshotTargetControl(param);
            // If the parameter is null or unsupported, the canvas keeps only the background fill.
            if (target == null) return;

            // The horizontal offset is the target page's screen X minus this control's screen X,
            // and the vertical offset is always 0. For example, with this control at screen X 100
            // and the page at 130, the page lands 30 pixels right of targetBounds' left edge, on
            // its top row.
            Point baseScreen = this.Parent.PointToScreen(this.Location);
            // Both this control and the target page must have a parent at this point, because each
            // screen position is read through its Parent.
            Point targetScreen = target.Parent.PointToScreen(target.Bounds.Location);
            Rectangle dest = new Rectangle(new Point(targetScreen.X - baseScreen.X, 0), target.Size);
            // This shifts the rectangle by the caller's origin. For example, with targetBounds at
            // (10, 200) and a page offset of 30, the page is drawn at (40, 200) at its own size.
            dest.Offset(targetBounds.Location);
            CfmUI.CfmSnapshot.SnapshotOfControl(target, canvas, dest, null);
        }

        /// <summary>
        /// For example, with this area 800 pixels wide and the impedance page 300 pixels high, the
        /// result is 800 by 300. A null parameter gives Size.Empty.
        /// </summary>
        public Size MeasureSnapshot(Object param) {
            Control target = GetSnapshotTargetControl(param);
            if (target == null) return Size.Empty;

            // The width is that of the whole area, not the page, to match the horizontal offset
            // TakeSnapshot applies. The height is the page's own.
            return new Size(this.Width, target.Height);
        }

        /// <summary>
        /// A caller can use this to avoid drawing a page that has not yet been created on screen.
        /// </summary>
        public bool CanTakeSnapshot(Object param) {
            Control target = GetSnapshotTargetControl(param);
            if (target == null) return false;

            // This stays false until the page's window handle exists.
            return target.IsHandleCreated;
        }

        /// <summary>
        /// Each value selects one tab page in GetSnapshotTargetControl.
        /// </summary>
        public enum SnapshotTarget
        {
            /// <summary>
            /// Callers pass these values boxed, as the Object param of TakeSnapshot,
            /// MeasureSnapshot and CanTakeSnapshot.
            /// </summary>
            ImpedanceSingle,
            ImpedanceBilateral,
            EegSingle,
            EegBilateral,
            Ibi
        }

        /// <summary>
        /// There are several children tab pages under this Control, at it's image
        /// to the corresponding tab.
        /// </summary>
        private Control GetSnapshotTargetControl(Object target) {
            // Null is handled here, before the unboxing cast below, which would throw on null.
            if (target == null) return null;

            // The parameter must hold a SnapshotTarget. An object of an unrelated type throws on
            // this cast.
            switch((SnapshotTarget)target)
            {
                case SnapshotTarget.ImpedanceSingle:
                    return tabImpedanceSingle;
                case SnapshotTarget.ImpedanceBilateral:
                    return tabImpedanceBilateral;
                case SnapshotTarget.EegSingle:
                    return tabEegSingle;
                case SnapshotTarget.EegBilateral:
                    return tabEegBilateral;
                case SnapshotTarget.Ibi:
                    return tabIbi;
                // Values outside the enum are logged and asserted. Null is returned, so callers
                // treat the request as having nothing to capture.
                default:
                    // This branch is reached by a value outside the five members, for example
                    // (SnapshotTarget)7. Trace.Assert runs whenever TRACE is defined, not only in
                    // debug builds.
                    log.Error("unsupported snapshot target {0}", target);
                    Trace.Assert(false);
                    return null;
            }
        }

        #endregion //ICfmSnapshot Members

        #region Component Designer generated code
        /// <summary>
        /// Base disposal also disposes the child controls built in InitializeComponent.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Builds the control tree from the outermost tab control down to each graph. Layout is
		/// suspended on every container before children are added and resumed with
		/// ResumeLayout(false) at the end, so layout does not run once per addition. Sizes, docking
		/// and text come from the resource file through ApplyResources. StreamId,
		/// CorrespondingCfmStream and LivePenStreamId bind each graph to a named data stream. The
		/// IBI graph's LivePenStreamId, "Trending", is the id the trending handler builds.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmImpedanceArea));
			this.tabControl = new CfmUI.CustomControls.CfmTabControlWithSnapshot();
			this.tabImpedanceAndIbi = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.tableLayoutImpedanceAndIbi = new System.Windows.Forms.TableLayoutPanel();
			this.timeBarBottom = new CfmUI.Graphs.CfmGraphTime();
			this.tabControlImpedanceAndIbi = new CfmUI.CustomControls.CfmTabControlWithSnapshot();
			this.tabImpedanceSingle = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.cfmGraphWithVerticalAxesImpedanceSingle = new CfmGraphWithVerticalAxesImpedanceSingle();
			this.graphTypeImpedanceSingle = new CfmControls.CfmVerticalLabel();
			this.tabImpedanceBilateral = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.tableLayoutPanelImpedanceBilatreral = new System.Windows.Forms.TableLayoutPanel();
			this.cfmGraphWithVerticalAxesImpedanceBilateral1 = new CfmGraphWithVerticalAxesImpedanceBilateral();
			this.cfmGraphWithVerticalAxesImpedanceBilateral2 = new CfmGraphWithVerticalAxesImpedanceBilateral();
			this.graphTypeImpedanceBilateral = new CfmControls.CfmVerticalLabel();
			this.tabIbi = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.cfmGraphWithVerticalAxesIBI = new CfmGraphWithVerticalAxesIBI();
			this.graphTypeIbi = new CfmControls.CfmVerticalLabel();
			this.cfmMarkersBarBottom = new CfmGraphMarkers();
			this.tabEeg = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.eegTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.eegNavigationBar = new CfmUI.Containers.CfmEegNavigationBar();
			this.tabControlAllEeg = new CfmUI.CustomControls.CfmTabControlWithSnapshot();
			this.tabEegSingle = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.cfmGraphWithVerticalAxesEegSingle = new CfmGraphWithVerticalAxesEegSingle();
			this.graphTypeEeg = new CfmControls.CfmVerticalLabel();
			this.tabEegBilateral = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
			this.tableLayoutBilateralEeg = new System.Windows.Forms.TableLayoutPanel();
			this.cfmGraphWithVerticalAxesEegBilateral1 = new CfmGraphWithVerticalAxesEegBilateral();
			this.cfmGraphWithVerticalAxesEegBilateral2 = new CfmGraphWithVerticalAxesEegBilateral();
			this.graphTypeEegBilateral = new CfmControls.CfmVerticalLabel();
			this.tabControl.SuspendLayout();
			this.tabImpedanceAndIbi.SuspendLayout();
			this.tableLayoutImpedanceAndIbi.SuspendLayout();
			this.tabControlImpedanceAndIbi.SuspendLayout();
			this.tabImpedanceSingle.SuspendLayout();
			this.tabImpedanceBilateral.SuspendLayout();
			this.tableLayoutPanelImpedanceBilatreral.SuspendLayout();
			this.tabIbi.SuspendLayout();
			this.tabEeg.SuspendLayout();
			this.eegTableLayout.SuspendLayout();
			this.tabControlAllEeg.SuspendLayout();
			this.tabEegSingle.SuspendLayout();
			this.tabEegBilateral.SuspendLayout();
			this.tableLayoutBilateralEeg.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Controls.Add(this.tabImpedanceAndIbi);
			this.tabControl.Controls.Add(this.tabEeg);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SelectedPage = this.tabImpedanceAndIbi;
			this.tabControl.SelectedTab = this.tabImpedanceAndIbi;
			// 
			// tabImpedanceAndIbi
			// 
			this.tabImpedanceAndIbi.Border = true;
			this.tabImpedanceAndIbi.BorderColor = System.Drawing.Color.Gray;
			this.tabImpedanceAndIbi.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabImpedanceAndIbi.BorderWidth = 1;
			this.tabImpedanceAndIbi.Caption = false;
			this.tabImpedanceAndIbi.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabImpedanceAndIbi.CaptionHeight = 24;
			this.tabImpedanceAndIbi.CaptionText = "Panel Caption";
			this.tabImpedanceAndIbi.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabImpedanceAndIbi.CaptionTextColor = System.Drawing.Color.Black;
			this.tabImpedanceAndIbi.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabImpedanceAndIbi.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabImpedanceAndIbi.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabImpedanceAndIbi.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabImpedanceAndIbi.Controls.Add(this.tableLayoutImpedanceAndIbi);
			this.tabImpedanceAndIbi.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabImpedanceAndIbi.ImageInCaption = null;
			this.tabImpedanceAndIbi.ImageShow = false;
			resources.ApplyResources(this.tabImpedanceAndIbi, "tabImpedanceAndIbi");
			this.tabImpedanceAndIbi.Name = "tabImpedanceAndIbi";
			this.tabImpedanceAndIbi.TextAntialias = true;
			// 
			// tableLayoutImpedanceAndIbi
			// 
			resources.ApplyResources(this.tableLayoutImpedanceAndIbi, "tableLayoutImpedanceAndIbi");
			this.tableLayoutImpedanceAndIbi.Controls.Add(this.timeBarBottom, 0, 1);
			this.tableLayoutImpedanceAndIbi.Controls.Add(this.tabControlImpedanceAndIbi, 0, 0);
			this.tableLayoutImpedanceAndIbi.Controls.Add(this.cfmMarkersBarBottom, 0, 2);
			this.tableLayoutImpedanceAndIbi.Name = "tableLayoutImpedanceAndIbi";
			// 
			// timeBarBottom
			// 
			resources.ApplyResources(this.timeBarBottom, "timeBarBottom");
			this.timeBarBottom.ItemImage = global::CfmUI.Properties.Resources.marker_crest;
			this.timeBarBottom.LocationSpecific = CfmUI.Graphs.CfmDrivenLocationSpecific.Lower;
			this.timeBarBottom.Name = "timeBarBottom";
			this.timeBarBottom.StateController = null;
			// 
			// tabControlImpedanceAndIbi
			// 
			resources.ApplyResources(this.tabControlImpedanceAndIbi, "tabControlImpedanceAndIbi");
			this.tabControlImpedanceAndIbi.BackColor = System.Drawing.Color.Transparent;
			this.tabControlImpedanceAndIbi.Controls.Add(this.tabImpedanceSingle);
			this.tabControlImpedanceAndIbi.Controls.Add(this.tabImpedanceBilateral);
			this.tabControlImpedanceAndIbi.Controls.Add(this.tabIbi);
			this.tabControlImpedanceAndIbi.Name = "tabControlImpedanceAndIbi";
			this.tabControlImpedanceAndIbi.SelectedIndex = 0;
			this.tabControlImpedanceAndIbi.SelectedPage = this.tabImpedanceSingle;
			this.tabControlImpedanceAndIbi.SelectedTab = this.tabImpedanceSingle;
			// 
			// tabImpedanceSingle
			// 
			this.tabImpedanceSingle.Border = true;
			this.tabImpedanceSingle.BorderColor = System.Drawing.Color.Gray;
			this.tabImpedanceSingle.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabImpedanceSingle.BorderWidth = 1;
			this.tabImpedanceSingle.Caption = false;
			this.tabImpedanceSingle.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabImpedanceSingle.CaptionHeight = 24;
			this.tabImpedanceSingle.CaptionText = "Panel Caption";
			this.tabImpedanceSingle.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabImpedanceSingle.CaptionTextColor = System.Drawing.Color.Black;
			this.tabImpedanceSingle.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabImpedanceSingle.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabImpedanceSingle.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabImpedanceSingle.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabImpedanceSingle.Controls.Add(this.cfmGraphWithVerticalAxesImpedanceSingle);
			this.tabImpedanceSingle.Controls.Add(this.graphTypeImpedanceSingle);
			this.tabImpedanceSingle.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabImpedanceSingle.ImageInCaption = null;
			this.tabImpedanceSingle.ImageShow = false;
			resources.ApplyResources(this.tabImpedanceSingle, "tabImpedanceSingle");
			this.tabImpedanceSingle.Name = "tabImpedanceSingle";
			this.tabImpedanceSingle.TextAntialias = true;
			// 
			// cfmGraphWithVerticalAxesImpedanceSingle
			// 
			this.cfmGraphWithVerticalAxesImpedanceSingle.CorrespondingCfmStream = "CrossCfmHistogram";
			resources.ApplyResources(this.cfmGraphWithVerticalAxesImpedanceSingle, "cfmGraphWithVerticalAxesImpedanceSingle");
			this.cfmGraphWithVerticalAxesImpedanceSingle.LivePenStreamId = "CrossImpedance";
			this.cfmGraphWithVerticalAxesImpedanceSingle.Name = "cfmGraphWithVerticalAxesImpedanceSingle";
			this.cfmGraphWithVerticalAxesImpedanceSingle.StateController = null;
			this.cfmGraphWithVerticalAxesImpedanceSingle.StreamId = "CrossImpedanceHistogram";
			this.cfmGraphWithVerticalAxesImpedanceSingle.WatermarkAlign = System.Drawing.ContentAlignment.BottomRight;
			this.cfmGraphWithVerticalAxesImpedanceSingle.WatermarkImage = global::CfmUI.Properties.Resources._3_lead_channel_1_impedance_grey;
			this.cfmGraphWithVerticalAxesImpedanceSingle.WatermarkOpaqueLevel = 0.5F;
			this.cfmGraphWithVerticalAxesImpedanceSingle.WatermarkSize = new System.Drawing.Size(138, 121);
			// 
			// graphTypeImpedanceSingle
			// 
			this.graphTypeImpedanceSingle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.graphTypeImpedanceSingle, "graphTypeImpedanceSingle");
			this.graphTypeImpedanceSingle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
			this.graphTypeImpedanceSingle.Name = "graphTypeImpedanceSingle";
			// 
			// tabImpedanceBilateral
			// 
			this.tabImpedanceBilateral.Border = true;
			this.tabImpedanceBilateral.BorderColor = System.Drawing.Color.Gray;
			this.tabImpedanceBilateral.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabImpedanceBilateral.BorderWidth = 1;
			this.tabImpedanceBilateral.Caption = false;
			this.tabImpedanceBilateral.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabImpedanceBilateral.CaptionHeight = 24;
			this.tabImpedanceBilateral.CaptionText = "Panel Caption";
			this.tabImpedanceBilateral.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabImpedanceBilateral.CaptionTextColor = System.Drawing.Color.Black;
			this.tabImpedanceBilateral.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabImpedanceBilateral.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabImpedanceBilateral.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabImpedanceBilateral.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabImpedanceBilateral.Controls.Add(this.tableLayoutPanelImpedanceBilatreral);
			this.tabImpedanceBilateral.Controls.Add(this.graphTypeImpedanceBilateral);
			this.tabImpedanceBilateral.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabImpedanceBilateral.ImageInCaption = null;
			this.tabImpedanceBilateral.ImageShow = false;
			resources.ApplyResources(this.tabImpedanceBilateral, "tabImpedanceBilateral");
			this.tabImpedanceBilateral.Name = "tabImpedanceBilateral";
			this.tabImpedanceBilateral.TextAntialias = true;
			// 
			// tableLayoutPanelImpedanceBilatreral
			// 
			resources.ApplyResources(this.tableLayoutPanelImpedanceBilatreral, "tableLayoutPanelImpedanceBilatreral");
			this.tableLayoutPanelImpedanceBilatreral.Controls.Add(this.cfmGraphWithVerticalAxesImpedanceBilateral1, 0, 0);
			this.tableLayoutPanelImpedanceBilatreral.Controls.Add(this.cfmGraphWithVerticalAxesImpedanceBilateral2, 0, 1);
			this.tableLayoutPanelImpedanceBilatreral.Name = "tableLayoutPanelImpedanceBilatreral";
			// 
			// cfmGraphWithVerticalAxesImpedanceBilateral1
			// 
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.CorrespondingCfmStream = "LeftCfmHistogram";
			resources.ApplyResources(this.cfmGraphWithVerticalAxesImpedanceBilateral1, "cfmGraphWithVerticalAxesImpedanceBilateral1");
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.LivePenStreamId = "LeftImpedance";
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.Name = "cfmGraphWithVerticalAxesImpedanceBilateral1";
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.StateController = null;
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.StreamId = "LeftImpedanceHistogram";
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.WatermarkAlign = System.Drawing.ContentAlignment.BottomRight;
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.WatermarkImage = global::CfmUI.Properties.Resources._4_lead_channel_2_impedance_grey;
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.WatermarkOpaqueLevel = 0.5F;
			this.cfmGraphWithVerticalAxesImpedanceBilateral1.WatermarkSize = new System.Drawing.Size(68, 60);
			// 
			// cfmGraphWithVerticalAxesImpedanceBilateral2
			// 
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.CorrespondingCfmStream = "RightCfmHistogram";
			resources.ApplyResources(this.cfmGraphWithVerticalAxesImpedanceBilateral2, "cfmGraphWithVerticalAxesImpedanceBilateral2");
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.LivePenStreamId = "RightImpedance";
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.Name = "cfmGraphWithVerticalAxesImpedanceBilateral2";
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.StateController = null;
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.StreamId = "RightImpedanceHistogram";
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.WatermarkAlign = System.Drawing.ContentAlignment.BottomRight;
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.WatermarkImage = global::CfmUI.Properties.Resources._4_lead_channel_1_impedance_grey;
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.WatermarkOpaqueLevel = 0.5F;
			this.cfmGraphWithVerticalAxesImpedanceBilateral2.WatermarkSize = new System.Drawing.Size(68, 60);
			// 
			// graphTypeImpedanceBilateral
			// 
			this.graphTypeImpedanceBilateral.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.graphTypeImpedanceBilateral, "graphTypeImpedanceBilateral");
			this.graphTypeImpedanceBilateral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
			this.graphTypeImpedanceBilateral.Name = "graphTypeImpedanceBilateral";
			// 
			// tabIbi
			// 
			this.tabIbi.Border = true;
			this.tabIbi.BorderColor = System.Drawing.Color.Gray;
			this.tabIbi.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabIbi.BorderWidth = 1;
			this.tabIbi.Caption = false;
			this.tabIbi.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabIbi.CaptionHeight = 24;
			this.tabIbi.CaptionText = "Panel Caption";
			this.tabIbi.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabIbi.CaptionTextColor = System.Drawing.Color.Black;
			this.tabIbi.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabIbi.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabIbi.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabIbi.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabIbi.Controls.Add(this.cfmGraphWithVerticalAxesIBI);
			this.tabIbi.Controls.Add(this.graphTypeIbi);
			this.tabIbi.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabIbi.ImageInCaption = null;
			this.tabIbi.ImageShow = false;
			resources.ApplyResources(this.tabIbi, "tabIbi");
			this.tabIbi.Name = "tabIbi";
			this.tabIbi.TextAntialias = true;
			// 
			// cfmGraphWithVerticalAxesIBI
			// 
			resources.ApplyResources(this.cfmGraphWithVerticalAxesIBI, "cfmGraphWithVerticalAxesIBI");
			this.cfmGraphWithVerticalAxesIBI.LivePenStreamId = "Trending";
			this.cfmGraphWithVerticalAxesIBI.Name = "cfmGraphWithVerticalAxesIBI";
			this.cfmGraphWithVerticalAxesIBI.StateController = null;
			this.cfmGraphWithVerticalAxesIBI.StreamId = "DetectorIBI";
			this.cfmGraphWithVerticalAxesIBI.WatermarkAlign = System.Drawing.ContentAlignment.BottomRight;
			this.cfmGraphWithVerticalAxesIBI.WatermarkImage = null;
			this.cfmGraphWithVerticalAxesIBI.WatermarkOpaqueLevel = 0.5F;
			this.cfmGraphWithVerticalAxesIBI.WatermarkSize = new System.Drawing.Size(0, 0);
			// 
			// graphTypeIbi
			// 
			this.graphTypeIbi.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.graphTypeIbi, "graphTypeIbi");
			this.graphTypeIbi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
			this.graphTypeIbi.Name = "graphTypeIbi";
			// 
			// cfmMarkersBarBottom
			// 
			this.cfmMarkersBarBottom.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.cfmMarkersBarBottom, "cfmMarkersBarBottom");
			this.cfmMarkersBarBottom.ItemImage = global::CfmUI.Properties.Resources.marker_crest;
			this.cfmMarkersBarBottom.LocationSpecific = CfmUI.Graphs.CfmDrivenLocationSpecific.Lower;
			this.cfmMarkersBarBottom.Name = "cfmMarkersBarBottom";
			this.cfmMarkersBarBottom.StateController = null;
			// 
			// tabEeg
			// 
			this.tabEeg.BackColor = System.Drawing.Color.Transparent;
			this.tabEeg.Border = true;
			this.tabEeg.BorderColor = System.Drawing.Color.Gray;
			this.tabEeg.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabEeg.BorderWidth = 1;
			this.tabEeg.Caption = false;
			this.tabEeg.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabEeg.CaptionHeight = 24;
			this.tabEeg.CaptionText = "Panel Caption";
			this.tabEeg.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabEeg.CaptionTextColor = System.Drawing.Color.Black;
			this.tabEeg.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabEeg.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabEeg.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabEeg.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabEeg.Controls.Add(this.eegTableLayout);
			this.tabEeg.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabEeg.ImageInCaption = null;
			this.tabEeg.ImageShow = false;
			resources.ApplyResources(this.tabEeg, "tabEeg");
			this.tabEeg.Name = "tabEeg";
			this.tabEeg.TextAntialias = true;
			// 
			// eegTableLayout
			// 
			resources.ApplyResources(this.eegTableLayout, "eegTableLayout");
			this.eegTableLayout.BackColor = System.Drawing.Color.Transparent;
			this.eegTableLayout.Controls.Add(this.eegNavigationBar, 0, 1);
			this.eegTableLayout.Controls.Add(this.tabControlAllEeg, 0, 0);
			this.eegTableLayout.Name = "eegTableLayout";
			// 
			// eegNavigationBar
			// 
			this.eegNavigationBar.BackColor = System.Drawing.Color.Transparent;
			this.eegNavigationBar.Border = true;
			this.eegNavigationBar.BorderColor = System.Drawing.Color.Gray;
			this.eegNavigationBar.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.eegNavigationBar.BorderWidth = 1;
			this.eegNavigationBar.ColorGradientBegin = System.Drawing.Color.GhostWhite;
			this.eegNavigationBar.ColorGradientEnd = System.Drawing.Color.GhostWhite;
			resources.ApplyResources(this.eegNavigationBar, "eegNavigationBar");
			this.eegNavigationBar.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.eegNavigationBar.Name = "eegNavigationBar";
			// 
			// tabControlAllEeg
			// 
			resources.ApplyResources(this.tabControlAllEeg, "tabControlAllEeg");
			this.tabControlAllEeg.Controls.Add(this.tabEegSingle);
			this.tabControlAllEeg.Controls.Add(this.tabEegBilateral);
			this.tabControlAllEeg.Name = "tabControlAllEeg";
			this.tabControlAllEeg.SelectedIndex = 0;
			this.tabControlAllEeg.SelectedPage = this.tabEegSingle;
			this.tabControlAllEeg.SelectedTab = this.tabEegSingle;
			// 
			// tabEegSingle
			// 
			this.tabEegSingle.Border = true;
			this.tabEegSingle.BorderColor = System.Drawing.Color.Gray;
			this.tabEegSingle.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabEegSingle.BorderWidth = 1;
			this.tabEegSingle.Caption = false;
			this.tabEegSingle.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabEegSingle.CaptionHeight = 24;
			this.tabEegSingle.CaptionText = "Panel Caption";
			this.tabEegSingle.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabEegSingle.CaptionTextColor = System.Drawing.Color.Black;
			this.tabEegSingle.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabEegSingle.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabEegSingle.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabEegSingle.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabEegSingle.Controls.Add(this.cfmGraphWithVerticalAxesEegSingle);
			this.tabEegSingle.Controls.Add(this.graphTypeEeg);
			this.tabEegSingle.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabEegSingle.ImageInCaption = null;
			this.tabEegSingle.ImageShow = false;
			resources.ApplyResources(this.tabEegSingle, "tabEegSingle");
			this.tabEegSingle.Name = "tabEegSingle";
			this.tabEegSingle.TextAntialias = true;
			// 
			// cfmGraphWithVerticalAxesEegSingle
			// 
			resources.ApplyResources(this.cfmGraphWithVerticalAxesEegSingle, "cfmGraphWithVerticalAxesEegSingle");
			this.cfmGraphWithVerticalAxesEegSingle.LivePenStreamId = null;
			this.cfmGraphWithVerticalAxesEegSingle.Name = "cfmGraphWithVerticalAxesEegSingle";
			this.cfmGraphWithVerticalAxesEegSingle.StateController = null;
			this.cfmGraphWithVerticalAxesEegSingle.StreamId = "CrossCfmHistogram";
			// 
			// graphTypeEeg
			// 
			resources.ApplyResources(this.graphTypeEeg, "graphTypeEeg");
			this.graphTypeEeg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
			this.graphTypeEeg.Name = "graphTypeEeg";
			// 
			// tabEegBilateral
			// 
			this.tabEegBilateral.Border = true;
			this.tabEegBilateral.BorderColor = System.Drawing.Color.Gray;
			this.tabEegBilateral.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
			this.tabEegBilateral.BorderWidth = 1;
			this.tabEegBilateral.Caption = false;
			this.tabEegBilateral.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tabEegBilateral.CaptionHeight = 24;
			this.tabEegBilateral.CaptionText = "Panel Caption";
			this.tabEegBilateral.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
			this.tabEegBilateral.CaptionTextColor = System.Drawing.Color.Black;
			this.tabEegBilateral.ColorCaptionGradientBegin = System.Drawing.Color.White;
			this.tabEegBilateral.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
			this.tabEegBilateral.ColorGradientBegin = System.Drawing.Color.Transparent;
			this.tabEegBilateral.ColorGradientEnd = System.Drawing.Color.Transparent;
			this.tabEegBilateral.Controls.Add(this.tableLayoutBilateralEeg);
			this.tabEegBilateral.Controls.Add(this.graphTypeEegBilateral);
			this.tabEegBilateral.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
			this.tabEegBilateral.ImageInCaption = null;
			this.tabEegBilateral.ImageShow = false;
			resources.ApplyResources(this.tabEegBilateral, "tabEegBilateral");
			this.tabEegBilateral.Name = "tabEegBilateral";
			this.tabEegBilateral.TextAntialias = true;
			// 
			// tableLayoutBilateralEeg
			// 
			resources.ApplyResources(this.tableLayoutBilateralEeg, "tableLayoutBilateralEeg");
			this.tableLayoutBilateralEeg.Controls.Add(this.cfmGraphWithVerticalAxesEegBilateral1, 0, 0);
			this.tableLayoutBilateralEeg.Controls.Add(this.cfmGraphWithVerticalAxesEegBilateral2, 0, 1);
			this.tableLayoutBilateralEeg.Name = "tableLayoutBilateralEeg";
			// 
			// cfmGraphWithVerticalAxesEegBilateral1
			// 
			resources.ApplyResources(this.cfmGraphWithVerticalAxesEegBilateral1, "cfmGraphWithVerticalAxesEegBilateral1");
			this.cfmGraphWithVerticalAxesEegBilateral1.LivePenStreamId = null;
			this.cfmGraphWithVerticalAxesEegBilateral1.Name = "cfmGraphWithVerticalAxesEegBilateral1";
			this.cfmGraphWithVerticalAxesEegBilateral1.StateController = null;
			this.cfmGraphWithVerticalAxesEegBilateral1.StreamId = "LeftCfmHistogram";
			// 
			// cfmGraphWithVerticalAxesEegBilateral2
			// 
			resources.ApplyResources(this.cfmGraphWithVerticalAxesEegBilateral2, "cfmGraphWithVerticalAxesEegBilateral2");
			this.cfmGraphWithVerticalAxesEegBilateral2.LivePenStreamId = null;
			this.cfmGraphWithVerticalAxesEegBilateral2.Name = "cfmGraphWithVerticalAxesEegBilateral2";
			this.cfmGraphWithVerticalAxesEegBilateral2.StateController = null;
			this.cfmGraphWithVerticalAxesEegBilateral2.StreamId = "RightCfmHistogram";
			// 
			// graphTypeEegBilateral
			// 
			this.graphTypeEegBilateral.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.graphTypeEegBilateral, "graphTypeEegBilateral");
			this.graphTypeEegBilateral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
			this.graphTypeEegBilateral.Name = "graphTypeEegBilateral";
			// 
			// CfmImpedanceArea
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tabControl);
			resources.ApplyResources(this, "$this");
			this.Name = "CfmImpedanceArea";
			this.tabControl.ResumeLayout(false);
			this.tabImpedanceAndIbi.ResumeLayout(false);
			this.tableLayoutImpedanceAndIbi.ResumeLayout(false);
			this.tabControlImpedanceAndIbi.ResumeLayout(false);
			this.tabImpedanceSingle.ResumeLayout(false);
			this.tabImpedanceBilateral.ResumeLayout(false);
			this.tableLayoutPanelImpedanceBilatreral.ResumeLayout(false);
			this.tabIbi.ResumeLayout(false);
			this.tabEeg.ResumeLayout(false);
			this.eegTableLayout.ResumeLayout(false);
			this.tabControlAllEeg.ResumeLayout(false);
			this.tabEegSingle.ResumeLayout(false);
			this.tabEegBilateral.ResumeLayout(false);
			this.tableLayoutBilateralEeg.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
        
        /// <summary>
        /// Used by GetSnapshotTargetControl to report unsupported targets.
        /// </summary>
        private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();
    }
}
