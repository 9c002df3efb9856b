using System;
using System.Drawing;
using System.Windows.Forms;
using CfmShared.Helpers;
using CfmUI.Forefront;
using CfmUI.StateMachine;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Modeless details window that floats over the main frame. It is either collapsed (a strip
    /// at <see cref="CollapsedLeftTopPosition"/>) or expanded (down to the bottom of the main
    /// frame); the choice is shared by all details windows, so the next one opens the same way.
    /// It follows the UI state of the controller it was given.
    /// </summary>
    public class CfmBaseForm : Form
    {
        /// <summary>
        /// Height of a collapsed window.
        /// </summary>
        private const int CollapsedHeight = 316;

        /// <summary>
        /// Gap kept between the window and the edges of the main frame.
        /// </summary>
        private const int FrameMargin = 20;

        /// <summary>
        /// Whether details windows are expanded; shared by all of them.
        /// </summary>
        protected internal static bool isExpanded;

        protected CfmUIStateController stateController;
        protected CfmMain parentControl;
        protected EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>> savedUIStateChangedHandler;
        protected Point collapsedLeftTopPosition = new Point(0, 0);

        public CfmBaseForm()
        {
            InitializeComponent();
        }

        public CfmBaseForm(CfmUIStateController stateController, CfmMain parentControl)
            : this()
        {
            this.stateController = stateController;
            this.parentControl = parentControl;

            if (stateController != null)
            {
                savedUIStateChangedHandler = new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(StateController_UIStateChanged);
                stateController.UIStateChanged += savedUIStateChangedHandler;
            }
        }

        /// <summary>
        /// The control that opened this window (a task bar button).
        /// </summary>
        public Control RelatedControl { get; set; }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }

        public void Expand()
        {
            isExpanded = true;
            ChangeSize();
        }

        public void Collapse()
        {
            isExpanded = false;
            ChangeSize();
        }

        /// <summary>
        /// Shows the window if it was hidden, otherwise switches between expanded and collapsed.
        /// </summary>
        public void Toggle()
        {
            if (!Visible)
            {
                Show();
                return;
            }
            IsExpanded = !isExpanded;
        }

        /// <summary>
        /// Sets the shared expanded flag without laying the window out again.
        /// </summary>
        public void ResetExpanded(bool expanded)
        {
            isExpanded = expanded;
        }

        /// <summary>
        /// Moves the window to follow the main frame.
        /// </summary>
        public void ChangeLocations()
        {
            if (parentControl != null)
                Location = CollapsedLeftTopPosition;
        }

        /// <summary>
        /// Sizes and places the window for its expanded or collapsed state within the main frame,
        /// then lets the subclass lay out its content.
        /// </summary>
        public void ChangeSize()
        {
            if (parentControl != null && parentControl.IsHandleCreated)
            {
                Point topLeft = CollapsedLeftTopPosition;
                Rectangle frame = parentControl.RectangleToScreen(parentControl.ClientRectangle);
                int width = Math.Max(frame.Right - FrameMargin - topLeft.X, 200);
                int expandedHeight = Math.Max(frame.Bottom - FrameMargin - topLeft.Y, CollapsedHeight);
                Bounds = new Rectangle(topLeft, new Size(width, isExpanded ? expandedHeight : CollapsedHeight));
            }

            if (isExpanded)
                OnExpanded();
            else
                OnCollapsed();
        }

        /// <summary>
        /// Where the window's top left corner goes on the screen.
        /// </summary>
        protected virtual Point CollapsedLeftTopPosition
        {
            get
            {
                if (parentControl != null)
                {
                    Point frameOrigin = parentControl.PointToScreen(Point.Empty);
                    collapsedLeftTopPosition.X = frameOrigin.X + FrameMargin;
                    collapsedLeftTopPosition.Y = frameOrigin.Y + FrameMargin;
                }
                return collapsedLeftTopPosition;
            }
        }

        /// <summary>
        /// Lays out the content for the expanded window.
        /// </summary>
        protected virtual void OnExpanded()
        {
        }

        /// <summary>
        /// Lays out the content for the collapsed window.
        /// </summary>
        protected virtual void OnCollapsed()
        {
        }

        /// <summary>
        /// Enables what the given UI state allows; called when the window loads and on each state
        /// change.
        /// </summary>
        protected virtual void AdjustToCurrentUIState(ECfmUIStateTag currentUIStateTag)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (parentControl != null && parentControl.ParentForm != null && Owner == null)
                Owner = parentControl.ParentForm;
            ChangeSize();
            if (stateController != null)
                AdjustToCurrentUIState(stateController.CurrentStateTag);
        }

        private void StateController_UIStateChanged(object sender, CfmSingleParameterEventArgs<ECfmUIStateTag> e)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<CfmSingleParameterEventArgs<ECfmUIStateTag>>(StateController_UIStateChanged), sender, e);
                return;
            }
            AdjustToCurrentUIState(e.Parameter);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CfmBaseForm
            //
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CfmBaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
