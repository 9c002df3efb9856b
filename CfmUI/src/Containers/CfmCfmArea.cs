/*
 * A user control that shows CFM histograms either as one cross graph or as two stacked left/right
 * graphs, each on its own tab page. The constructor tells every graph which scoring event types to
 * draw and from which stream. Assigning StateController hands the same controller to all three
 * graphs and subscribes to three data-model events. Those events then either repaint the graphs or
 * pass live pen positions on to them. The snapshot methods fill the target area with the
 * background colour and then draw the tab control's selected page over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CfmUI.Graphs;
using CfmUI.DataModel;
using CfmShared.Helpers;
using CfmUI.StateMachine;
using CfmShared.Streams;
using CfmShared.Data;

using NLog;
using RENTAVIA.Utilities.Histogram;

namespace CfmUI.Containers
{
    public partial class CfmCfmArea : UserControl, ICfmUIStateControllerHolder, ICfmSnapshot
    {
        /// <summary>
        /// "log" is the Logger instance for this class
        /// </summary>
        static readonly Logger log = LogManager.GetCurrentClassLogger();

        #region Controller-related
        // Private variable for CfmUIStateController
        private CfmUIStateController stateController = null;

        // Controller -- For CfmUI.StateMachine.ICfmUIStateControllerHolder Support
        public CfmUIStateController StateController
        {
            get { return this.stateController; }
            set
            {
                // The field is stored even when the value is null, but only a non-null controller
                // is passed on to the graphs and has its events subscribed.
                this.stateController = value;
                if (this.stateController != null)
                {
                    // All three graphs get the same controller, whether or not their tab page is
                    // the one being shown.
                    cfmGraphWithVerticalAxesCfmSingle.StateController = stateController;
                    cfmGraphWithVerticalAxesCfmBilateral1.StateController = stateController;
                    cfmGraphWithVerticalAxesCfmBilateral2.StateController = stateController;

                    // Each data-model event is routed to one of the handlers below; subscriptions
                    // are added on every non-null assignment and are never removed here.
                    this.stateController.Data.DataModelStateChanged += new EventHandler<CfmUIDataModelStateChangedEventArgs>(DataModel_EssentialDataChangeHappened);
                    this.stateController.Data.ViewportPositionChanged += new EventHandler<CfmSingleParameterEventArgs<int>>(DataModel_WindowPositionChanged);
                    this.stateController.Data.LivePenPositionChanged += new EventHandler<CfmSingleParameterEventArgs<CfmStreamLivePen>>(DataModel_LivePenPositionChanged);
                }
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Public default constructor
        /// </summary>
        public CfmCfmArea()
        {
            // This call must come first, because it creates the three graphs and sets the StreamId
            // values that the calls below read.
            InitializeComponent();

            // Add scoring event types to be drawn for CfmGraphCfm
            cfmGraphWithVerticalAxesCfmSingle.AddScoringEventStreamChannel("Manual_BPC", cfmGraphWithVerticalAxesCfmSingle.StreamId);
            cfmGraphWithVerticalAxesCfmSingle.AddScoringEventStreamChannel("Manual_Seizure", cfmGraphWithVerticalAxesCfmSingle.StreamId);
            // ExportRegion events come from the shared "ExportChannel" on every graph, while
            // DetectorNSZ and CompoundBPC are bound to that graph's own side: Cross, Left or
            // Right.
            cfmGraphWithVerticalAxesCfmSingle.AddScoringEventStreamChannel("ExportRegion", "ExportChannel");
            cfmGraphWithVerticalAxesCfmSingle.AddScoringEventStreamChannel("DetectorNSZ", "CrossEeg");
            cfmGraphWithVerticalAxesCfmSingle.AddScoringEventStreamChannel("CompoundBPC", "CrossCfm");

            // The left graph registers the same five event types, with Manual_BPC and
            // Manual_Seizure read from its own StreamId, "LeftCfmHistogram".
            cfmGraphWithVerticalAxesCfmBilateral1.AddScoringEventStreamChannel("Manual_BPC", cfmGraphWithVerticalAxesCfmBilateral1.StreamId);
            cfmGraphWithVerticalAxesCfmBilateral1.AddScoringEventStreamChannel("Manual_Seizure", cfmGraphWithVerticalAxesCfmBilateral1.StreamId);
            cfmGraphWithVerticalAxesCfmBilateral1.AddScoringEventStreamChannel("ExportRegion", "ExportChannel");
            cfmGraphWithVerticalAxesCfmBilateral1.AddScoringEventStreamChannel("DetectorNSZ", "LeftEeg");
            cfmGraphWithVerticalAxesCfmBilateral1.AddScoringEventStreamChannel("CompoundBPC", "LeftCfm");

            // The right graph does the same, taking its manual events from "RightCfmHistogram".
            cfmGraphWithVerticalAxesCfmBilateral2.AddScoringEventStreamChannel("Manual_BPC", cfmGraphWithVerticalAxesCfmBilateral2.StreamId);
            cfmGraphWithVerticalAxesCfmBilateral2.AddScoringEventStreamChannel("Manual_Seizure", cfmGraphWithVerticalAxesCfmBilateral2.StreamId);
            cfmGraphWithVerticalAxesCfmBilateral2.AddScoringEventStreamChannel("ExportRegion", "ExportChannel");
            cfmGraphWithVerticalAxesCfmBilateral2.AddScoringEventStreamChannel("DetectorNSZ", "RightEeg");
            cfmGraphWithVerticalAxesCfmBilateral2.AddScoringEventStreamChannel("CompoundBPC", "RightCfm");
        }
        #endregion

        #region Private event handles
        // Handle when window position changes
        void DataModel_WindowPositionChanged(object sender, CfmSingleParameterEventArgs<int> e)
        {
            // The new position carried in e is not read; the handler only repaints all three
            // graphs.
            cfmGraphWithVerticalAxesCfmSingle.Refresh();
            cfmGraphWithVerticalAxesCfmBilateral1.Refresh();
            cfmGraphWithVerticalAxesCfmBilateral2.Refresh();
        }

        // Handle stream update event
        void DataModel_EssentialDataChangeHappened(object sender, CfmUIDataModelStateChangedEventArgs e)
        {
            // If the event is raised off the UI thread, the handler calls itself again on the
            // control's thread with the same arguments and returns. Invoke blocks the raising
            // thread until that call finishes, so the Refresh calls always run on the UI thread.
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler<CfmUIDataModelStateChangedEventArgs>(this.DataModel_EssentialDataChangeHappened), new object[] { sender, e });
                return;
            }

            cfmGraphWithVerticalAxesCfmSingle.Refresh();
            cfmGraphWithVerticalAxesCfmBilateral1.Refresh();
            cfmGraphWithVerticalAxesCfmBilateral2.Refresh();
        }

        // On live pen position changes
        private void DataModel_LivePenPositionChanged(object sender, CfmSingleParameterEventArgs<CfmStreamLivePen> e)
        {
            // Pens from other streams are ignored, and every matching pen is forwarded to all
            // three graphs in turn.
            foreach (CfmLivePenData livePen in e.Parameter)
            {
                // Only take action when live pen is from 'CfmProcessingUnitCfmTimeline' stream
                if (livePen.StreamId == "CfmProcessingUnitCfmTimeline")
                {
                    cfmGraphWithVerticalAxesCfmSingle.UpdateLivePenPosition(livePen);
                    cfmGraphWithVerticalAxesCfmBilateral1.UpdateLivePenPosition(livePen);
                    cfmGraphWithVerticalAxesCfmBilateral2.UpdateLivePenPosition(livePen);
                }
            }
        }
        #endregion

        // Take snapshot function -- For CfmUI.StateMachine.ICfmSnapshot support

        #region Snapshot-related
        public void TakeSnapshot(Bitmap canvas, Rectangle targetBounds, object param)
        {
            // Draw background first
            using (Graphics graphics = Graphics.FromImage(canvas))
            using (Brush brush = new SolidBrush(this.BackColor))
            {
                // The whole target rectangle is filled with this control's BackColor, which the
                // designer sets to Transparent.
                graphics.FillRectangle(brush, targetBounds);
            }

            // Calculate top-left corner location for tab control
            Control tabControlToBeSnapped = tabControl;
            // Both locations are turned into screen coordinates so that their difference is the
            // tab control's offset inside this control. For example, this control at screen
            // (100,50) and the tab control at (104,58) give an offset of (4,8). This needs both
            // controls to have a Parent.
            Point thisScreenLocation = this.Parent.PointToScreen(this.Location);
            Point tabControlScreenLocation = tabControlToBeSnapped.Parent.PointToScreen(tabControlToBeSnapped.Bounds.Location);
            Rectangle bounds = new Rectangle(new Point(tabControlScreenLocation.X - thisScreenLocation.X,
                                                       tabControlScreenLocation.Y - thisScreenLocation.Y),
                                             tabControlToBeSnapped.Size);

            // Offset by target location (Drawing onto target bitmap)
            bounds.Offset(targetBounds.Location);

            // Take snapshot
            CfmSnapshot.SnapshotOfControl(tabControlToBeSnapped, canvas, bounds, tabControl.SelectedTab);
        }

        /// <summary>
        /// The measured size is the whole control, the same area TakeSnapshot fills with
        /// background, not just the tab control.
        /// </summary>
        public Size MeasureSnapshot(object param)
        {
            return this.Size;
        }

        public bool CanTakeSnapshot(object param)
        {
            // A snapshot is reported as possible only after the tab control's window handle has
            // been created.
            return tabControl.IsHandleCreated;
        }
        #endregion
    }
}
